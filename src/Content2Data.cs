/// <summary>
/// A festival online-time award still counting down: its label, the online seconds it needs, its
/// description and its place in the list.
/// </summary>
public class Content2Data
{
	public UILabel label;

	public long goalTime;

	public string des;

	public int index;
}
