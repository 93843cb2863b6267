/*
 * Holds one cloak entry as public fields with no behaviour: display strings such as name, avatar
 * and ico, owned item ids, activation and upgrade flags, the current and next line with their
 * cfg_general_line_lvl attributes, evo counters and rates, a skill Variant, and x, y and scale
 * values.
 */
using Cross;

public class CloakData {
    public string ani;
    public cfg_general_line_lvl atts;
    public string avatar;
    public int count;
    public string getstr;
    public int[] haveitems;
    public string ico;
    public int id;
    public int iconid;
    public string img_name;
    public bool isactive;
    public bool is_active;
    public bool ishave;
    public int line;
    public int line_lvl;
    public string name;
    public int timecard;
    public string nextlinename;
    public string nextlineavatar;
    public int[] nexthaveitems;
    public bool isUpLine;
    public bool reachEvoLevel;
    public bool isUpEvo;
    public bool isUpEvoAndMax;

    public cfg_general_line_lvl nextatts;
    public int nextline;
    public int nextlinelvl;

    public Variant skillData;

    public int evo_rate;
    public int every_add_rate;
    public int lose_cnt;

    public int evoCnt;
    public int firstEvoLvl;

    public float x;
    public float y;
    public float scale;

}
