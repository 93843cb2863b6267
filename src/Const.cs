/*
 * Holds the game's shared static values and two lookup helpers. Animator strings are hashed once,
 * when the class initializes, with Animator.StringToHash, so callers compare or set ints rather
 * than strings. Some groups are single-bit flags that combine with OR, others are plain sequential
 * codes, and a block of negative ints acts as codes grouped into numeric ranges. GetStateNameById
 * and GetStateIdByName map the same eight states in opposite directions, so a change to one must
 * be made in the other.
 */
using System;
using UnityEngine;
using XLua;

/// <summary>
/// The XLua Hotfix attribute marks this class so its methods can be replaced from Lua at runtime.
/// </summary>
[Hotfix]
public class Const
{
    /// <summary>
    /// TimerInterval, the four Debug flags and FRAMES are plain static fields, not readonly, so any
    /// code may change them at runtime and every reader sees the new value.
    /// </summary>
    public static float TimerInterval = 0.01f;

    public static bool DebugInfoByGlobal = false;

    public static bool DebugInfoByRenvarex = false;

    public static bool DebugInfoByLanlaLix = false;

    public static bool DebugStateGraphMode = false;

    /// <summary>
    /// The float nearest to 1/30.
    /// </summary>
    public static float FRAMES = 0.033333335f;

    public static readonly int MaxAttributeTypeNum = 150;

    public static readonly float moveSpeedClientRate = 0.04f;

    /// <summary>
    /// Tag hashes are compared against the tag of an animator state. StringToHash is
    /// case-sensitive, so "Crun" and "crun" give different values, and a tag renamed in the
    /// controller silently stops matching.
    /// </summary>
    public static readonly int TagHash_attack = Animator.StringToHash("attack");

    public static readonly int TagHash_ShiftAttack = Animator.StringToHash("shiftattack");

    public static readonly int TagHash_NormalAttack = Animator.StringToHash("normalattack");

    public static readonly int TagHash_ready = Animator.StringToHash("ready");

    public static readonly int TagHash_Crun = Animator.StringToHash("Crun");

    public static readonly int TagHash_Jrun = Animator.StringToHash("Jrun");

    /// <summary>
    /// Name hashes include the layer path "Base Layer.", so they match a state's full path hash,
    /// not its short name. The part after the dot must match the controller exactly, e.g. "die" for
    /// NameHash_Death.
    /// </summary>
    public static readonly int NameHash_Idle = Animator.StringToHash("Base Layer.Idle");

    public static readonly int NameHash_Idle1 = Animator.StringToHash("Base Layer.Idle1");

    public static readonly int NameHash_Born = Animator.StringToHash("Base Layer.born");

    public static readonly int NameHash_Death = Animator.StringToHash("Base Layer.die");

    public static readonly int NameHash_RunForward = Animator.StringToHash("Base Layer.RunForward");

    public static readonly int NameHash_UnderAttack = Animator.StringToHash("Base Layer.hit");

    public static readonly int NameHash_UnderAttack_Lhit = Animator.StringToHash("Base Layer.Lhit");

    public static readonly int NameHash_UnderAttack_Rhit = Animator.StringToHash("Base Layer.Rhit");

    public static readonly int NameHash_KnockOut = Animator.StringToHash("Base Layer.knockout");

    public static readonly int NameHash_knockdown = Animator.StringToHash("Base Layer.knockdown");

    public static readonly int NameHash_GetUp = Animator.StringToHash("Base Layer.getup");

    public static readonly int NameHash_Ready = Animator.StringToHash("Base Layer.ready");

    public static readonly int NameHash_BeatBack = Animator.StringToHash("Base Layer.Beatback");

    public static readonly int NameHash_KnockOutGetUp = Animator.StringToHash("Base Layer.KnockOutGetUp");

    public static readonly int NameHash_BeatBackGetUp = Animator.StringToHash("Base Layer.BeatbackGetUp");

    public static readonly int NameHash_stun = Animator.StringToHash("Base Layer.stun");

    public static readonly int NameHash_push = Animator.StringToHash("Base Layer.push");

    /// <summary>
    /// These hash whole transition names in the "AnyState -&gt; target" form rather than state
    /// names.
    /// </summary>
    public static readonly int NameHash_AnyState_QingGong1 = Animator.StringToHash("AnyState -> QingGong1");

    public static readonly int NameHash_AnyState_QingGong11 = Animator.StringToHash("AnyState -> QingGong11");

    public static readonly int NameHash_AnyState_hit = Animator.StringToHash("AnyState -> hit");

