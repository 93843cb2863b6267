/*
 * Runs the generic parse for the npc config, then removes int name from npc's label attributes.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using XLua;
public class ParseVariantGeneClassNpc : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassNpc()
        : base("npc")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        base.ParseAll(v);
        LabelAttrs["npc"].Remove("int name");
    }
}
