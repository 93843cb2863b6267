/*
 * Builds the monster config's class layout through explicit calls, without calling base.ParseAll.
 * The layout is a mon class of five ints and two strings, an int-keyed dictionary of mon, and a
 * root member named monsters whose type is that dictionary.
 */
using UnityEngine;
using Cross;
using XLua;
public class ParseVariantGeneClassMonster : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassMonster()
        : base("monster")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        string className = "mon";
        string className2 = GeneClassName(className, string.Empty);
        AddClass(className);
        AddClassMember(className, "int mid");
        AddClassMember(className, "int boss");
        AddClassMember(className, "int collect_tar");
        AddClassMember(className, "int free_talk");
        AddClassMember(className, "int size");
        AddClassMember(className, "string obj");
        AddClassMember(className, "string name");

        // The dictionary name is the generated mon name plus _dict, so the root member's type
        // below is built from the same className2.
        string className3 = $"{className2}_dict : SerializableDictionary<int, {className2}>";
        AddClass(className3);

        className = RootClassName;
        AddClass(className);
        AddClassMember(className, $"{className2}_dict monsters");
    }
}
