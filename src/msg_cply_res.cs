/// <summary>
/// Extends rndkpls with name, so the rndkpls constructor delegate runs on each construction.
/// </summary>
public class msg_cply_res:rndkpls
{
   public string name;
}
