/*
 * Runs the mail window: it lists player and system mails as rows, shows the selected mail's title,
 * text, date and attachments, and sends claim and delete requests. mailRank copies both mail lists
 * from GameDataManager.mailData and builds one template_mail row per mail through AddMail, which
 * registers each row in mailList by id. SelectMail stores selectId and asks mailData for the mail.
 * UpdateMail turns a server record into display text through formatMailData and fills the detail
 * labels and award slots only when the record's id matches selectId. ShowPad, UpdateMail, AddMail
 * and DelMail all toggle the none, left and right objects with the same test on whether both
 * mailData lists are empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Cross;

using System.Linq;

/// <summary>
/// Derives from PadBase, whose Awake and ShowPad run before this class's own work in its overrides.
/// </summary>
public class mailPanel : PadBase
{

    public GuiBagItem templateBg;
    public template_mail tmail;
    public UILabel mailTitle;
    public UILabel mailDesc;
    public UILabel mailType;
    public UILabel mailDate;
    /// <summary>
    /// Copies of the mailData lists taken by mailRank. _Gmail_list holds the system mails and is
    /// what _selectIsGlmail and IsGmail search, so it reflects the last rebuild rather than live
    /// data.
    /// </summary>
    public List<mails> _mail_list = new List<mails>();
    public List<mails> _Gmail_list = new List<mails>();
    public GameObject mailParant;

    /// <summary>
    /// One row per mail id, filled by AddMail and emptied by mailRank. UpdateMail, getMailItem,
    /// DelMail and the delete buttons look rows up here, and Dictionary.Add makes an id repeated
    /// across both lists throw during a rebuild.
    /// </summary>
    public Dictionary<uint, template_mail> mailList = new Dictionary<uint, template_mail>();

    /// <summary>
    /// Latest formatted s2c_get_mail per mail id, replaced each time UpdateMail receives the same
    /// id again.
    /// </summary>
    Dictionary<uint, NetSocket.Request.s2c_get_mail> mailDetilList = new Dictionary<uint, NetSocket.Request.s2c_get_mail>();

    /// <summary>
    /// Id of the mail whose details are shown. SelectMail and SelectCardMial set it before
    /// UpdateMail runs, and the get and delete buttons act on it.
    /// </summary>
    uint selectId;

    /// <summary>
    /// Award slots built by creatckbag. UpdateMail clears all of them, then fills them from index 0
    /// upward.
    /// </summary>
    public GuiBagItem[] awardItems;

    public GameObject itemCont;


    public GameObject none;

    public GameObject right;

    public GameObject left;

    public UIScrollView uisv;

    bool isFirstOpen;

    /// <summary>
    /// Index 0 is the friend red point driven by setBuddyRedPoint; index 1 is the mail red point
    /// driven by SetMailRed.
    /// </summary>
    public GameObject[] RedPoint;

    public UILabel[] mailLabel;
    public UILabel[] leftmail;

    /// <summary>
    /// Lets the friend red point stay hidden even when FriendPanel reports that one is needed.
    /// </summary>
    public bool _showFriendRed = true;

    /// <summary>
    /// Ids whose attachments were taken through getMailItem. AddMail checks this list after its
    /// other icon rules, so a rebuilt row keeps its attachment icon hidden even if the mail data
    /// still counts items.
    /// </summary>
    List<uint> getMailID = new List<uint>();

    private void Awake()
    {
        base.Awake();
        setBuddyRedPoint();
        // Each mailLabel gets the language key "mailpanellab" plus its index, so mailLabel[2]
        // reads "mailpanellab2". The leftmail labels follow the same pattern with "systemleftlab"
        // keys.
        for (int i = 0; i < mailLabel.Length; i++)
        {
            mailLabel[i].text = SystemManager.database.GetLanguagePark("mailpanel", "mailpanellab" + i);
        }
        for (int i = 0; i < leftmail.Length; i++)
        {
            leftmail[i].text = SystemManager.database.GetLanguagePark("systempanel", "systemleftlab" + i);
        }
        

    }

    public void SetMailRed(bool isShow)
    {
        RedPoint[1].SetActive(isShow);

    }

    [ContextMenu("creatckbag")]
    public void creatckbag()
    {

        // Drops the old slot array and destroys itemCont's children, so the null check below
        // always rebuilds five slots spaced 120 units apart.
        awardItems = null;
        NGUITools.DestroyChildren(itemCont.transform);
        if (awardItems == null || awardItems.Length == 0)
        {
            awardItems = CreateGuiBagItems(itemCont.transform, 5, 120);
        }
    }
    /// <summary>
    /// Instantiates column copies of templateBg under tf in a single row. Slot i sits at x = width
    /// * i, with y and z left at zero, so 5 columns of width 120 land at x 0, 120, 240, 360 and
    /// 480.
    /// </summary>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        GuiBagItem[] guis = new GuiBagItem[column];

        Vector3 pos = Vector3.zero;

        for (int i = 0; i < column; i++)
        {
            GameObject go = GameObject.Instantiate(templateBg.gameObject);
            go.transform.parent = tf;
            pos.x = width * i;
            go.transform.localPosition = pos;
            go.transform.localScale = Vector3.one;
            // Each copy is initialised with Maincreat and given an empty icon before it is stored
            // and returned.
            go.transform.GetComponent<GuiBagItem>().Maincreat();
            go.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            guis[i] = go.transform.GetComponent<GuiBagItem>();
        }

        return guis;
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);

        // PadBase handles the show or hide itself; everything below runs only when the pad is
        // being shown.
        if (isShow)
        {
            setBuddyRedPoint();

            // With no mails of either kind, only the none object shows and the rows are not
            // rebuilt.
            if (GameDataManager.mailData._mail_list.Count == 0 && GameDataManager.mailData._Gmail_list.Count == 0)
            {
                NGUITools.SetActive(none, true);

                NGUITools.SetActive(right, false);
                NGUITools.SetActive(left, false);
                return;
            }
            else
            {
                NGUITools.SetActive(none, false);

                NGUITools.SetActive(right, true);
                NGUITools.SetActive(left, true);
            }

            // This compares list references, not contents. mailRank copies entries into this
            // panel's own list objects instead of taking the mailData lists, so while these fields
            // keep their own lists the test passes and the rows are rebuilt on every show.
            if (GameDataManager.mailData._mail_list != _mail_list || GameDataManager.mailData._Gmail_list != _Gmail_list)
            {
                mailRank();
            }
        }


    }



    /// <summary>
    /// 设置好友邮件红点显示
    /// </summary>
    public void setBuddyRedPoint()
    {
        // The friend red point shows only when FriendPanel reports a need and _showFriendRed is
        // still true.
        bool isShow = GUIManager.FriendPanel.IsNeedShowRed() && _showFriendRed;
        RedPoint[0].SetActive(isShow);
    }

    public void mailRank()
    {

        // Starts from an empty state so that Dictionary.Add in AddMail never meets ids left over
        // from an earlier rebuild.
        mailList.Clear();
        _mail_list.Clear();
        _Gmail_list.Clear();

        for (int i = 0; i < GameDataManager.mailData._mail_list.Count; i++)
        {
            _mail_list.Add(GameDataManager.mailData._mail_list[i]);
        }
        for (int i = 0; i < GameDataManager.mailData._Gmail_list.Count; i++)
        {
            _Gmail_list.Add(GameDataManager.mailData._Gmail_list[i]);
        }

        // Destroys the existing row objects; their mailList entries were already cleared above.
        NGUITools.DestroyChildren(mailParant.transform);


        // Walks each list from its last entry to its first, system mails before player mails, so
        // rows are appended under mailParant in that order before the UITable repositions them.
        for (int i = _Gmail_list.Count - 1; i >= 0; i--) //系统邮件
        {
            mails data = _Gmail_list[i];
            AddMail(data);
        }



        for (int i = _mail_list.Count - 1; i >= 0; i--) //玩家邮件
        {
            mails data = _mail_list[i];

            AddMail(data);
        }

        // Setting repositionNow makes the UITable lay the rows out again after its children
        // changed.
        mailParant.GetComponent<UITable>().repositionNow = true;
    }


    /// <summary>
    /// 返回 false 代表 没有 红点 ； 返回 true 代表有 红点
    /// </summary>
    /// <returns></returns>
    public bool checkMailRed()
    {
        // redNum counts the lists that hold at least one mail whose flag bit 0 is clear. Each loop
        // stops at its first hit, so redNum is at most 2. It reads the live mailData lists, not
        // this panel's copies.
        int redNum = 0;

        //邮件红点
        var mailList = GameDataManager.mailData._mail_list;
        for (int i = 0; i < mailList.Count; i++)
        {
            if ((mailList[i].flag & 1) != 1)
            {
                redNum++;
                break;
            }
        }
        //GM邮件红点
        var glist = GameDataManager.mailData._Gmail_list;
        for (int i = 0; i < glist.Count; i++)
        {
            if ((glist[i].flag & 1) != 1)
            {
                redNum++;
                break;
            }
        }



        return redNum > 0 ? true : false;
    }

    public void UpdateMail(NetSocket.Request.s2c_get_mail data)
    {
        // Formatting runs before the emptiness check and before caching, so the cached entry and
        // the labels both get the localized title and message.
        data = formatMailData(data);
        if (GameDataManager.mailData._mail_list.Count == 0 && GameDataManager.mailData._Gmail_list.Count == 0)
        {
            NGUITools.SetActive(none, true);

            NGUITools.SetActive(right, false);
            NGUITools.SetActive(left, false);

            return;
        }
        else
        {
            NGUITools.SetActive(none, false);

            NGUITools.SetActive(right, true);
            NGUITools.SetActive(left, true);
        }


        if (!mailDetilList.ContainsKey(data.id))
        {
            mailDetilList.Add(data.id, data);
        }
        else
        {
            mailDetilList[data.id] = data;
        }


        // Hides the row's typeicon, the same icon AddMail shows while flag bit 0 is clear.
        if (mailList.ContainsKey(data.id))
        {
            template_mail tm = mailList[data.id];
            NGUITools.SetActive(tm.typeicon.gameObject, false);
        }

        // The slots are cleared for every incoming mail, including one that is not selected.
        for (int i = 0; i < awardItems.Length; i++)
        {
            awardItems[i].SetValue(null);
        }


        // Only the selected mail fills the labels and slots; any other record just updates the
        // cache and its row icon.
        if (selectId == data.id)
        {
            // Scrolls uisv back to its start for the new content.
            uisv.SetDragAmount(0, 0, false);

            // A title that still holds lvl_mail# after formatting gets the fixed level_title text.
            if (data.title.Contains("lvl_mail#"))
            {
                mailTitle.text = SystemManager.database.GetLanguagePark("mail", "level_title");
            }
            else
            {
                mailTitle.text = data.title;
                // A title that splits on "/" into five parts is read as a boss rank mail. Part 1
                // is the bossrank key for the title, part 2 a monName key and part 4 a mapName
                // key. The mail_msg1 template takes the map name, the monster name and part 3
                // unchanged, in that order, and frmnm is replaced too.
                string[] mailTitleSplit = data.title.split("/");
                if (mailTitleSplit.Length == 5)
                {
                    mailTitle.text = SystemManager.database.GetLanguagePark("bossrank", mailTitleSplit[1]);

                    string monName = SystemManager.database.GetLanguagePark("monName", mailTitleSplit[2]);
                    string mapName = SystemManager.database.GetLanguagePark("mapName", mailTitleSplit[4]);
                    data.msg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("bossrank", "mail_msg1"), mapName, monName, mailTitleSplit[3]);
                    data.frmnm = SystemManager.database.GetLanguagePark("bossrank", "mail_frmnm");
                }
            }

            // The message may carry literal backslash-n pairs; each pair becomes
            // Environment.NewLine so the label breaks lines there.
            mailDesc.text =  data.msg.Replace("\\n",System.Environment.NewLine);
            
            
            // tm goes through timer.ConvertIntDateTime and is shown as year/month/day.
            mailDate.text = APP.Instance.timer.ConvertIntDateTime(data.tm).ToString("yyyy/MM/dd");
            
            
            
            // The sender label shows the same fromsSys text for every mail.
            mailType.text = SystemManager.database.GetLanguagePark("newpanel", "fromsSys");

            // index is the next free slot. Slots are filled with bndyb first, then gld, then each
            // item, then each equipment entry, so a mail with bndyb, gld and two items fills slots
            // 0 to 3. Equipment passes flvl where items pass cnt.
            int index = 0;
            // Attachments are not shown when the mail id is already in the character's
            // glbmaillist.
            if (data.itm != null && !hasGetGmailItem(data.id))
            {
                if (data.itm.bndyb > 0)
                {
                    awardItems[index].ShowAwdInfo(APP.createGroup("bndyb", data.itm.bndyb), false);
                    index++;
                }
                if (data.itm.gld > 0)
                {
                    awardItems[index].ShowAwdInfo(APP.createGroup("gld", data.itm.gld), false);
                    index++;
                }
                if (data.itm.itm != null)
                {
                    for (int i = 0; i < data.itm.itm.Count; i++)
                    {
                        awardItems[index].ShowAwdInfo(APP.createGroup("tpid", data.itm.itm[i].id, "cnt", data.itm.itm[i].cnt), false);
                        index++;
                    }
                }
                if (data.itm.eqp != null)
                {
                    for (int i = 0; i < data.itm.eqp.Count; i++)
                    {
                        awardItems[index].ShowAwdInfo(APP.createGroup("tpid", data.itm.eqp[i].id, "cnt", data.itm.eqp[i].flvl), false);
                        index++;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 这个GMail允许查到的GMail 以及针对上書修改过 是否覆盖需要重新写
    /// </summary>
    /// <param name="data_id"></param>
    /// <returns></returns>
    bool hasGetGmailItem(uint data_id)
    {
        // Linear search of PlayerManager.characterInfo.glbmaillist; a null or empty list gives
        // false.
        if (PlayerManager.characterInfo.glbmaillist != null && PlayerManager.characterInfo.glbmaillist.Count > 0)
        {
            for (int i = 0; i < PlayerManager.characterInfo.glbmaillist.Count; i++)
            {
                uint gdataId = PlayerManager.characterInfo.glbmaillist[i];
                if (gdataId == data_id)
                {
                    return true;
                }
            }
        }
        return false;
    }
    
    /// <summary>
    /// 格式化邮件的数据
    /// </summary>
    /// <param name="maildata"></param>
    /// <returns></returns>
    NetSocket.Request.s2c_get_mail formatMailData(NetSocket.Request.s2c_get_mail maildata)
    {
        // The branches test the title for substrings in a fixed order, and the first match
        // rewrites fields on maildata and returns it. A title holding several markers is therefore
        // handled by the earliest branch, and an unmatched mail comes back unchanged.
        var jiuchongtian = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("jiuchongtian");
        // 处理一下option类型的邮件
        if (maildata.title.Contains("/option"))
        {
            // The text left after removing "/option" is converted with ToUint and, together with
            // the character's carr, selects a messenger config. A null config leaves the mail
            // unchanged.
            var id = maildata.title.Replace("/option", string.Empty).ToUint();
           
            Variant messengerConf = CfgDatabase.clientGeneralConfig.GetMessengerConf((int)id, (uint)PlayerManager.characterInfo.carr);
            if (messengerConf != null)
            {
                maildata.title = SystemManager.database.GetLanguagePark("ui_text", messengerConf["title"]._str);
                maildata.frmnm = SystemManager.database.GetLanguagePark("ui_text", messengerConf["frmnm"]._str);
                // The message is split on "_". If the second part converts to more than zero, the
                // "msg" template gets both parts, so "name_3" passes "name" and "3"; "name_0" uses
                // "msg1" with only "name". A message without "_" gets the plain "msg" text.
                var msgsplit = maildata.msg.split("_");
                if (msgsplit != null && msgsplit.Length >= 2)
                {
                    if (msgsplit[1].ToUint() > 0) //英雄比拼 + 数量的 邮件处理
                    {
                        var langue = SystemManager.database.GetLanguagePark("ui_text", messengerConf["msg"]._str);
                        maildata.msg = DebugTrace.Printf(langue, msgsplit[0], msgsplit[1]);
                    }
                    else
                    {
                        var langue = SystemManager.database.GetLanguagePark("ui_text", messengerConf["msg1"]._str);
                        maildata.msg = DebugTrace.Printf(langue, msgsplit[0]);
                    }
                }
                else
                {
                    maildata.msg = SystemManager.database.GetLanguagePark("ui_text", messengerConf["msg"]._str);
                }
            }
            return maildata;
        }
        // 跨服竞技 每日奖励
        else if (maildata.title.Contains("/ladder_rank_awd/"))
        {
            // The rank in the title is shifted by one for display, so "/ladder_rank_awd/0" shows
            // rank 1. The date shown comes from getlastDate.
            uint rank = maildata.title.Replace("/ladder_rank_awd/", string.Empty).ToUint() + 1;
            maildata.title = SystemManager.database.GetLanguagePark("ui_text", "messenger_title23");
            string get_lasttime = getlastDate(maildata);
            maildata.msg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "messenger_msg23"), rank.ToString(), get_lasttime);
            return maildata;
        }
        // 商城邮件
        else if (maildata.title.Contains("/sellitm"))
        {
            // For "/sellitm key 3:yb,50", the part before ':' loses "/sellitm " and keeps its
            // first space-separated token, "key". The part after ':' contains "yb" and splits on
            // ',' into two fields, so yb becomes "50". Without such a second part, yb stays empty.
            var titleParts = maildata.title.Split(':');
            var itemKey = titleParts[0].Replace("/sellitm ", string.Empty).Split(' ')[0];
            string yb = string.Empty;
            if (titleParts.Length > 1 && titleParts[1].Contains("yb") && titleParts[1].Split(',').Length > 1)
            {
                yb = titleParts[1].Split(',')[1];
            }
            var item_name = SystemManager.database.GetLanguagePark("itemname", itemKey);
            var yb1 = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mail", "t_shopSell_yb"), yb);
            var mail_msg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mail", "t_shopSell_sucess"), item_name) +
                    yb1 + SystemManager.database.GetLanguagePark("mail", "t_shopSell_get");
            maildata.title = SystemManager.database.GetLanguagePark("newpanel", "marketMsg");
            maildata.msg = mail_msg;
            return maildata;
        }
        //塔领取邮件
        else if (maildata.title.Contains("lvl_mail#"))
        {
            // "lvl_mail#12" gives levelNo "12", and the title uses the levelName entry for "12".
            // Level "999", or a number in the jiuchongtian list, swaps that name for the tower
            // text. A non-numeric levelNo parses to 0.
            string levelNo = maildata.title.Replace("lvl_mail#", string.Empty);
            maildata.title = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "messenger_title24"), SystemManager.database.GetLanguagePark("levelName", levelNo));
            if (jiuchongtian != null)
            {
                int levelMail = 0;
                int.TryParse(levelNo, out levelMail);
                if (levelNo == "999" || jiuchongtian.Contains(levelMail))
                {
                    maildata.title = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "messenger_title24"), SystemManager.database.GetLanguagePark("newpanel", "tower"));
                }
            }
            maildata.msg = SystemManager.database.GetLanguagePark("ui_text", "messenger_msg24");
            return maildata;
        }
        //离婚的处理方式
        else if (maildata.title.Contains("divorce_"))
        {
            // The suffix after "divorce_" must be numeric, or Convert.ToInt32 throws. It selects
            // messenger_marry plus that number, which is formatted with the sender name.
            string idText = maildata.title.Replace("divorce_", string.Empty);
            int tempId = System.Convert.ToInt32(idText);
            maildata.title = SystemManager.database.GetLanguagePark("ui_text", "messenger_title25");
            maildata.msg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "messenger_marry" + tempId), maildata.frmnm);
            return maildata;
        }
        //领取alipay邮件
        else if (maildata.title.Contains("getybitem_"))
        {
            // The same numeric rule applies here, so "getybitem_3" reads the messenger_msg_3 text.
            string idText = maildata.title.Replace("getybitem_", string.Empty);
            int tempId = System.Convert.ToInt32(idText);
            maildata.title = SystemManager.database.GetLanguagePark("ui_text", "messenger_title26");
            maildata.msg = SystemManager.database.GetLanguagePark("ui_text", "messenger_msg_" + tempId);
            return maildata;
        }
        //离线在线玩家邮件
        else if (maildata.title.Contains("offlinetime"))
        {
            // Fixed title and message; nothing is taken from the mail.
            maildata.title = SystemManager.database.GetLanguagePark("ui_text", "messenger_title27");
            maildata.msg = SystemManager.database.GetLanguagePark("ui_text", "messenger_msg_offlinetime");
            return maildata;
        }
        else if (maildata.title.Contains("killmonawd_"))
        {
            // The text after "/killmonawd_" is looked up in monName and passed into the
            // killmonawd_1 message. The title gets the "[823801]" prefix before the bossrank text.
            string monKey = maildata.title.Replace("/killmonawd_", string.Empty);
             string mapName = SystemManager.database.GetLanguagePark("monName", monKey);
            var title = maildata.title = "[823801]" + SystemManager.database.GetLanguagePark("bossrank", "killmonawd");
            var msg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("bossrank", "killmonawd_1"),mapName);
            maildata.title = title;
            maildata.msg = msg;
            return maildata;
        }
        //跨服周返利界面邮件
        else if (maildata.title.Contains("weekawd_"))
        {
           // The text after "/weekawd_" fills the ybract_awds_1 text, which in turn fills the
           // kuafu mail_1 message.
           string tempAward = maildata.title.Replace("/weekawd_", string.Empty);
           var centBefore = DebugTrace.Printf(SystemManager.database.GetLanguagePark("kfact_actname", "ybract_awds_1"), tempAward);
           string time = SystemManager.database.GetLanguagePark("kuafu", "mail");
           maildata.title = "[823801]" + time;
           maildata.msg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("kuafu", "mail_1"), centBefore);
           return maildata;
        }
        else if (maildata.title.Contains("lotterytmpawd_"))
        {
            // Fixed lottery title and message, each behind the same "[823801]" prefix.
            maildata.title = "[823801]" + SystemManager.database.GetLanguagePark("lottery", "lotterytmpawdtitle_26");
            maildata.msg = SystemManager.database.GetLanguagePark("lottery", "lotterytmpawd_26");
            return maildata;
        }
        return maildata;
    }

    /// <summary>
    /// 跨服竞技的邮件要减去一天 此处返回此奖励的日期
    /// </summary>
    /// <param name="maildata"></param>
    /// <returns></returns>
    private static string getlastDate(NetSocket.Request.s2c_get_mail maildata)
    {
        DateTime getlasttime = DateTime.MinValue;
        // Starts from the Unix epoch converted to local time and adds tm minus 86400 seconds, so
        // the date lands one day before the mail's stamp. A stamp of 172800 lands one day after
        // the converted epoch, and only its month and day reach the "date" template.
        getlasttime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1, 0, 0, 0)).AddSeconds(maildata.tm - 86400);
        string timestr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "date"), getlasttime.Month.ToString(), getlasttime.Day.ToString());
        return timestr;
    }


    //選擇每個具體的郵件內容
    public void SelectMail(uint id, uint glbmail)
    {
        // selectId is set before the request because UpdateMail compares each incoming id with it.
        selectId = id;
        GameDataManager.mailData.get_mail(id, glbmail);
    }

    public void SelectCardMial(uint id)
    {

        // Finds the player mails whose tp equals id minus ADD_MAIL_CARDS_NUMBER and replays each
        // one through UpdateMail as an s2c_get_mail, without a server request.
        if (GameDataManager.mailData._mail_list != null && GameDataManager.mailData._mail_list.Count > 0)
        {
            List<mails> lists = GameDataManager.mailData._mail_list;
            for (int i = 0; i < lists.Count; i++)
            {
                if (lists[i].tp == id - GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER)
                {
                    NetSocket.Request.s2c_get_mail s2c = new NetSocket.Request.s2c_get_mail();
                    s2c.glbmail = lists[i].tp;
                    s2c.id = lists[i].id;
                    s2c.tm = lists[i].tm;
                    s2c.title = lists[i].title;
                    // A null msg becomes empty because UpdateMail calls Replace on it and
                    // formatMailData may split it.
                    if (lists[i].msg != null)
                    {
                        s2c.msg = lists[i].msg;
                    }
                    else
                    {
                        s2c.msg = string.Empty;
                    }
                    s2c.frmcid = lists[i].frmcid;
                    // The list entry's flag is set to 1 only when id is above
                    // ADD_MAIL_CARDS_NUMBER; s2c.flag then copies the result.
                    if (id > GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER)
                    {
                        lists[i].flag = 1;
                    }
                    s2c.flag = lists[i].flag;
                    // bndyb and gld are copied directly. Item and equipment lists are rebuilt as
                    // the msg_mails_* types UpdateMail reads, and only when the source list is
                    // non-empty.
                    s2c.itm = new msg_mails_itms();
                    s2c.itm.bndyb = lists[i].itm.bndyb;
                    s2c.itm.gld = lists[i].itm.gld;
                    if (lists[i].itm.itm != null && lists[i].itm.itm.Count > 0)
                    {
                        List<msg_itm> itm = lists[i].itm.itm;
                        s2c.itm.itm = new List<msg_mails_itm>();
                        for (int ii = 0; ii < itm.Count; ii++)
                        {
                            msg_mails_itm v = new msg_mails_itm();
                            v.cnt = itm[ii].cnt;
                            v.id = itm[ii].id;
                            s2c.itm.itm.Add(v);
                        }
                    }
                    if (lists[i].itm.eqp != null && lists[i].itm.eqp.Count > 0)
                    {
                        List<msg_eqp> eqp = lists[i].itm.eqp;
                        s2c.itm.eqp = new List<msg_mails_eqp>();
                        for (int ii = 0; ii < eqp.Count; ii++)
                        {
                            msg_mails_eqp v = new msg_mails_eqp();
                            v.flvl = eqp[ii].flvl;
                            v.id = eqp[ii].id;
                            s2c.itm.eqp.Add(v);
                        }
                    }

                    selectId = id;  //更改选择了卡片【用户体验做的】
                    UpdateMail(s2c);
                }
            }

        }
    }


    public string getMailDay(mails tm)
    {
        string Huifuday = string.Empty;
        uint data_tm = 0;
        uint j_tm = 0;
        // A mail whose title equals this literal shows the whole days left until fintm.
        // cur_server_tm is divided by 1000 here, so it is held in milliseconds while tm and fintm
        // are in seconds.
        if (tm.title == "维护补偿")
        {
            data_tm = (uint)(NetSocket.Connection.cur_server_tm / 1000);// 现在时间
            j_tm = (uint)(tm.fintm - data_tm) / (24 * 60 * 60);

            Huifuday = j_tm + SystemManager.database.GetLanguagePark("newpanel", "day");
        }
        else
        {
            data_tm = (uint)(NetSocket.Connection.cur_server_tm / 1000);// 现在时间
            // Other mails show 10 minus the whole days since tm. For example, 3 days and 5 hours
            // elapsed give j_tm 3, and the row shows "7" plus the day text.
            j_tm = (data_tm - tm.tm) / (24 * 60 * 60);

            uint r_tm = 10 - j_tm;
            // When more than 10 days have elapsed, the unsigned subtraction wraps and this clamp
            // shows 0; a mail stamped after the clock's second wraps the elapsed time and shows 10.
            if (r_tm > 10) r_tm = data_tm < tm.tm ? 10u : 0u;
            Huifuday = r_tm + SystemManager.database.GetLanguagePark("newpanel", "day");
        }
        return Huifuday;
    }

    public void AddMail(mails data)
    {
        // Uses the same emptiness test as ShowPad; when both mail lists are empty, no row is made.
        if (GameDataManager.mailData._mail_list.Count == 0 && GameDataManager.mailData._Gmail_list.Count == 0)
        {
            NGUITools.SetActive(none, true);

            NGUITools.SetActive(right, false);
            NGUITools.SetActive(left, false);

            return;
        }
        else
        {
            NGUITools.SetActive(none, false);

            NGUITools.SetActive(right, true);
            NGUITools.SetActive(left, true);
        }
        // The scale is reset after parenting, because assigning transform.parent keeps the copy's
        // world scale.
        template_mail mail = GameObject.Instantiate(tmail);
        mail.transform.parent = mailParant.transform;
        mail.transform.localScale = Vector3.one;
        NGUITools.SetActive(mail.gameObject, true);



        mail.typetext.text = getMailTitle(data);


        // The attachment icon shows when the mail counts items and its id is not in glbmaillist.
        // typeicon shows while flag bit 0 is clear.
        if (data.itms_cnt > 0 && !hasGetGmailItem(data.id))
        {
            NGUITools.SetActive(mail.icon.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(mail.icon.gameObject, false);
        }


        if ((data.flag & 1) == 1)
        {
            NGUITools.SetActive(mail.typeicon.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(mail.typeicon.gameObject, true);
        }

        //已领取过附件的邮件不再显示附件图标
        for (int i = 0; i < getMailID.Count; i++)
        {
            if (data.id == getMailID[i])
            {
                NGUITools.SetActive(mail.icon.gameObject, false);
            }
        }

        // Fills the row's day text from getMailDay, which holds the days-left rules.
        mail.dayText.text = getMailDay(data);

        mail.id = data.id;
        mail.glbmail = (uint)data.glbmail;

        // Dictionary.Add throws if the id is already present, which is why mailRank clears
        // mailList before adding rows.
        mailList.Add(data.id, mail);
        // Each new row's UIToggle is switched on as it is added.
        mail.GetComponent<UIToggle>().value = true;
    }

    private string getMailTitle(mails maildata)
    {
        // Title-only counterpart of formatMailData, used for rows. It adds the five-part "/" case,
        // with part 1 as the bossrank key, checked after lvl_mail# and before divorce_. Its
        // killmonawd title has no prefix, and unmatched titles are shown as received.
        string title = maildata.title;
        //处理一下邮件标题的
        if (maildata.title.Contains("/option"))
        {
            var id = maildata.title.Replace("/option", string.Empty).ToUint();
            Variant messengerConf = CfgDatabase.clientGeneralConfig.GetMessengerConf((int)id, (uint)PlayerManager.characterInfo.carr);
            if (messengerConf != null)
            {
                title = SystemManager.database.GetLanguagePark("ui_text", messengerConf["title"]._str);
            }
        }
        else if (maildata.title.Contains("/ladder_rank_awd/"))
        {
            uint rank = maildata.title.Replace("/ladder_rank_awd/", string.Empty).ToUint() + 1;
            title = SystemManager.database.GetLanguagePark("ui_text", "messenger_title23");
        }
        else if (maildata.title.Contains("/sellitm"))
        {
            title = SystemManager.database.GetLanguagePark("newpanel", "marketMsg");
        }
        else if (maildata.title.Contains("lvl_mail#"))
        {
            string levelNo = maildata.title.Replace("lvl_mail#", string.Empty);
            title = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "messenger_title24"), SystemManager.database.GetLanguagePark("levelName", levelNo));
            var verify = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("jiuchongtian");
            if (verify != null)
            {
                int level = 0;
                int.TryParse(levelNo, out level);
                if (levelNo == "999" || verify.Contains(level))
                {
                    title = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "messenger_title24"), SystemManager.database.GetLanguagePark("newpanel", "tower"));
                }
            }
        }
        else if (maildata.title.split("/").Length == 5)
        {
            title = SystemManager.database.GetLanguagePark("bossrank", maildata.title.split("/")[1]);
        }
        else if (maildata.title.Contains("divorce_"))
        {
            title = SystemManager.database.GetLanguagePark("ui_text", "messenger_title25");
        }
        else if (maildata.title.Contains("getybitem_"))
        {
            title = SystemManager.database.GetLanguagePark("ui_text", "messenger_title26");
        }
        else if (maildata.title.Contains("offlinetime"))
        {
            title = SystemManager.database.GetLanguagePark("ui_text", "messenger_title27");
        }
        else if (maildata.title.Contains("killmonawd_"))
        {
            title = SystemManager.database.GetLanguagePark("bossrank", "killmonawd");
        }
        //跨服周返利界面邮件
        else if (maildata.title.Contains("weekawd_"))
        {
            title = "[823801]" + SystemManager.database.GetLanguagePark("kuafu", "mail");
        }
        else if (maildata.title.Contains("lotterytmpawd_"))
        {
            title = "[823801]" + SystemManager.database.GetLanguagePark("lottery", "lotterytmpawdtitle_26");
        }
        return title;
    }

    /// <summary>
    /// 去掉系统邮件附件的物品
    /// </summary>
    /// <param name="mailid"></param>
    public void getMailItem(uint mailid)
    {
        // Clears the slots only when this mail is the selected one.
        if (mailid == selectId)
        {
            for (int i = 0; i < awardItems.Length; i++)
            {
                awardItems[i].SetValue(null);
            }
        }
        // The id is recorded in getMailID only when it has a row, and then that row's attachment
        // icon is hidden.
        if (mailList.ContainsKey(mailid))
        {
            getMailID.Add(mailid);
            NGUITools.SetActive(mailList[mailid].icon.gameObject, false);
        }
    }

    public void DelMail(uint mailid)
    {
        if (mailList.ContainsKey(mailid))
        {
            // DestroyImmediate removes the row at once, so GetComponentsInChildren below does not
            // return its toggle. Remove on a missing id does nothing.
            DestroyImmediate(mailList[mailid].gameObject);
        }
        mailList.Remove(mailid);

        if (mailid == selectId)
        {
            // GetComponentsInChildren without arguments skips inactive objects. The first
            // remaining toggle is turned on and all others off.
            UIToggle[] uitoggles = mailParant.GetComponentsInChildren<UIToggle>();
            for (int i = 0; i < uitoggles.Length; i++)
            {
                if (i == 0)
                {
                    uitoggles[i].value = true;
                }
                else
                {
                    uitoggles[i].value = false;
                }
            }
        }

        mailParant.GetComponent<UITable>().repositionNow = true;


        // This reads the mailData lists, so the result depends on whether the data layer has
        // already dropped the deleted mail.
        if (GameDataManager.mailData._mail_list.Count == 0 && GameDataManager.mailData._Gmail_list.Count == 0)
        {
            NGUITools.SetActive(none, true);

            NGUITools.SetActive(right, false);
            NGUITools.SetActive(left, false);
        }
        else
        {
            NGUITools.SetActive(none, false);

            NGUITools.SetActive(right, true);
            NGUITools.SetActive(left, true);
        }
    }

    public void OnClickDelAll()
    {
        int j = 0;
        // The confirm callback walks the live player mails only; system mails are not touched.
        // Mails whose row still shows the attachment icon are counted in j and kept. Ids above
        // ADD_MAIL_CARDS_NUMBER go to delMailSuccess, and the rest go to del_mail.
        UIToolTipManager.Instance.ShowSystemTip(SystemManager.database.GetLanguagePark("newpanel", "deleteAllMail"), () =>
       {
           for (int i = 0; i < GameDataManager.mailData._mail_list.Count; i++)
           {
                   if (mailList.ContainsKey(GameDataManager.mailData._mail_list[i].id) && mailList[GameDataManager.mailData._mail_list[i].id].icon.gameObject.activeSelf)
                   {
                       j++;
                   }
                   else if (GameDataManager.mailData._mail_list[i].id > GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER)
                   {
                       GameDataManager.mailData.delMailSuccess(GameDataManager.mailData._mail_list[i].id);
                   }
                   else
                   {
                       GameDataManager.mailData.del_mail(GameDataManager.mailData._mail_list[i].id);
                   }

           }

           // When every player mail was kept, the cantDeleteMail tip appears. With no player
           // mails, j and Count are both 0, so the tip also shows.
           if ( j == GameDataManager.mailData._mail_list.Count )
           {
               UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "cantDeleteMail"), PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);
           }

       }, () =>
       {
            
       });
        // The sound plays on the click itself, before the confirm dialog is answered.
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    
    //一键领取邮件
    public void OnClickOneKey()
    {
        // 先领取玩家邮件 然后领取系统邮件
        for (int i = 0; i < GameDataManager.mailData._mail_list.Count; i++)
        {
            // Player mails below ADD_MAIL_CARDS_NUMBER are claimed with -9999999. Those at or
            // above it are claimed as cards by their id minus that number.
            if (GameDataManager.mailData._mail_list[i].id < GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER)
            {
                //-9999999代表没有学卡等级的月卡和天卡
                GameDataManager.mailData.get_mail_item(GameDataManager.mailData._mail_list[i].id, -9999999);
            }
            else
            { 
                GameDataManager.cardData.php_get_card_id(GameDataManager.mailData._mail_list[i].id - GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER);
            }
        }
        for (int i = 0; i < GameDataManager.mailData._Gmail_list.Count; i++)
        {
            // System mails below ADD_MAIL_CARDS_NUMBER are claimed with 1; any at or above it are
            // skipped.
            if (GameDataManager.mailData._Gmail_list[i].id < GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER)
            {
                GameDataManager.mailData.get_mail_item(GameDataManager.mailData._Gmail_list[i].id, 1);
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnClickDel()
    {
        // The mailList indexer throws if selectId has no row, so a listed mail must be selected. A
        // visible attachment icon blocks deletion and shows the cantDeleteMail tip.
        if (mailList[selectId].icon.gameObject.activeSelf)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "cantDeleteMail"), PopTipMsgType.SYSMSG_TYPE_CENTER3, 0, false);
            return;
        }

        UIToolTipManager.Instance.ShowSystemTip(SystemManager.database.GetLanguagePark("newpanel", "isDelete"), () =>
        {
            // Uses the same split as the delete-all callback: ids above ADD_MAIL_CARDS_NUMBER go
            // to delMailSuccess, others to del_mail.
            if (selectId > GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER)
            {
                GameDataManager.mailData.delMailSuccess(selectId);
            }
            else
            {
                GameDataManager.mailData.del_mail(selectId);
            }

        }, () =>
        {

        });
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnClickGet()
    {
        // Above ADD_MAIL_CARDS_NUMBER, the card request gets selectId minus that number. Otherwise
        // get_mail_item gets -9999999 for a player mail and 1 for a system mail, matching
        // OnClickOneKey.
        if (selectId > GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER)
        {
            GameDataManager.cardData.php_get_card_id(selectId - GameDataManager.cardData.ADD_MAIL_CARDS_NUMBER);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
        else
        {
            GameDataManager.mailData.get_mail_item(selectId, !_selectIsGlmail() ? -9999999 : 1);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");   
        }

    }

    /// <summary>
    /// 判断选择的邮件是不是GM邮件
    /// </summary>
    /// <returns></returns>
    bool _selectIsGlmail()
    {
        // Searches the panel's copy from the last mailRank, so a system mail that arrived later is
        // not recognised until the next rebuild.
        if (_Gmail_list.Count > 0)
        {
            for (int i = 0; i < _Gmail_list.Count; i++)
            {
                if (selectId == _Gmail_list[i].id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    private bool IsGmail(uint id)
    {
        // Does the same search as _selectIsGlmail for a given id instead of selectId.
        if (_Gmail_list.Count > 0)
        {
            for (int i = 0; i < _Gmail_list.Count; i++)
            {
                if (id == _Gmail_list[i].id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void OnClickClose()
    {
        // Hides the pad, then passes checkMailRed's result and 2 to the main panel's RedBack.
        ShowPad(false);
        GUIManager.MainGUIPanel.RedBack(GUIManager.MailPanel.checkMailRed(),2);
    }
}
