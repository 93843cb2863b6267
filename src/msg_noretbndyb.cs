/// <summary>
/// Adds no members to msg_retbndyb, so its fields are exactly level, bndyb, id and carrlvl.
/// </summary>
public class msg_noretbndyb:msg_retbndyb
{
}
