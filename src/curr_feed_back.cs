using System.Collections.Generic;

/// <summary>
/// The current questionnaire (s2c_ply_msg): its questions, its award and whether it was taken.
/// </summary>
public class curr_feed_back
{
	public uint id;
	public bool isgot;
	public List<msg_ques> ques;
	public List<msg_itm> ques_itm;
}
