[System.Serializable]
public partial class cfg_general_born {
	public int y;
	public int x;
	public int mapid;
	/// <summary>
	/// Width and height are plain ints with no check against negative values.
	/// </summary>
	public int width;
	public int height;
}
