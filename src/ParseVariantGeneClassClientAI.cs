/// <summary>
/// Parses client_ai data, passing ai, autobattle and autobattle's mprecitms and hprecitms to
/// AddCollectionToSingle before the base parse runs.
/// </summary>
public class ParseVariantGeneClassClientAI : ParseVariantGeneClass
{
	public ParseVariantGeneClassClientAI()
		: base("client_ai")
	{
	}
	public override void ParseAll(Cross.Variant v)
	{
		NeedParseMemberType = true;

		AddCollectionToSingle(RootClassName,"ai");
		AddCollectionToSingle("ai","autobattle");
		AddCollectionToSingle("autobattle","mprecitms");
		AddCollectionToSingle("autobattle","hprecitms");

		base.ParseAll(v);
	}
}
