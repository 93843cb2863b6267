/// <summary>
/// A place on an activity's ranking (s2c_get_ract_res): the player and the value ranked by.
/// </summary>
public struct top
{
	public uint cid;
	public uint rnkv;
	public string name;
}
