/// <summary>
/// min, max and equal start at -9999999, while name defaults to null.
/// </summary>
public class msg_php_attchk
{
	public int min = -9999999;
	public int max = -9999999;
	public int equal = -9999999;
	public string name;
}
