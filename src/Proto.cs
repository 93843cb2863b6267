/// <summary>
/// Kinds (tp) of the player messages (c2s_ply_msg / s2c_ply_msg): the education's is 26, the kind
/// MsgManager hands to EducationData.RecEduData.
/// </summary>
public enum Proto
{
    PLY_EDU = 26,
}
