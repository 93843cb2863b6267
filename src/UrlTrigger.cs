/*
 * Turns clickable link text in NGUI labels into game actions. OnClick reads a link string from the
 * label, either at the point of the last UI hit or from a "url=" section of the label text, and
 * hands it to Linkfun. Linkfun splits the link on underscores. The first token picks the action:
 * follow a mission, open a web page, travel to an NPC or map, fight monsters, open one of many
 * panels, show an item, join a clan, query the market or apply to a team. Later tokens carry that
 * action's arguments. Several branches write PadBase's static callback fields so the mail panel
 * can be shown again, and ApplyTeam leaves its team id and difficulty in static fields for the
 * _yesGo dialog callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Cross;
using NetSocket;
using LitJson;

/// <summary>
/// Component placed on a GameObject that carries a UILabel. Its only instance entry point is the
/// OnClick message; everything else is static, so Linkfun can also be called directly with a link
/// string.
/// </summary>
public class UrlTrigger : MonoBehaviour 
{
    /// <summary>
    /// Team id from the most recent "ApplyTeam" link. It is stored before the level check runs, so
    /// the confirmation dialog's _yesGo callback can still read it after SvrLevelDataCondition has
    /// returned false.
    /// </summary>
    private static uint _Tid;
    /// <summary>
    /// Difficulty value taken from the fifth token of the most recent "ApplyTeam" link. _yesGo
    /// passes it on with _Tid when the player confirms the over-level dialog.
    /// </summary>
    private static uint _Diff;
	/// <summary>
	/// Runs when the label is clicked and reads the UILabel on the same GameObject, so that
	/// component must be present. A link found under the hit point wins. Only when none is found
	/// does it fall back to a "url=" marker anywhere in the label's text.
	/// </summary>
	void OnClick()
	{
		string url = string.Empty;
		UILabel mLbl = gameObject.GetComponent<UILabel>();
		// UICamera.lastHit holds the raycast hit of the most recent UI event, so the link is
		// looked up at the world point the player actually touched.
		url = mLbl.GetUrlAtPosition(UICamera.lastHit.point);
		if (url != null)
		{
			Linkfun(url);
		}else{//mailcontent url
			string[] splitStr;
			// Index 1 of the result is the text after the first "url=" marker. Any further markers
			// end up in later elements and are ignored.
			splitStr = mLbl.text.split("url=");
			if(splitStr.Length>1){
			   // The link ends at the first "]". For example, label text
			   // "[url=openui_shop_2]Shop[/url]" gives "openui_shop_2]Shop[/url]" after the first
			   // split and "openui_shop_2" after this one.
			   url = splitStr[1].split("]")[0];	
			  
			   Linkfun(url);
			}
			
		}
	}

    /// <summary>
    /// Central dispatcher for link strings of the form "action_arg1_arg2_...". Because the link is
    /// split on '_', no argument can itself contain an underscore, except in "showitem", which
    /// decodes the whole original url. Most branches index strs[1] and beyond without checking the
    /// length, so each action expects its documented number of tokens. Unknown actions fall through
    /// to the default case and do nothing.
    /// </summary>
    public static void Linkfun(string url)
    {
        string[] strs;
        
        // String.Split returns at least one element for any non-null string, so strs[0] always
        // exists here. An empty url gives one empty token, which matches no case.
        strs = url.Split('_');
        if (strs.Length > 0)
        {
			
            switch (strs[0])
            {
                // Format "AutoMis_<misid>". TryParse leaves misid at 0 when the token is not a
                // number, and 0 skips the mission call. The transfer pad is closed if it is
                // showing whether or not a mission was started.
                case "AutoMis":
                    uint misid = 0;
                    uint.TryParse(strs[1], out misid);
                    if (misid > 0)
                    {
                        PlayerManager.Instance.mission.AutoMis(misid);
                    }
                    if(GUIManager.TranferPad.IsShow())
                    {
                        GUIManager.TranferPad.TogglePad();
                    }
                    break;
                // Format "openweb_<address>". Only strs[1] is passed on, so the address is cut at
                // its first underscore. IsWebUrl must accept it before the system browser is
                // opened.
                case "openweb":

                    if (strs.Length > 1 && IsWebUrl(strs[1]))
                    {
                        Application.OpenURL(strs[1]);
                    }
                    break;
                // Format "transnpc_<npcid>_..._<misid>". The third token is not read. A fourth
                // token, when present, is attached to the travel data as "misid". Travel is
                // refused with a tip while the player is inside a level.
                case "transnpc":
                    if (GameDataManager.levelData.in_level)
                    {
                        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("common", "lvltrans"));
                    }
                    else
                    {
                        uint npcid = 0;
                        uint.TryParse(strs[1], out npcid);
                        // The map id is looked up for the NPC named in the link. It keeps this
                        // value even if npcid is later replaced by a level entry NPC below.
                        uint mapid = LoadConfigManager.svrMapConfig.get_npc_map_id(npcid);
                        NpcsInfo npc = LoadConfigManager.svrMapConfig.get_npc_info(npcid);
                        // If the map config has no info for this NPC, but the NPC sits on a level
                        // map and its NPC config lists at least one level, the link is redirected
                        // to the entry NPC of the first listed level. The info lookup is then
                        // repeated with that id.
                        if (npc == null)
                        {
                            if (mapid != 0)
                            {
                                cfg_npc_npc _npc = CfgDatabase.svrNpcConfig.get_npc_data(npcid);
                                if (CfgDatabase.svrLevelConfig.is_level_map(mapid) && _npc.level.Count > 0)
                                {
                                    uint levelid = (uint)_npc.level[0].id;
                                    npcid = CfgDatabase.svrNpcConfig.getLevelEntryNpc(levelid);
                                }
                            }
                            npc = LoadConfigManager.svrMapConfig.get_npc_info(npcid);

                        }
                        // When neither the original nor the substituted NPC has map info, nothing
                        // happens and no tip is shown.
                        if (npc != null)
                        {
                            // Builds the payload handed to TrantoNPC, carrying the map id and the
                            // possibly substituted npc id under the keys "map" and "npc".
                            Variant _data = APP.createGroup("map", mapid, "npc", npcid);
                            if (strs.Length > 3)
                            {
                                // The mission token is stored as the raw string from the link, not
                                // parsed to a number.
                                _data["misid"] = strs[3];
                            }
                            // Live client-side NPC data from MapManager is preferred for the
                            // target position. Config coordinates are used only when the NPC is
                            // not currently known to the map manager.
                            Map_npcInfo _client_info = MapManager.Instance.get_NPC((int)npcid);
                            if (_client_info != null)
                            {
                                UIUtility.TrantoNPC(npcid, _client_info.x, _client_info.y, true, _data);
                            }
                            else
                            {
                                // The config position is shifted by one on each axis. For example,
                                // npc_x 10 and npc_y 20 travel to (11, 21).
                                UIUtility.TrantoNPC(npcid, (uint)npc.npc_x + 1, (uint)npc.npc_y + 1, true, _data);
                            }
                            
                        }
                    }
                    break;
                // Format "transMis_<misid>". Unlike AutoMis there is no zero check, so a
                // non-numeric token reaches Gotomis as 0.
                case "transMis":
                    uint transMis = 0;
                    uint.TryParse(strs[1], out transMis);
                    GUIManager.TaskPanel.Gotomis(transMis);

                    break;
                // Format "gotomap_<mapid>_<x>_<y>". Each token that fails to parse stays 0, and
                // all three are passed to AImgr.goto_map unchanged.
                case "gotomap":

                    uint addmapid = 0;
                    uint addx = 0;
                    uint addy = 0;
                    uint.TryParse(strs[1], out addmapid);
                    uint.TryParse(strs[2], out addx);
                    uint.TryParse(strs[3], out addy);
                    AImgr.goto_map(addmapid, addx, addy);

                    break;
                // Format "autokillmon_<mapid>_<x>_<y>". The braces scope the local names to this
                // case. On the current map the guide panel starts at once. Otherwise the player is
                // sent to the map first.
                case "autokillmon":
                    {
                        uint mapID = strs[1].ToUint();
                        uint _x = strs[2].ToUint();
                        uint _y = strs[3].ToUint();
                        if (MapManager.Instance.currentId == mapID)
                        {
                            GUIManager.CopyGuidePanel.autokillmon(mapID, _x, _y);
                        }
                        else
                        {
                            AImgr.goto_map(mapID, _x, _y);

                            // The kill order is deferred until the new map has finished loading.
                            // Starting it right away would target the map being left. Because
                            // LoadOverAct is a single shared field, a later assignment anywhere
                            // replaces this action.
                            SystemManager.Loading.LoadOverAct = () =>
                            {
                                GUIManager.CopyGuidePanel.autokillmon(mapID, _x, _y);
                            };
                        }
                    }
                    break;
                // Format "killmon_<confid>". The target map and coordinates come from config,
                // chosen by conf id and the player's camp, rather than from the link.
                case "killmon":
                    uint killmon_confid = strs[1].ToUint();
                    cfg_client_general_tar killmon_conf = CfgDatabase.clientGeneralConfig .GetKfKillMonTarConf(killmon_confid, (int)PlayerManager.characterInfo.camp);
                    uint mapid_con = (uint)killmon_conf.mapid;
                    uint x = (uint)killmon_conf.x;
                    uint y = (uint)killmon_conf.y;
                    

                    if (MapManager.Instance.currentId == mapid_con)
                    {
                        GUIManager.CopyGuidePanel.autokillmon(mapid_con, x, y);
                    }
                    else
                    {
                        // In this branch the player is only moved to the map. No LoadOverAct is
                        // queued, so the guide panel is not started after loading, unlike
                        // autokillmon.
                        AImgr.goto_map(mapid_con, x, y);
                    }

                    break;
                // Format "openui_<panel>[_page[_subpage[_more]]]". The open-UI config list is
                // fetched once and used by the sub-cases that gate a panel on a per-entry level
                // requirement.
                case "openui":
                    List<cfg_client_general_openui> openui_lst = CfgDatabase.clientGeneralConfig.GetOpenUiData();

                    //没有相应等级无法到达相应面板
                    if (strs.Length > 1)
                    {

                        // The chat room is closed before opening a panel, except for "checkTip",
                        // whose popup is meant to appear over the chat. A bare "openui" with no
                        // second token closes the chat unconditionally.
                        if(strs[1] != "checkTip")
                        {
                            if(GUIManager.chattingroomPanel.IsShow())
                            {
                                GUIManager.chattingroomPanel.ShowPad(false);
                            }
                        }

                    }
                    else
                    {
                        GUIManager.chattingroomPanel.ShowPad(false);
                    }
                    // Any open tooltips are hidden before the target panel opens, for every second
                    // token including unknown ones.
                    UIToolTipManager.Instance.SetToolTipsHide();
                    if (strs.Length > 1)
                    {

                        // Shared defaults for the page arguments. Each sub-case overwrites only
                        // the values its link supplies, so "openui_chargeback" alone opens page 1,
                        // sub-page 0, level page 0.
                        int currentpage = 1;
                        int smallpage = 0;
                        int leverpage = 0;
                        switch (strs[1])
                        {
                            // "openui_skill" opens the skill panel normally. "openui_skill_<page>"
                            // opens a given page. A link with more tokens opens nothing.
                            case "skill":
                                if (strs.Length == 2)
                                {
                                    GUIManager.SkillPanel.ShowPad(true);
                                }
                                else if (strs.Length == 3)
                                {
                                    GUIManager.SkillPanel.OpenShowPad(true, strs[2].ToInt());
                                }
                                break;
                            case "festival":
                                GUIManager.FestivalPanel.ShowPad(true);
                                GUIManager.FestivalPanel.FestivalClick(13);
                                break;
                            // Level-gated through config entries whose name, cut at its first
                            // underscore, equals "chargeback". Every matching entry is processed,
                            // so two matching entries would run this body twice. An entry whose
                            // lvl is above the player's level shows a tip and moves on to the next
                            // entry.
                            case "chargeback"://充值返利,转职活动
                                if (openui_lst != null)
                                {
                                    for (int i = 0; i < openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level < item.lvl)
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                                continue;
                                            }
                                            if (GUIManager.MailPanel.isActiveAndEnabled)
                                            {
                                                // Pattern used by many branches: when the mail panel
                                                // is open, PadBase's shared static state is reset,
                                                // needCallBack is set, and a callback that reshows
                                                // the mail panel is stored. Because these are
                                                // statics, the last branch to write them decides
                                                // what happens afterwards.
                                                PadBase.cachePb = null;
                                                PadBase.callback = null;
                                                PadBase.needCallBack = true;
                                                PadBase.callback = () =>
                                                {
                                                    GUIManager.MailPanel.ShowPad(true);
                                                };
                                            }
                                            if (strs.Length >= 2)
                                            {
                                                if (strs.Length >= 3)
                                                {

                                                    // Convert.ToInt32 throws on a non-numeric token.
                                                    // "openui_chargeback_3_1_2" gives page 3, sub-page 1
                                                    // and level page 2, all passed to SetCurrentType
                                                    // before the panel is shown.
                                                    currentpage = Convert.ToInt32(strs[2]);
                                                    if (strs.Length >= 4)
                                                    {
                                                        smallpage = Convert.ToInt32(strs[3]);
                                                        if (strs.Length >= 5)
                                                        {
                                                            leverpage = Convert.ToInt32(strs[4]);
                                                        }

                                                    }
                                                }
                                            }
                                            GUIManager.NewServerActive.SetCurrentType(currentpage, smallpage, leverpage);
                                            GUIManager.NewServerActive.ShowPad(true);
                                        }
                                    }

                                }
                                break;
                            // Same config gating, but a failed level check shows the tip without
                            // skipping. This branch defaults the open page to 2 instead of 1, so
                            // "openui_worldboss" opens OpenType 2 with SmallType 0.
                            case "worldboss"://远古战场
                                if (openui_lst != null)
                                {
                                    for (int i = 0; i < openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {

                                            currentpage = 2;
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                if (strs.Length >= 2)
                                                {
                                                    if (strs.Length >= 3)
                                                    {
                                                        currentpage = Convert.ToInt32(strs[2]);
                                                        if (strs.Length >= 4)
                                                        {
                                                            smallpage = Convert.ToInt32(strs[3]);
                                                            if (strs.Length >= 5)
                                                            {
                                                                // A fifth token only resets urlType to 0. The
                                                                // token's own value is not read.
                                                                GUIManager.GetTreasure.urlType = 0;
                                                            }

                                                        }
                                                    }
                                                }
                                                GUIManager.GetTreasure.OpenType = currentpage;
                                                GUIManager.GetTreasure.SmallType = smallpage;
                                                GUIManager.GetTreasure.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            // "openui_CopyMap_<group>[_<smallgroup>]". A fourth token also sets
                            // SmallGroup and Istrans, and registers the mail callback if the mail
                            // panel is open.
                            case "CopyMap":
                                if (strs.Length >= 2)
                                {

                                    if (strs.Length >= 3)
                                    {
                                        currentpage = Convert.ToInt32(strs[2]);
                                        if (strs.Length >= 4)
                                        {
                                            if (GUIManager.MailPanel.isActiveAndEnabled)
                                            {
                                                PadBase.cachePb = null;
                                                PadBase.callback = null;
                                                PadBase.needCallBack = true;
                                                PadBase.callback = () =>
                                                {
                                                    GUIManager.MailPanel.ShowPad(true);
                                                };
                                            }
                                            smallpage = Convert.ToInt32(strs[3]);
                                            GUIManager.pad_CopyMap.SmallGroup = smallpage;
                                            GUIManager.pad_CopyMap.Istrans = true;
                                        }

                                    }
                                }
                                // Group 3 opens a different pad and always requests a callback.
                                // Groups 2 and 4 open freely, and group 1 needs player level 49 or
                                // more. Any other group, such as 5, only shows the "not reachable"
                                // tip. Without a third token the group stays at its default of 1
                                // and is level-checked.
                                if (currentpage == 3)
                                {
                                    PadBase.needCallBack = true;
                                    GUIManager.PadPlayCraps.ShowPad(true);
                                }
                                else
                                {
                                    if ((currentpage == 1 && PlayerManager.characterInfo.level >= 49) || currentpage == 2 || currentpage == 4)
                                    {
                                        if (GUIManager.MailPanel.isActiveAndEnabled)
                                        {
                                            PadBase.cachePb = null;
                                            PadBase.callback = null;
                                            PadBase.needCallBack = true;
                                            PadBase.callback = () =>
                                            {
                                                GUIManager.MailPanel.ShowPad(true);
                                            };
                                        }
                                        GUIManager.pad_CopyMap.Group = currentpage;
                                        GUIManager.pad_CopyMap.ShowPad(true);

                                    }
                                    else
                                    {
                                        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                    }
                                }



                                break;
                            case "cloakConvert":
                                GUIManager.CloakConvertPanel.ShowPad(true);
                                break;
                            case "MainGuiMis":
                                GUIManager.MainGUIPanel.ShowMisMapTips(true);
                                break;
                            // When the taijiPan panel is active, the cached pad and callback are
                            // cleared. Unlike the mail pattern, no replacement callback is set.
                            // The shop then opens on toggle 2.
                            case "charge":
                                if (GUIManager.taijiPan.isActiveAndEnabled)
                                {
                                    PadBase.cachePb = null;
                                    PadBase.callback = null;
                                }
                                GUIManager.PadShop.SetCurrentToggle(2);

                                GUIManager.PadShop.ShowPad(true);

                                break;
                            // Config-gated like worldboss. The page token becomes
                            // LotteryPanel.index, with a default of 1.
                            case "lottery":
                                if (openui_lst != null)
                                {
                                    for (int i = 0; i < openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                if (strs.Length >= 2)
                                                {
                                                    if (strs.Length >= 3)
                                                    {
                                                        currentpage = Convert.ToInt32(strs[2]);
                                                        if (strs.Length >= 4)
                                                        {
                                                            smallpage = Convert.ToInt32(strs[3]);
                                                        }

                                                    }
                                                }
                                                GUIManager.LotteryPanel.index = currentpage;
                                                GUIManager.LotteryPanel.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "teamlvl":
                                GUIManager.Teampanel.ShowPad(true);
                                break;
                            // Config-gated. It registers the mail callback, then picks a compose
                            // tab from the page token, defaulting to 1. int.Parse throws on a
                            // non-numeric token.
                            case "compose":
                                if (openui_lst != null)
                                {
                                    for (int i = 0; i < openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {

                                                if (GUIManager.MailPanel.isActiveAndEnabled)
                                                {
                                                    PadBase.cachePb = null;
                                                    PadBase.callback = null;
                                                    PadBase.needCallBack = true;
                                                    PadBase.callback = () =>
                                                    {
                                                        GUIManager.MailPanel.ShowPad(true);
                                                    };
                                                }

                                                int currentpageindex = 1;
                                                if (strs.Length > 2)
                                                {
                                                    currentpageindex = int.Parse(strs[2]);
                                                }
                                                // Pages 1 to 8 map to fixed tab names. Any other
                                                // number skips SetCurToggle, so the panel opens on
                                                // whatever tab it already had.
                                                if (currentpageindex == 1)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnStone");

                                                }
                                                else if (currentpageindex == 2)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnMount");

                                                }
                                                else if (currentpageindex == 3)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnArmor");

                                                }
                                                else if (currentpageindex == 4)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnInnerArmor");
                                                }
                                                else if (currentpageindex == 5)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnEquipmentUp");

                                                }
                                                else if (currentpageindex == 6)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnOther");

                                                }
                                                else if (currentpageindex == 7) {

                                                    GUIManager.ComposePanel.SetCurToggle("BtnHiddenWeapon");

                                                }
                                                else if (currentpageindex == 8)
                                                {

                                                    GUIManager.ComposePanel.SetCurToggle("BtnEquWuxun");

                                                }
                                                GUIManager.ComposePanel.ShowPad(true);
                                                
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            // Fixed level 51 gate. Unlike the config-gated branches, a lower level
                            // gets no tip and nothing happens.
                            case "market":
                                if (PlayerManager.characterInfo.level >= 51)
                                {
                                    GUIManager.PlayerShopPanel.ShowPad(true);
                                }
                                break;
                            // "openui_shop_<toggle>_<tab>". The toggle is set before showing,
                            // while the optional tab name is applied with SetTog only after
                            // ShowPad.
                            case "shop":
                                int currentpage_index_shop = 1;
                                if (strs.Length >= 3)
                                {
                                    currentpage_index_shop = strs[2].ToInt();
                                }

                                GUIManager.PadShop.SetCurrentToggle(currentpage_index_shop);
                                GUIManager.PadShop.ShowPad(true);
                                if (strs.Length >= 4)
                                {
                                    GUIManager.PadShop.SetTog(strs[3]);
                                }
                                break;
                            // Clears the cached pad first. When the mail panel is open it is
                            // cleared again as part of the callback pattern. The page token,
                            // defaulting to 1, is passed straight into ShowPad.
                            case "onlineshop":
                                if(PadBase.cachePb != null)
                                {
                                    PadBase.cachePb = null;
                                }
                                if (GUIManager.MailPanel.isActiveAndEnabled)
                                {
                                    PadBase.cachePb = null;
                                    PadBase.callback = null;
                                    PadBase.needCallBack = true;
                                    PadBase.callback = () =>
                                    {
                                        GUIManager.MailPanel.ShowPad(true);
                                    };
                                }
                                int currentpage_index_i = 1;
                                if (strs.Length >= 3)
                                {
                                    currentpage_index_i = strs[2].ToInt();
                                }
                                GUIManager.PadShop.ShowPad(true, currentpage_index_i);
                                break;
                            case "firstCharge":
                                GUIManager.FirstRechargePanel.ShowPad(true);
                                break;
                            // Requires a third token. uint.Parse throws if it is not a
                            // non-negative integer, and indexing throws if it is missing.
                            case "welfare":
                                uint confId = uint.Parse(strs[2].ToString());
                                GUIManager.PadGiftBad.openPanel(true, confId);
                                break;
                            case "system":
                                GUIManager.SystemPanel.ShowPad(true);
                                break;
                            // The world map defaults to page 0, while "mission" below defaults to
                            // page 1. Each takes an optional third token.
                            case "worldmap":
                                int currentMapPage = 0;
                                if (strs.Length > 2)
                                {
                                    currentMapPage = strs[2].ToInt();
                                }

                                GUIManager.MapPanel.ShowPad(true, currentMapPage);
                                break;
                            case "mission":
                                int currentMisPage = 1;
                                if (strs.Length > 2)
                                {
                                    currentMisPage = strs[2].ToInt();
                                }

                                GUIManager.TaskPanel.ShowPad(true, currentMisPage);

                                break;
                            // Config-gated forge panel. The page defaults to 0 and is passed to
                            // ShowPad only when the level check passes.
                            case "smithy":
                                if (openui_lst != null)
                                {
                                    for (int i = 0; i < openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                if (GUIManager.MailPanel.isActiveAndEnabled)
                                                {
                                                    PadBase.cachePb = null;
                                                    PadBase.callback = null;
                                                    PadBase.needCallBack = true;
                                                    PadBase.callback = () =>
                                                    {
                                                        GUIManager.MailPanel.ShowPad(true);
                                                    };
                                                }
                                                int currentForgePageIndex = 0;

                                                if (strs.Length >= 3)
                                                {
                                                    currentForgePageIndex = strs[2].ToInt();
                                                }

                                                GUIManager.ForgePanel.ShowPad(true, currentForgePageIndex);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "strengstar":
                                GUIManager.ForgePanel.ShowStrengthen(true);
                                break;
                            // Fixed level 50 gate rather than a config entry. The page token is
                            // parsed before the check, but it is used only when the panel opens.
                            case "activity":
                                int currentactivityindex = 1;
                                if (strs.Length > 2)
                                {
                                    currentactivityindex = strs[2].ToInt();
                                }
                                if (PlayerManager.characterInfo.level >= 50)
                                {
                                    if (GUIManager.MailPanel.isActiveAndEnabled)
                                    {
                                        PadBase.cachePb = null;
                                        PadBase.callback = null;
                                        PadBase.needCallBack = true;
                                        PadBase.callback = () =>
                                        {
                                            GUIManager.MailPanel.ShowPad(true);
                                        };
                                    }
                                    GUIManager.ActivityHallPanel.ShowPad(true, currentactivityindex);
                                }
                                else
                                {
                                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));

                                }
                                break;
                            case "clan":
                                GUIManager.ClanPanel.ShowPad(true);
                                break;
                            // Opens the transfer pad, with the mail callback when mail is open.
                            case "chainfo":
                                if(GUIManager.MailPanel.isActiveAndEnabled)
                                {
                                    PadBase.cachePb = null;
                                    PadBase.callback = null;
                                    PadBase.needCallBack = true;
                                    PadBase.callback = () =>
                                    {
                                        GUIManager.MailPanel.ShowPad(true);
                                    };
                                }
                                GUIManager.TranferPad.ShowPad(true);
                                break;
                            // Config-gated, with the same mail callback pattern. "xunshou" below
                            // follows the same shape for its own panel.
                            case "wuxun":
                                if (openui_lst != null)
                                {
                                    for (int i = 0; i < openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                if (GUIManager.MailPanel.isActiveAndEnabled)
                                                {
                                                    PadBase.cachePb = null;
                                                    PadBase.callback = null;
                                                    PadBase.needCallBack = true;
                                                    PadBase.callback = () =>
                                                    {
                                                        GUIManager.MailPanel.ShowPad(true);
                                                    };
                                                }
                                                GUIManager.WuxunPanel.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "xunshou":
                                if (openui_lst != null)
                                {
                                    for (int i = 0; i < openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                if (GUIManager.MailPanel.isActiveAndEnabled)
                                                {
                                                    PadBase.cachePb = null;
                                                    PadBase.callback = null;
                                                    PadBase.needCallBack = true;
                                                    PadBase.callback = () =>
                                                    {
                                                        GUIManager.MailPanel.ShowPad(true);
                                                    };
                                                }
                                                GUIManager.padXunshou.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            // "openui_checkTip_<text>_<cid>". The third token is passed through
                            // unparsed, and the fourth is parsed as the target cid, staying 0 if
                            // it is not numeric. The popup always offers the same five actions in
                            // this order.
                            case "checkTip":
                                uint targetCid = 0;
                                uint.TryParse(strs[3], out targetCid);
                                List<UIToolTipManager.TipsEnum> tipsType = new List<UIToolTipManager.TipsEnum>();
                                tipsType.Add(UIToolTipManager.TipsEnum.lookInfo);
                                tipsType.Add(UIToolTipManager.TipsEnum.privateChat);
                                tipsType.Add(UIToolTipManager.TipsEnum.addFriend);
                                tipsType.Add(UIToolTipManager.TipsEnum.addBlack);
                                tipsType.Add(UIToolTipManager.TipsEnum.addTeam);
                                UIToolTipManager.Instance.ShowCheckTip(tipsType, strs[2], targetCid, true);
                                break;
                            // Here "level" opens the copy-map pad with no level gate. The
                            // "openuii" variant checks config first.
                            case "level":
                                GUIManager.pad_CopyMap.ShowPad(true);
                                break;
                            // "openui_bagPad_<page>" requires the page token. There is no default,
                            // unlike most paged cases.
                            case "bagPad":
                                if (GUIManager.MailPanel.isActiveAndEnabled)
                                {
                                    PadBase.cachePb = null;
                                    PadBase.callback = null;
                                    PadBase.needCallBack = true;
                                    PadBase.callback = () =>
                                    {
                                        GUIManager.MailPanel.ShowPad(true);
                                    };
                                }
                                int currentpageBag = strs[2].ToInt();
                                GUIManager.BagPanel.ShowPad(true, currentpageBag);
                                break;
                            case "clantask":
                                GUIManager.ClanPanel.ShowPad(true);
                                GUIManager.ClanPanel.SetTog("ClanTask");
                                break;
                            // "openui_BuyItem_<buyType>_<tpid>" needs exactly four tokens. The
                            // order is fixed to one unit, no gold, no gift target (-1), no NPC and
                            // mktp 1 before the purchase confirmation pad is shown. Any other
                            // count only writes the token count to the debug log.
                            case "BuyItem":
                                if (strs.Length == 4)
                                {
                                    TempShop shopOrder = new TempShop();
                                    shopOrder.buyType = strs[2];
                                    shopOrder.tpid = strs[3].ToUint();
                                    shopOrder.npcid = 0;
                                    shopOrder.usegold = false;
                                    shopOrder.gift_cid = -1;
                                    shopOrder.cnt = 1;
                                    shopOrder.mktp = 1;
                                    shopOrder.buydata = null;
                                    UIToolTipManager.Instance.ShowShopSecondPad(true, shopOrder);
                                }
                                else
                                {
                                    DebugTrace.Log("购买物品的长度:" + strs.Length);
                                }


                                break;
                            // "addition" opens forge page 2 behind a fixed level 60 gate.
                            // "PetChange" below opens forge page 3 with no gate.
                            case "addition":
                                if (PlayerManager.characterInfo.level >= 60)
                                {
                                    GUIManager.ForgePanel.ShowPad(true, 2);
                                }
                                else
                                {
                                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                }
                                break;
                            case "PetChange":
                                    GUIManager.ForgePanel.ShowPad(true, 3);

                                break;
                            case "dropatt":
                                GUIManager.ComposePanel.SetCurToggle("BtnEquipmentUp");
                                GUIManager.ComposePanel.ShowPad(true);
                                break;
                            case "spiritAnmal":
                                if (openui_lst != null)
                                {
                                    for (int i = 0; i < openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                GUIManager.PadCloak.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            // Sets the shop toggle through the CurrentToggle property rather than
                            // SetCurrentToggle, then shows the shop.
                            case "vip":
                                GUIManager.PadShop.CurrentToggle = 3;
                                GUIManager.PadShop.ShowPad(true);
                                break;
                            case "qa":
                                GUIManager.QAPad.ShowPad(true);
                                break;
                            case "marry":
                                GUIManager.MarryPanel.ShowPad(true, 1);
                                break;
                            // Opens the marriage panel on page 1 and its send-flower view only
                            // when the character has a mate (mate_cid above 0). Otherwise it shows
                            // the not-married tip.
                            case "flower":
                                if (PlayerManager.characterInfo.mate_cid > 0)
                                {
                                    GUIManager.MarryPanel.ShowPad(true, 1);
                                    GUIManager.MarryPanel.OpenSendFlower();
                                }
                                else
                                {
                                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry", "nomarry"));
                                }
                                break;
                            // The panel opens only while combracttm is above -1. Otherwise nothing
                            // happens and no tip is shown.
                            case "cbActive":
                                if (GameDataManager.activityData.combracttm > -1)
                                    GUIManager.CbActPanel.ShowPad(true);
                                break;
                            // The gate comes from open-system page data and compares both level
                            // and carrlvl through LevelAndCarrlvlEnough2. A missing record or a
                            // failed check opens nothing and shows no tip. The wing, magicWeapon
                            // and guard cases use the same scheme with different page ids.
                            case "superForge":
                                OpenSystemPageData superForgeData = SystemManager.database.getOpenSystemPageDataById(13, 1);
                                if (superForgeData != null)
                                {
                                    if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, superForgeData.OpenLevel, PlayerManager.characterInfo.carrlvl, superForgeData.OpenCarrlvl))
                                    {
                                        GUIManager.SuperForgePad.ShowPad(true);
                                    }
                                }
                                break;
                            case "wing":
                                OpenSystemPageData wingData = SystemManager.database.getOpenSystemPageDataById(16, 1);
                                if (wingData != null)
                                {
                                    if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, wingData.OpenLevel, PlayerManager.characterInfo.carrlvl, wingData.OpenCarrlvl))
                                    {
                                        GUIManager.GodFeatherPad.ShowPad(true);
                                    }
                                }
                                break;
                            case "magicWeapon":
                                OpenSystemPageData magicData = SystemManager.database.getOpenSystemPageDataById(16, 2);
                                if (magicData != null)
                                {
                                    if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, magicData.OpenLevel, PlayerManager.characterInfo.carrlvl, magicData.OpenCarrlvl))
                                    {
                                        // magicWeapon and guard reuse the same pad and differ only
                                        // in OpenId, 1 and 2. The "wing" case leaves OpenId at
                                        // whatever value it last had.
                                        GUIManager.GodFeatherPad.OpenId = 1;
                                        GUIManager.GodFeatherPad.ShowPad(true);
                                    }
                                }
                                break;
                            case "guard":
                                OpenSystemPageData guardData = SystemManager.database.getOpenSystemPageDataById(16, 3);
                                if (guardData != null)
                                {
                                    if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, guardData.OpenLevel, PlayerManager.characterInfo.carrlvl, guardData.OpenCarrlvl))
                                    {
                                        GUIManager.GodFeatherPad.OpenId = 2;
                                        GUIManager.GodFeatherPad.ShowPad(true);
                                    }
                                }
                                break;
                            case "SkillBook":
                                    GUIManager.pad_SkillBook.ShowPad(true);

                                break;
                            // Unknown panel names do nothing here, but the chat room may already
                            // be closed and the tooltips hidden by the steps above.
                            default:
                                break;
                        }
                    }
                    break;
                // Passes the whole original url, not the split tokens, so item data may contain
                // underscores.
                case "showitem":
                    BagItem bag = UIUtility.Decode_show_item(url);
                    UIToolTipManager.Instance.ShowPad(true, bag, false);
                    break;
                // "JoinClan_<clanid>" sends the join through clanData, opens the clan panel and
                // closes the chat room. Nothing here waits for a reply.
                case "JoinClan":
                    GameDataManager.clanData.JoinClan(strs[1].ToUint());
                    GUIManager.ClanPanel.ShowPad(true);
                    GUIManager.chattingroomPanel.ShowPad(false);
                    break;
                // "buymarket_<cid>_<itemid>". Both values go into the request Variant as raw
                // strings, and showBuyItem is handed over as the callback for the auction list
                // result.
                case "buymarket":
                    Variant _getlist = new Variant();
                    _getlist["cid"] = strs[1];
                    _getlist["itemid"] = strs[2];
                    GameDataManager.itemData.GetPlyAucList(_getlist, GameDataManager.itemData.showBuyItem);
                    break;
                // "ApplyTeam_<teamid>_<flag>_<levelid>_<diff>". The statics are written first so
                // the over-level dialog raised inside SvrLevelDataCondition can still join through
                // _yesGo. A level id of 0 skips the level check.
                case "ApplyTeam":
                    _Tid = strs[1].ToUint();
                    _Diff = strs[4].ToUint();
                    uint chklvl_id = strs[3].ToUint();
                    bool ret = SvrLevelDataCondition(chklvl_id);
                    if (ret)
                    {
                        // The join request carries only the team id. When the flag token is 0 a
                        // centered message is also shown. The chat room is closed whether or not
                        // the request was sent.
                        NetSocket.Request.c2s_join_team_req req = new NetSocket.Request.c2s_join_team_req();
                        req.team_id = strs[1].ToUint();
                        NetworkManager.ClientHandle.Send(req);
                        if (strs[2].ToInt() == 0)
                        {
                            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("teamPanelInfo", "teamteamlab9"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
                        }

                    }
                    GUIManager.chattingroomPanel.ShowPad(false);
                    break;
                // Variant of "openui" with the same link format that sets needCallBack before any
                // sub-case runs. It supports fewer panels and registers the mail callback only in
                // chargeback. Several gates differ: "level" is config-gated, smithy uses
                // getLimitLvlByName, and activity, addition, worldmap and mission open without
                // gates or pages.
                case "openuii":
                    PadBase.needCallBack = true;
                    List<cfg_client_general_openui> _openui_lst = CfgDatabase.clientGeneralConfig.GetOpenUiData();

                    //没有相应等级无法到达相应面板
                    if (strs.Length > 1)
                    {

                        if (strs[1] != "checkTip")
                        {
                            if (GUIManager.chattingroomPanel.IsShow())
                            {
                                GUIManager.chattingroomPanel.ShowPad(false);
                            }
                        }

                    }
                    else
                    {
                        GUIManager.chattingroomPanel.ShowPad(false);
                    }
                    UIToolTipManager.Instance.SetToolTipsHide();
                    if (strs.Length > 1)
                    {

                        int currentpage_ = 1;
                        int smallpage_ = 0;
                        int leverpage_ = 0;
                        switch (strs[1])
                        {
                            case "skill":
                                if (strs.Length == 2)
                                {
                                    GUIManager.SkillPanel.ShowPad(true);
                                }
                                else if (strs.Length == 3)
                                {
                                    GUIManager.SkillPanel.OpenShowPad(true, strs[2].ToInt());
                                }
                                
                                break;
                            // Unlike the "openui" version, a failed level check shows the tip in
                            // an else branch instead of continuing. The page tokens are parsed the
                            // same way.
                            case "chargeback"://充值返利,转职活动
                                if (_openui_lst != null)
                                {
                                    for (int i = 0; i < _openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = _openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                if (GUIManager.MailPanel.isActiveAndEnabled)
                                                {
                                                    PadBase.cachePb = null;
                                                    PadBase.callback = null;
                                                    PadBase.needCallBack = true;
                                                    PadBase.callback = () =>
                                                    {
                                                        GUIManager.MailPanel.ShowPad(true);
                                                    };
                                                }
                                                if (strs.Length >= 2)
                                                {
                                                    if (strs.Length >= 3)
                                                    {

                                                        currentpage_ = Convert.ToInt32(strs[2]);
                                                        if (strs.Length >= 4)
                                                        {
                                                            smallpage_ = Convert.ToInt32(strs[3]);
                                                            if (strs.Length >= 5)
                                                            {
                                                                leverpage_ = Convert.ToInt32(strs[4]);
                                                            }

                                                        }
                                                    }
                                                }
                                                GUIManager.NewServerActive.SetCurrentType(currentpage_, smallpage_, leverpage_);
                                                GUIManager.NewServerActive.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "worldboss"://远古战场
                                if (_openui_lst != null)
                                {
                                    for (int i = 0; i < _openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = _openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {

                                            currentpage_ = 2;
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                if (strs.Length >= 2)
                                                {
                                                    if (strs.Length >= 3)
                                                    {
                                                        currentpage_ = Convert.ToInt32(strs[2]);
                                                        if (strs.Length >= 4)
                                                        {
                                                            smallpage_ = Convert.ToInt32(strs[3]);
                                                            if (strs.Length >= 5)
                                                            {
                                                                GUIManager.GetTreasure.urlType = 0;
                                                            }

                                                        }
                                                    }
                                                }
                                                GUIManager.GetTreasure.OpenType = currentpage_;
                                                GUIManager.GetTreasure.SmallType = smallpage_;
                                                GUIManager.GetTreasure.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            // No level gate and no page filtering. Whatever group the third token
                            // gives, or 1 by default, is written to Group and the pad opens. For
                            // example, "openuii_CopyMap_5" opens group 5.
                            case "CopyMap":
                                if (strs.Length >= 2)
                                {

                                    if (strs.Length >= 3)
                                    {
                                        currentpage_ = Convert.ToInt32(strs[2]);
                                        if (strs.Length >= 4)
                                        {

                                            smallpage_ = Convert.ToInt32(strs[3]);
                                            GUIManager.pad_CopyMap.SmallGroup = smallpage_;
                                            GUIManager.pad_CopyMap.Istrans = true;
                                        }

                                    }
                                }
                                        GUIManager.pad_CopyMap.Group = currentpage_;
                                        GUIManager.pad_CopyMap.ShowPad(true);

                                break;
                            case "cloakConvert":
                                GUIManager.CloakConvertPanel.ShowPad(true);
                                break;
                            // Opens the shop on toggle 2 without the taijiPan cleanup done in the
                            // "openui" version.
                            case "charge":
                                GUIManager.PadShop.SetCurrentToggle(2);
                                GUIManager.PadShop.ShowPad(true);
                                break;
                            case "lottery":
                                if (_openui_lst != null)
                                {
                                    for (int i = 0; i < _openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = _openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                if (strs.Length >= 2)
                                                {
                                                    if (strs.Length >= 3)
                                                    {
                                                        currentpage_ = Convert.ToInt32(strs[2]);
                                                        if (strs.Length >= 4)
                                                        {
                                                            smallpage_ = Convert.ToInt32(strs[3]);
                                                        }

                                                    }
                                                }
                                                GUIManager.LotteryPanel.index = currentpage_;
                                                GUIManager.LotteryPanel.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "teamlvl":
                                GUIManager.Teampanel.ShowPad(true);
                                break;
                            case "compose":
                                if (_openui_lst != null)
                                {
                                    for (int i = 0; i < _openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = _openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                int currentpageindex = 1;
                                                if (strs.Length > 2)
                                                {
                                                    currentpageindex = int.Parse(strs[2]);
                                                }
                                                if (currentpageindex == 1)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnStone");

                                                }
                                                else if (currentpageindex == 2)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnMount");

                                                }
                                                else if (currentpageindex == 3)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnArmor");

                                                }
                                                else if (currentpageindex == 4)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnInnerArmor");
                                                }
                                                else if (currentpageindex == 5)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnEquipmentUp");

                                                }
                                                else if (currentpageindex == 6)
                                                {
                                                    GUIManager.ComposePanel.SetCurToggle("BtnOther");

                                                }
                                                else if (currentpageindex == 7)
                                                {

                                                    GUIManager.ComposePanel.SetCurToggle("BtnHiddenWeapon");

                                                }
                                                else if (currentpageindex == 8)
                                                {

                                                    GUIManager.ComposePanel.SetCurToggle("BtnEquWuxun");

                                                }
                                                GUIManager.ComposePanel.ShowPad(true);

                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "market":
                                if (PlayerManager.characterInfo.level >= 51)
                                {
                                    GUIManager.PlayerShopPanel.ShowPad(true);
                                }
                                break;
                            // A fourth token is parsed with int.Parse and passed as ShowPad's
                            // second argument, whereas "openui" applies it as a tab name through
                            // SetTog.
                            case "shop":
                                int currentpageindex_shop = 1;
                                if (strs.Length >= 3)
                                {
                                    currentpageindex_shop = strs[2].ToInt();
                                }

                                GUIManager.PadShop.SetCurrentToggle(currentpageindex_shop);
                                if (strs.Length >= 4)
                                {
                                    GUIManager.PadShop.ShowPad(true, int.Parse(strs[3]));
                                }
                                else
                                {
                                    GUIManager.PadShop.ShowPad(true);
                                }
                                
                                break;
                            case "onlineshop":
                                int currentpageindex_i = 1;
                                if (strs.Length >= 3)
                                {
                                    currentpageindex_i = strs[2].ToInt();
                                }
                                GUIManager.PadShop.ShowPad(true, currentpageindex_i);
                                break;
                            case "firstCharge":
                                GUIManager.FirstRechargePanel.ShowPad(true);
                                break;
                            case "welfare":
                                uint confId = uint.Parse(strs[2].ToString());
                                GUIManager.PadGiftBad.openPanel(true, confId);
                                break;
                            case "system":
                                GUIManager.SystemPanel.ShowPad(true);
                                break;
                            case "worldmap":
                                GUIManager.MapPanel.ShowPad(true);
                                break;
                            case "mission":
                                GUIManager.TaskPanel.ShowPad(true);

                                break;
                            // The level limit is looked up by name. "openuii_smithy_2" asks for
                            // "smithy_2" and opens forge page 2, while "openuii_smithy" asks for
                            // "smithy" and opens page 0. With more than three tokens neither
                            // branch sets a name or a page.
                            case "smithy":
                                int currentForgePageIndex = 0;
                                bool ForgeOpenFlag = false;

                                string checkLanguageName = string.Empty;
                                if (strs.Length == 3)
                                {
                                    currentForgePageIndex = strs[2].ToInt();
                                    checkLanguageName = strs[1] + "_" + strs[2];
                                }
                                else if (strs.Length == 2)
                                {
                                    checkLanguageName = strs[1];
                                }

                                if (PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.getLimitLvlByName(checkLanguageName))
                                {
                                    ForgeOpenFlag = true;
                                }

                                if (ForgeOpenFlag)
                                {
                                    GUIManager.ForgePanel.ShowPad(true, currentForgePageIndex);
                                }
                                else
                                {
                                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                }
                                break;
                            case "activity":
                                GUIManager.ActivityHallPanel.ShowPad(true);
                                break;
                            case "clan":
                                GUIManager.ClanPanel.ShowPad(true);
                                break;
                            case "chainfo":
                                GUIManager.TranferPad.ShowPad(true);
                                break;
                            case "wuxun":
                                if (_openui_lst != null)
                                {
                                    for (int i = 0; i < _openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = _openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                GUIManager.WuxunPanel.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "xunshou":
                                if (_openui_lst != null)
                                {
                                    for (int i = 0; i < _openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = _openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                GUIManager.padXunshou.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "checkTip":
                                uint targetCid = 0;
                                uint.TryParse(strs[3], out targetCid);
                                List<UIToolTipManager.TipsEnum> tipsType = new List<UIToolTipManager.TipsEnum>();
                                tipsType.Add(UIToolTipManager.TipsEnum.lookInfo);
                                tipsType.Add(UIToolTipManager.TipsEnum.privateChat);
                                tipsType.Add(UIToolTipManager.TipsEnum.addFriend);
                                tipsType.Add(UIToolTipManager.TipsEnum.addBlack);
                                tipsType.Add(UIToolTipManager.TipsEnum.addTeam);
                                UIToolTipManager.Instance.ShowCheckTip(tipsType, strs[2], targetCid, true);
                                break;
                            // Unlike "openui_level", the copy-map pad opens only after the
                            // matching config entries pass their level checks.
                            case "level":
                                if (_openui_lst != null)
                                {
                                    for (int i = 0; i < _openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = _openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {

                                                GUIManager.pad_CopyMap.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            // Requires the page token. Unlike the "openui" version, no mail
                            // callback is registered.
                            case "bagPad":
                                int currentpageBag = strs[2].ToInt();
                                GUIManager.BagPanel.ShowPad(true, currentpageBag);
                                break;
                            case "clantask":
                                GUIManager.ClanPanel.ShowPad(true);
                                GUIManager.ClanPanel.SetTog("ClanTask");
                                break;
                            case "BuyItem":
                                if (strs.Length == 4)
                                {
                                    TempShop shopOrder = new TempShop();
                                    shopOrder.buyType = strs[2];
                                    shopOrder.tpid = strs[3].ToUint();
                                    shopOrder.npcid = 0;
                                    shopOrder.usegold = false;
                                    shopOrder.gift_cid = -1;
                                    shopOrder.cnt = 1;
                                    shopOrder.mktp = 1;
                                    shopOrder.buydata = null;
                                    UIToolTipManager.Instance.ShowShopSecondPad(true, shopOrder);
                                }
                                else
                                {
                                    DebugTrace.Log("购买物品的长度:" + strs.Length);
                                }
                                break;
                            case "addition":
                                GUIManager.ForgePanel.ShowPad(true, 2);
                                break;
                            case "PetChange":
                                GUIManager.ForgePanel.ShowPad(true, 3);

                                break;
                            case "dropatt":
                                GUIManager.ComposePanel.SetCurToggle("BtnEquipmentUp");
                                GUIManager.ComposePanel.ShowPad(true);
                                break;
                            case "spiritAnmal":
                                if (_openui_lst != null)
                                {
                                    for (int i = 0; i < _openui_lst.Count; i++)
                                    {
                                        cfg_client_general_openui item = _openui_lst[i];
                                        string[] openui_names = item.name.Split('_');
                                        if (openui_names[0] == strs[1])
                                        {
                                            if (PlayerManager.characterInfo.level >= item.lvl)
                                            {
                                                GUIManager.PadCloak.ShowPad(true);
                                            }
                                            else
                                            {
                                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "transstr"));
                                            }
                                        }
                                    }

                                }
                                break;
                            case "vip":
                                GUIManager.PadShop.CurrentToggle = 3;
                                GUIManager.PadShop.ShowPad(true);
                                break;
                            case "qa":
                                GUIManager.QAPad.ShowPad(true);
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Decides whether the player may join a team for the level with id tpid, showing a tip or
    /// dialog when not. Id 0 means no level restriction and returns true. A level not found in
    /// group 1 of the client level config returns false silently. Otherwise the player's level, or
    /// carrlvl when the first attack check names it, must fall within the first difficulty's range.
    /// </summary>
    private static bool SvrLevelDataCondition(uint tpid)
    {
        if (tpid == 0) return true;

        List<cfg_client_general_lvl> leveldatalst = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1);

        List<int> lts = null;
        // Each entry whose ltpid list contains the id overwrites lts, so when several entries
        // match, the last one in list order is used.
        foreach (cfg_client_general_lvl item in leveldatalst)
        {
            if (item.ltpid.Contains((int)tpid))
            {
                lts = item.ltpid;
            }
        }

        if (lts != null && lts.Count > 0 && lts.IndexOf((int)tpid) > -1)
        {
            cfg_level_lvl _leveldata = CfgDatabase.svrLevelConfig.get_level_data(tpid);

            // Only the first difficulty and its first attack check are read. The minimum comes
            // from attchk. The maximum comes from attchk too, but is replaced by the first showlvl
            // maximum when a showlvl list exists. For example, attchk 30 to 60 with showlvl max 70
            // allows 30 to 70.
            int lvldata_min = _leveldata.diff_lvl.ValueList[0].attchk[0].min;
            int lvldata_max = _leveldata.diff_lvl.ValueList[0].attchk[0].max;
            if (_leveldata.diff_lvl.ValueList[0].showlvl.Count > 0)
            {
                lvldata_max = _leveldata.diff_lvl.ValueList[0].showlvl[0].max;
            }
            uint diff = (uint)_leveldata.diff_lvl.ValueList[0].lv;
            // hasTimes_global and freeCnt are read but not used in any decision below.
            Variant hasTimes_global = GameDataManager.playerEnterData.GetLevelCntInfo(tpid, (int)diff);
            int freeCnt = hasTimes_global["free_cnt"]._int;

            uint mylvl = PlayerManager.characterInfo.level;

            // When the check object carries a "carrlvl" key, the comparison switches from
            // character level to carrlvl, so both bounds are then read as carrlvl values.
            Variant attckData = checks.ChkToObj(_leveldata.diff_lvl.ValueList[0].attchk[0]);
            if (attckData.ContainsKey("carrlvl"))
            {
                mylvl = (uint)PlayerManager.characterInfo.carrlvl;
            }

            if (mylvl < lvldata_min)
            {
                string _diff = lvldata_min.ToString();
                // Minimums below 20 are shown through the language entry "transfar_" plus the
                // number. Larger minimums are shown as the plain number.
                if (lvldata_min < 20)
                {
                    _diff = SystemManager.database.GetLanguagePark("transfer", "transfar_" + lvldata_min);
                }
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("teamPanelInfo", "teamteamlab5") + _diff, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return false;
            }
            if (mylvl > lvldata_max)
            {
                // Above the maximum the player gets a confirmation dialog instead of a plain tip.
                // Confirming runs _yesGo with the team id and difficulty stored by the ApplyTeam
                // link, but this method still returns false, so the direct join request is not
                // sent.
                UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("teamPanelInfo", "teamteamlab7"), _yesGo, null, true);
                return false;
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Accepts only absolute URIs whose scheme is http or https. Relative paths, unparseable text
    /// and other schemes such as file or mailto return false, so openweb never opens them.
    /// </summary>
    private static bool IsWebUrl(string link)
    {
        Uri uri;
        if (!Uri.TryCreate(link, UriKind.Absolute, out uri))
        {
            return false;
        }
        return uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps;
    }

    /// <summary>
    /// Yes-callback of the over-level dialog. It sends a join request for the stored _Tid and _Diff
    /// with fixed 0, 0 and false for the other arguments, so it always uses the values from the
    /// most recent ApplyTeam link.
    /// </summary>
    private static void _yesGo()
    {
        GameDataManager.teamData.join_team_req(_Tid, 0, 0, _Diff, false);
    }
}
