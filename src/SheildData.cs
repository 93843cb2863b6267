/*
 * Builds the client view of a shield line and level and sends upgrade requests. OnShieldRes pulls
 * the shield message from the pad shield panel. refreshShieldInfo then looks up line and level
 * config, picks a button state and an upgrade cost, and stores them in _curData and _nxtData.
 * setShieldPanelInfo, setNeedItm and NextAttNum read those fields, so the store must come before
 * they run. NowAttNum and NextAttNum also re-read the shield message and push attribute rows back
 * to the same panel. ItemIsEnough checks the stored cost against bag counts, and the last two
 * methods send requests to the server.
 */
using Cross;
using System;
using System.Collections.Generic;

public class SheildData
{
    private bool _isFi_isFirstInitShield = true;//第一次启动标识
    /// <summary>
    /// _curData holds "info" (line, line_lvl and pt from the message) and a "cost" group of id and
    /// cnt. For an opened line it also holds "data". _nxtData holds next-level data, or null at max
    /// or before activation.
    /// </summary>
    private Variant _curData;//当前湖区  线id--等级;原始数据
    private Variant _nxtData;//下一等级  线id--等级;原始数据

    /// <summary>
    /// 需要升级的物品ID
    /// </summary>
    public uint NeedCostTpid;
    /// <summary>
    /// 升级按钮状态
    /// </summary>
    private string _upgradeBtnType;

    /// <summary>
    /// One of these strings goes to SetShieldBtnState. It is activate when the current line has no
    /// config. It is upgrade at max level when the next line exists, and max at max level when it
    /// does not. It is normal otherwise.
    /// </summary>
    private string _T_ACTIVATE = "activate";
    private string _T_UPGRADE = "upgrade";
    private string _T_NORMAL = "normal";
    private string _T_MAX = "max";

    private bool _effFlag = false;

    /// <summary>
    /// 湖区信息返回
    /// </summary>
    public void OnShieldRes()
    {
        msg_pro_shield pro_shield = GUIManager.padSheild.GetMyShieldInfo();
        // Without a shield message nothing is refreshed, so _curData keeps whatever it held
        // before, possibly null.
        if (pro_shield == null) return;
        refreshShieldInfo(pro_shield);
    }

    /// <summary>
    /// Wraps a config item as an id and cnt group, the shape that setNeedItm and ItemIsEnough read
    /// from "cost".
    /// </summary>
    public static Variant CreateCostData(cfg_general_itm itm)
    {
        return APP.createGroup("id", itm.id, "cnt", itm.cnt);
    }

