/*
 * Adjusts the generic parse of the mission config. Before base.ParseAll, it renames classes, marks
 * awards and camp members public, and folds twelve dmis_goal members into one shared class. After
 * the parse it removes label attributes and members and turns goal into a list on mission and
 * camp. It also fills VarClassList and declares several small classes by hand.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using XLua;
public class ParseVariantGeneClassMission : ParseVariantGeneClass
{
    [DoNotGen]
    public ParseVariantGeneClassMission()
        : base("mission")
    {
    }
    [DoNotGen]
    public override void ParseAll(Variant v)
    {
        // rename

        AddClassRename("dmis", "goal", "dmis_goal");
        // rmisarry's rmis maps to arry_rmis, while rmis itself still gains an appawd member after
        // the parse.
        AddClassRename("rmisarry", "rmis", "arry_rmis");

        AddPublicClassMember("mission", "camp");
        AddPublicClassMember("mission", "awards");
        AddPublicClassMember("camp", "awards");
        AddPublicClassMember("qual_grp", "awards");
        AddPublicClassMember("mlineawd", "awards");

        AddAttchkClassName("attchk");

        // Twelve dmis_goal members all map to the single class dmis_goal_sub. After the parse, its
        // ltpid and monid members are removed.
        AddClassRename("dmis_goal", "lvlent", "dmis_goal_sub");
        AddClassRename("dmis_goal", "finmistp", "dmis_goal_sub");
        AddClassRename("dmis_goal", "oltm", "dmis_goal_sub");
        AddClassRename("dmis_goal", "eqpfg", "dmis_goal_sub");
        AddClassRename("dmis_goal", "killmon", "dmis_goal_sub");
        AddClassRename("dmis_goal", "killbossmon", "dmis_goal_sub");
        AddClassRename("dmis_goal", "addyb", "dmis_goal_sub");
        AddClassRename("dmis_goal", "lvlfin", "dmis_goal_sub");
        AddClassRename("dmis_goal", "lvlkp", "dmis_goal_sub");
        AddClassRename("dmis_goal", "lvlwin", "dmis_goal_sub");
        AddClassRename("dmis_goal", "costbndyb", "dmis_goal_sub");
        AddClassRename("dmis_goal", "answer_question", "dmis_goal_sub");

        // parse
        base.ParseAll(v);

        LabelAttrs["mission"].Remove("int name");
        LabelAttrs["camp"].Remove("int name");
        // camp's goal label attribute is dropped here. Below, both mission and camp swap a single
        // cfg_mission_goal goal for a List of the same type.
        LabelAttrs["camp"].Remove("cfg_mission_goal_dict goal");
        LabelAttrs["eqpchk"].Remove("int pos");
        AddClassMember("dmis_awd", "int canget");
        AddClassMember("dmis_awd", "List<cfg_attchk_base> attchk");
        RemoveClassMember("dmis_goal_sub", "int ltpid");
        RemoveClassMember("dmis_goal_sub", "int monid");

        VarClassList.Add("dmis_goal");

        AddClassMember("qual_grp", "int awdper");

        AddClassMember("rmis", "int appawd");
        RemoveClassMember("mission", "cfg_mission_goal goal");
        AddClassMember("mission", "List<cfg_mission_goal> goal");
        RemoveClassMember("camp", "cfg_mission_goal goal");
        AddClassMember("camp", "List<cfg_mission_goal> goal");

        VarClassList.Add("mission");
        VarClassList.Add("camp");
        VarClassList.Add("carr_goal");
        VarClassList.Add("goal");
        VarClassList.Add("eqpchk");
        VarClassList.Add("accept");
        VarClassList.Add("award");
        VarClassList.Add("clan");
        VarClassList.Add("qa");

        // qa is already listed in VarClassList above; its class and qamis member are declared here
        // by hand.
        AddClass("qa");
        AddClassMember("qa", "int qamis");

        AddClassMember("colitm", "int level_id");
        AddClassMember("colitm", "int npcid");

        AddClass("ownitm");
        AddClassMember("ownitm", "int tpid");
        AddClassMember("ownitm", "int cnt");

        AddClassMember("kilmon", "string name");

        // pzckp, pzkp and kp share one shape: a List<cfg_mission_pos> named pos plus an int cnt.
        AddClass("pzckp");
        AddClassMember("pzckp", "List<cfg_mission_pos> pos");
        AddClassMember("pzckp", "int cnt");

        AddClass("pzkp");
        AddClassMember("pzkp", "List<cfg_mission_pos> pos");
        AddClassMember("pzkp", "int cnt");

        AddClass("kp");
        AddClassMember("kp", "List<cfg_mission_pos> pos");
        AddClassMember("kp", "int cnt");

        AddClassMember("colmon", "int level_id");
    }
}
