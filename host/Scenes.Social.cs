// The social screens' prefabs (the chat room, the friends, the mail, the clans, the marriage, the rankings): what the code looks up or binds beyond the engine's placeholder.
using System;
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterSocial()
        {
            EngineHost.RegisterPrefab("ChatRoom", ChatScreen);
            EngineHost.RegisterPrefab("FriendPanel", FriendScreen);
            EngineHost.RegisterPrefab("Pad_mail", MailScreen);
            EngineHost.RegisterPrefab("Pad_Rank", RankScreen);
            EngineHost.RegisterPrefab("Pad_Clan", ClanScreen);
            EngineHost.RegisterPrefab("Pad_Marry", MarryScreen);
        }

        /// <summary>
        /// The main screen's social parts: the bottom tips of a new mail (its click opens the mail) and of a friend request
        /// (its click opens the friends and hides the tip), and the chat's lines (a click opens the chat room).
        /// </summary>
        static partial void MainScreenSocial(GameObject prefab, Pad_MainGUI main)
        {
            Label(main.BottomTips[0], "Label").text = "New mail";
            main.BottomTips[0].AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickMail));
            Label(main.BottomTips[4], "Label").text = "Friend request";
            UIButton friend = main.BottomTips[4].AddComponent<UIButton>();
            friend.onClick.Add(new EventDelegate(main.OnClickFriend));
            friend.onClick.Add(new EventDelegate(main.OnClickTipFriend));
            main.talkList.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickOpenChat));
        }

        /// <summary>
        /// The chat room's prefab: its radios (radio_0 all .. radio_5 private, group 61), the send and close buttons, and the
        /// template of a line (hidden) with its own, another's and the system's layouts, each holding its parts (another's
        /// head offers the actions on that player; a voice line's bubble, its own or another's, plays its clip).
        /// </summary>
        static void ChatScreen(GameObject prefab)
        {
            ChatRoom room = prefab.GetComponent<ChatRoom>();
            for (int i = ChatRoom.RADIO_ALL; i <= ChatRoom.RADIO_PRIVATE; i++)
                Toggle(prefab, "radio_" + i, 61, i == ChatRoom.RADIO_WORLD, room.OnRadioChange);
            Button(prefab, "btn_send", room.OnClickSend);
            Button(prefab, "btn_close", room.TogglePad);
            ShowChatPrebab line = room.chatItemPrefab.GetComponent<ShowChatPrebab>();
            Transform item = room.chatItemPrefab.transform;
            for (int i = item.childCount - 1; i >= 0; i--)
            {
                Transform part = item.GetChild(i);
                GameObject layout = part.name.StartsWith("sel") ? line.self : part.name.StartsWith("other") ? line.other : part.name.StartsWith("Sys") ? line.sys : null;
                if (layout != null && part.gameObject != layout)
                    part.parent = layout.transform;
            }
            line.otherheadsprite.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(line.OnClickHead));
            line.otherYy.AddComponent<UIButton>().onClick.Add(new EventDelegate(line.onClickOtherYY));
            line.selYy.AddComponent<UIButton>().onClick.Add(new EventDelegate(line.OnClickSelfYY));
            room.chatItemPrefab.SetActive(false);
        }

        /// <summary>
        /// The friends' prefab: its tabs (Toggle_1 friends, Toggle_2 enemies, Toggle_3 the black list, Toggle_4 the
        /// requests), the add dialog (its title, the name, its sure button; hidden), the option panel with the chosen
        /// player's name and each list's options,
        /// the delete buttons (their caption the second child), and the row template (hidden; its button opens the
        /// options, or accepts a request; its delete toggle, shown as the friends are chosen to delete). The add dialog's
        /// cancel; the friend's options (private chat, team invitation, joining its team, its info, its name copied), an
        /// enemy's and a black-listed one's (made a friend, removed) and the options' close; the requests' page's
        /// buttons (all accepted, other players asked for); the delete buttons (choosing, deleting those chosen, back);
        /// the close button; the side tabs.
        /// </summary>
        static void FriendScreen(GameObject prefab)
        {
            FriendPanel panel = prefab.GetComponent<FriendPanel>();
            for (int i = 1; i <= 4; i++)
                Toggle(prefab, "Toggle_" + i, 62, i == 1, panel.OnToggleTab);
            panel.btn_add.onClick.Add(new EventDelegate(panel.OnClickAddFriend));
            panel.friendName.transform.parent = panel._titleNmae.transform.parent = panel.addfriendPanel.transform;
            Label(panel.addfriendPanel, "labExplain");
            Label(Button(panel.addfriendPanel, "btnSure", panel.OnClickSure).gameObject, "lab");
            panel.addfriendPanel.SetActive(false);
            foreach (GameObject opts in new[] { panel.FriendOptPanel, panel.EmemyOptPanel, panel.BlackOptPanel })
                opts.transform.parent = panel.OptPanel.transform;
            panel.OptNameLabel.transform.parent = panel.OptPanel.transform;
            Button(panel.FriendOptPanel, "btn_black", panel.OnClickAddBlack);
            Button(panel.FriendOptPanel, "btn_del", panel.OnClickDel);
            Button(panel.BlackOptPanel, "btn_del", panel.OnClickDelBlack);
            Button(panel.addfriendPanel, "btnCancel", panel.OnClickCancle);
            Button(panel.FriendOptPanel, "btn_private", panel.OnClickPrivate);
            Button(panel.FriendOptPanel, "btn_invite", panel.OnClickInvite);
            Button(panel.FriendOptPanel, "btn_join", panel.OnClickJoin);
            Button(panel.FriendOptPanel, "btn_view", panel.OnClickView);
            Button(panel.FriendOptPanel, "btn_copy", panel.OnClickCopy);
            Button(panel.EmemyOptPanel, "btn_add", panel.OnClickAdd);
            Button(panel.EmemyOptPanel, "btn_del", panel.OnClickDelEmemy);
            Button(panel.BlackOptPanel, "btn_add", panel.OnClickAdd);
            Button(panel.OptPanel, "btn_close", panel.OnClickCloseOPT);
            panel.addAll.AddComponent<UIButton>().onClick.Add(new EventDelegate(panel.OnClickAndAllFriend));
            Button(panel.addAll, "btn_change", panel.OnClickChangeALot);
            EventDelegate.Callback[] deletes = { panel.OnClickDeleteAll, panel.OnClickBack, panel.DeleteAllFriends };
            GameObject[] deleteButtons = { panel.DeleteBtn, panel.BackBtn, panel.DeleteAllBtn };
            for (int i = 0; i < deletes.Length; i++)
            {
                Child(deleteButtons[i], "Background");
                Label(deleteButtons[i], "Label");
                deleteButtons[i].AddComponent<UIButton>().onClick.Add(new EventDelegate(deletes[i]));
            }
            Button(prefab, "btn_close", panel.OnClickCLose);
            SideTabs(prefab, "friend");
            template_firend row = panel._friend;
            row.uilables = new[] { Label(row.gameObject, "uilables_0") };
            row.btn_offLien.onClick.Add(new EventDelegate(row.OnClickOpt));
            row.DeleteSelectTog.AddComponent<UIToggle>().onChange.Add(new EventDelegate(row.SelectAct));
            row.gameObject.SetActive(false);
        }

        /// <summary>
        /// The mail's prefab: its red points (friends, mail), the row template (a toggle, hidden), the attachment's
        /// cells (built by the editor's "creatckbag" menu from the bag's cell prefab), the chosen mail's pane (its title,
        /// text, sender and date, which UpdateMail fills as it shows the pane; the take and delete buttons); the list's
        /// take-all and delete-all buttons, the close button, the side tabs.
        /// </summary>
        static void MailScreen(GameObject prefab)
        {
            mailPanel panel = prefab.GetComponent<mailPanel>();
            panel.RedPoint = Objects(prefab, "RedPoint", 2);
            panel.tmail.gameObject.AddComponent<UIToggle>().group = 63;
            panel.tmail.gameObject.SetActive(false);
            panel.templateBg = Resources.Load<GuiBagItem>("GuiBagItem");
            panel.creatckbag();
            foreach (UILabel detail in new[] { panel.mailTitle, panel.mailDesc, panel.mailType, panel.mailDate })
                detail.transform.parent = panel.right.transform;
            Button(panel.right, "btn_get", panel.OnClickGet);
            Button(panel.right, "btn_del", panel.OnClickDel);
            Button(panel.left, "btn_onekey", panel.OnClickOneKey);
            Button(panel.left, "btn_delall", panel.OnClickDelAll);
            Button(prefab, "btn_close", panel.OnClickClose);
            SideTabs(prefab, "mail");
        }

        /// <summary>
        /// The rankings' prefab: a toggle per ranking (the Nth asks for type N: rank_1 cloaks, rank_2 levels, rank_3 combat
        /// power, Pvp the PvP ladder, which the activity hall's rank list button chooses by that name; none on until one is
        /// chosen), five rows of a page, each with its action button, and the close button.
        /// </summary>
        static void RankScreen(GameObject prefab)
        {
            pad_rank rank = prefab.GetComponent<pad_rank>();
            rank.rankToggles = new UIToggle[4];
            string[] captions = { "Cloaks", "Levels", "Combat power", "PvP" };
            for (int i = 0; i < rank.rankToggles.Length; i++)
            {
                rank.rankToggles[i] = Toggle(prefab, i < 3 ? "rank_" + (i + 1) : "Pvp", 64, false, null);
                Label(rank.rankToggles[i].gameObject, "Label").text = captions[i];
            }
            GameObject rows = Child(prefab, "rows");
            rank.rankChilds = new RankChildCtr[5];
            for (int i = 0; i < rank.rankChilds.Length; i++)
            {
                RankChildCtr row = Wire(Child(rows, "row_" + i).AddComponent<RankChildCtr>());
                // The row's action button: its frame and caption; its click offers the row's player's actions.
                row.operate.AddComponent<UIButton>().onClick.Add(new EventDelegate(row.OperateFunction));
                row.operate.AddComponent<UISprite>();
                Label(row.operate, "Label");
                rank.rankChilds[i] = row;
            }
            Button(prefab, "btn_close", rank.TogglePad);
        }

        /// <summary>
        /// The clans' prefab: its page tabs (group 53, named as ChangeTogVlaue reads them), the search box's caption; the
        /// list, member and log pages' captions (the list page's with its search box), the list page's create button and
        /// its list (the rows' parent) and the creation panel (its name, its create button; hidden), the templates of
        /// a clan row (a frame with its highlight as its first child; its join button), of a member row (two children
        /// before its parts) and of a request row (its approve and refuse buttons; hidden), the log's list and row (its
        /// text and time), the own clan page's rows of ranks (picture, job, name) and its leave and dismiss buttons; the
        /// donation page (its tab; the gold and yuanbao typed, their donate buttons, the leader's upgrade button, the day's
        /// wage's take button; hidden);
        /// the skills page (its tab, its list's table
        /// and the template of a skill's row, with its learn button; hidden); the tasks page (its tab, its list's table, the
        /// template of a task's row, a toggle of group 57 with five stars; hidden; the button that acts on the task chosen,
        /// with its caption and the caption's frame; the paid refresh's button and its confirmation, hidden, with its
        /// question and its sure button (its caption)); the shop page (its tab, its list's table and the
        /// template of a row of goods, with its buy button; hidden); the close button.
        /// </summary>
        static void ClanScreen(GameObject prefab)
        {
            ClanPanel panel = prefab.GetComponent<ClanPanel>();
            foreach (string tab in new[] { "myClan", "ClanMember", "ClanApply", "ClanList", "ClanLog", "ClanGongXian", "ClanSkill", "ClanShop", "ClanTask" })
                Toggle(panel.Tog.gameObject, tab, 53, false, panel.ChangeTogVlaue);
            Button(prefab, "btn_close", panel.closePanel);
            Label(panel.StringSearch.gameObject, "Label");
            Label(Button(panel.ClanListPage, "btn_create", panel.onCreate).gameObject, "Label").text = "Create a clan";
            CreatClanPanel create = panel._CreatClanPanel.AddComponent<CreatClanPanel>();
            Wire(create);
            Button(panel._CreatClanPanel, "btn_create", create.CreatClan);
            panel._CreatClanPanel.SetActive(false);
            GameObject frame = Child(panel.ClanListPrefab, "frame");
            frame.AddComponent<UISprite>();
            Child(frame, "highlight").AddComponent<UISprite>();
            clanlist row = Wire(panel.ClanListPrefab.AddComponent<clanlist>());
            Button(panel.ClanListPrefab, "btn_join", row.Onclick);
            Child(panel.MemberPrefab, "frame").AddComponent<UISprite>();
            Child(panel.MemberPrefab, "line").AddComponent<UISprite>();
            clanmemberfun options = Wire(Child(panel.ClanMemberPage, "funbtn").AddComponent<clanmemberfun>());
            options.btnnames = Array.ConvertAll(Objects(options.gameObject, "btnnames", 21), o => o.AddComponent<UILabel>());
            clanMemberinfo member = panel.MemberPrefab.AddComponent<clanMemberinfo>();
            member.funpage = options;
            Wire(member);
            ClanGongXian donate = panel._clanGongXian;
            donate.gold.onChange.Add(new EventDelegate(donate.OnInputGoldChange));
            Button(donate.gameObject, "btn_donate_gold", donate.OnDonationGold);
            donate.yb.onChange.Add(new EventDelegate(donate.OnInputYBChange));
            Button(donate.gameObject, "btn_donate_yb", donate.OnDonationYB);
            donate.btn_upgrade.AddComponent<UIButton>().onClick.Add(new EventDelegate(donate.OnClickUpgrade));
            Button(donate.gameObject, "btn_get", donate.OnClickGet);
            donate.gameObject.SetActive(false);
            ClanSkill skills = panel._clanSkill;
            skills.skillParent.AddComponent<UITable>();
            template_clan_skill skill = Wire(skills.template);
            skill.btn_up.onClick.Add(new EventDelegate(skill.OnClickbtn));
            skill.gameObject.SetActive(false);
            ClanTask tasks = panel._clanTask;
            tasks.taskParent.AddComponent<UITable>();
            template_clan_task task = tasks.template;
            foreach (GameObject star in Objects(task.stars, "star", 5))
                star.AddComponent<UISprite>();
            task.gameObject.AddComponent<UIToggle>().group = 57;
            task.GetComponent<UIToggle>().onChange.Add(new EventDelegate(task.OnClickTask));
            task.gameObject.SetActive(false);
            UIButton taskButton = Button(tasks.gameObject, "btn_do", tasks.OnClickDo);
            taskButton.gameObject.AddComponent<BoxCollider>();
            tasks.btn_label.transform.parent = taskButton.transform;
            Child(tasks.btn_label.gameObject, "Background").AddComponent<UISprite>();
            Button(tasks.gameObject, "btn_refresh", tasks.onClickRefersh);
            tasks.tip.transform.parent = tasks.showtip.transform;
            tasks.lable6.transform.parent = Button(tasks.showtip, "btn_sure", tasks.OnSure).transform;
            tasks.showtip.SetActive(false);
            ClanShop shop = panel._clanShop;
            shop.shopParent.AddComponent<UITable>();
            template_clan_shop goods = Wire(shop.template);
            goods.btn_up.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(goods.OnClickbtn));
            goods.gameObject.SetActive(false);
            applyListprefab request = Wire(panel.ApplyPrefab.AddComponent<applyListprefab>());
            request.agree.AddComponent<UIButton>().onClick.Add(new EventDelegate(request.applybtn));
            request.disagree.AddComponent<UIButton>().onClick.Add(new EventDelegate(request.delete));
            panel.ApplyPrefab.SetActive(false);
            Child(panel.ClanLogPage, "list").AddComponent<UIGrid>();
            Wire(panel.Logprefab.AddComponent<clanLog>());
            panel.Logprefab.AddComponent<UIDragScrollView>();
            for (int i = 0; i < 5; i++)
            {
                GameObject rank = Child(panel.MyClanPage.honourlist, "rank_" + i);
                Child(rank, "picture").AddComponent<UISprite>();
                Label(rank, "job");
                Label(rank, "name");
            }
            panel.MyClanPage.btn_quit.AddComponent<UIButton>().onClick.Add(new EventDelegate(panel.MyClanPage.quitClan));
            panel.MyClanPage.btn_dissolution.AddComponent<UIButton>().onClick.Add(new EventDelegate(panel.MyClanPage._onDismissClan));
            // The list's rows on the list page, which the tabs (ChangeTog) show and hide; so each page's captions: the list
            // page's (with its search box, which filters the rows), the members' and the log's.
            panel.CnanLIst.parent = panel.ClanListPage.transform;
            foreach (Component part in new Component[] { panel.ClanListTitleLab, panel.ClanListTitleLab1, panel.ClanListTitleLab2, panel.ClanListTitleLab3,
                panel.ClanListTitleLab4, panel.ClanListTitleLab5, panel.ClanListBtnLab2, panel.StringSearch })
                part.transform.parent = panel.ClanListPage.transform;
            foreach (UILabel title in new[] { panel.ClanmemberTitleLab, panel.ClanmemberTitleLab1, panel.ClanmemberTitleLab2, panel.ClanmemberTitleLab3,
                panel.ClanmemberTitleLab4, panel.ClanmemberTitleLab5 })
                title.transform.parent = panel.ClanMemberPage.transform;
            panel.ClanLogTitleLab1.transform.parent = panel.ClanLogTitleLab2.transform.parent = panel.ClanLogPage.transform;
            // The clans' buttons that the team area binds (Scenes.Teams.cs).
            ClanButtons(panel);
        }

        /// <summary>
        /// The marriage's prefab: its tabs' captions (on the married view) and red points; the proposal page with its rings (a cell of the bag's
        /// cell prefab each, one for each of the marriage's rings, and its buy button), the button that opens the list of friends to choose and
        /// that list's rows (in its popup); the page of a proposal to the player, with the ring offered and its accept and refuse buttons;
        /// the advert's button (a line on the camp's channel) and the close button; the married view's close and its tabs (group 301, named as LeftOptionValueChanged reads them: the couple's page, with its
        /// ring's cell and its ring page, its private panel, its next level's material with its buy; the divorce page, with its kinds by agreement, forced and from a spouse gone, group 302, and its
        /// button; the level tab's page (the couple's copies); the couple's tree, whose page is the tree's own object, with its eleven captions, its seven attribute
        /// rows (each with its value and its next level's gain), its raise button and its feed buttons (one, and on until
        /// the seeds run out), each with its caption, the caption of its top level's mark, its rule's button, its love skills and their detail; the sweetness page, its raise and its
        /// flowers, whose panel counts them: one more, one less, the most, with the ingots' auto-buy or not).
        /// </summary>
        static void MarryScreen(GameObject prefab)
        {
            Pad_Marry marry = prefab.GetComponent<Pad_Marry>();
            marry.TogLabs = Array.ConvertAll(Objects(marry.MarriedBg, "TogLabs", 10), o => o.AddComponent<UILabel>());
            marry.MarryRed = Objects(prefab, "MarryRed", 4);
            GetMarry propose = marry._getMarryPage;
            propose.attrlabel = Array.ConvertAll(Objects(propose.gameObject, "attrlabel", 4), o => o.AddComponent<UILabel>());
            propose.Rings = new MarryRingitem[3];
            for (int i = 0; i < propose.Rings.Length; i++)
            {
                MarryRingitem ring = Wire(Child(propose.gameObject, "Ring_" + i).AddComponent<MarryRingitem>());
                UnityEngine.Object.DestroyImmediate(ring.Ringitem.gameObject);
                ring.Ringitem = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), ring.transform);
                Button(ring.gameObject, "btn_buy", ring.OnClickBuy);
                propose.Rings[i] = ring;
            }
            Button(propose.gameObject, "btn_friends", propose.showPopup);
            Button(propose.gameObject, "btn_advert", propose.OnClickSendMsg);
            Button(propose.gameObject, "btn_close", propose.CloseGetMarry);
            propose.popupList.parent = propose.PopPage.transform;
            for (int i = 0; i < 5; i++)
                Wire(Child(propose.popupList.gameObject, "friend_" + i).AddComponent<temp_friend_info>());
            AskMarry ask = marry._askMarryPage;
            UnityEngine.Object.DestroyImmediate(ask.RingItem.gameObject);
            ask.RingItem = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), ask.transform);
            Button(ask.gameObject, "btn_agree", ask.OnClickAgree);
            Button(ask.gameObject, "btn_refuse", ask.OnClickDisagree);
            marry.marrytog = Toggle(marry.MarriedBg, "mate", 301, false, marry.LeftOptionValueChanged);
            marry.dismarrytog = Toggle(marry.MarriedBg, "divorce", 301, false, marry.LeftOptionValueChanged);
            Button(marry.MarriedBg, "btn_close", marry.CloseUI);
            ToMarry couple = marry._toMarry;
            couple.transform.parent = marry.ToMarryPage.transform;
            couple.initInfoLab = Labels(couple.gameObject, "initInfoLab", 5);
            UnityEngine.Object.DestroyImmediate(couple.Ringitem.gameObject);
            couple.Ringitem = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), couple.transform);
            // The ring page (its button; hidden): its list holds a cell for each of the two rings that it offers, then
            // each one's button (its caption first), whose click hands it to OnClickChangeBtn.
            Button(couple.gameObject, "btn_ring", couple.OpenRingPage);
            couple.ChangeRingList.parent = couple.ChangeRingPage.transform;
            for (int i = 0; i < 2; i++)
                UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), couple.ChangeRingList).name = "ring_" + i;
            for (int i = 0; i < 2; i++)
            {
                GameObject change = Child(couple.ChangeRingList.gameObject, "change_" + i);
                Label(change, "Label");
                change.AddComponent<UIButton>().onClick.Add(Handler(couple, "OnClickChangeBtn", change));
            }
            couple.ChangeRingPage.SetActive(false);
            ToDivorce divorce = marry._toDivorce;
            divorce.transform.parent = marry.ToDivorcePage.transform;
            Toggle(divorce.gameObject, "agreement", 302, false, divorce.ToggleValueChange);
            Toggle(divorce.gameObject, "force", 302, false, divorce.ToggleValueChange);
            Toggle(divorce.gameObject, "disappear", 302, false, divorce.ToggleValueChange);
            Button(divorce.gameObject, "btn_divorce", divorce.OnClickDivorce);
            marry.LoveTreeTog = Toggle(marry.MarriedBg, "loveTree", 301, false, marry.LeftOptionValueChanged);
            LoveTree tree = marry.lovetree;
            UnityEngine.Object.DestroyImmediate(marry.LoveTreePage);
            marry.LoveTreePage = tree.gameObject;
            tree.loveTreeLabs = Labels(tree.gameObject, "loveTreeLabs", 11);
            AttributeRows(tree.TreeAttPanernt.gameObject);
            tree.Upgradebtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(tree.OnClickUpGrade));
            // The feed buttons' and the raise button's captions under them, the top level's under its mark (SetLabs).
            tree.loveTreeLabs[4].transform.parent = Button(tree.UpDateLvl, "clkupdatelvl", tree.OnClickTrainMarryTree).transform;
            tree.loveTreeLabs[5].transform.parent = Button(tree.UpDateLvl, "btn_auto", tree.OnClickTranMarryTreeAuto).transform;
            tree.loveTreeLabs[6].transform.parent = tree.Upgradebtn.transform;
            tree.loveTreeLabs[7].transform.parent = tree.Max.transform;
            Button(tree.gameObject, "btn_rule", tree.OnclickRule);
            // The love skills' slots, one for each of the skills table's two (LoveSkill binds their icon and upgrade
            // mark); the skill's detail, hidden until an icon is clicked, with its upgrade button's caption and its close.
            tree.loveSkills = new LoveSkill[2];
            for (int i = 0; i < tree.loveSkills.Length; i++)
                tree.loveSkills[i] = Wire(Child(tree.SkillList.gameObject, "skill_" + i).AddComponent<LoveSkill>());
            Label(tree.showMarrySkill.UpBtn, "Label");
            tree.showMarrySkill.UpBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(tree.showMarrySkill.OnClickUp));
            Button(tree.showMarrySkill.gameObject, "btn_close", tree.showMarrySkill.Close);
            tree.showMarrySkill.gameObject.SetActive(false);
            // The couple's page's raise button; the sweetness tab, whose page is the heart's own object, with its seven
            // attribute rows, its points' caption, its flower button and its raise button (their captions); the flower
            // panel (the chosen flower's cell, its send button; hidden).
            Button(couple.gameObject, "btn_uplvl", couple.OnclickUpdata);
            // The next level's material's add button, which buys one (shown while the level asks one).
            couple.AddNeedItem.AddComponent<UIButton>().onClick.Add(new EventDelegate(couple.OnclickbuyStone));
            // The couple's private panel (its button; hidden): the teleport to the mate, a whisper to the mate, the couple's
            // team, the log, the mate's info, its close; their captions.
            Button(couple.gameObject, "btn_secret", couple.OnClickOpenSerectPanel);
            couple.Transbtn.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(couple.OnClickTrans));
            couple.Transbtn.transform.parent = couple.SerectPanel.transform;
            Button(couple.SerectPanel, "btn_whisper", couple.OnClickWhisper);
            Button(couple.SerectPanel, "btn_concentric", couple.OnClickConcentric);
            Button(couple.SerectPanel, "btn_log", couple.OnClickLog);
            Button(couple.SerectPanel, "btn_look", couple.OnClickLook);
            Button(couple.SerectPanel, "btn_close", couple.OnClickCloseSerect);
            foreach (UILabel caption in new[] { marry.serectlab0, marry.serectlab1, marry.serectlab2, marry.serectlab3, marry.serectlab4 })
                caption.transform.parent = couple.SerectPanel.transform;
            couple.SerectPanel.SetActive(false);
            // The couple's page's interactions (hand, hug, kiss: their tip's button, their price, their button with its
            // caption, named as ToMarryOnClick reads them; SetInteractInfo binds both buttons).
            string[] interactions = { "hand", "hug", "kiss" };
            UILabel[] interactionCaptions = { marry.HandbtnName, marry.HugbtnName, marry.KissbtnName };
            couple.InteractionBtns = Objects(couple.gameObject, "InteractionBtns", interactions.Length);
            for (int i = 0; i < interactions.Length; i++)
            {
                Child(couple.InteractionBtns[i], interactions[i] + "Tips").AddComponent<UIButton>();
                Label(couple.InteractionBtns[i], "price");
                interactionCaptions[i].transform.parent = Child(couple.InteractionBtns[i], interactions[i]).AddComponent<UIButton>().transform;
            }
            // The level tab: its page holds a row of the couple's copies for each row of general.xml's marry_level (one),
            // the award cells of the current row's copy and the button that enters it.
            marry.lvltog = Toggle(marry.MarriedBg, "lvl", 301, false, marry.LeftOptionValueChanged);
            ToLVL level = marry._toLVL;
            level.transform.parent = marry.ToLVLPage.transform;
            Wire(Child(level.lvlParent.gameObject, "level_0").AddComponent<temp_marry_level>());
            for (int i = 0; i < 2; i++)
                UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), level.AwdParent);
            Button(level.gameObject, "btn_enter", level.OnClickEnter);
            Toggle(marry.MarriedBg, "eyeToeye", 301, false, marry.LeftOptionValueChanged);
            ToHeart heart = marry._toHeart;
            heart.transform.parent = marry.ToEyetoEyePage.transform;
            heart.attrLab = new UILabel[0];
            AttributeRows(heart.AttParent.gameObject);
            Label(heart.Sweetpt.gameObject, "Label");
            heart.sendbtnName.transform.parent = Button(heart.gameObject, "btn_flower", heart.OnClickOpenFlower).transform;
            heart.upBtnName.transform.parent = Button(heart.gameObject, "btn_up", heart.UpGrade).transform;
            SendFlowers flowers = marry._sendFlowers;
            UnityEngine.Object.DestroyImmediate(flowers.NeedItem.gameObject);
            flowers.NeedItem = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), flowers.transform);
            Button(flowers.gameObject, "btn_send", flowers.OnClickSend);
            flowers.Autobuy.onChange.Add(new EventDelegate(flowers.OnClickAutobuy));
            Button(flowers.gameObject, "btn_add", flowers.OnClickAdd);
            Button(flowers.gameObject, "btn_minus", flowers.OnClickMinus);
            Button(flowers.gameObject, "btn_max", flowers.OnClickMax);
            Button(flowers.gameObject, "btn_close", flowers.OnClickClose);
            flowers.gameObject.SetActive(false);
        }

        /// <summary>
        /// The side tabs that the mail, friends and system screens share (mail, friend, setting: each shows its screen and
        /// hides the other two); the screen's own tab, in its chosen state, does nothing.
        /// </summary>
        static void SideTabs(GameObject prefab, string own)
        {
            MFSJumpCtr tabs = Wire(Child(prefab, "sideTabs").AddComponent<MFSJumpCtr>());
            UISprite[] sprites = { tabs.mail, tabs.friend, tabs.setting };
            EventDelegate.Callback[] jumps = { tabs.JumpToMail, tabs.JumpToFriend, tabs.JumpToSetting };
            for (int i = 0; i < sprites.Length; i++)
            {
                sprites[i].gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(jumps[i]));
                if (sprites[i].name == own)
                    sprites[i].spriteName = "侧标签选中态";
            }
        }

        /// <summary>
        /// The seven rows of a marriage page's attributes, each with its value and its next level's gain.
        /// </summary>
        static void AttributeRows(GameObject parent)
        {
            for (int i = 0; i < 7; i++)
            {
                UILabel att = Label(parent, "att_" + i);
                Label(att.gameObject, "value");
                Label(att.gameObject, "next");
            }
        }
    }
}
