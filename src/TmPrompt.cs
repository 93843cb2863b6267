/// <summary>
/// Prompt record for an item, its position (bag by default) and buyitem array.
/// </summary>
public class TmPrompt
{
	public TmPrompt()
	{
		this.pos = ItemPos.bag;
	}

	public BaseItemInfo item;

	public ItemPos pos;

	public int[] buyitem;

	public string type;
}
