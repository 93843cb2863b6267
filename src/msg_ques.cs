/*
 * Holds id, multi, choice, an empty title and an answer list that is null by default.
 */
using System.Collections.Generic;

public class msg_ques
{
   public string title = string.Empty;
   public uint id;
   public uint multi;
   public List<msg_ques_answer> answer;
   public uint choice;
}
