[System.Serializable]
public partial class cfg_general_shoppingact_dict : SerializableDictionary<int, cfg_general_shoppingact>
{
}
