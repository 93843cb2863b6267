/// <summary>
/// Pairs tb with te; the landing and shopping act records refer to this type.
/// </summary>
public class msg_php_tmchk
{
	public uint tb;
	public uint te;
}