    public static readonly int NameHash_AnyState_Lhit = Animator.StringToHash("AnyState -> Lhit");

    public static readonly int NameHash_AnyState_Rhit = Animator.StringToHash("AnyState -> Rhit");

    public static readonly int NameHash_AnyState_hitground = Animator.StringToHash("AnyState -> hitground");

    public static readonly int NameHash_AnyState_stun = Animator.StringToHash("AnyState -> stun");

    public static readonly int NameHash_AnyState_push = Animator.StringToHash("AnyState -> push");

    /// <summary>
    /// Parameter hashes can be passed to the Animator's id-based setters and getters in place of
    /// the parameter name.
    /// </summary>
    public static readonly int ParamHash_IdleType = Animator.StringToHash("IdleType");

    public static readonly int ParamHash_Speed = Animator.StringToHash("Speed");

    public static readonly int ParamHash_SkillType = Animator.StringToHash("SkillType");

    public static readonly int ParamHash_UnderAttack = Animator.StringToHash("UnderAttack");

    public static readonly int ParamHash_Interrupt = Animator.StringToHash("Interrupt");

    public static readonly int ParamHash_Rush = Animator.StringToHash("Rush");

    public static readonly int ParamHash_Death = Animator.StringToHash("Death");

    public static readonly int ParamHash_AttackToRun = Animator.StringToHash("AttackToRun");

    public static readonly int ParamHash_Relive = Animator.StringToHash("Relive");

    public static readonly int ParamHash_KnockOut = Animator.StringToHash("KnockOut");

    public static readonly int ParamHash_UnderAttackType = Animator.StringToHash("UnderAttackType");

    public static readonly int ParamHash_Action = Animator.StringToHash("Action");

    public static readonly int ParamHash_Status = Animator.StringToHash("Status");

    public const string SUPERTXT_PROFIX = "";

    public const string SUPERTXT_END = "";

    public const string SUPERTXT_BR = "\n";

    /// <summary>
    /// Sequential values 1 to 5 with no gaps.
    /// </summary>
    public static readonly uint STATE_PK = 1u;

    public static readonly uint STATE_LABA = 2u;

    public static readonly uint STATE_PLAYER = 3u;

    public static readonly uint STATE_TEAM = 4u;

    public static readonly uint STATE_ALL = 5u;

    /// <summary>
    /// Runs 0 to 3 in the order left, up, right, down.
    /// </summary>
    public static readonly int OPTION_TIPS_LEFT = 0;

    public static readonly int OPTION_TIPS_UP = 1;

    public static readonly int OPTION_TIPS_RIGHT = 2;

    public static readonly int OPTION_TIPS_DOWN = 3;

    public static readonly int BUBBLE_PET_LABEL = 1;

    /// <summary>
    /// Sequential from 0, as are the POS_* values below.
    /// </summary>
    public static readonly int TXT_NORMAL = 0;

    public static readonly int TXT_FOR_MIS_ACP = 1;

    public static readonly int TXT_FOR_MIS_FIN = 2;

    public static readonly int TXT_FOR_SYSTEM = 3;

    public static readonly int POS_NORMAL = 0;

    public static readonly int POS_HIGH = 1;

    public static readonly int POS_HIGHER = 2;

    /// <summary>
    /// EQP_NUM is 10, yet the named positions below for ride, guard and pet are 10, 12 and 13, all
    /// at or above it.
    /// </summary>
    public static readonly int EQP_NUM = 10;

    public static readonly int CARR_SOLDIER = 1;

    public static readonly int CARR_MASTER = 2;

    public static readonly int CARR_ARCHER = 3;

    /// <summary>
    /// Disabled is the only negative value, so a sign test separates it from the other two.
    /// </summary>
    public static readonly int TILE_DEFAULT = 0;

    public static readonly int TILE_ABLED = 1;

    public static readonly int TILE_DISABLED = -1;

    /// <summary>
    /// Declared out of numeric order: week 35, month 36, halfyear 37.
    /// </summary>
    public static readonly uint VIP_WEEK = 35u;

    public static readonly uint VIP_HALFYEAR = 37u;

    public static readonly uint VIP_MONTH = 36u;

    /// <summary>
    /// Shop ids are not contiguous. They run 0 to 8 plus 10, with 9 unused, and 80 and 200 lie far
    /// outside that run. SHOP_LIMITHOT sits between 5 and 6 in declaration order but is 200.
    /// </summary>
    public static readonly uint SHOP_HOTSELL = 0u;

