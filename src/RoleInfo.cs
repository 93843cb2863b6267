/*
 * Holds the local player's character as plain fields on top of BaseAttrInfo.
 * SetVaules(s2c_join_world_res) fills it once on entering the world. After that, the UpdateVaules
 * overloads and the small add, sub and mode methods patch it from later server messages, skipping
 * any value at or below NotSent, and most of them then ask the open GUIManager panels to redraw.
 * The worn equipment comes from the bag when it has body items, else from the entry message, and
 * it sets the cloth and weapon model ids. get_value and hasOwnProperty let config checks read any
 * public field or property by its name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NetSocket;
using NetSocket.Request;
using UnityEngine;

/// <summary>
/// The player's own character: what s2c_join_world_res brings on entering the world, kept up to
/// date by the attribute, money, experience and state messages, and read by the screens.
/// </summary>
public class RoleInfo : BaseAttrInfo, CfgProperty
{
    // Values of s2c_*_change messages that the packet did not carry.
    private const int NotSent = -9999999;

    public uint uid;
    public string user_name = string.Empty;
    public uint map_id;
    public uint line;
    public uint gm;
    public uint crttm;
    public uint worldlvl;
    public uint lvlsideid;
    public int joblvl;
    public uint autofinlvl;

    // Experience: exp of max_exp_ to the next level; skexp, qexp are the skill and inner-force
    // experience.
    public long exp;
    /// <summary>
    /// Experience needed at the current level for the current carr, read from the carr-level config
    /// by GetMaxExp, or 0 when no row matches. Only the world entry and the level-up message
    /// recompute it.
    /// </summary>
    public long max_exp_;
    public int skexp;
    public int qexp;

    // Money and points.
    public uint gold;
    public uint yb;
    public uint ybpt;
    public uint bndyb;
    public uint ybcharge;
    public uint batpt;
    public uint nobpt;
    public uint fhpt;
    public int shoppt;
    public int lotexpt;
    public int hexp;
    public int dmispt;
    public int tmgxpt;
    public int cw_hexpt;
    public int clang;
    public int clana;
    public int clanpt;
    public int cur_clanayb;
    public int cur_clanagld;

    public uint vip;
    /// <summary>
    /// Derived from vip &gt; 0 on entry; nothing else in this class sets it.
    /// </summary>
    public bool isVip;
    public uint noblv;
    public bool nobshow;
    public uint pk_state;
    public int agry;
    public bool isUsingAngrySkill;
    public int cur_mission_id;
    public uint cdol_tm;
    public uint cdol_tm_old;
    /// <summary>
    /// Connection.cur_server_tm at the moment of entering the world; this class does not update it
    /// afterwards.
    /// </summary>
    public long serverTime;
    public uint add_login_days;
    public bool prepo;

    public uint clanid;
    public string clanname = string.Empty;
    public uint clanawd;
    /// <summary>
    /// Starts as an empty list rather than null, so OnClanSKillUp can search it before any server
    /// list arrives. The entry replaces it only when the message carries a list.
    /// </summary>
    public List<msg_clanskill> clanskill = new List<msg_clanskill>();

    public uint marryid;
    public uint mate_cid;
    public uint marry_tree_lvl;
    public uint marry_tree_exp;

    public uint pet_breeder_lvl;
    public int pet_breeder_pt;
    public List<msg_pet_breeder_awd> pet_breeder_awd;

    public uint shield;
    public uint max_shield;
    public int shield_recovery_add;
    public int shield_in_add;
    public int shield_subdmg;
    public msg_pro_shield pro_shield;
    public msg_pro_shield iron_shield;
    public msg_month_card month_card;
    public List<mcard_awds> mcard_awds;
    public List<uint> glbmaillist;
    public List<msg_data_lst> undo_data_;
    public List<misacept> misacept;
    public List<msg_rmis_tar> rmistar;
    public List<msg_yb_cost_rnk_pt_arr> yb_cost_rnk_pt_arr;
    /// <summary>
    /// Never null: the entry falls back to an empty list and BlessChange edits it in place.
    /// GetBless hands out this same list, so holders see every later change.
    /// </summary>
    public List<msg_state_par> _blessStates = new List<msg_state_par>();

    // Attributes of s2c_detail_info_change, as the role panel shows them.
    public int str;
    public int agi;
    public int atk;
    public int atk_min;
    public int atk_max;
    public int atk_add;
    public int atk_min_mul;
    public int atk_max_mul;
    public int def;
    public int matk;
    public int mdef;
    public int atk_rate;
    public int miss_rate;
    public int matk_rate;
    public int matk_rate_add;
    public int mmiss_rate;
    public int mmiss_rate_add;
    public int exatk;
    public int exper_add;
    public int mexatk;
    public int mexper_add;
    public int direct_sub_def;
    public int direct_sub_atker_atk;
    public int direct_add_all_atk;
    public int extra_add_all_atk_val;
    public int hp_mul;
    public int atk_mul;
    public int matk_mul;
    public int def_mul;
    public int mdef_mul;
    public int combpt;

    // Totals over the worn equipment: forge, stone, talent, soul and awakening levels.
    public uint eqp_flvl_total_lvl;
    public uint eqp_stone_total_lvl;
    public uint eqp_talent_total_lvl;
    public uint eqp_fh_total_lvl;
    public uint eqp_aw_total_lvl;

    // Education models worn in place of the equipment.
    public bool isEduCloth;
    public bool isEduWeapon;
    public bool isEduWing;
    public bool GetShowPand;
    /// <summary>
    /// Template id of the panda that is out, or 0 when none; BuffHasPanda only tests it against 0.
    /// </summary>
    private uint _pandaTpid;

    public RoleInfo()
    {
        // eqp is inherited. Starting it empty means GetEquipArr never returns null before the
        // world entry, which UpdateEqp's loop relies on.
        eqp = new List<EquipInfo>();
    }

    public int level_
    {
        get { return (int)level; }
    }

    public uint _clanid
    {
        get { return clanid; }
    }

    #region 进入世界
    /// <summary>
    /// Copies the whole world-entry message. Two orders matter here: level and carr must be stored
    /// before GetMaxExp reads them, and eqp and the edu_* fields must be stored before UpdateEqp,
    /// which reads both.
    /// </summary>
    public void SetVaules(s2c_join_world_res msg)
    {
        iid = msg.iid;
        cid = msg.cid;
        uid = msg.uid;
        name = msg.name;
        user_name = msg.user_name;
        map_id = msg.map_id;
        line = msg.line;
        gm = msg.gm;
        crttm = msg.crttm;
        worldlvl = msg.worldlvl;
        autofinlvl = msg.autofinlvl;
        // The server's 2D y is the world z; the position lies on the ground plane at height 0.
        pos = new Vector3(msg.x, 0, msg.y);
        dirction = msg.face;
        invisible = msg.invisible;
        _speed = msg.speed;

        level = msg.level;
        carr = (int)msg.carr;
        carrlvl = (int)msg.carrlvl;
        resetlvl = msg.resetlvl;
        sex = msg.sex;
        camp = msg.camp;
        teamid = msg.teamid;
        // Experience arrives split in two 32-bit halves, exp low and expex high. For example, exp
        // 5 with expex 1 gives 4294967301.
        exp = msg.exp + ((long)msg.expex << 32);
        max_exp_ = GetMaxExp();

        hp = (int)msg.hp;
        mp = (int)msg.mp;
        max_hp = (int)msg.max_hp;
        max_mp = (int)msg.max_mp;
        dp = (int)msg.dp;
        max_dp = (int)msg.max_dp;
        agry = (int)msg.angery_v;
        // These values are taken only when above NotSent, so an unsent value keeps the current one
        // instead of the marker being cast into a huge uint.
        if (msg.shield > NotSent) shield = (uint)msg.shield;
        if (msg.max_shield > NotSent) max_shield = (uint)msg.max_shield;
        shield_recovery_add = msg.shield_recovery_add;
        shield_in_add = msg.shield_in_add;
        shield_subdmg = msg.shield_subdmg;
        eqp_flvl_total_lvl = msg.eqp_flvl_total_lvl;
        eqp_stone_total_lvl = msg.eqp_stone_total_lvl;
        eqp_talent_total_lvl = msg.eqp_talent_total_lvl;
        eqp_fh_total_lvl = msg.eqp_fh_total_lvl;
        if (msg.eqp_aw_total_lvl_id > NotSent) eqp_aw_total_lvl = (uint)msg.eqp_aw_total_lvl_id;

        gold = msg.gold;
        yb = msg.yb;
        ybpt = msg.ybpt;
        bndyb = msg.bndyb;
        batpt = msg.batpt;
        nobpt = msg.nobpt;
        fhpt = msg.fhpt;
        shoppt = msg.shoppt;
        lotexpt = msg.lotexpt;
        hexp = msg.hexp;
        tmgxpt = (int)msg.tmgx_pt;
        if (msg.dmispt > NotSent) dmispt = msg.dmispt;

        vip = msg.vip;
        isVip = msg.vip > 0;
        noblv = msg.noblv;
        // A missing nobshow reads as false.
        nobshow = msg.nobshow != null && msg.nobshow._bool;
        cdol_tm = msg.cdol_tm;
        cdol_tm_old = msg.cdol_tm;
        serverTime = Connection.cur_server_tm;
        add_login_days = msg.add_login_days;

        clanid = msg.clanid;
        clanawd = msg.clanawd;
        if (msg.clanskill != null) clanskill = msg.clanskill;
        marryid = msg.marryid;
        mate_cid = msg.mate_cid;
        pet_breeder_lvl = msg.pet_breeder_lvl;
        pet_breeder_pt = (int)msg.pet_breeder_pt;
        pet_breeder_awd = msg.pet_breeder_awd;

        extra_add_all_atk_val = (int)msg.extra_add_all_atk_val;
        direct_sub_def = (int)msg.direct_sub_def;
        direct_add_all_atk = (int)msg.direct_add_all_atk;
        direct_sub_atker_atk = (int)msg.direct_sub_atker_atk;
        mexatk = (int)msg.mexatk;
        mexper_add = (int)msg.mexper_add;
        matk = (int)msg.matk;
        mdef = (int)msg.mdef;

        pro_shield = msg.pro_shield;
        iron_shield = msg.iron_shield;
        month_card = msg.month_card;
        misacept = msg.misacept;
        rmistar = msg.rmis_mis_tar;
        wing_info = msg.wing_info;
        magic_info = msg.magic_info;
        guard_info = msg.guard_info;
        magicbpt = (int)msg.magicbpt;
        strengthen_info = msg.new_flvl;
        edu_monster = msg.edu_monster;
        edu_equip = msg.edu_equip;
        edu_weapon = msg.edu_weapon;
        edu_pet = msg.edu_pet;
        edu_baobao = msg.edu_baobao;
        edu_wing = msg.edu_wing;

        // A missing equipment list becomes an empty one, so UpdateEqp can loop over it.
        eqp = msg.eqp != null ? msg.eqp : new List<EquipInfo>();
        UpdateEqp();

        // States are added only when both the container and its list are present.
        if (msg.states != null && msg.states.state_par != null)
        {
            AddStates(msg.states.state_par);
        }
        _blessStates = msg.bstates != null ? msg.bstates : new List<msg_state_par>();
    }

    /// <summary>
    /// GetEquipArr prefers the bag's body items, so this rebuild reflects the detail's equipment
    /// only once the bag has been filled from it.
    /// </summary>
    public void SetVaules(s2c_player_detail_info msg)
    {
        // The detail carries the achievements (initAchives) and the worn equipment
        // (BagPacks.SetEquipment); the role's own view of the equipment follows them.
        UpdateEqp();
    }
    #endregion

    #region 属性变化
    /// <summary>
    /// A partial update: each attribute changes only when the packet carries it, through Set. A
    /// null pinfo changes nothing and skips the redraw. Afterwards the main screen's power figure
    /// is refreshed.
    /// </summary>
    public void UpdateVaules(s2c_detail_info_change msg)
    {
        s2c_detail_info_change.pinfoC p = msg.pinfo;
        if (p == null)
        {
            return;
        }
        Set(ref str, p.str);
        Set(ref agi, p.agi);
        // con and inte are base-class fields but follow the same NotSent rule.
        if (p.con > NotSent) con = p.con;
        if (p.inte > NotSent) inte = p.inte;
        Set(ref atk, p.atk);
        Set(ref atk_min, p.atk_min);
        Set(ref atk_max, p.atk_max);
        Set(ref atk_add, p.atk_add);
        Set(ref atk_min_mul, p.atk_min_mul);
        Set(ref atk_max_mul, p.atk_max_mul);
        Set(ref def, p.def);
        Set(ref matk, p.matk);
        Set(ref mdef, p.mdef);
        Set(ref atk_rate, p.atk_rate);
        Set(ref miss_rate, p.miss_rate);
        Set(ref matk_rate, p.matk_rate);
        Set(ref matk_rate_add, p.matk_rate_add);
        Set(ref mmiss_rate, p.mmiss_rate);
        Set(ref mmiss_rate_add, p.mmiss_rate_add);
        Set(ref exatk, p.exatk);
        Set(ref exper_add, p.exper_add);
        Set(ref mexatk, p.mexatk);
        Set(ref mexper_add, p.mexper_add);
        Set(ref direct_sub_def, p.direct_sub_def);
        Set(ref direct_sub_atker_atk, p.direct_sub_atker_atk);
        Set(ref direct_add_all_atk, p.direct_add_all_atk);
        Set(ref extra_add_all_atk_val, p.extra_add_all_atk_val);
        Set(ref hp_mul, p.hp_mul);
        Set(ref atk_mul, p.atk_mul);
        Set(ref matk_mul, p.matk_mul);
        Set(ref def_mul, p.def_mul);
        Set(ref mdef_mul, p.mdef_mul);
        Set(ref combpt, p.combpt);
        if (p.qexp > NotSent) qexp = p.qexp;
        if (p.skexp > NotSent) skexp = p.skexp;
        // These totals are unsigned, so they use an explicit test and cast, since Set only takes
        // int fields.
        if (p.eqp_flvl_total_lvl > NotSent) eqp_flvl_total_lvl = (uint)p.eqp_flvl_total_lvl;
        if (p.eqp_stone_total_lvl > NotSent) eqp_stone_total_lvl = (uint)p.eqp_stone_total_lvl;
        if (p.eqp_talent_total_lvl > NotSent) eqp_talent_total_lvl = (uint)p.eqp_talent_total_lvl;
        if (p.eqp_fh_total_lvl > NotSent) eqp_fh_total_lvl = (uint)p.eqp_fh_total_lvl;
        if (p.eqp_aw_total_lvl_id > NotSent) eqp_aw_total_lvl = (uint)p.eqp_aw_total_lvl_id;
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.UpdateRolePower();
        }
    }

    /// <summary>
    /// hp moves by hpadd and is clamped to 0..max_hp, using max_hp as it was before this message's
    /// maxhp is applied. For example, hp 90 of 100 with hpadd +30 gives 100, and with hpadd -120
    /// gives 0.
    /// </summary>
    public void UpdateVaules(s2c_attchange msg)
    {
        if (msg.hpchange != null)
        {
            hp = Mathf.Clamp(hp + msg.hpchange.hpadd, 0, max_hp);
            dp += msg.hpchange.dpadd;
            // A death flag overrides the arithmetic: hp ends at 0 whatever hpadd was.
            if (msg.hpchange.die)
            {
                hp = 0;
            }
        }
        // For these three, 0 means not sent, unlike the NotSent test used for the shield below.
        if (msg.maxhp > 0) max_hp = (int)msg.maxhp;
        if (msg.maxdp > 0) max_dp = (int)msg.maxdp;
        if (msg.speed > 0) _speed = msg.speed;
        if (msg.max_shield > NotSent) max_shield = (uint)msg.max_shield;
        if (msg.shield > NotSent) shield = (uint)msg.shield;
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.UpdateRoleValue();
        }
        // The hit shows on the player as on the others: its numbers, and its death.
        if (msg.hpchange != null && PlayController.Instance != null && PlayController.Instance.components.health != null)
        {
            PlayController.Instance.components.health.OnHpChange(msg.hpchange);
        }
    }

    /// <summary>
    /// Most fields here are deltas added to the current value. max_mp, max_shield, carrlvl, noblv,
    /// camp, dmispt, clang, clana, clanawd and cw_hexpt are absolute values, and object fields are
    /// replaced only when present. If both clangadd and clang arrive, the absolute clang is applied
    /// later and wins.
    /// </summary>
    public void UpdateVaules(s2c_self_attchange msg)
    {
        // A signed delta is added to an unsigned counter through a cast; for example, fhpt 10 with
        // fhptadd -3 gives 7.
        if (msg.fhptadd > NotSent) fhpt = (uint)(fhpt + msg.fhptadd);
        // The clamp uses the old max_mp, because maxmp is applied on the next line.
        if (msg.mpadd > NotSent) mp = Mathf.Clamp(mp + msg.mpadd, 0, max_mp);
        if (msg.maxmp > NotSent) max_mp = msg.maxmp;
        if (msg.agry_add > NotSent) agry += msg.agry_add;
        if (msg.shopptadd > NotSent) shoppt += msg.shopptadd;
        if (msg.lotexptadd > NotSent) lotexpt += msg.lotexptadd;
        if (msg.hexpadd > NotSent) hexp += msg.hexpadd;
        if (msg.clangadd > NotSent) clang += msg.clangadd;
        if (msg.batptadd > NotSent) batpt = (uint)(batpt + msg.batptadd);
        if (msg.nobptadd > NotSent) nobpt = (uint)(nobpt + msg.nobptadd);
        if (msg.pet_breeder_pt_add > NotSent) pet_breeder_pt = pet_breeder_pt + msg.pet_breeder_pt_add;
        if (msg.max_shield > NotSent) max_shield = (uint)msg.max_shield;
        // The new tier is stored before on_transfer_up runs, so that call sees it.
        if (msg.carrlvl > NotSent)
        {
            carrlvl = msg.carrlvl;
            on_transfer_up();
        }
        if (msg.noblv > NotSent) noblv = (uint)msg.noblv;
        if (msg.camp > NotSent) camp = (uint)msg.camp;
        if (msg.dmispt > NotSent) dmispt = msg.dmispt;
        if (msg.month_card != null) month_card = msg.month_card;
        if (msg.mcard_awds != null) mcard_awds = msg.mcard_awds;
        if (msg.clang > NotSent) clang = msg.clang;
        if (msg.clana > NotSent) clana = msg.clana;
        if (msg.clanawd > NotSent) clanawd = (uint)msg.clanawd;
        if (msg.cw_hexpt > NotSent) cw_hexpt = msg.cw_hexpt;
        if (msg.yb_cost_rnk_pt_arr != null) yb_cost_rnk_pt_arr = msg.yb_cost_rnk_pt_arr;
        if (msg.strengthen_lv_arr != null)
        {
            strengthen_info = msg.strengthen_lv_arr;
            GUIManager.ForgePanel.RefreshStrengthenLv();
        }
        if (msg.rmis_tar != null)
        {
            if (rmistar == null) rmistar = new List<msg_rmis_tar>();
            // A target is matched by mistarid: an existing entry is replaced, otherwise the new
            // one is appended. The list is created on first use.
            int i = rmistar.FindIndex(t => t.mistarid == msg.rmis_tar.mistarid);
            if (i >= 0) rmistar[i] = msg.rmis_tar; else rmistar.Add(msg.rmis_tar);
        }
        // The name line shows the class tier and the camp that this message may change, as a level-up's refresh does.
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.SetCharacterInfo();
        }
    }

    /// <summary>
    /// level is stored before GetMaxExp runs so the new level's row is read. Without pinfo, only
    /// the level, max_exp_ and the displays change, and exp stays as it was.
    /// </summary>
    public void UpdateVaules(s2c_lvl_up msg)
    {
        level = msg.level;
        if (msg.pinfo != null)
        {
            // Same 32-bit split as on entry: expex is the high word.
            exp = msg.pinfo.exp + ((long)msg.pinfo.expex << 32);
            max_hp = (int)msg.pinfo.max_hp;
            max_mp = (int)msg.pinfo.max_mp;
            max_dp = (int)msg.pinfo.max_dp;
        }
        max_exp_ = GetMaxExp();
        // The experience this message carries counts toward an experience copy's total, as
        // s2c_mod_exp does.
        CountInExpCopy(msg.mod_exp);
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.SetCharacterInfo();
        }
        if (GUIManager.headsDisplay != null)
        {
            GUIManager.headsDisplay.OnSelfPlayerLevelChanged();
        }
    }

    /// <summary>
    /// Experience gained (s2c_mod_exp, or s2c_lvl_up's when it crosses a level) in an experience copy (general.xml judgment;
    /// current_lvl is 0 outside copies) counts towards the copy's total, which the main screen shows as the copy is left
    /// (CopyEndPanel.OnLevelFinish) and its close clears.
    /// </summary>
    private static void CountInExpCopy(int gained)
    {
        // Only when the current level id is among the judgment values is the gain added to the
        // copy panel's total.
        if (CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("judgment", GameDataManager.levelData.current_lvl))
        {
            GUIManager.CopyEndPanel._updateGetEXP(gained);
        }
    }

    public void on_mod_exp(s2c_mod_exp msg)
    {
        // This adds the gain with no level check; exp is rebased and max_exp_ recomputed only by
        // the level-up message.
        exp += msg.mod_exp;
        CountInExpCopy(msg.mod_exp);
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.UpdateExp();
        }
    }

    private long GetMaxExp()
    {
        // carr and level select the row; with no row the result is 0.
        cfg_carrlvl_carr conf = CfgDatabase.svrCarrLvlConfig.get_carr_lvl_desc(carr, (int)level);
        return conf != null ? conf.exp : 0;
    }

    /// <summary>
    /// Writes only when the value is above NotSent, so unsent fields keep their value. For example,
    /// a field at 50 given -9999999 stays 50, while a value of 0 sets it to 0.
    /// </summary>
    private static void Set(ref int field, int value)
    {
        if (value > NotSent)
        {
            field = value;
        }
    }

    public void on_skexp_change(int added)
    {
        // Floored at 0: skexp 5 with added -8 gives 0.
        skexp = Math.Max(0, skexp + added);
    }

    public void on_qexp_change(int added)
    {
        qexp = Math.Max(0, qexp + added);
    }

    public void on_angery_v_change(int added)
    {
        // Floored at 0 like the experience counters, then the main screen's role info is redrawn.
        agry = Math.Max(0, agry + added);
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.UpdateRoleInfo();
        }
    }

    public void modMp(int added)
    {
        // Kept within 0..max_mp; for example, mp 40 of 50 with +20 gives 50.
        mp = Mathf.Clamp(mp + added, 0, max_mp);
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.UpdateMp();
        }
    }
    #endregion

    #region 货币
    /// <summary>
    /// Adds have no ceiling. The unsigned subtracts stop at 0 instead of wrapping: gold 30 minus 50
    /// gives 0.
    /// </summary>
    public void add_gold(uint cnt) { gold += cnt; }
    public void sub_gold(uint cnt) { gold = gold > cnt ? gold - cnt : 0; }
    public void add_yb(uint cnt) { yb += cnt; }

    /// <summary>
    /// fromCharge marks a spending the server already counted into ybcharge's totals.
    /// </summary>
    public void sub_yb(uint cnt, bool fromCharge = false) { yb = yb > cnt ? yb - cnt : 0; }
    public void add_bndyb(uint cnt) { bndyb += cnt; }
    public void sub_bndyb(uint cnt) { bndyb = bndyb > cnt ? bndyb - cnt : 0; }
    public void add_ybpt(uint cnt) { ybpt += cnt; }
    public void sub_ybpt(uint cnt) { ybpt = ybpt > cnt ? ybpt - cnt : 0; }
    /// <summary>
    /// The int counters from here down take signed deltas with no floor and can drop below zero.
    /// </summary>
    public void sub_clang(int cnt) { clang -= cnt; }
    public void mode_shoppt(int added) { shoppt += added; }
    public void mode_lotexpt(int added) { lotexpt += added; }
    public void mode_hexp(int added) { hexp += added; }
    public void mode_clanpt(int added) { clanpt += added; }
    public void mode_clang(int added) { clang += added; }
    public void mode_clana(int added) { clana += added; }
    public void add_cur_clanayb(int added) { cur_clanayb += added; }
    public void add_cur_clanagld(int added) { cur_clanagld += added; }
    public void tmgx_pt(int added) { tmgxpt += added; }
    public void tmgx_ptadd(int added) { tmgxpt += added; }
    #endregion

    #region 其他消息
    public void UpdateName(s2c_ply_msg msg)
    {
        name = msg.name;
    }

    /// <summary>
    /// Level and points are always overwritten; the award list is replaced only when the message
    /// carries one.
    /// </summary>
    public void UpdatePetValues(s2c_ply_msg msg)
    {
        pet_breeder_lvl = msg.pet_breeder_lvl;
        pet_breeder_pt = (int)msg.pet_breeder_pt;
        if (msg.pet_breeder_awd != null)
        {
            pet_breeder_awd = msg.pet_breeder_awd;
        }
    }

    /// <summary>
    /// The couple's tree (s2c_ply_msg tp 105), shown on the marriage screen's tree page when it is open.
    /// </summary>
    public void SetMarryTree(s2c_ply_msg msg)
    {
        marry_tree_lvl = msg.marry_tree_lvl;
        marry_tree_exp = msg.marry_tree_exp;
        if (GUIManager.MarryPanel != null)
        {
            GUIManager.MarryPanel.SetLovetree();
        }
    }

    public void SetPKState(uint state)
    {
        pk_state = state;
    }

    public void OnClanSKillUp(s2c_skexp_up_res msg)
    {
        // The contribution spent, in both copies (the clan's is what the clan pages check), and
        // the skill's new level, shown on the clan's skills page.
        if (msg.upmatept_cost > NotSent)
        {
            clang -= msg.upmatept_cost;
            GameDataManager.clanData.GetSelfInfo().clang -= (uint)msg.upmatept_cost;
        }
        if (msg.clanskill != null)
        {
            // The skill is matched by skid: an existing entry is replaced, otherwise the new one
            // is appended.
            int i = clanskill.FindIndex(s => s.skid == msg.clanskill.skid);
            if (i >= 0) clanskill[i] = msg.clanskill; else clanskill.Add(msg.clanskill);
            GUIManager.ClanPanel._clanSkill.UpdateSkill();
        }
    }
    #endregion

    #region 祝福状态
    /// <summary>
    /// Removal runs before the update. When rmvid equals mod.id, the state is first removed, then
    /// found missing and added back with mod's values.
    /// </summary>
    public void BlessChange(s2c_bstate_change msg)
    {
        if (msg.rmvid > NotSent)
        {
            _blessStates.RemoveAll(s => s.id == (uint)msg.rmvid);
        }
        if (msg.mod != null)
        {
            int i = _blessStates.FindIndex(s => s.id == msg.mod.id);
            if (i >= 0) _blessStates[i] = msg.mod; else _blessStates.Add(msg.mod);
        }
    }

    /// <summary>
    /// Returns the live list rather than a copy.
    /// </summary>
    public List<msg_state_par> GetBless()
    {
        return _blessStates;
    }

    public void RemoveAllBless()
    {
        _blessStates.Clear();
    }

    /// <summary>
    /// Whether the role has its panda (the baobao pet, equipment slot 12) out.
    /// </summary>
    public bool BuffHasPanda()
    {
        return _pandaTpid != 0;
    }

    /// <summary>
    /// The panda comes out or goes in; coming out asks the guard reminder for one more check.
    /// </summary>
    public void SetPandaState(bool isPanda, uint tpid)
    {
        // Putting the panda away stores 0 whatever tpid was. Showing it with tpid 0 also stores 0,
        // so BuffHasPanda answers false while GetShowPand is true.
        _pandaTpid = isPanda ? tpid : 0;
        GetShowPand = isPanda;
    }
    #endregion

    #region 装备
    /// <summary>
    /// The worn equipment as the bag keeps it (PositionType.Body), else as the world entry sent it.
    /// </summary>
    public List<EquipInfo> GetEquipArr()
    {
        // The bag is used only when it has at least one body item. Its items' info objects are
        // collected in the dictionary's enumeration order, not sorted by slot.
        if (PlayerManager.bagPacks != null && PlayerManager.bagPacks.EquipmentPackIndexs != null
            && PlayerManager.bagPacks.EquipmentPackIndexs.Count > 0)
        {
            List<EquipInfo> list = new List<EquipInfo>();
            foreach (EquipmentItem item in PlayerManager.bagPacks.EquipmentPackIndexs.Values)
            {
                list.Add(item.info);
            }
            return list;
        }
        // Before the bag is filled, this is the list stored by the world entry (or the empty list
        // from the constructor).
        return eqp;
    }

    /// <summary>
    /// Rebuilds the look of the role from what it wears: cloth and weapon models, and whether an
    /// education model replaces them.
    /// </summary>
    public void UpdateEqp()
    {
        // eqp is replaced by the bag's list when the bag has items, so later readers of eqp see
        // the bag's view.
        eqp = GetEquipArr();
        clothing = 0;
        weapon_right_ = 0;
        // The models are reset to 0 first, so removed gear clears. Items without config or without
        // a pos key are skipped. Either weapon hand fills weapon_right_, and when several items
        // match, the last one in the list wins.
        for (int i = 0; i < eqp.Count; i++)
        {
            cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(eqp[i].tpid);
            if (conf == null || !conf.ContainsKey("pos"))
            {
                continue;
            }
            int p = conf.GetInt("pos");
            if (p == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_WPNR || p == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_WPNL)
            {
                weapon_right_ = (int)eqp[i].tpid;
            }
            else if (p == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_COAT)
            {
                clothing = (int)eqp[i].tpid;
            }
        }
        isEduCloth = edu_equip != null && edu_equip.is_active;
        isEduWeapon = edu_weapon != null && edu_weapon.is_active;
        isEduWing = edu_wing != null && edu_wing.is_active;
        // This only raises the flag for whoever redraws the model; this method does not redraw
        // anything itself.
        isChangeClothing = true;
    }

    /// <summary>
    /// Looks up the three education configs for id and line; each out value is whatever its own
    /// lookup returns.
    /// </summary>
    public static void GetEduLineAndChaConf(uint id, uint line, out cfg_client_general_line edu_line,
        out List<cfg_client_general_ava> ids, out cfg_general_education edu)
    {
        edu = CfgDatabase.svrGeneralConfig.GetEducationConfById(id);
        edu_line = CfgDatabase.clientGeneralConfig.GetEduConfByIdAndLine(id, line);
        ids = BaseController.GetEduAvaConfig(id, line);
    }
    #endregion

    #region 查询
    public bool IsInRange(Vector3 target, float range)
    {
        // Uses the controlled character's live transform when there is one, else the stored pos.
        Vector3 self = PlayController.Instance != null && PlayController.Instance.CacheTrans != null
            ? PlayController.Instance.CacheTrans.position : pos;
        // Height is ignored and distance is measured on x and z only; for example, from (0,5,0) to
        // (3,0,4) is 5.
        return Vector2.Distance(new Vector2(self.x, self.z), new Vector2(target.x, target.z)) <= range;
    }

    public string GetCarrName(uint camp, uint carr, uint carrlvl)
    {
        // Builds the language key from three numbers; for example, camp 1, carr 2, tier 3 gives
        // carr_1_2_3 in the carr section.
        return SystemManager.database.GetLanguagePark("carr", "carr_" + camp + "_" + carr + "_" + carrlvl);
    }

    /// <summary>
    /// Whether the role has an attribute of this name (the config checks name them).
    /// </summary>
    public bool hasOwnProperty(string name)
    {
        return GetMember(name) != null;
    }

    /// <summary>
    /// The attribute of this name as a number (0 for an unknown name), as the config checks read it.
    /// </summary>
    public int get_value(string name)
    {
        // An unknown or empty name gives no member and so returns 0.
        MemberInfo m = GetMember(name);
        object v = null;
        if (m is FieldInfo)
        {
            v = ((FieldInfo)m).GetValue(this);
        }
        else if (m is PropertyInfo)
        {
            v = ((PropertyInfo)m).GetValue(this, null);
        }
        // A bool becomes 1 or 0.
        if (v is bool)
        {
            return (bool)v ? 1 : 0;
        }
        if (v is IConvertible)
        {
            // Other IConvertible values go through Int64 and are then cast to int, keeping the low
            // 32 bits of a large long such as exp. A string must parse as a number or Convert
            // throws. Null and non-convertible objects fall through to 0.
            return (int)Convert.ToInt64(v);
        }
        return 0;
    }

    private MemberInfo GetMember(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        // Only public instance members are searched, fields before properties. Names are
        // case-sensitive, and inherited public members such as level or hp are found too.
        MemberInfo m = GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
        if (m == null)
        {
            m = GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
        }
        return m;
    }
    #endregion
}
