/*
 * Handles the server's replies for login, character creation and deletion, entering the world,
 * chat, mail, shop purchases and lottery logs, and sends a few requests such as world count,
 * server version and map change. Each handler takes one decoded protocol message, writes its data
 * into PlayerManager, GameDataManager or SystemManager state, and then refreshes the GUI panels
 * that show that data. ListenMessage and UnListenMessage register handlers with Messenger, keyed
 * by the message type's name. The isFirstEnterGame, firstEnter and loginST fields are shared
 * across calls, and WhenJoinWorldRes must clear buffs and skill slots before it applies the new
 * character values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NetSocket;
using NetSocket.Request;
using Mogo.Util;
using LitJson;


#region chatorzzz

/// <summary>
/// 接受消息管理
/// </summary>
public partial class MsgManager : MonoBehaviour
{
    private void WhenDetailInfoChange(s2c_detail_info_change msg)
    {
        // Applies the changed values first. The skill panel refresh is then deferred through
        // Unity's Invoke, which finds the method by its name string, so renaming UpdateSkill would
        // silently stop the refresh.
        PlayerManager.characterInfo.UpdateVaules(msg);
        Invoke("UpdateSkill", 0.3f);
    }

    private void UpdateSkill()
    {
        GUIManager.SkillPanel.RefreshPanel();
    }

    private void WhenJoinWorldRes(s2c_join_world_res msg)
    {
        // Logs the realtime clock, which lets a maintainer time the world join against other log
        // lines.
        LoggerHelper.Info("s2c_join_world_resto map id == " + Time.realtimeSinceStartup);
        // Without a world manager in the scene there is nothing to place the player into, so the
        // connection is dropped and no state is changed.
        if (WorldManager.Instance == null)
        {
            NetworkManager.ClientHandle.Disconnect();
            return;
        }
        //清除buff／状态
        if (PlayerManager.characterInfo != null)
        {
            // Buffs and blessings from the previous world are cleared before SetVaules below loads
            // the new character data, so stale states cannot survive a world change.
            PlayerManager.characterInfo.RemoveAllStates();
            PlayerManager.characterInfo.RemoveAllBless();
        }
        //清除技能槽
        if (GameDataManager.skillData != null) { GameDataManager.skillData.CleanSkill(); }

        PlayerManager.characterInfo.SetVaules(msg);

        SendServerInfo();
        // Leaves any current level before the level-share data from this message is applied.
        GameDataManager.levelData.on_leave_lvl();
        if (msg.lvlshare != null)
        {
            GameDataManager.levelData.SetLvlShare(msg.lvlshare);
        }

        // A level 2 character with camp 0 has no camp yet, so one is picked at random.
        // Random.Range with integer bounds excludes the upper bound, so tCamp is 1 or 2.
        if (PlayerManager.characterInfo.level == 2 && PlayerManager.characterInfo.camp == 0)
        {
            uint tCamp = (uint)UnityEngine.Random.Range(1, 3);
            GameDataManager.playerFunData.SetSelfCamp(tCamp, 0);
        }

        GameDataManager.playerFunData.SetBrokenNobilityByJoinWorldMsg(msg);

        // This block runs only while isFirstEnterGame is false, and that flag is set true right
        // after it. The first join therefore queues at most one post-load panel request, chosen by
        // level.
        if (!isFirstEnterGame)
        {
            if (PlayerManager.characterInfo.level >= 45)
            {
                // LoadOverAct runs once loading finishes. At level 45 or above the charge-back
                // info is requested; for example, level 50 takes this branch and skips the weekly
                // gift branch.
                SystemManager.Loading.LoadOverAct =
                    () =>
                    {
                        GUIManager.ChargeBackPanel.GetInfo();
                    };
                firstEnter = false;
            }
            else if (PlayerManager.characterInfo.level >= 16 && PlayerManager.characterInfo.cdol_tm == 0)
            {
                SystemManager.Loading.LoadOverAct =
                    () =>
                    {
                        GUIManager.WeekGiftPanel.getWeekGiftRequest();
                    };
                firstEnter = false;
            }
        }

        isFirstEnterGame = true;
        // Sends the follow-up data requests only after the character values, level share and camp
        // have been set, because calls such as GetTaitanModels read the character's class.
        JoinWorldSendMsg(msg);
    }

    /// <summary>
    /// Fires the batch of data requests that the game needs after entering the world. Each call
    /// goes to its own data or panel manager, and their replies are handled by other listeners.
    /// </summary>
    private static void JoinWorldSendMsg(s2c_join_world_res msg)
    {
        GameDataManager.teamData.initTeamData();
        //离线自动挂时
        GameDataManager.playerFunData.init_offline_robot();
        GUIManager.WuxunPanel.GetTaitanModels((uint)PlayerManager.characterInfo.carr);
        // Keeps the experience value from the join message so later code can compare against it.
        GameDataManager.playerFunData.JoinWorldExp = (int)msg.exp;

        //获取头像聊天气泡状态
        GameDataManager.playerFunData.sendChessMsg(1);//基本数据回来之后发送头像聊天框所有属性
        GameDataManager.playerFunData.GetCurrFeedBackInfo();
        GameDataManager.itemData.temp_get_items();
        GameDataManager.awardData.GetPvpRankInfo((uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("campid"));
        GameDataManager.playerFunData.GetAllApp();//红人消息
        GameDataManager.marryData.Get_MarryTreeInfo();
        GameDataManager.arenaData.GetWeekArenaAwd();
        GUIManager.crossServiceHall.openUI();

        GameDataManager.playerFunData.GetSevenTargetData(1);//七天目标
        GameDataManager.playerFunData.GetSevenTargetData(2);//一天目标
        GUIManager.ChargeBackPanel.GetInfo();//自己充值
    }

    /// <summary>
    /// 发送服务器信息给360
    /// </summary>
    private void SendServerInfo()
    {
        // Collects server and role identifiers from SystemManager and the current character into a
        // string map, then serializes it to JSON with UIUtility.
        Dictionary<string, string> _dic = new Dictionary<string, string>();
        _dic["serverid"] = SystemManager.sid.ToString();
        _dic["roleId"] = PlayerManager.characterInfo.cid.ToString();
        _dic["roleName"] = PlayerManager.characterInfo.name;
        _dic["serverName"] = SystemManager.server_name;
        _dic["accountId"] = PlayerManager.characterInfo.user_name;
        string json = UIUtility.ConvertToJSON(_dic);
    }

    private void WhenLineInfoRes(s2c_line_info_res msg)
    {
    }

    /// <summary>
    /// Equipment is set before the character values, and achievements are initialized only when the
    /// message carries an achievement list.
    /// </summary>
    private void WhenplayerDetailInfoRes(s2c_player_detail_info msg)
    {
        PlayerManager.bagPacks.SetEquipment(msg);
        PlayerManager.characterInfo.SetVaules(msg);

        if (msg.pinfo.achs != null)
        {
            // Achievements are initialized from the message before GetAchives is called to change
            // their state.
            PlayerManager.Instance.initAchives(msg.pinfo.achs); //初始化成就
            GameDataManager.achivesData.GetAchives();//领取成就，修改成就状态
        }

        // 装备合成panel数据初始化
        GUIManager.ComposePanel.InitData();
    }
    /// <summary>
    /// 转换坐标数值
    /// </summary>
    /// <param name="x"></param>
    /// <param name="z"></param>
    /// <returns></returns>
    public Vector3 GetVector3(uint x, uint y, uint z = 10)
    {
        // Server coordinates are in units of 1/32. The server's y becomes Unity's z and the height
        // z becomes Unity's y. For example, x=64, y=96 and the default z=10 give (2, 0.3125, 3).
        return new Vector3(x, z, y) / 32;
    }

    private void WhenRpcDescRec(s2c_ret_rpc_desc msg)
    {
      
    }

    private void WhenWorldCount(s2c_ret_world_count msg)
    {
    }

    private void WhenGetGmis(s2c_get_gmis_res msg)
    {
        GameDataManager.missionData.on_get_gmis(msg);
    }

    private void WhenSkexpChange(s2c_skexp_change msg)
    {
        // A tp above -9999999 selects a branch: 1 is quick experience and 2 is the anger value.
        // Any other tp in that range changes nothing. A tp at or below -9999999 updates skill
        // experience instead.
        if (msg.tp > -9999999)
        {
            if (msg.tp == 1)
            {
                PlayerManager.characterInfo.on_qexp_change(msg.added);
            }
            else if (msg.tp == 2)
            {
                PlayerManager.characterInfo.on_angery_v_change(msg.added);
            }
        }
        else
        {
            PlayerManager.characterInfo.on_skexp_change(msg.added);
        }
    }

    public void WhenGetConfRes(s2c_get_conf_res msg)
    {
        GameDataManager.generalData.SetClientConf(msg.quickbar);
    }

    private void WhenClanterRes(s2c_clanter_res msg)
    {
        GameDataManager.levelData.on_clanter_res(msg);
    }

    private void WhenVerRec(s2c_ret_ver msg)
    {
        // When the reply carries no version info, the version request is sent again.
        if (msg.rvi == null)
        {
            LoggerHelper.Debug("返回版本信息错误");
            Requie_ServerVer();
            return;
        }
    }

    /// <summary>
    /// 请求世界信息
    /// </summary>
    public void Requie_WorldCount()
    {
        c2s_ask_worldcount msg = new c2s_ask_worldcount();
        NetworkManager.ClientHandle.Send(msg);
    }

    //请求服务器资源版本,不重复请求
    public void Requie_ServerVer()
    {
        //版本请求协议用原生byte[]直接发送
        MsgStream ms = new MsgStream();
        // The version request is written by hand: one header byte built by
        // _make_sgn_pkg_header(16), followed by a uint 0, and sent as a raw byte array instead of
        // a protocol object.
        ms.WriteByte((int)Protocol_base._make_sgn_pkg_header(16));
        ms.WriteBytes((uint)0);
        NetworkManager.ClientHandle.Send(ms.OutByte());
    }
    
    private void ask_rpc_desc()
    {
        c2s_ask_rpc_desc msg = new c2s_ask_rpc_desc();
        NetworkManager.ClientHandle.Send(msg);
    }


    /// <summary>
    /// Seconds elapsed since the moment stored in loginST, measured with the same realtime clock,
    /// so it is only meaningful once loginST has been set.
    /// </summary>
    static public float realtimeSinceLogin
    {
        get
        {
            return Time.realtimeSinceStartup - loginST;
        }
    }


    /// <summary>
    /// 登陆返回
    /// </summary>
    public void WhenLogin(s2c_ret_login msg)
    {
        DebugTrace.Log("login_res:" + msg.res + SystemManager.database.GetSystemErrorMsg(msg.res) + " islogin:" + SystemManager.instance.isLogin+", "+ Time.realtimeSinceStartup);
        // Reports the login result code as an SDK event point, for example "Game_login_res_1" on
        // success.
        PlatformSdkManager.Instance.SDKEventPoint("Game_login_res_" + msg.res, 0);
        switch (msg.res)
        {
            case 1:
                // On the first successful login, the result goes to the login panel if one exists.
                // Otherwise the character list is stored here directly.
                if (SystemManager.instance.isLogin == false)
                {
                    SystemManager.instance.isLogin = true;
                    if (LoginPanel.Instance != null)
                    {
                        LoginPanel.Instance.OnLoginResOk(msg);
                    }
                    else
                    {
                        SystemManager.instance.mCharList = msg.chas;
                        //角色列表排序
                        SystemManager.instance.mCharList.Sort((a, b) => { return b.lvl - a.lvl; });
                        Requie_WorldCount();
                    }
                }
                else
                {
                    // isLogin is already true, so this is a repeated login on an existing session.
                    // The world count and server version are requested again and the game is
                    // rejoined directly.
                    Requie_WorldCount();
                    Requie_ServerVer();
                    SystemManager.instance.DoJoinGame();
                }
                break;
            // Codes -161 and -165 show their error text on the login panel if present, otherwise
            // in a dialog when the GUI exists, and disconnect only when neither is available.
            // Other failure codes reach no case.
            case -161:
                if (LoginPanel.Instance != null)
                {
                    LoginPanel.Instance.ShowTips(SystemManager.database.GetSystemErrorMsg(msg.res));
                }
                else if (GUIManager.Instance != null)
                {
                    UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetSystemErrorMsg(msg.res), () =>
                    {
                       
                    });
                }
                else
                {
                    NetworkManager.ClientHandle.Disconnect();
                }
                break;
            case -165:
                if (LoginPanel.Instance != null)
                {
                    LoginPanel.Instance.ShowTips(SystemManager.database.GetSystemErrorMsg(msg.res));
                }
                else if (GUIManager.Instance != null)
                {
                    UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetSystemErrorMsg(msg.res), () =>
                    {
                    });
                }
                else
                {
                    NetworkManager.ClientHandle.Disconnect();
                }
                break;
        }
        // Runs after every result code, so the local clock offset is updated even when the login
        // fails.
        NetworkManager.ClientHandle.SetServerTimeDiff(msg.time);
    }

    /// <summary>
    /// 删除角色失败返回
    /// </summary>
    private void WhenDelChaRes(s2c_ret_del_cha_res msg)
    {
        // On success, the character with the matching cid is removed, the selection index resets
        // to 0, and the first remaining character becomes the selected cid. If the list is now
        // empty, cid keeps its old value.
        if (msg.res == 1)
        {
            for (int i = 0; i < SystemManager.instance.mCharList.Count; i++)
            {
                var cha = SystemManager.instance.mCharList[i];
                if (cha.cid == msg.cid)
                {
                    SystemManager.instance.selectIndex = 0;
                    SystemManager.instance.mCharList.RemoveAt(i);
                    if (SystemManager.instance.mCharList.Count > 0)
                    {
                        SystemManager.instance.cid = (uint)SystemManager.instance.mCharList[0].cid;
                    }
                    CharacterBuilder.instance.ShowCharList(true);
                    // Character ids are expected to be unique, so the loop stops after the first
                    // match.
                    break;
                }
            }
        }
        else if (msg.res == -155)
        {
            // Result -155 shows a fixed message; other failure codes show nothing.
            CharacterBuilder.instance.SetTips("门主角色无法删除");
        }
    }

    private void WhenCreateChaRes(s2c_ret_create_cha_res msg)
    {
        if (msg.res == 1)
        {
            DebugTrace.Log("creat");
            //角色创建完成上报
            Dictionary<string, string> _dic = new Dictionary<string, string>();
            _dic["sendtype"] = "2";
            // The playerid is the server id and the cid concatenated as text. For example, sid 3
            // and cid 1205 give "31205".
            _dic["playerid"] = SystemManager.sid.ToString() + PlayerManager.characterInfo.cid;
            _dic["accountId"] = PlayerManager.characterInfo.user_name;
            _dic["roleid"] = msg.chas.cid.ToString();
            _dic["rolename"] = msg.chas.name;
            _dic["rolelevel"] = msg.chas.lvl.ToString();
            _dic["viplevel"] = "0";
            _dic["serverid"] = SystemManager.sid.ToString();
            _dic["laborunion"] = "0";
            _dic["servername"] = SystemManager.server_name;
            // Both timestamps come from the same current time converted by TimerManager and cast
            // to uint.
            _dic["roleCreateTime"] = ((uint)TimerManager.ConvertDateTimeInt(System.DateTime.Now)).ToString();
            _dic["roleLevelMTime"] = ((uint)TimerManager.ConvertDateTimeInt(System.DateTime.Now)).ToString();
            string json = UIUtility.ConvertToJSON(_dic);

            PlatformSdkManager.Instance.Connector.UpdateRoleInfo(json);
            // The new character becomes the selected one and is appended to the list before
            // entering the game.
            SystemManager.instance.cid = (uint)msg.chas.cid;
            SystemManager.instance.selChaCamp = msg.chas.camp;
            SystemManager.instance.mCharList.Add(msg.chas);

            CharacterBuilder.instance.OnClickEnter(true);

        }
        else
        {
            // On failure the creation box is hidden and the error text is looked up from the
            // ServerErrorCode language table by result code.
            CharacterBuilder.instance.createBox.gameObject.SetActive(false);
            CharacterBuilder.instance.SetTips(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()));
        }
    }

    static private void ListenMessage<T>(Callback<T> callback) where T :  Protocol_base
    {
        // Listeners are keyed by the message type's simple name, so the same T must be passed to
        // UnListenMessage to remove a handler.
        Messenger<T>.AddListener(typeof(T).Name, callback);
    }

    static private void UnListenMessage<T>(Callback<T> callback) where T : Protocol_base
    {
        Messenger<T>.RemoveListener(typeof(T).Name, callback);
    }

    /// <summary>
    /// 聊天消息
    /// </summary>
    public void WhenRecChatMsg(s2c_chat_msg msg)
    {
        // Type 10 messages are delivered only when their camp equals the player's camp; all other
        // types are delivered unfiltered.
        if (msg.tp == 10)//军团消息，过滤不同阵营消息	
        {
            if (msg.camp == PlayerManager.characterInfo.camp)
            {
                GameDataManager.chatData.on_chat_msg(msg);
            }
        }
        else
        {
            GameDataManager.chatData.on_chat_msg(msg);
        }
    }

    public void WhenRecChatMsg2(s2c_chat_msg_res msg)
    {
        if (msg.res == 1)
        {
            // Tells the chat data whether the last send succeeded. On failure the server's error
            // text is also shown.
            GameDataManager.chatData.sendMsgSuccess();
        }
        else
        {
            GameDataManager.chatData.sendMsgSuccess(false);
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetSystemErrorMsg(msg.res), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }
    #endregion chat

    #region mail
    /// <summary>
    /// 拉取邮件列表返回
    /// </summary>
    /// <param name="msgData"></param>
    private void WhenGetMailList(s2c_get_mail_list msg)
    {
        // glbmail equal to 1 marks a global-mail list, and any other value is treated as a
        // personal-mail list. The character's global list is replaced only when the message brings
        // a non-empty list.
        if (msg.glbmail == 1)
        {
            if (msg.glbmaillist != null && msg.glbmaillist.Count > 0)
            {
                PlayerManager.characterInfo.glbmaillist = msg.glbmaillist;
            }
            GameDataManager.mailData.set_glbMailList(msg);
        }
        else
        {
            GameDataManager.mailData.set_ptMailList(msg);
        }
        // 拉取成功后，检查邮件小红点
        if (GUIManager.MailPanel.checkMailRed())
        {
            GUIManager.MainGUIPanel.NeedShowMail(false);
        }
        // Passes the mail red-dot state to the main panel under index 2; the same call ends the
        // other mail handlers.
        GUIManager.MainGUIPanel.RedBack(GUIManager.MailPanel.checkMailRed(), 2);
    }

    //拉取单封邮件返回
    private void WhenGetMail(s2c_get_mail msg)
    {
        // Only glbmail equal to 1 reads the mail as global; 0 or any other value goes to the
        // personal-mail path.
        if (msg.glbmail > 0 && msg.glbmail == 1)
        {
            GameDataManager.mailData.get_glbMail(msg);
        }
        else
        {
            GameDataManager.mailData.get_ptMail(msg);
        }
        GUIManager.MainGUIPanel.RedBack(GUIManager.MailPanel.checkMailRed(), 2);
    }

    /// <summary>
    /// 收到新邮件返回
    /// </summary>
    /// <param name="msgData"></param>
    private void WhenGotNewMail(s2c_got_new_mail msg)
    {
        // When both fields are set, global mail takes precedence and the personal-mail branch is
        // skipped.
        if (msg.mail != null || msg.glbmail != null)
        {
            if (msg.glbmail != null)
            {
                GameDataManager.mailData.got_newGlbMail(msg);
            }
            else
            {
                GameDataManager.mailData.got_newPtMail(msg);
                // A player-shop sale's notice: the income and the seller's list.
                if (msg.mail.title.Contains("/sellitm"))
                    GUIManager.PlayerShopPanel.RemoveFromMyGoodsList(msg);
            }

            // 检查是否需要弹邮件图标
            if (msg.mail != null && !msg.mail.title.Contains("/buyitm") || msg.glbmail != null)
            {
                GUIManager.MainGUIPanel.NeedShowMail(true);
            }
        }

        // Runs even when the message carries no mail at all.
        GUIManager.MainGUIPanel.RedBack(GUIManager.MailPanel.checkMailRed(), 2);

    }

    /// <summary>
    /// 写邮件返回，请求发送邮件或发送bp refresh
    /// </summary>
    /// <param name="msgData"></param>
    private void WhenSendMailRes(s2c_send_mail_res msgData)
    {
        if (msgData.res == 1)
        {
            string content = SystemManager.database.GetLanguagePark("mail", "mail_succ");
            UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else
        {
            string content = SystemManager.database.GetLanguagePark("mail", "sendMailFail");
            UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    /// <summary>
    /// 收取邮件返回
    /// </summary>
    /// <param name="msgData"></param>
    private void WhenLockMailRes(s2c_lock_mail_res msg)
    {
        GameDataManager.mailData.lockMail(msg);
    }

    /// <summary>
    /// 一键接收邮件返回
    /// </summary>
    private void WhenGetMailItemRes(s2c_get_mail_item_res msg)
    {
        if (msg.res == 1)
        {
            if (msg.glbmaillist != null && msg.glbmaillist.Count > 0)
            {
                // As in the mail list handler, the character's global list is replaced only when a
                // non-empty list arrives.
                PlayerManager.characterInfo.glbmaillist = msg.glbmaillist;
            }
            GameDataManager.mailData.getMailItem(msg.id);
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("Probability", "youjian"), PopTipMsgType.SYSMSG_TYPE_RB1);
        }
        else
        {
            string content = SystemManager.database.GetLanguagePark("mail", "receiveFail");

            UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetSystemErrorMsg(msg.res), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            // After the generic failure tips, showtips may offer the extra dialog for this result
            // code.
            showtips(msg.res);
        }

    }
    private void showtips(int msgres)
    {
        // Only result -1101 while the bag panel is closed opens this dialog. Its confirm action
        // opens the purchase dialog built by OnClickUnLock, and its other action filters the bag
        // to the equipment page.
        if (msgres == -1101 && GUIManager.BagPanel.gameObject.activeSelf == false)
        {
            UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("ui_text", "mdlg_package_39"), () =>
            {
                OnClickUnLock();
            }, () =>
            {
                GUIManager.BagPanel.SetEquipFilter();
                GUIManager.BagPanel.PadToggle(BagPanel.BAG_PAGE_INDEX.equip);
            }, true, SystemManager.database.GetLanguagePark("ui_text", "market_tile_2"), SystemManager.database.GetLanguagePark("ui_text", "market_tile_0"));
        }
    }

    public void OnClickUnLock()
    {
        // Builds a one-unit purchase of type "packageSpace" for template 988, with no buy callback
        // and no gift target (-1), and hands it to the shop confirm dialog.
        uint tempId = 0;
        TempShop buyShop = new TempShop();
        buyShop.buyType = "packageSpace";
        tempId = 988;

        buyShop.tpid = tempId;
        buyShop.npcid = 0;
        buyShop.mktp = 1;
        buyShop.buydata = null;
        buyShop.gift_cid = -1;
        buyShop.cnt = 1;
        buyShop.buyCallback = null;
        UIToolTipManager.Instance.ShowShopSecondPad(true, buyShop);

    }
    /// <summary>
    /// 删除邮件返回
    /// </summary>
    /// <param name="msgData"></param>
    private void WhenDelMailRes(s2c_del_mail_res msg)
    {
        if (msg.res == 1)
        {
            GameDataManager.mailData.delMailSuccess(msg.id);
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("caln", "describe20"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else
        {

            string content = SystemManager.database.GetLanguagePark("mail", "deleteFail");
            UIToolTipManager.Instance.ShowPopTipMessage(content, PopTipMsgType.SYSMSG_TYPE_MIDMSG);


        }
        // The red dot is refreshed whether or not the delete succeeded.
        GUIManager.MainGUIPanel.RedBack(GUIManager.MailPanel.checkMailRed(), 2);
    }

    #endregion
    #region market

    private void WhenBuyItemRes(s2c_buy_item_res msg)
    {
        LoggerHelper.Debug("buyitem ok");
        if (msg.res == 1)
        {
            // Each currency field is applied only when it is above -9999999. The deducted amounts
            // are cast to uint or negated before they are passed to the character.
            if (msg.gift_cid > -9999999)
            {

            }
            if (msg.yb > -9999999)
            {
                PlayerManager.characterInfo.sub_yb((uint)msg.yb);
            }
            if (msg.gld > -9999999)
            {
                PlayerManager.characterInfo.sub_gold((uint)msg.gld);
            }
            if (msg.bndyb > -9999999)
            {
                PlayerManager.characterInfo.sub_bndyb((uint)msg.bndyb);
            }
            if (msg.hexp > -9999999)
            {
                PlayerManager.characterInfo.mode_hexp(-msg.hexp);
            }
            // Unlike the other fields, this points value is applied only when it is strictly
            // positive.
            if (msg.tmgx_pt > 0)
            {
                PlayerManager.characterInfo.tmgx_ptadd(-((int)msg.tmgx_pt));
                GUIManager.pad_DestinyExchange.UpdataLotexpt();
            }

            if (msg.ybpt > -9999999)
            {
                PlayerManager.characterInfo.sub_ybpt((uint)msg.ybpt);
            }
            // Each bought item is added to the bag, then the tooltips are hidden, the shop's daily
            // item data is requested, and the bag handles the purchase as a whole.
            if (msg.itms != null)
            {
                for (int i = 0; i < msg.itms.Count; i++)
                {
                    PlayerManager.bagPacks.AddBagItem(msg.itms[i]);
                }
                UIToolTipManager.Instance.SetToolTipsHide();
                GameDataManager.playerFunData.GetShopDayItemData();
                PlayerManager.bagPacks.S2CBuyItem(msg.itms);
            }
            // The clan contribution is deducted only when items came back. It is subtracted from
            // both the character and the clan self info, and then both shop views are refreshed.
            if (msg.clang > -9999999 && msg.itms != null)
            {
                PlayerManager.characterInfo.sub_clang(msg.clang);
                GameDataManager.clanData.GetSelfInfo().clang -= (uint)msg.clang;
                GUIManager.PadShop.RefreshShopData();
                GUIManager.ClanPanel._clanShop.RefreshClanShop();
            }
            if (msg.shoppt > -9999999)
            {
                PlayerManager.characterInfo.mode_shoppt(-msg.shoppt);
            }
            if (msg.lotexpt > -9999999)
            {
                PlayerManager.characterInfo.mode_lotexpt(-msg.lotexpt);
                GUIManager.LotteryPanel.UpdataLotexpt();
            }

            // When the first bought item is template 275 and the death tip is waiting, any bag
            // item matching the "live" feature item triggers a revive. The loop stops at the first
            // match.
            if (msg.itms != null && msg.itms.Count > 0 && msg.itms[0] != null && msg.itms[0].tpid == 275 && UIToolTipManager.Instance.ToolDeathTip.bolDeal == true)
            {

                foreach (var item in PlayerManager.bagPacks.BagItemPackIndexs)
                {
                    if (item.Value.info.tpid == CfgDatabase.clientGeneralConfig.get_itemId_byFeatures("live"))
                    {
                        UIToolTipManager.Instance.ToolDeathTip.OnClickBirth();
                        UIToolTipManager.Instance.ToolDeathTip.Show(false);
                        break;
                    }
                }
            }
            if (msg.dmispt > 0)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("compose", "cloak_convert_succ"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                GUIManager.Pad_ActiveConvert.RefreshPanel();
            }
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetSystemErrorMsg(msg.res), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            showtips(msg.res);
            // After a failed purchase while a death tip is pending, the death tip is shown again.
            if (UIToolTipManager.Instance.ToolDeathTip!=null && UIToolTipManager.Instance.ToolDeathTip.bolDeal == true)
            {
                UIToolTipManager.Instance.ToolDeathTip.Show(true);
            }
        }
        // These refreshes run after both success and failure. The shield data updates only while
        // the shield panel is active in the hierarchy.
        GUIManager.ComposePanel.UpdatePanelShow();
        if (GUIManager.padSheild != null && GUIManager.padSheild.gameObject.activeInHierarchy)
        {
            GameDataManager.sheildData.OnShieldRes();
        }
        if (GUIManager.SuperForgePad.IsShow())
        {
            GUIManager.SuperForgePad.UpdatePanelShow();
        }

    }
    #endregion
    #region lottery
    /// <summary>
    /// 增加一条抽奖履历
    /// </summary>
    /// <param name="msg"></param>
    private void WhenAddSelfLotteryLog(s2c_add_self_lottery_log msg)
    {
        // Logs with lolvl 26 or tp 4 go to the destiny data; every other log is written to both
        // the self destiny log and the self log.
        if (msg.lolvl == 26 || msg.tp == 4)
        {
            GameDataManager.lotteryData.setDestinyData(msg);
        }
        else
        {
            GameDataManager.lotteryData.setSelfDestLogData(msg);
            GameDataManager.lotteryData.setSelfLogData(msg);
        }
    }
    /// <summary>
    /// 获取其他人抽奖的相关记录
    /// </summary>
    /// <param name="msg"></param>
    private void WhenOtherLotteryLog(s2c_other_lottery_log msg)
    {
        GameDataManager.lotteryData.setOtherLogData(msg);
    }
    #endregion
    private void WhenGetUserCidRes(s2c_get_user_cid_res msg)
    {
        RemotePlayerManager.Instance.on_get_user_cid_res(msg);
    }
    //切换地图(请求)
    public void reqChangeMap(uint goto_map)
    {
        // A change is pending when _change_map_id is set (not -1) and differs from the current
        // map. For example, with a pending 5 and a current 3 the request is ignored, and once the
        // current map is 5 a new request is allowed.
        if (MapManager.Instance._change_map_id != -1 && MapManager.Instance._change_map_id != MapManager.Instance.currentId)
            return;
        // The target is stored before sending, so later calls are blocked until the current map id
        // matches it.
        MapManager.Instance._change_map_id = (int)goto_map;
        c2s_begin_change_map mm = new c2s_begin_change_map();
        mm.gto = goto_map;
        NetworkManager.ClientHandle.Send(mm);
    }
}