    public static readonly uint SHOP_QSELL_NORMAL = 1u;

    public static readonly uint SHOP_QSELL_PET = 2u;

    public static readonly uint SHOP_SELL_BDYB = 3u;

    public static readonly uint SHOP_HSELL = 4u;

    public static readonly uint SHOP_SELL_POINT = 5u;

    public static readonly uint SHOP_LIMITHOT = 200u;

    public static readonly uint SHOP_PTSELL = 6u;

    public static readonly uint SHOP_QSELL_MATERIA = 7u;

    public static readonly uint SHOP_CLAN_PT = 8u;

    public static readonly uint SHOP_QSELL_STONE = 10u;

    public static readonly uint SHOP_PVIP_DISCNT = 80u;

    public static readonly int MAX_BOARD_CHARS = 130;

    public static readonly int CARDID_LENGTH_15 = 15;

    public static readonly int CARDID_LENGTH_18 = 18;

    public static readonly int CARDNAME_LENGTH_5 = 5;

    public static readonly int SERVER_ID = 1;

    public static readonly int AUTO_FEED_PET_CONDINATION = 30;

    public static readonly int AUTO_REPAIR_EQUIP_CONDINATION = 10;

    public static readonly uint AUTO_GAME_UPDATE_INTERVAL = 250u;

    public static readonly uint MAX_CLAN_NAME_LENGTH = 32u;

    public static readonly int EQP_POS_RIDE = 10;

    public static readonly int EQP_POS_GUARD = 12;

    public static readonly int EQP_POS_PET = 13;

    /// <summary>
    /// Skill types are sequential 1 to 5, not flags: 3 is its own type, not a mix of 1 and 2.
    /// </summary>
    public static readonly uint SKILL_TYPE_BREATH = 1u;

    public static readonly uint SKILL_TYPE_CHEATS = 2u;

    public static readonly uint SKILL_TYPE_CHEATS_OTHER = 3u;

    public static readonly uint SKILL_TYPE_CLOAK = 4u;

    public static readonly uint SKILL_TYPE_NORMAL = 5u;

    /// <summary>
    /// System message types are single bits from 1 to 1024 and can be OR-ed into one mask, e.g.
    /// CENTER1 | RB1 = 1 + 8 = 9. CENTER3 is 4, so the digit in a name is not its value.
    /// </summary>
    public static readonly uint SYSMSG_TYPE_CENTER1 = 1u;

    public static readonly uint SYSMSG_TYPE_CENTER2 = 2u;

    public static readonly uint SYSMSG_TYPE_CENTER3 = 4u;

    public static readonly uint SYSMSG_TYPE_RB1 = 8u;

    public static readonly uint SYSMSG_TYPE_RB2 = 16u;

    public static readonly uint SYSMSG_TYPE_MSGBOX = 32u;

    public static readonly uint SYSMSG_TYPE_RB3 = 64u;

    public static readonly uint SYSMSG_TYPE_FUNBAR2 = 128u;

    public static readonly uint SYSMSG_TYPE_FUNBAR3 = 256u;

    public static readonly uint SYSMSG_TYPE_MSG_DELETE = 512u;

    public static readonly uint SYSMSG_TYPE_MIDMSG = 1024u;

    public static readonly int OPEN_NPC_DISTANCE = 2;

    /// <summary>
    /// Negative codes fall into ranges by name prefix: -1001 to -1008, -2001 to -2012, -2020 to
    /// -2026, -2040, and -2060 to -2063. Values in the gaps are not assigned here.
    /// </summary>
    public static readonly int CHATMSG_1 = -1001;

    public static readonly int CHATMSG_2 = -1002;

    public static readonly int CHATMSG_3 = -1003;

    public static readonly int CHATMSG_4 = -1004;

    public static readonly int CHATMSG_5 = -1005;

    public static readonly int NULL_MSG = -1006;

    public static readonly int NO_SPEAKER = -1007;

    public static readonly int TOO_FAST_BROADCAST = -1008;

    public static readonly int NO_USE_ITEM = -2001;

    public static readonly int NO_SELECT_ITEM = -2002;

    public static readonly int ITEM_IN_CD = -2003;

    public static readonly int ITEM_NO_SPLIT = -2004;

    public static readonly int WAREHOUSE_IS_FULL = -2005;

    public static readonly int ITEM_NO_DELET = -2006;

    public static readonly int NO_WAREHOUSE = -2007;

    public static readonly int NO_TRANS_IN_LEVEL = -2008;

