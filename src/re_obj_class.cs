using System.Collections.Generic;

/// <summary>
/// An award activity: who may fetch it (actinfo), the targets' progress (tarinfo) and the state of
/// each target by its id.
/// </summary>
public class re_obj_class
{
	public uint actid;
	public awdacts actinfo;
	public awdacts tarinfo;
	public Dictionary<uint, first_mode> tarFinStates;
}
