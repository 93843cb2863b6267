[System.Serializable]
public partial class cfg_general_lvl_dict : SerializableDictionary<int, cfg_general_lvl>
{
}