    /// <summary>
    /// 获得护盾升级物品、设置护盾的属性信息
    /// </summary>
    /// <param name="pro_shield1"></param>
    private void refreshShieldInfo(msg_pro_shield pro_shield1)
    {
        if (_isFi_isFirstInitShield){
            _isFi_isFirstInitShield = false;
        }
        //创建面板上面的文字
        GUIManager.padSheild.InitShieldPanel();

        //获得升级需要物品
        getShieldLvlUpCostItem();
        //三个按钮
        GUIManager.padSheild.SetSheildInfo();

        DatabaseGeneral cfgdb = CfgDatabase.svrGeneralConfig;
        int line = (int)pro_shield1.line;  //线id
        int line_lvl = (int)pro_shield1.line_lvl; //线等级
        Variant info = new Variant();
        info["line"] = pro_shield1.line;
        info["line_lvl"] = pro_shield1.line_lvl;
        info["pt"] = pro_shield1.pt;
        cfg_general_line mline = null;
        cfg_general_line newLine = null;
        Variant curData = null;
        Variant nxtData = null;
        // Defaults to normal; the activate branch and the points-reached branch overwrite it.
        _upgradeBtnType = _T_NORMAL;

        var shieldStrID = GUIManager.padSheild.GetMyShieldStrID();
        mline = cfgdb.get_pro_shield_line(line, shieldStrID);
        if (mline == null)
        {
            //空的话表示还没有开启该线
            //检查下一条线是否空的
            _upgradeBtnType = _T_ACTIVATE;
            // If line+1 has no config either, the method returns before storing anything or
            // updating the panel texts.
            newLine = cfgdb.get_pro_shield_line(line + 1, shieldStrID);
            if (newLine == null)
            {
                return;
            }
            // The activate cost is stored in _curData and the button state is pushed before
            // returning.
            curData = APP.createGroup("info", info, "cost", CreateCostData(newLine.line_cost[0].itm[0]));
            _curData = curData;
            _nxtData = nxtData;
            setShieldPanelInfo();
            return;
        }
        else
        {
            // For an opened line, curData gets "data" for the current line and level. The level
            // config's need_pt then decides which cost and button state apply.
            curData = APP.createGroup("info", info, "data", cfgdb.get_pro_shield_line_lvl_id_data(line, line_lvl));
            cfg_general_lvl pro_shield_lvl = cfgdb.get_pro_shield_line_lvl(line, line_lvl, shieldStrID);
            // Example, with pt 120, need_pt 100 and level 10 of a line whose max is 10. If line+1
            // exists, the next line's cost and the upgrade state are used; if not, the state is
            // max and the current line's cost is used. Below max level, or with fewer points than
            // need_pt, the state is normal. In that case the current line's cost is used and the
            // next level's data is looked up.
            if ((int)info["pt"] >= pro_shield_lvl.need_pt)
            {
                int maxLvl = cfgdb.get_pro_shield_line_maxlvl(line, shieldStrID);
                if (line_lvl >= maxLvl)
                {
                    newLine = cfgdb.get_pro_shield_line(line + 1, shieldStrID);
                    if (newLine != null)
                    {
                        _upgradeBtnType = _T_UPGRADE;
                        curData["cost"] = CreateCostData(newLine.line_cost[0].itm[0]);
                    }
                    else
                    {
                        _upgradeBtnType = _T_MAX;
                        curData["cost"] = CreateCostData(mline.cost[0].itm.data[0]);
                        nxtData = null;
                    }
                }
                else
                {
                    _upgradeBtnType = _T_NORMAL;
                    nxtData = cfgdb.get_pro_shield_line_lvl_id_data(line, line_lvl + 1);
                    curData["cost"] = CreateCostData(mline.cost[0].itm.data[0]);
                }
            }
            else
            {
                _upgradeBtnType = _T_NORMAL;
                nxtData = cfgdb.get_pro_shield_line_lvl_id_data(line, line_lvl + 1);
                curData["cost"] = CreateCostData(mline.cost[0].itm.data[0]);
            }

        }
        // Stored here for an opened line, after every branch has set cost; setNeedItm and NextAttNum read these
        // fields.
        _curData = curData;
        _nxtData = nxtData;
        //设置护盾升级UI文字信息
        setShieldPanelInfo();
        //当前等级的总属性信息
        NowAttNum();
        NextAttNum();

        //最高等级下一等级为null
        if ((int)_curData["info"]["line_lvl"] == 10)
            GUIManager.padSheild.setPtBartext(APP.createGroup("need_pt", 1, "pt", 1, "line", line, "line_lvl", line_lvl));
        else
        {
            cfg_general_lvl pro_shield_lvl = cfgdb.get_pro_shield_line_lvl(line, line_lvl, shieldStrID);
            GUIManager.padSheild.setPtBartext(APP.createGroup("need_pt", pro_shield_lvl.need_pt, "pt", curData["info"]["pt"], "line", line, "line_lvl", line_lvl));
        }
    }

    private void setShieldPanelInfo()
    {
        // Button state is pushed first; shieldInfo stays empty unless both "data" and "info" are present
        // and the level config exists.
        GUIManager.padSheild.SetShieldBtnState(_upgradeBtnType);
        Variant shieldInfo = new Variant();
        if (_curData.ContainsKey("data"))
        {
            Variant data = _curData["data"];
            string strID = GUIManager.padSheild.GetMyShieldStrID();
            // The level config is looked up with line and line_lvl taken from the "data" entry,
            // not from "info". need_pt is also copied from "data", while line, line_lvl and pt
            // come from "info".
            cfg_general_lvl cfg_lvl = CfgDatabase.svrGeneralConfig.get_pro_shield_line_lvl((int)data["line"], (int)data["line_lvl"], strID);
            if (cfg_lvl != null && _curData.ContainsKey("info"))
            {
                shieldInfo["line"] = _curData["info"]["line"];
                shieldInfo["line_lvl"] = _curData["info"]["line_lvl"];
                shieldInfo["pt"] = _curData["info"]["pt"];
                shieldInfo["need_pt"] = _curData["data"]["need_pt"];
            }
        }
        // setNeedItm runs before SetShieldInfo and reads the "cost" group, which both storing
        // paths of refreshShieldInfo set.
        setNeedItm();
        GUIManager.padSheild.SetShieldInfo(shieldInfo);
    }

