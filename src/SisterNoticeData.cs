/// <summary>
/// Holds notice text fields plus an item payload that the constructor allocates up front.
/// </summary>
public class SisterNoticeData
{
	public SisterNoticeData()
	{
		this.data = new SisterNoticeItemData();
	}

	public string label;

	public string desc;

	public string actiontp;

	public string type;

	public SisterNoticeItemData data;
}
