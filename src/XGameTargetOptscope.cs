/// <summary>
/// The sub-types of the seven-day target request (c2s_ply_msg tp 79) that ask for data: 1 the
/// targets' days and goals, 2 the login awards taken (as the reply's sub-types fill them).
/// </summary>
public enum XGameTargetOptscope
{
	kInit = 1,
	kLoginData = 2
}