    /// <summary>
    /// 获得护盾物品ID数量
    /// </summary>
    protected void getShieldLvlUpCostItem()
    {
        // Toggle 1 reads the shieldcostCanBuyItem list and toggle 2 reads the IronCostCanBuyItem
        // list. Any other toggle id passes an empty list to the panel.
        int sheildtogID = GUIManager.padSheild.GetMySheildTogID();
        List<int> sheildcostCanBuyItemList = new List<int>();
        if (sheildtogID == 1)
        {
            sheildcostCanBuyItemList = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("shieldcostCanBuyItem");
        }
        else if (sheildtogID == 2)
        {
            //终极护盾升级消耗物品
            sheildcostCanBuyItemList = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("IronCostCanBuyItem");
        }
        GUIManager.padSheild.lvlUpCostItem(sheildcostCanBuyItemList);
    }

    /// <summary>
    /// 当前总属性值 和 当前线段等级属性值 ----NowAttNum
    /// </summary>
    private List<Variant> NowAttNum()
    {
        // Works from the live shield message rather than _curData, and sends labels and values to
        // the panel as two separate lists.
        cfg_general_lvl mcfg = new cfg_general_lvl();
        List<Variant> AttInfolist = new List<Variant>();
        List<string> attlablelist = new List<string>();
        string shieldStrID = GUIManager.padSheild.GetMyShieldStrID();
        RoleInfo roleInfo = PlayerManager.characterInfo;
        msg_pro_shield pro_shield = GUIManager.padSheild.GetMyShieldInfo();
        int line = (int)pro_shield.line;  //线id
        int line_lvl = (int)pro_shield.line_lvl; //线等级
        DatabaseGeneral cfgdb = CfgDatabase.svrGeneralConfig;
        cfg_general_line mline = cfgdb.get_pro_shield_line(line, shieldStrID);
        bool bshow = true;
        if (line == 1 && line_lvl == 0)
        {
            bshow = false;
        }

        // Toggle 1 uses four fixed labels from the language table. The other toggle builds its
        // labels from the attribute names in the level config.
        if(GUIManager.padSheild.GetMySheildTogID()==1)
        {
            attlablelist.Add(SystemManager.database.GetLanguagePark("sheildpaenl", "sheildlab8"));
            attlablelist.Add(SystemManager.database.GetLanguagePark("sheildpaenl", "sheildlab9"));
            attlablelist.Add(SystemManager.database.GetLanguagePark("sheildpaenl", "sheildlab10"));
            attlablelist.Add(SystemManager.database.GetLanguagePark("sheildpaenl", "sheildlab11"));
            if (mline == null)
            {
                // With no line config, one raw 0 and one subdmg text formatted with "0" are added,
                // so two values sit against four labels.
                AttInfolist.Add(APP.createGroup("desc", 0));

                string desc = SystemManager.database.GetLanguagePark("shield", "subdmg");
                desc = DebugTrace.Printf(desc, "0");
                AttInfolist.Add(APP.createGroup("desc", desc));
            }
            else
            {
                //公有的大盾属性从角色身上拿
                mcfg = cfgdb.get_pro_shield_line_lvl(line, line_lvl, shieldStrID);
                // When max is set in config, it is also written into roleInfo.max_shield. The
                // shown maximum therefore follows config, while the current shield value always
                // comes from the role.
                if(cfg_root_base.ContainsValue(mcfg.max))
                {
                    uint max = (uint)mcfg.max;
                    roleInfo.max_shield = max;

                    if (bshow == false)
                        max = 0;  
                    //max/respawn                   
                    AttInfolist.Add(APP.createGroup("desc", roleInfo.shield));
                    AttInfolist.Add(APP.createGroup("desc", max));
                }
                else
                {
                    AttInfolist.Add(APP.createGroup("desc", roleInfo.shield));
                    AttInfolist.Add(APP.createGroup("desc", roleInfo.max_shield));
                }
                // A positive role shield_subdmg replaces the config value. The result uses integer
                // division by 10, so 255 is shown as "25".
                if (cfg_root_base.ContainsValue(mcfg.subdmg))
                {
                    int subdmg = mcfg.subdmg;
                    if (roleInfo.shield_subdmg > 0)
                        subdmg = roleInfo.shield_subdmg;
                    if (bshow == false)
                        subdmg = 0;
                    //subdmg                
                    string mm = (subdmg / 10).ToString(); //策划要求
                    string desc = SystemManager.database.GetLanguagePark("shield", "subdmg");
                    desc = DebugTrace.Printf(desc, mm);
                    AttInfolist.Add(APP.createGroup("desc", desc));
                }

                // The role's shield_recovery_add is added to the config add_per rather than
                // replacing it, so 30 plus 5 shows 35.
                if (cfg_root_base.ContainsValue(mcfg.add_per))
                {
                    int add_per = mcfg.add_per;
                    if (roleInfo.shield_recovery_add > 0)
                    {
                        add_per += roleInfo.shield_recovery_add;
                    }
                    if (bshow == false)
                        add_per = 0;
                    //add_per                
                    string desc = DebugTrace.Printf(SystemManager.database.GetLanguagePark("shield", "shield_recovery_add"), add_per.ToString());
                    AttInfolist.Add(APP.createGroup("desc", desc));
                }
            }
        }                       //护盾
        else
        {
            if (mline == null || (line == 1 && line_lvl == 0))
            {
                mcfg = cfgdb.get_pro_shield_line_lvl(1, 1, shieldStrID);
                if (mcfg != null && cfg_root_base.ContainsValue(mcfg.att))
                {
                    for (int i = 0; i < mcfg.att[0].datas.Count; i++)
                    {
                        cfg_att_base.TypeValue itmdata = mcfg.att[0].datas[i];
                        string attname = itmdata.tpStr; //名字
                        string strname = SystemManager.database.GetLanguagePark("wuxun_att_name", attname);
                        attlablelist.Add(strname);
                        AttInfolist.Add(APP.createGroup("desc", 0));
                    }
                }
            }
            else
            {
                mcfg = cfgdb.get_pro_shield_line_lvl(line, line_lvl, shieldStrID);
                if (mcfg != null && cfg_root_base.ContainsValue(mcfg.att))
                {
                    for (int i = 0; i < mcfg.att[0].datas.Count; i++)
                    {
                        cfg_att_base.TypeValue itmdata = mcfg.att[0].datas[i];
                        string attname = itmdata.tpStr; //名字
                        int attval = mcfg.att[0].datas[i].val;  //属性

                        string strname = SystemManager.database.GetLanguagePark("wuxun_att_name", attname);
                        attlablelist.Add(strname);

                        // Each value is scaled by ChangeThousandToHundred for its attribute name.
                        // A "%" is appended when the localized name ends with "%".
                        double realatt = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(attname, attval);
                        bool isendWithPer = strname.EndsWith("%");
                        string att = isendWithPer ? "%" : string.Empty;
                        AttInfolist.Add(APP.createGroup("desc", realatt + att));

                    }
                }
            }
        }               //铠甲

        GUIManager.padSheild.setcurNowlvlPropertyInfo(AttInfolist);
        GUIManager.padSheild.SetCurAttDesc(attlablelist);
        return AttInfolist;
    }

