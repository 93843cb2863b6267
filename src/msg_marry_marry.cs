/// <summary>
/// Holds an id, the iswife flag and a name that defaults to null.
/// </summary>
public class msg_marry_marry
{
   public uint id;
   public bool iswife;
   public string name;
}
