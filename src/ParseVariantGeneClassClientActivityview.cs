/// <summary>
/// Parses client_activityview data: it sets collection and id-keyed dictionary rules under the
/// root, runs the base parse, then removes the int items member from drop.
/// </summary>
public class ParseVariantGeneClassClientActivityview : ParseVariantGeneClass
{
	public ParseVariantGeneClassClientActivityview()
		: base("client_activityview")
	{
	}
	public override void ParseAll(Cross.Variant v)
	{
		NeedParseMemberType = true;
		AddCollectionToSingle(RootClassName,"activitys");
		// Entries of a under activitys are keyed by their int id.
		AddMemberListToDict("activitys","a","id",isID_Int:true);
		AddCollectionToSingle(RootClassName,"days");
		AddCollectionToSingle(RootClassName,"worldlvls");
		AddCollectionToSingle(RootClassName,"special");
		AddCollectionToSingle(RootClassName,"specialdays");
		base.ParseAll(v);
		RemoveClassMember("drop","int items");
	}
}