    /// <summary>
    /// 设置需要升级物品
    /// </summary>
    private void setNeedItm()
    {
        string buf = string.Empty;
        // The item id and count come from the stored "cost" group. NeedCostTpid is public and is
        // reset to this id on every refresh.
        int haveCnt = PlayerManager.bagPacks.GetItemCount((int)_curData["cost"]["id"]);
        NeedCostTpid = _curData["cost"]["id"]._uint;
        string itemLink = SystemManager.database.GetLanguagePark("itemurl", (string)_curData["cost"]["id"]);
        string color = string.Empty;
        // The text is one color tag when the bag holds fewer than cnt and another otherwise,
        // followed by the item link and held/needed. For example, 3 held of 5 needed gives (3/5)
        // after the first tag.
        if (haveCnt < (int)_curData["cost"]["cnt"])
        {
            color = "[ba491d]";
        }
        else
            color = "[2a8c0c]";
        buf = color + itemLink + "(" + haveCnt + "/" + (string)_curData["cost"]["cnt"] + ")";

        GUIManager.padSheild.setNeedItm(buf);
    }

    public bool ItemIsEnough()
    {
        // A null _curData triggers one refresh. If the shield message is still missing, _curData
        // stays null and the result is false.
        if (_curData == null) OnShieldRes();
        if (_curData == null) return false;
        Variant itmdata = _curData["cost"];
        int haveCnt = PlayerManager.bagPacks.GetItemCount((int)itmdata["id"]);
        // The count only has to equal cnt, so 5 held of 5 needed returns true.
        if (haveCnt >= (int)itmdata["cnt"]) return true;
        return false;
    }