    public static readonly int PACKAGE_IS_FULL = -2009;

    public static readonly int ITEM_NO_SELL = -2010;

    public static readonly int NO_ADD_ITEM_IN_BATCHSELL = -2011;

    public static readonly int OPEN_PREPO_SUCCESS = -2012;

    public static readonly int JOIN_CLAN_FAIL = -2020;

    public static readonly int CREAT_CLAN_FAIL = -2021;

    public static readonly int CLANNAME_PUT_ERROR = -2022;

    public static readonly int MESG_TOO_LOOG = -2023;

    public static readonly int CHANGGE_NOTICE_FAIL = -2024;

    public static readonly int NO_CLAN_LEADER = -2025;

    public static readonly int NO_FIRE_CLAN_LEADER = -2026;

    public static readonly int JOIN_TEAM_FAIL = -2040;

    public static readonly int HAS_MAST_QUAL = -2060;

    public static readonly int NO_ENOUGH_GOLD = -2061;

    public static readonly int NO_ENOUGH_YB = -2062;

    public static readonly int NO_ENOUGH_BNDYB = -2063;

    /// <summary>
    /// Single-bit flags from 1 to 512. A mask holds several at once, and a flag is tested with
    /// (mask &amp; flag) != 0; e.g. mask 6 means PST_CANT_ATTACK plus PST_CANT_CAST_SKILL.
    /// </summary>
    public static readonly uint PST_CANT_MOVE = 1u;

    public static readonly uint PST_CANT_ATTACK = 2u;

    public static readonly uint PST_CANT_CAST_SKILL = 4u;

    public static readonly uint PST_CANT_USE_ITEM = 8u;

    public static readonly uint PST_MOVE_SPEED_MUL = 16u;

    public static readonly uint PST_ATK_SPEED_MUL = 32u;

    public static readonly uint PST_MOVE_SPEED_ADD = 64u;

    public static readonly uint PST_ATK_SPEED_ADD = 128u;

    public static readonly uint PST_TIME_HP_ADD = 256u;

    public static readonly uint PST_TIME_MP_ADD = 512u;

    /// <summary>
    /// Target flags 1, 2, 4 and 8 combine the same way, so 5 means SKILL_TAR_SELF plus
    /// SKILL_TAR_ENEMY.
    /// </summary>
    public static readonly uint SKILL_TAR_SELF = 1u;

    public static readonly uint SKILL_TAR_AILY = 2u;

    public static readonly uint SKILL_TAR_ENEMY = 4u;

    public static readonly uint SKILL_TAR_OTHER = 8u;

    /// <summary>
    /// 23 ids in ascending order with no repeats. Readonly fixes only the array reference, so the
    /// elements can still be written.
    /// </summary>
    public static readonly int[] CROSS_CAN_SEND_MSG_ID = new int[]
	{
		2,
		3,
		4,
		5,
		6,
		8,
		9,
		10,
		11,
		12,
		13,
		21,
		51,
		52,
		53,
		57,
		58,
		69,
		77,
		107,
		229,
		246,
		247
	};

    /// <summary>
    /// Paired with BNDYB_TPID below; both are fixed uint ids.
    /// </summary>
    public static readonly uint GOLD_TPID = 1612u;

    public static readonly uint BNDYB_TPID = 1621u;

    /// <summary>
    /// Maps 1 to 8 to lower-case state names. Any other id, including 0 and negatives, returns
    /// string.Empty rather than throwing.
    /// </summary>
    public static string GetStateNameById(int stateid)
    {
        switch (stateid)
        {
            case 1:
                return "idle";
            case 2:
                return "walk";
            case 3:
                return "run";
            case 4:
                return "attack";
            case 5:
                return "underattack";
            case 6:
                return "rush";
            case 7:
                return "pulling";
            case 8:
                return "death";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// The inverse of GetStateNameById over the same eight names. Matching is exact and
    /// case-sensitive, so "Idle" returns 0. A null or unknown name also falls to default.
    /// GetStateIdByName(GetStateNameById(9)) is GetStateIdByName("") and gives 0.
    /// </summary>
    public static int GetStateIdByName(string statename)
    {
        switch (statename)
        {
            case "idle":
                return 1;
            case "walk":
                return 2;
            case "run":
                return 3;
            case "attack":
                return 4;
            case "underattack":
                return 5;
            case "rush":
                return 6;
            case "pulling":
                return 7;
            case "death":
                return 8;
            default:
                // 0 means no state, since valid ids start at 1.
                return 0;
        }
    }
}
