/*
 * Describes the carrlvl config through explicit calls, without calling base.ParseAll, as a
 * two-level int-keyed dictionary of carr records. It also supplies the deserialization text that
 * goes with that layout. ParseAll registers the carr class and its four members, then the inner
 * and outer dictionary classes, then the root member. Last, it stores the output of GeneDeDictText
 * in DeDictText.
 */
using UnityEngine;
using Cross;
using XLua;
public class ParseVariantGeneClassCarrlvl : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassCarrlvl()
        : base("carrlvl")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        string className = "carr";
        string className2 = GeneClassName(className, string.Empty);
        AddClass(className);
        AddClassMember(className, "long exp");
        AddClassMember(className, "long exp1");
        AddClassMember(className, "uint rang");
        AddClassMember(className, "uint atktp");

        string className3 = $"{className2}_dict : SerializableDictionary<int, {className2}>";
        AddClass(className3);

        // The outer dictionary's values are the inner carr dictionaries, so a single record is
        // reached through two int keys.
        className3 = $"{GeneClassName("carrlvl", string.Empty)}_dict : SerializableDictionary<int, {className2}_dict>";
        AddClass(className3);

        className = RootClassName;
        AddClass(className);
        AddClassMember(className, $"{GeneClassName("carrlvl", string.Empty)}_dict carrlvl");

        DeDictText = GeneDeDictText();
        DePubText = "\r\n";
    }
    [DoNotGen]
    protected string GeneDeDictText()
    {
        int level = 2;
        var tab1 = Tabs(level);
        var tab2 = Tabs(level + 1);
        string lineFeed = "\r\n";
        string deDictText = string.Empty;
        // The emitted code handles each inner dictionary before the outer one, and the doubled
        // braces emit literal { and }. With IsDebug on and three outer entries, _deCnt is
        // incremented four times.
        deDictText += $"{tab1}foreach (var data0 in carrlvl.ValueList){lineFeed}";
        deDictText += $"{tab1}{{{lineFeed}";
        deDictText += $"{tab2}data0.OnAfterDeserialize();{lineFeed}";
        if (IsDebug)
            deDictText += $"{tab2}ParseVariantGeneClass._deCnt++;{lineFeed}";
        deDictText += $"{tab1}}}{lineFeed}";

        deDictText += $"{tab1}this.carrlvl.OnAfterDeserialize();{lineFeed}";
        if (IsDebug)
            deDictText += $"{tab1}ParseVariantGeneClass._deCnt++;{lineFeed}";
        return deDictText;
    }
}