    /// <summary>
    /// 下一等级的UI属性
    /// </summary>
    private void NextAttNum()
    {
        cfg_general_lvl mcfg = new cfg_general_lvl();
        List<Variant> AttInfolist = new List<Variant>();
        // lvldata starts as the current "data", but on toggle 1 every path replaces it with
        // current max, respawn, subdmg and add_per, or with zeros.
        Variant lvldata = _curData["data"];
        msg_pro_shield pro_shield = GUIManager.padSheild.GetMyShieldInfo();
        int line = (int)pro_shield.line;  //线id
        int line_lvl = (int)pro_shield.line_lvl; //线等级
        DatabaseGeneral cfgdb = CfgDatabase.svrGeneralConfig;
        string shieldStrID = GUIManager.padSheild.GetMyShieldStrID();
        cfg_general_line mline = cfgdb.get_pro_shield_line(line, shieldStrID);
        if (GUIManager.padSheild.GetMySheildTogID() == 1)
        {
            if (mline == null)
            {
                // With no current line config, the differences are taken against zeros. The rows
                // therefore show the full stats found for line+1 at the current level.
                mcfg = cfgdb.get_pro_shield_line_lvl(line + 1, line_lvl, shieldStrID);
                lvldata = APP.createGroup("max", 0, "respawn", 0, "subdmg", 0, "add_per", 0);
            }
            else
            {
                cfg_general_lvl clcfg = cfgdb.get_pro_shield_line_lvl(line, line_lvl, shieldStrID);
                if (clcfg != null)
                {
                    lvldata = APP.createGroup("max", clcfg.max, "respawn", clcfg.respawn, "subdmg", clcfg.subdmg, "add_per", clcfg.add_per);
                }
                else
                {
                    lvldata = APP.createGroup("max", 0, "respawn", 0, "subdmg", 0, "add_per", 0);
                }

                // If line_lvl+1 has no config and the level is at max, the target is level 1 of
                // the next line. If it has no config but the level is below max, mcfg keeps the
                // empty object created at the start.
                if (cfgdb.get_pro_shield_line_lvl(line, line_lvl + 1, shieldStrID) == null)
                {
                    int max_lvl = cfgdb.get_pro_shield_line_maxlvl(line, shieldStrID);
                    if (line_lvl >= max_lvl)
                    {
                        mcfg = cfgdb.get_pro_shield_line_lvl(line + 1, 1, shieldStrID);
                    }
                }
                else
                {
                    mcfg = cfgdb.get_pro_shield_line_lvl(line, line_lvl + 1, shieldStrID);
                }
            }
            // A null mcfg, such as a missing level 1 on the next line, returns without updating
            // the panel's next-level rows.
            if (mcfg == null) return;
            if (cfg_root_base.ContainsValue(mcfg.max))
                AttInfolist.Add(APP.createGroup("desc", (mcfg.max - (int)lvldata["max"]).ToString()));

            if (cfg_root_base.ContainsValue(mcfg.respawn))
                AttInfolist.Add(APP.createGroup("desc", (mcfg.respawn - (int)lvldata["respawn"]).ToString()));

            if (cfg_root_base.ContainsValue(mcfg.subdmg))
                AttInfolist.Add(APP.createGroup("desc", ((mcfg.subdmg - (int)lvldata["subdmg"]) / 10).ToString()));
            if (cfg_root_base.ContainsValue(mcfg.add_per))
                AttInfolist.Add(APP.createGroup("desc", (mcfg.add_per - (int)lvldata["add_per"]) + "/s"));
        }
        else
        {
            if (mline == null || (line == 1 && line_lvl == 0))
            {
                mcfg = cfgdb.get_pro_shield_line_lvl(1, 1, shieldStrID);
                if (mcfg != null && cfg_root_base.ContainsValue(mcfg.att))
                {
                    for (int i = 0; i < mcfg.att[0].datas.Count; i++)
                    {
                        string attname = mcfg.att[0].datas[i].tpStr;//名字
                        int attval = mcfg.att[0].datas[i].val;//属性                                

                        double realatt = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(attname, attval);
                        AttInfolist.Add(APP.createGroup("desc", realatt));
                    }

                }
            }
            else
            {
                cfg_general_lvl mnowcfg = cfgdb.get_pro_shield_line_lvl(line, line_lvl, shieldStrID);
                if (cfgdb.get_pro_shield_line_lvl(line, line_lvl + 1, shieldStrID) == null)
                {
                    int max_lvl = cfgdb.get_pro_shield_line_maxlvl(line, shieldStrID);
                    if (line_lvl >= max_lvl)
                    {
                        mcfg = cfgdb.get_pro_shield_line_lvl(line + 1, 1, shieldStrID);
                    }
                }
                else
                {
                    mcfg = cfgdb.get_pro_shield_line_lvl(line, line_lvl + 1, shieldStrID);
                }
                if (mcfg != null && cfg_root_base.ContainsValue(mcfg.att) && mnowcfg != null)
                {
                    for (int i = 0; i < mcfg.att[0].datas.Count; i++)
                    {
                        string attname = mcfg.att[0].datas[i].tpStr;//名字
                        int nextaddAtt = mcfg.att[0].datas[i].val;
                        // Attributes are paired by index, so the current level's att list must be
                        // at least as long as the next level's. Each row shows next minus current
                        // after both values are scaled.
                        int curaddAtt = mnowcfg.att[0].datas[i].val;

                        double realatt = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(attname, nextaddAtt);
                        double realatt2 = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(attname, curaddAtt);
                        string strname = SystemManager.database.GetLanguagePark("wuxun_att_name", attname);
                        bool isendWithPer = strname.EndsWith("%");
                        string att = isendWithPer ? "%" : string.Empty;
                        AttInfolist.Add(APP.createGroup("desc", (realatt - realatt2) + att));
                    }
                }
            }
        }
        GUIManager.padSheild.setNextlvlPropertyInfo(AttInfolist);
    }

    /// <summary>
    /// 使用消耗物品增加护盾进度
    /// </summary>
    /// <param name="subtp">类型 1 升级所需 2 护盾消耗</param>
    public void use_item_get_pro_shield_pt(uint type, uint subtp)
    {
        NetSocket.Request.c2s_ply_msg requst = new NetSocket.Request.c2s_ply_msg();
        // Message type 45 carries both type and subtp, which select what the item is used for.
        requst.tp = 45;
        requst.subtp = subtp;
        requst.type = type;
        NetworkManager.ClientHandle.Send(requst);
    }

    /// <summary>
    /// 升级线等级
    /// 1：升级右侧线等级
    /// 2：开启下一条线

    /// </summary>
    /// <param name="subtp"></param>
    public void upgrade_pro_shield_line(uint subtp)
    {
        NetSocket.Request.c2s_ply_msg request = new NetSocket.Request.c2s_ply_msg();
        request.subtp = subtp;
        // Unlike the item request, only subtp is set on this type 46 message.
        request.tp = 46;
        NetworkManager.ClientHandle.Send(request);
    }
}
