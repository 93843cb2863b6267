/*
 * Wraps the generic parse of the market config. Before base.ParseAll, AddMemberDefaultValue is
 * called for seven class names with empty member and value arguments. After it, clan gains an int
 * tpid member.
 */
using UnityEngine;
using Cross;
using XLua;
public class ParseVariantGeneClassMarket : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassMarket()
        : base("market")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        AddMemberDefaultValue("sell", string.Empty, string.Empty);
        AddMemberDefaultValue("hsell", string.Empty, string.Empty);
        AddMemberDefaultValue("tmgx_sell", string.Empty, string.Empty);
        AddMemberDefaultValue("lottery", string.Empty, string.Empty);
        AddMemberDefaultValue("bndsell", string.Empty, string.Empty);
        AddMemberDefaultValue("hot", string.Empty, string.Empty);
        AddMemberDefaultValue("clan", string.Empty, string.Empty);

        base.ParseAll(v);

        AddClassMember("clan", "int tpid");
    }
}
