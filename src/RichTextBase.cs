global using ArrDescr = RichTextBase.ArrDescr;

/// <summary>
/// A label whose text carries the kit's markup (colours, links); the screens also hand it lists
/// of described attributes (ArrDescr), ordered by their place in the attribute sort.
/// </summary>
public class RichTextBase : UILabel
{
	/// <summary>
	/// One line of a described attribute: its place in the sort, its text and, where the value
	/// stands apart from the name, the value's text.
	/// </summary>
	public class ArrDescr
	{
		public int index;

		public string str;

		public string str2;
	}

	public virtual void SetText(string content)
	{
		base.text = content;
	}

	/// <summary>
	/// Fits the box collider to the text, so the whole text takes clicks on its links.
	/// </summary>
	public void ResizeCollider()
	{
		NGUITools.UpdateWidgetCollider(base.gameObject);
	}
}
