[System.Serializable]
public partial class cfg_general_combpt {
}
