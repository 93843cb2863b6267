/// <summary>
/// Declares no fields, so an instance carries no data of its own.
/// </summary>
public class msg_wh
{

}
