/*
 * Shows the four chain tiles of the bag view (strengthen, inlay, soul, awaken) and builds the
 * tooltip text for the one that is clicked. CreateChainTile turns config rows into BagLinkTipInfo
 * entries and _setData picks a grey or normal sprite for each tile. A click picks an index and
 * passes the matching entry to HandleChainSystemMouseCallBack. That method gets text from
 * GetChainTipsText, which either returns a plain "not reached" message or packs levels and
 * attributes between the markers cur/curAtt/next/nextAtt/end. Search_string cuts that packed text
 * back into a BagLinkInfo. GetChainTipsText sets _notopen and the handler reads it right after, so
 * the two calls must stay in that order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix]
public class BagLinkTips : MonoBehaviour
{
    public GameObject StrengthenTip;
    public GameObject InlayTip;
    public GameObject SoulTip;
    public GameObject AwakenTip;

    public UISprite StrengthenBg;
    public UISprite InlayBg;
    public UISprite SoulBg;
    public UISprite AwakeBg;

    /// <summary>
    /// Tile entries in the order of the config rows; click handlers use index as a list position,
    /// not as an id.
    /// </summary>
    private List<BagLinkTipInfo> _TipDatas;
    /// <summary>
    /// Tooltip titles, read with the same index 0 to 3 as the click handlers (strengthen, inlay,
    /// soul, awaken).
    /// </summary>
    private string[] TitleStrs = { "强化连锁", "镶嵌连锁", "附魂连锁", "觉醒连锁" };
    /// <summary>
    /// Maps "streng", "inlay", "soul" and "awaken" to the sprite name _setData chose for that tile;
    /// GetIcon reads it.
    /// </summary>
    private Dictionary<string, string> IconName = new Dictionary<string, string>();
    /// <summary>
    /// When false, OnClickChain passes otherinfo so the tooltip describes that role instead of the
    /// local player.
    /// </summary>
    private bool _isself = true;
    private RoleInfo otherinfo;
    /// <summary>
    /// Tile position of the last click, or -1 before any click; it also selects the title in
    /// TitleStrs.
    /// </summary>
    private int index = -1;
    /// <summary>
    /// Set by GetChainTipsText and read by HandleChainSystemMouseCallBack right after, so it only
    /// holds for the latest text built.
    /// </summary>
    private bool _notopen;                  //连锁没有开始
    private int curlevel;

    public void Awake()
    {
        // All tiles share one handler, which tells them apart by GameObject name.
        UIEventListener.Get(StrengthenTip).onClick += OnClickChain;
        UIEventListener.Get(InlayTip).onClick      += OnClickChain;
        UIEventListener.Get(SoulTip).onClick       += OnClickChain;
        // The awaken tile may be absent, so it is the only one checked before subscribing.
        if (AwakenTip != null)
            UIEventListener.Get(AwakenTip).onClick += OnClickChain;
    }

    /// <summary>
    /// << 获取名字
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public string GetIcon(string s)
    {
        // Returns an empty string for any key _setData has not added, including before
        // CreateChainTile has run.
        if (IconName != null && IconName.ContainsKey(s))
        {
            return IconName[s];
        }
        return string.Empty;
    }

    ///<summary>
    /// >> 创建底部连锁标签
    /// </summary>  
    public void CreateChainTile(List<cfg_client_general_ChainSystem_item> tileDataArray, RoleInfo selfPlayer, bool isself)
    {
        // Null or empty input returns early and keeps the tiles and dictionaries from the previous
        // call.
        if (tileDataArray == null || tileDataArray.Count == 0)
            return;
        otherinfo = new RoleInfo();
        _TipDatas = new List<BagLinkTipInfo>();
        // A fresh dictionary is needed because _setData uses Add, which throws on a key that is
        // already present.
        IconName = new Dictionary<string, string>();
        for (int i = 0; i < tileDataArray.Count; ++i)
        {
            BagLinkTipInfo tipInfo = new BagLinkTipInfo
            {
                id = tileDataArray[i].id,
                name = tileDataArray[i].name,
                needlvl = tileDataArray[i].needlvl,
                needcarrlvl = tileDataArray[i].needcarrlvl,
                tipswidth = tileDataArray[i].tipswidth
            };
            // An empty config icon keeps the empty default from the BagLinkTipInfo constructor.
            if (!string.IsNullOrEmpty(tileDataArray[i].icon))
            {
                tipInfo.icon = tileDataArray[i].icon;
            }
            _TipDatas.Add(tipInfo);
        }
        otherinfo = selfPlayer;
        _isself = isself;
        _setData(_TipDatas, selfPlayer);
    }
    /// <summary>
    /// Picks each tile's sprite by row id (0 strengthen, 1 inlay, 2 soul, 3 awaken); rows with any
    /// other id are skipped. Only role level is compared here, while GetChainTipsText also checks
    /// carrlvl. A second row with the same id makes IconName.Add throw.
    /// </summary>
    private void _setData(List<BagLinkTipInfo> data, RoleInfo selfPlayer)
    {
        if (data == null || data.Count == 0)
            return;
        for (int i = 0; i < data.Count; i++)
        {
            // Equal level counts as reached: needlvl 30 at level 30 shows the config icon, at
            // level 29 the grey sprite.
            if (data[i].id == 0)
            {
                // 强化
                if (data[i].needlvl > selfPlayer.level)
                {
                    StrengthenBg.spriteName = "streng_grey";
                    
                }
                else
                {
                    StrengthenBg.spriteName = data[i].icon;
                    
                }
                IconName.Add("streng", StrengthenBg.spriteName);
            }
            else if (data[i].id == 1)
            {
                // 镶嵌
                if (data[i].needlvl > selfPlayer.level)
                {
                    InlayBg.spriteName = "inlay_grey";
                    
                }
                else
                {
                    InlayBg.spriteName = data[i].icon;
                    
                }
                IconName.Add("inlay", InlayBg.spriteName);
            }
            else if (data[i].id == 2)
            {
                // 附魂
                if (data[i].needlvl > selfPlayer.level)
                {
                    SoulBg.spriteName = "soul_grey";
                    
                }
                else
                {
                    SoulBg.spriteName = data[i].icon;
                    
                }
                IconName.Add("soul", SoulBg.spriteName);
            }

            else if (data[i].id ==3)
            {
                // 觉醒
                if (data[i].needlvl > selfPlayer.level)
                {
                    AwakeBg.spriteName = "awaken_grey";
                    
                }
                else
                {
                    AwakeBg.spriteName = data[i].icon;
                    
                }
                IconName.Add("awaken", AwakeBg.spriteName);
            }
        }
    }
    /// <summary>
    /// >> 点击觉醒连锁
    /// </summary>  
    public void OnClickChainAwaken()
    {
        // index is set before the empty check, so it changes even when no tooltip is shown. No
        // role is passed, so the handler falls back to the local player.
        index = 3;
       
        if (_TipDatas == null || _TipDatas.Count == 0)
            return;
       
        HandleChainSystemMouseCallBack(_TipDatas[index]);

    }
    /// <summary>
    /// >> 点击强化连锁
    /// </summary>  
    public void OnClickChainStrengthen()
    {
        index = 0;
       
        if (_TipDatas == null || _TipDatas.Count == 0)
            return;
       
        HandleChainSystemMouseCallBack(_TipDatas[index]);

    }
    /// <summary>
    /// >> 点击镶嵌连锁
    /// </summary>  
    public void OnClickChainInlay()
    {
        index = 1;
       
        if (_TipDatas == null || _TipDatas.Count == 0)
            return;
       
        HandleChainSystemMouseCallBack(_TipDatas[index]);

    }
    /// <summary>
    /// >> 点击附魂连锁
    /// </summary>  
    public void OnClickChainSoul()
    {
        index = 2;
       
        if (_TipDatas == null || _TipDatas.Count == 0)
            return;
       
        HandleChainSystemMouseCallBack(_TipDatas[index]);

    }
    public void OnClickChain(GameObject go)
    {
        // Reset first so an unmatched name leaves -1 rather than the previous click's index.
        index = -1;
        switch (go.name)
        {
            case "StrengthenTip": index = 0; break;
            case "InlayTip": index = 1; break;
            case "SoulTip": index = 2; break;
            case "AwakenTip": index = 3; break;
        }
        if (_TipDatas == null || _TipDatas.Count == 0)
            return;
        // With _isself the role is left null and the handler uses the local player; otherwise the
        // role stored by CreateChainTile is passed.
        if (_isself)
        {
            HandleChainSystemMouseCallBack(_TipDatas[index]);
        }
        else
        {
            HandleChainSystemMouseCallBack(_TipDatas[index], otherinfo);
        }

    }
    ///<summary>
    /// >> 鼠标事件回调(连锁系统)
    /// </summary>
    private void HandleChainSystemMouseCallBack(BagLinkTipInfo tile, RoleInfo _roleinfo = null)
    {
        // Returns without showing anything when the tile is null or when the text built for it is
        // empty.
        if (tile == null)
            return;

        if (_roleinfo == null)
        {
            _roleinfo = PlayerManager.characterInfo;
        }

        // No title is requested and isSelf is true, so a reached chain comes back packed between
        // the markers.
        string Aligns = GetChainTipsText(_roleinfo, tile, false, true);
        if (Aligns == string.Empty)
            return;
        // Not reached: the message is shown as given, with no BagLinkInfo. Reached: the packed
        // text is split into four fields.
        if(_notopen)
        {
            UIToolTipManager.Instance.ShowBagLinkInfos(index, TitleStrs[index], null, true, tile.needlvl, Aligns);
        }
        else
        {
            BagLinkInfo baglinkinfos = new BagLinkInfo();
            // Example: "cur12curAtt+5\nnext20nextAtt+8\nend" gives curlevel "12", curAtt "+5\n",
            // nextlevel "20" and nextAtt "+8\n".
            baglinkinfos.curlevel = Search_string(Aligns, "cur", "curAtt");
            baglinkinfos.curAtt = Search_string(Aligns, "curAtt", "next");
            baglinkinfos.nextlevel = Search_string(Aligns, "next", "nextAtt");
            baglinkinfos.nextAtt = Search_string(Aligns, "nextAtt", "end");
            UIToolTipManager.Instance.ShowBagLinkInfos(index, TitleStrs[index], baglinkinfos, true, tile.needlvl, string.Empty);
        }
    }
    /// <summary>
    /// << 截取字符串
    /// </summary>
    /// <param name="s"></param>
    /// <param name="s1"></param>
    /// <param name="s2"></param>
    /// <returns></returns>
    private string Search_string(string s, string s1, string s2)
    {
        // Returns the text between the first s1 and the next s2 after it. If either marker is
        // missing, the whole string comes back unchanged.
        int start = s.IndexOf(s1, 0) + s1.Length;

        int end = s.IndexOf(s2, start);

        // start is computed before this check, but it is only used when both markers were found.
        if (s.IndexOf(s1, 0) == -1 || end == -1)
        {
            return s;
        }
        else
        {
            return s.Substring(start, end - start);
        }
    }

    /// <summary>
    /// << 连锁属性显示
    /// </summary>
    /// <param name="selfplayer"></param>
    /// <param name="tiledata"></param>
    /// <param name="hasTitle"></param>
    /// <param name="isSelf"></param>
    /// <returns></returns>
    private string GetChainTipsText(RoleInfo selfplayer, BagLinkTipInfo tiledata, bool hasTitle, bool isSelf)
    {
        // Empty results here make HandleChainSystemMouseCallBack show nothing.
        if (tiledata == null || tiledata.name == null)
            return string.Empty;
        if (selfplayer == null)
            return string.Empty;
        DatabaseItem item = CfgDatabase.svrItemConfig;
        if (item == null)
            return string.Empty;
        string notezation = string.Empty;
        _notopen = false;
        // Both role level and carrlvl must reach the tile's needs; failing either returns the
        // localized message with both required values filled in.
        if (selfplayer.level < tiledata.needlvl || selfplayer.carrlvl < tiledata.needcarrlvl)
        {
            // 达不到条件
            if (tiledata.name == "streng")
            {
                notezation = SystemManager.database.GetLanguagePark("qianghua", "1");
            }
            else if (tiledata.name == "inlay")
            {
                notezation = SystemManager.database.GetLanguagePark("xiangqian", "1");
            }
            else if (tiledata.name == "soul")
            {
                notezation = SystemManager.database.GetLanguagePark("fushu", "1");
            }
            else if (tiledata.name == "awaken")
            {
                // A name outside the four known ones keeps notezation empty before formatting.
                notezation = SystemManager.database.GetLanguagePark("juexing", "1");
            }
            notezation = DebugTrace.Printf(notezation, tiledata.needlvl.ToString(), tiledata.needcarrlvl.ToString());

            _notopen = true;
            return notezation;
        }

        _notopen = false;

        string Aligns = string.Empty;
        string curTitle = string.Empty;
        string curAttTitle = string.Empty;
        string curconfLevel = string.Empty;
        string curConfAttrs = string.Empty;
        string nextConfAttrs = string.Empty;
        string nextGoal = string.Empty;
        string nextconfLevel = string.Empty;

        // Localized chain name, looked up by the tile name, used in every title and description
        // below.
        string chainname = SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_type_" + tiledata.name);
        if (hasTitle)
        {
            curTitle = SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_hastitle");
            curTitle = DebugTrace.Printf(curTitle, chainname, chainname);
        }
        else
        {
            curTitle = string.Empty;
        }

        // Next tier after the role's current one; null means there is no next tier to show.
        cfg_item_lvl serverConfig = getChainServerConfig(selfplayer, tiledata.name);
        if (null != serverConfig)
        {
            nextGoal = getChainGoalDesc(tiledata.name, chainname, selfplayer, serverConfig);
            nextConfAttrs = getChainAttributeString(serverConfig);
            if (tiledata.name == "streng")
            {
                // For strengthen, inlay and soul the next level shown is the tier's min total. The
                // current level is the role's matching total.
                nextconfLevel = serverConfig.min.ToString();
                curconfLevel = selfplayer.eqp_flvl_total_lvl.ToString();
            }
            else if (tiledata.name == "inlay")
            {
                nextconfLevel = serverConfig.min.ToString();
                curconfLevel = selfplayer.eqp_stone_total_lvl.ToString();
            }
            else if (tiledata.name == "soul")
            {
                nextconfLevel = serverConfig.min.ToString();
                curconfLevel = selfplayer.eqp_fh_total_lvl.ToString();
            }
            else if (tiledata.name == "awaken")
            {
                // For awaken the next level shown is the tier id, not min.
                nextconfLevel = serverConfig.id.ToString();
                curconfLevel = selfplayer.eqp_aw_total_lvl.ToString();
            }

        }
        else
        {
            // No next tier: the current tier's attributes fill the curAtt slot, next is left
            // empty, and the nextAtt slot holds the congratulation title.
            if (tiledata.name == "streng")
            {
                serverConfig = item.get_eqp_flvl_total_lvl_conf((int)selfplayer.eqp_flvl_total_lvl);
                curconfLevel = selfplayer.eqp_flvl_total_lvl.ToString();
            }
            else if (tiledata.name == "inlay")
            {
                serverConfig = item.get_eqp_stone_total_lvl_conf((int)selfplayer.eqp_stone_total_lvl);
                curconfLevel = selfplayer.eqp_stone_total_lvl.ToString();
            }
            else if (tiledata.name == "soul")
            {
                serverConfig = item.get_eqp_fh_total_lvl_conf((int)selfplayer.eqp_fh_total_lvl);
                curconfLevel = selfplayer.eqp_fh_total_lvl.ToString();
            }
            else if (tiledata.name == "awaken")
            {
                serverConfig = item.get_eqp_aw_total_lvl_conf((int)selfplayer.eqp_aw_total_lvl);
                curconfLevel = selfplayer.eqp_aw_total_lvl.ToString();
            }
            nextconfLevel = string.Empty;

            curTitle = SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_congratulation");
            curTitle = DebugTrace.Printf(curTitle, chainname);

            nextConfAttrs = getChainAttributeString(serverConfig);

            // Example with total 50: "cur50curAtt<attrs>nextnextAtt<congratulation>end".
            Aligns = "cur" + curconfLevel + "curAtt" + nextConfAttrs + "next" + nextconfLevel + "nextAtt" + curTitle + "end";

            return Aligns;
        }

        // The tier the role already has; an id of 0 or less leaves the current title and
        // attributes empty.
        cfg_item_lvl curServerConfig = getChainCurrentServerConfig(item, selfplayer, tiledata.name);
        if (null != curServerConfig && curServerConfig.id > 0)
        {
            curAttTitle = SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_cur_att");
            curAttTitle = DebugTrace.Printf(curAttTitle, chainname, NumberToChar(curServerConfig.id));    
            curConfAttrs = getChainAttributeString(curServerConfig);
        }

        // Self view returns the packed form. The other view returns readable text, or a "no chain
        // bonus" message when there is no current tier.
        if (isSelf)
        {
            Aligns = "cur" + curconfLevel + "curAtt" + curConfAttrs + "next" + nextconfLevel + "nextAtt" + nextConfAttrs + "end";
        }
        else
        {
            Aligns = curAttTitle + curConfAttrs;
            if (Aligns == string.Empty)
            {
                Aligns = SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_nochain_add");
                Aligns = DebugTrace.Printf(Aligns, chainname);
                return Aligns;
            }
        }
        return Aligns;
    }
    /// <summary>
	///连锁系统-显示当前属性配置
	/// </summary>
	/// <param name="svrItemConf"></param>
	/// <param name="selfplayer"></param>
	/// <param name="type"></param>
	/// <returns></returns>
	private cfg_item_lvl getChainCurrentServerConfig(DatabaseItem svrItemConf, RoleInfo selfplayer, string type)
    {
        // Looks up the tier for the role's current total of the given type; an unknown type
        // returns null.
        cfg_item_lvl cfg = null;

        if (type == "streng")
        {
            cfg = svrItemConf.get_eqp_flvl_total_lvl_conf((int)selfplayer.eqp_flvl_total_lvl);
        }
        else if (type ==  "inlay")
        {
            cfg = svrItemConf.get_eqp_stone_total_lvl_conf((int)selfplayer.eqp_stone_total_lvl);
        }
        else if (type ==  "soul")
        {
            cfg = svrItemConf.get_eqp_fh_total_lvl_conf((int)selfplayer.eqp_fh_total_lvl);
        }
        else if (type ==  "awaken")
        {
            cfg = svrItemConf.get_eqp_aw_total_lvl_conf((int)selfplayer.eqp_aw_total_lvl);
        }

        return cfg;
    }
    /// <summary>
	///连锁系统-获取属性配置
	/// </summary>
	/// <param name="selfplayer"></param>
	/// <returns></returns>
	private cfg_item_lvl getChainServerConfig(RoleInfo selfplayer, string type)
    {
        // Returns the tier after the role's current one for the given type, or null for an unknown
        // type.
        cfg_item_lvl cfg = null;
        cfg_item_lvl nextcfg = null;

        // A null role falls back to the local player.
        if (selfplayer == null)
            selfplayer = PlayerManager.characterInfo;

        DatabaseItem item = CfgDatabase.svrItemConfig;
        if (type == "streng")
        {
            cfg = item.get_eqp_flvl_total_lvl_conf((int)selfplayer.eqp_flvl_total_lvl);
            // With no current tier, the lookup starts at tier 1.
            if (cfg == null || cfg.id <= 0)
            {
                nextcfg = item.get_next_eqp_flvl_total_lvl_conf(1);
            }
            else
            {
                // Example: current tier id 3 asks for the next tier from 4.
                nextcfg = item.get_next_eqp_flvl_total_lvl_conf((cfg.id + 1));
            }
        }
        else if (type == "inlay")
        {
            cfg = item.get_eqp_stone_total_lvl_conf((int)selfplayer.eqp_stone_total_lvl);
            if (cfg == null || cfg.id <= 0)
            {
                nextcfg = item.get_next_eqp_stone_total_lvl_conf(1);
            }
            else
            {
                nextcfg = item.get_next_eqp_stone_total_lvl_conf((cfg.id + 1));
            }
        }
        else if (type == "soul")
        {
            cfg = item.get_eqp_fh_total_lvl_conf((int)selfplayer.eqp_fh_total_lvl);
            if (cfg == null || cfg.id <= 0)
            {
                nextcfg = item.get_next_eqp_fh_total_lvl_conf(1);
            }
            else
            {
                nextcfg = item.get_next_eqp_fh_total_lvl_conf((cfg.id + 1));
            }
        }
        else if(type == "awaken")
        {
            cfg = item.get_eqp_aw_total_lvl_conf((int)selfplayer.eqp_aw_total_lvl);
            if (cfg == null || cfg.id <= 0)
            {
                nextcfg = item.get_next_eqp_aw_total_lvl_conf(1);
            }
            else
            {
                nextcfg = item.get_next_eqp_aw_total_lvl_conf((cfg.id + 1));
            }
        }
        // Only the next tier is returned; cfg is used just to find where to start.
        return nextcfg;
    }
    /// <summary>
	///连锁系统-下一目标
	/// </summary>
	/// <param name="type"></param>
	/// <param name="selfPlayer"></param>
	/// <param name="serverConf"></param>
	/// <returns></returns>
	private string getChainGoalDesc(string type, string typeName, RoleInfo selfPlayer, cfg_item_lvl serverConf)
    {
        // Builds a two-part goal line: the tier label from serverConf.id, then the chain name, the
        // tier's min goal and the role's current total.
        if (type == null || typeName == null || selfPlayer == null || serverConf == null)
            return string.Empty;
        uint curLevel = 0;
        string curStr = string.Empty;
        string goalStr = string.Empty;
        string descur = SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_desc_cur");
        string descrech = SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_desc_reach");
        uint current = 0;
        uint goal = 0;
        if (type == "streng")
        {
            current = selfPlayer.eqp_flvl_total_lvl;
            goal = (uint)serverConf.min;
        }
        else if (type == "inlay")
        {
            current = selfPlayer.eqp_stone_total_lvl;
            goal = (uint)serverConf.min;
        }
        else if (type == "soul")
        {
            current = selfPlayer.eqp_fh_total_lvl;
            goal = (uint)serverConf.min;
        }
        else if (type == "awaken")
        {
            current = selfPlayer.eqp_aw_total_lvl;
            goal = (uint)serverConf.min;
        }
        // The label comes from the passed tier's id, which GetChainTipsText gets from
        // getChainServerConfig.
        curLevel = (uint)serverConf.id;

        curStr =NumberToChar((int)curLevel);
        // Example: goal 40 with current total 25 fills the "reach" text with name, "40", "25",
        // "40".
        goalStr = DebugTrace.Printf(descur, curStr) + DebugTrace.Printf(descrech, typeName, goal.ToString(), current.ToString(), goal.ToString());
        return goalStr;
    }
    /// <summary>
    /// >> 转成小写锁链阶层
    /// </summary>
    /// <param name="num"></param>
    /// <returns></returns>
    public string NumberToChar(int num)
    {
        // Negative numbers give an empty string.
        if (num < 0)
        {
            return string.Empty;
        }

        string curStr = string.Empty;
        List<string> temp = new List<string>();
        // Loads eleven localized digit strings for the keys tips_level_0 to tips_level_10. Entry
        // 10 is the tens marker.
        for (int i = 0; i <= 10; i++)
        {
            temp.Add(SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_level_" + i));
        }

        // Examples: 7 uses temp[7]; 15 uses temp[10]+temp[5]; 30 uses temp[3]+temp[10]; 47 uses
        // temp[4]+temp[10]+temp[7].
        if (num <= 10)
        {
            curStr = temp[num];
        }
        else if (num < 20 && num > 0)
        {
            // 11 to 19 write the tens marker alone, with no leading digit.
            curStr = temp[10] + temp[num % 10];
        }
        else if (num % 10 == 0)
        {
            // Round tens from 20 up drop the trailing zero digit.
            curStr = temp[num / 10] + temp[10];
        }
        else
        {
            curStr = temp[num / 10] + temp[10] + temp[num % 10];
        }
        return curStr;
    }

    /// <summary>
	///连锁系统-属性转属性字符串
	/// </summary>
	/// <param name="servConf"></param>
	/// <returns></returns>
	private string getChainAttributeString(cfg_item_lvl servConf)
    {
        string text = string.Empty;
        // A null tier gives an empty string, so its attribute slot in the packed text is empty.
        if (servConf == null)
            return string.Empty;
        // The client config list "chain_att_order" fixes the display order; attributes that are
        // not in it are never shown.
        List<string> chainAtt = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("chain_att_order");
        string attr = string.Empty;
        for (int i = 0; i < chainAtt.Count; ++i)
        {
            attr = chainAtt[i];
            // Only the first attribute table of the tier is read.
            if (servConf.att[0].ContainsKey(attr))
            {
                string baseString = SystemManager.database.GetLanguagePark("base_attr_name", attr);
                // Each line is the localized attribute name formatted with "+" and the value, and
                // ends with a newline.
                var aligns = DebugTrace.Printf(baseString, "+" + servConf.att[0][attr]);
                text += aligns + "\n";
            }
        }
        return text;
    }
}

/// <summary>
/// Tile data copied from one chain config row; name is the key ("streng", "inlay", "soul",
/// "awaken") used for every lookup.
/// </summary>
public class BagLinkTipInfo
{
    public int id;
    public int needlvl;
    public int needcarrlvl;
    public string name;
    public int tipswidth;
    public string icon;

    public BagLinkTipInfo()
    {
        // -999 marks a field not yet filled from config; tipswidth keeps the int default of 0.
        id = -999;
        needlvl = -999;
        needcarrlvl = -999;
        name = string.Empty;
        icon = string.Empty;
    }

}
/// <summary>
/// Tooltip fields cut from the packed text by HandleChainSystemMouseCallBack.
/// </summary>
public class BagLinkInfo
{
    public string curlevel;
    public string curAtt;
    public string nextlevel;
    public string nextAtt;
    public string curtitle;
}
