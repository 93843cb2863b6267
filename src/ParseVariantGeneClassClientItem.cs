/// <summary>
/// Parses client_item data, keying item entries by int tpid and ignoring item's icon, then removes
/// two show3D members after the base parse.
/// </summary>
public class ParseVariantGeneClassClientItem : ParseVariantGeneClass
{
	public ParseVariantGeneClassClientItem()
		: base("client_item")
	{
	}
	public override void ParseAll(Cross.Variant v)
	{
		NeedParseMemberType = true;
		AddMemberListToDict(RootClassName,"item","tpid",isID_Int:true);
		AddIgnoreClassMember("item", "icon");
		base.ParseAll(v);
		RemoveClassMember("show3D","int rotationY");
		RemoveClassMember("show3D","int scale");
	}
}
