/// <summary>
/// Entry type for msg_ques.answer; option starts empty, while id and per default to 0.
/// </summary>
public class msg_ques_answer
{
   public string option = string.Empty;
   public uint id;
   public uint per;
}
