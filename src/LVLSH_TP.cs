/// <summary>
/// What c2s_get_lvlsh_info asks for.
/// </summary>
public enum LVLSH_TP
{
	FRNS_HB_GRID = 1,
	FRNS_INV_GRID = 2,
	FRNS_GRID_INFO = 3,
}
