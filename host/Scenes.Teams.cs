// The team and trade screens' prefabs (the team screen, the trade screen), the main screen's team parts, the team
// tips and the clans' screen's buttons that the team area binds: what the code looks up or binds beyond the engine's
// placeholder.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterTeams()
        {
            EngineHost.RegisterPrefab("Pad_Team", TeamScreen);
            EngineHost.RegisterPrefab("Pad_Trade", TradeScreen);
            EngineHost.RegisterPrefab("Pad_TeamConfirm", TeamConfirmScreen);
        }

        /// <summary>
        /// The main screen's team parts: the team button, the bottom tips (hidden until a tip shows; the team invitation's
        /// and the join requests' take their clicks), the team list (five rows, each member's name and level shown with
        /// the row; a click on a row opens its menu, with the captions of its buttons), the mark of a member followed, the
        /// mission track's team tab and the view of a player in no team (hidden; its buttons, with their captions, make a
        /// team or find one on the team screen), and the head of the other player clicked (hidden; its click offers the
        /// actions on that player).
        /// </summary>
        static void MainScreenTeams(GameObject prefab, Pad_MainGUI main)
        {
            Button(prefab, "btn_team", main.OnClickTeam);
            // The clan icon's first click also ends the clan dot that stays on until then (its click opens the clan
            // screen through the listener that the screen sets).
            main.IconAllBtn[9].AddComponent<UIButton>().onClick.Add(new EventDelegate(main.setFirstClickClan));
            main.BottomTips = Objects(prefab, "BottomTips", "", "", "", "Team invitation", "", "", "Join requests", "", "", "");
            foreach (GameObject tip in main.BottomTips)
                tip.SetActive(false);
            main.BottomTips[3].AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickTipTeam));
            main.BottomTips[6].AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickAttTeam));
            main.hasTeamList = new template_main_team[5];
            for (int i = 0; i < main.hasTeamList.Length; i++)
            {
                template_main_team row = Wire(Child(main.hasTeam, "member_" + i).AddComponent<template_main_team>());
                row.PlayerName.transform.parent = row.PlayerLevel.transform.parent = row.msgGo.transform;
                main.hasTeamList[i] = row;
            }
            // A row's menu (hidden until a row is clicked; the screen shows the buttons that fit the row, in
            // _setArrButtonState's order): on another's row, follow it, go to it and, the leader's, make it the leader
            // or put it out; on the player's own, send where it stands to the team or leave the team; on the row of the
            // member followed, stop following (in the place of follow).
            string[] captions = { "Follow", "Go to", "Make leader", "Remove", "I am here", "Leave team", "Stop following" };
            EventDelegate.Callback[] actions = { main.OnClickArrbtnGensui, main.OnClickArrbtnChuansong, main.OnClickArrbtnYijiao,
                main.OnClickArrbtnQingli, main.OnClickArrbtnFasong, main.OnClickArrbtnLikai, main.OnClickArrbtnQuxiao };
            for (int i = 0; i < main.ArrButton.Length; i++)
            {
                main.ArrButton[i].transform.parent = main.arrBtnGo.transform;
                Label(main.ArrButton[i], "Label").text = captions[i];
                main.ArrButton[i].AddComponent<UIButton>().onClick.Add(new EventDelegate(actions[i]));
            }
            main.arrBtnGo.SetActive(false);
            // The mark of a member followed (hidden until the player follows one).
            Label(main.genzhanzhong, "Label").text = "Following";
            main.genzhanzhong.SetActive(false);
            // The team tab of the mission track: its click shows the team list, or the view of a player in no team
            // (hidden until then).
            main.team.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickTeamBtnWithoutLUA));
            Label(main.noTeam, "Label").text = "No team";
            TeamShow show = main.noTeam.AddComponent<TeamShow>();
            Label(Button(main.noTeam, "btn_create", show.CreatTeam).gameObject, "Label").text = "Create team";
            Label(Button(main.noTeam, "btn_find", show.FindTeam).gameObject, "Label").text = "Find a team";
            main.noTeam.SetActive(false);
            main.otherPlayerHead.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickOtherHead));
            main.otherPlayerHead.SetActive(false);
        }

        /// <summary>
        /// The team screen's tips: the list of all teams (its title, its "none" label, its grid, the row template, hidden,
        /// with its ask-to-join button's caption; its close), the requests to join the leader's team (the same, each row
        /// with its no and yes buttons' captions), the players to invite (below), the recruitment's text (its title,
        /// the text typed, its send button with its caption, its close) and the PK picker.
        /// </summary>
        static partial void TipsTeams(UIToolTipManager tips)
        {
            UIToolTeamPanel teams = tips.ToolTeamPanelTip;
            teams.noLabel.AddComponent<UILabel>();
            teams.listPos.gameObject.AddComponent<UIGrid>();
            Label(Wire(teams.listItem.AddComponent<teamItem>()).addBtn, "Label");
            teams.listItem.SetActive(false);
            Button(teams.gameObject, "btn_close", teams.OnClickClose);
            UIToolApplyPanel requests = tips.ToolApplyPanelTip;
            requests.noLabel.AddComponent<UILabel>();
            requests.listPos.gameObject.AddComponent<UIGrid>();
            applyItem request = Wire(requests.listItem.AddComponent<applyItem>());
            Label(request.noBtn, "Label");
            Label(request.yesBtn, "Label");
            requests.listItem.SetActive(false);
            requests.closeBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(requests.OnClickClose));
            // The invitation's list of a team's empty slot: its tabs (group 23, named as ChangeToggleIndex reads them: the
            // friends online, the clan's members online), its grid, the row template (hidden; its invite button and the grey
            // one, each with its caption), its close.
            UIToolInvitePanel invite = tips.ToolInvitePanelTip;
            invite.togFriend.name = "toggleB";
            invite.togNearby.name = "toggleC";
            foreach (UIToggle tab in new[] { invite.togFriend, invite.togNearby })
            {
                tab.group = 23;
                tab.onChange.Add(new EventDelegate(invite.ChangeToggleIndex));
            }
            invite.listPosC.gameObject.AddComponent<UIGrid>();
            inviteItem row = Wire(invite.listItem.AddComponent<inviteItem>());
            Label(row.addBtn, "Label");
            Label(row.GreyBtn, "Label");
            invite.listItem.SetActive(false);
            invite.closeBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(invite.OnClickClose));
            UIToolWriteTip write = tips.ToolWriteTip;
            write.input.label = Label(write.input.gameObject, "Label");
            write.TitleBtn.transform.parent = Button(write.gameObject, "btn_send", write.OnClick).transform;
            Button(write.gameObject, "btn_close", write.close);
            // The PK picker (the main screen's PK button, from level 50): a toggle of each PK state (group 112), named as
            // showPad scans them (Toggle and the state: peace, all, team, clan, camp), each with its caption; its click
            // (the toggle's button, OnToggleChange reads UIButton.current) sets the state. Its close.
            UIToolChangePK pk = tips.ToolChangePk;
            string[] states = { "Peace", "All", "Team", "Clan", "Camp" };
            for (int i = 0; i < states.Length; i++)
            {
                UIToggle state = Toggle(pk.toggleParent, "Toggle" + i, 112, false, null);
                Label(state.gameObject, "Label").text = states[i];
                state.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(pk.OnToggleChange));
            }
            Button(pk.gameObject, "btn_close", pk.OnClickClose);
        }

        /// <summary>
        /// The team tip (kept shown; its pages hidden until one shows): the invitation's and the join requests' title, yes
        /// and no (each with its caption), the requests' rows (the row template: the asker's name, level and head, a toggle).
        /// </summary>
        static void TeamTips(UIToolTipManager tips)
        {
            UIToolTeamTip tip = tips.ToolTeamTip;
            tip.inviteLabel.transform.parent = tip.InvitePage.transform;
            tip.childParent.parent = tip.JoinPage.transform;
            Wire(tip._team_join_reqs.AddComponent<temp_add_join>()).gameObject.AddComponent<UIToggle>();
            // Each page's captions go with it: its title, and its yes and no buttons' captions.
            foreach (GameObject page in new[] { tip.InvitePage, tip.JoinPage })
            {
                bool invite = page == tip.InvitePage;
                (invite ? tip.titleLab0 : tip.titleLab).transform.parent = page.transform;
                (invite ? tip.inviteLab0 : tip.AddLab0).transform.parent = Button(page, "btn_agree", tip.OnClickAgree).transform;
                (invite ? tip.inviteLab1 : tip.AddLab1).transform.parent = Button(page, "btn_refuse", tip.OnClickRefuse).transform;
                page.SetActive(false);
            }
            tip.gameObject.SetActive(true);
        }

        /// <summary>
        /// The team screen's prefab: the goal toggles of a player in no team (group 110: none, then the four kinds of team
        /// dungeon; the one chosen is the goal of the team it makes), the create and leave buttons, five member slots, each a member's parts (shown
        /// with it) or the invite button of an empty slot, and the list of teams (a grid on its page, which the screen hides
        /// in a team; the row template, hidden, with its ask-to-join button's caption label); its tips, the list's refresh,
        /// the list of all teams, the leader's requests, goal, goal dropped and recruit buttons, and its close (with their
        /// captions).
        /// </summary>
        static void TeamScreen(GameObject prefab)
        {
            TeamScript team = prefab.GetComponent<TeamScript>();
            Label(team.CreatTeamBtn, "Label").text = "Create team";
            team.CreatTeamBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(team.creatTeam));
            Label(team.QuitTeamBtn, "Label").text = "Leave team";
            team.QuitTeamBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(team.leaveTeam));
            team._teamMemberArr = new teamprefab[5];
            for (int i = 0; i < team._teamMemberArr.Length; i++)
            {
                teamprefab slot = Wire(Child(team.TeamPrefabList.gameObject, "member_" + i).AddComponent<teamprefab>());
                foreach (Component part in new Component[] { slot.name, slot.lvl, slot.carr, slot.state, slot.powerValue, slot.captain.transform })
                    part.transform.parent = slot.msgGo.transform;
                Label(slot.addBtnGo, "Label").text = "Invite";
                Label(slot.captain, "Label").text = "Leader";
                team._teamMemberArr[i] = slot;
            }
            EventDelegate.Callback[] goals = { team.OnClickNoGoalBtn, team.OnClickExpfbBtn, team.OnClickBaoShifbBtn, team.OnClickFaBaofbBtn, team.OnClickShiZhuangfbBtn };
            team.wuduiToggles = new UIToggle[goals.Length];
            for (int i = 0; i < goals.Length; i++)
                team.wuduiToggles[i] = Toggle(team.wudui, "wuduiToggles_" + i, 110, i == 0, goals[i]);
            team.targetSwitch.onChange.Add(new EventDelegate(team.OnSwitchTarget));
            Label(team.targetSwitch.gameObject, "Label");
            team.limitLabels = Labels(prefab, "limitLabels", 4);
            Label(team.enterCopyBtn, "Label").text = "Enter";
            team.enterCopyBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(team.OnClickEnterLevel));
            team.teamTeamLis.parent = team.TeamTeamObj.transform;
            team.teamTeamLis.gameObject.AddComponent<UIGrid>();
            Label(Wire(team.teamTeamItem.AddComponent<teamTeamItem>()).addBtn, "Label");
            team.teamTeamItem.SetActive(false);
            // The team screen's tips (shown as it opens; a tap closes them).
            Label(team.helpTips, "Label").text = "Choose a goal, then make a team or ask to join one.";
            team.helpTips.AddComponent<UIButton>().onClick.Add(new EventDelegate(team.OnClickHelpTips));
            // The list's refresh; the list of all teams (a tip) for a player in no team.
            Label(Button(team.TeamTeamObj, "btn_refresh", team.OnClickRefresh).gameObject, "Label").text = "Refresh";
            Label(Button(prefab, "btn_findteam", team.OnClickFindTeam).gameObject, "Label").text = "Find a team";
            // The leader's buttons: the requests to join (a tip), the team's goal asked again or dropped, and the
            // recruitment written to the world channel.
            Label(team.applyBtn, "Label").text = "Requests";
            team.applyBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(team.OnClickApplyBtn));
            Label(Button(prefab, "btn_changegoal", team.OnClickChangeTeamType).gameObject, "Label").text = "Set goal";
            Label(Button(prefab, "btn_dropgoal", team.OnClickExitNo).gameObject, "Label").text = "Drop goal";
            Label(team.recruitBtn, "Label").text = "Recruit";
            team.recruitBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(team.openSendTeamMsg));
            // The leader's box that keeps the team to the players it invites (its recruiting's link then says so), with
            // its caption; shown as the team's goal lets it.
            team._receiveApply.transform.parent = team.receiveApply.transform;
            Label(team._receiveApply.gameObject, "Label").text = "Invited only";
            team._receiveApply.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(team.setReceiveApply));
            // Its close.
            Button(prefab, "btn_close", team.close);
        }

        /// <summary>
        /// The team page of a dungeon's end screen, in two parts: the rows of the other members (four, of a team of five; each
        /// a member's parts, shown with it: its friend and clan invitation buttons, with their captions, and their grey
        /// forms) and its next button (with its caption), which shows the second part in its place: the time taken, the
        /// stars, the awards' cells, the experience with the team's bonus and the player's level (hidden until then). Its
        /// leave button.
        /// </summary>
        static void DungeonEndTeamPage(CopyEndPanel end)
        {
            end.teamPart1.transform.parent = end.ZuDuiPage.transform;
            end.TeamPlayerItems = new CopyEndPlayerItem[4];
            for (int i = 0; i < end.TeamPlayerItems.Length; i++)
            {
                CopyEndPlayerItem row = Wire(Child(end.teamPart1, "TeamPlayerItems_" + i).AddComponent<CopyEndPlayerItem>());
                foreach (GameObject part in new[] { row.PlayerName.gameObject, row.PlayerLv.gameObject, row.PlayerCombpt.gameObject, row.headSpriteName.gameObject,
                    row.Leader, row.btnFriendGrey, row.btnMenPaiGrey, row.btnFriend, row.btnMenPai, row.menPaiLable.gameObject })
                    part.transform.parent = row.ShowMsg.transform;
                row.alllabs = new[] { Label(row.btnFriend, "alllabs_0"), Label(row.btnMenPai, "alllabs_1") };
                end.TeamPlayerItems[i] = row;
            }
            Label(Button(end.teamPart1, "btn_next", end.ShowPart2).gameObject, "Label").text = "Next";
            end.teamPart2.transform.parent = end.ZuDuiPage.transform;
            foreach (Component part in new Component[] { end.utilityTiem, end.TeamStarParent.transform, end.TeamParent.transform, end.addSlider,
                end.addExpLable, end.plyLv, end.plyExpSlider })
                part.transform.parent = end.teamPart2.transform;
            end.teamPart2.SetActive(false);
            Button(end.ZuDuiPage, "btn_exit", end.OnClickExit);
        }

        /// <summary>
        /// The clans' screen's buttons beyond its pages' own (ClanScreen, Scenes.Social.cs): the own clan page's requests
        /// (its applylist) and log buttons (with their captions), and each of those pages' back button; the list page's
        /// apply-to-five button (its caption); the founding panel's quick buy of the badge and its buy-VIP button (with
        /// their captions); the tasks page's reset of the whole set and its paid refresh's cancel (the confirmation's
        /// title, text and sure's caption, the cancel's caption); the donation page's less, more and most of the gold, the
        /// yuanbao and the item given (by each input); a member row's button that opens the actions on it, whose pages
        /// each show the member's name (the panel's background closes them); the own clan page's notice page (its button
        /// with its caption; its title and hint, its cancel; hidden) and the impeachment's page (its button with its
        /// caption; its title, its two lines and its impeach button's caption, its close; hidden); the territory's tabs
        /// (below).
        /// </summary>
        static void ClanButtons(ClanPanel panel)
        {
            myClanpage own = panel.MyClanPage;
            panel.ClanApplyListLab.transform.parent = own.applylist.transform;
            own.applylist.AddComponent<UIButton>().onClick.Add(new EventDelegate(panel.OpenApplyList));
            panel.ClanApplyListLab2.transform.parent = Button(own.gameObject, "btn_log", panel.OpenClanLog).transform;
            foreach (GameObject page in new[] { panel.ApplyPage, panel.ClanLogPage })
                Label(Button(page, "btn_back", panel.CloseListAndLog).gameObject, "Label").text = "Back";
            // The territory tab (group 53, shown to a member) and, on its page, its tabs (group 55, named as
            // Change_ZD_TogVlaue reads them, the shop third as EnterClanShop finds it): the recruiting (the requests'
            // page with its fifth part, the clan's invitation, hidden until then: the text to all, its send button with
            // its caption), the skills, the shop and the log, each the page of the tab of that name.
            Toggle(panel.Tog.gameObject, "ClanZhongDi", 53, false, panel.ChangeTogVlaue);
            panel.ZD_Toggle.transform.parent = panel.ClanZhongDi.transform;
            foreach (string tab in new[] { "zhaomu", "jineng", "shangdian", "danganrizhi" })
                Toggle(panel.ZD_Toggle.gameObject, tab, 55, false, panel.Change_ZD_TogVlaue);
            foreach (UILabel title in new[] { panel.ApplyListTitleLab, panel.ApplyListTitleLab1, panel.ApplyListTitleLab2, panel.ApplyListTitleLab3 })
                title.transform.parent = panel.ApplyPage.transform;
            GameObject invitation = Child(panel.ApplyPage, "invitation");
            invitation.transform.SetSiblingIndex(4);
            panel.applyNotice.transform.parent = invitation.transform;
            panel.applyNotice.label = Label(panel.applyNotice.gameObject, "Label");
            Label(Button(invitation, "btn_send", panel.OnClickSendInvitation).gameObject, "Label").text = "Send";
            invitation.SetActive(false);
            panel.ClanListBtnLab1.transform.parent = Button(panel.ClanListPage, "btn_autoapply", panel.OnClickAutoApply).transform;
            CreatClanPanel create = panel._CreatClanPanel.GetComponent<CreatClanPanel>();
            create.uilab6.transform.parent = Button(panel._CreatClanPanel, "btn_fastbuy", create.FastBuy).transform;
            create.uilab7.transform.parent = create.buyVIPbtn.transform;
            create.buyVIPbtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(create._buyVIP));
            Button(panel._CreatClanPanel, "btn_close", create.hide);
            panel.StringSearch.onChange.Add(new EventDelegate(panel.OnSearchValueChange));
            ClanTask tasks = panel._clanTask;
            Label(Button(tasks.gameObject, "btn_retask", tasks.OnClickReTask).gameObject, "Label").text = "Reset all";
            tasks.lable5.transform.parent = tasks.tip.transform.parent = tasks.showtip.transform;
            tasks.lable6.transform.parent = tasks.showtip.transform.Find("btn_sure");
            tasks.lable7.transform.parent = Button(tasks.showtip, "btn_cancel", tasks.OnCanel).transform;
            tasks.direciton.transform.parent = tasks.showtip.transform;
            tasks.lable8.transform.parent = tasks.direciton.transform;
            tasks.direciton.onChange.Add(new EventDelegate(tasks.NeverShow));
            ClanGongXian donate = panel._clanGongXian;
            EventDelegate.Callback[] counts = { donate.OnClickMinGold, donate.OnClickPlusGold, donate.OnClickMaxGold, donate.OnClickMinYB,
                donate.OnClickPlusYB, donate.OnClickMaxYB, donate.OnClickMinMPL, donate.OnClickPlusMPL, donate.OnClickMaxMPL };
            UIInput[] inputs = { donate.gold, donate.yb, donate.mpl };
            for (int i = 0; i < counts.Length; i++)
                Button(inputs[i / 3].gameObject, new[] { "btn_min", "btn_plus", "btn_max" }[i % 3], counts[i]);
            string[] gifts = { "1000000", "3000000", "5000000" };
            EventDelegate.Callback[] gives = { donate.OnDonationGold100, donate.OnDonationGold300, donate.OnDonationGold500 };
            for (int i = 0; i < gives.Length; i++)
                Label(Button(donate.gameObject, "btn_donate_" + gifts[i], gives[i]).gameObject, "Label").text = gifts[i];
            Label(Button(donate.gold.gameObject, "btn_clanmax", donate.OnDonationGoldMAx).gameObject, "Label").text = "MAX";
            Label(Button(donate.yb.gameObject, "btn_clanmax", donate.OnDonationYBMAx).gameObject, "Label").text = "MAX";
            donate.ClanGongXianLab15.transform.parent = Button(donate.gameObject, "btn_donate_mpl", donate.OnDonationMPL).transform;
            donate.mpl.onChange.Add(new EventDelegate(donate.OnInputMPLChange));
            clanMemberinfo member = panel.MemberPrefab.GetComponent<clanMemberinfo>();
            member.FUNbtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(member.OpenFnnctionBtn));
            clanmemberfun actions = member.funpage;
            actions.leaderPageNameLabel.transform.parent = actions.LeaderPage.transform;
            actions.memberNameLabel.transform.parent = actions.MemberPage.transform;
            actions.secNameLabel.transform.parent = actions.secondLeaderpage.transform;
            actions.appointNameLabel.transform.parent = actions.appointPage.transform;
            actions.background.AddComponent<UIButton>().onClick.Add(new EventDelegate(actions.close));
            string[] names = { "btn_appoint", "btn_check", "btn_block", "btn_team", "btn_friend", "btn_chat", "btn_kick", "btn_check", "btn_chat",
                "btn_block", "btn_team", "btn_leader", "btn_vice", "btn_guardian", "btn_elder", "btn_unset", "btn_check", "btn_chat", "btn_block",
                "btn_team", "btn_kick" };
            EventDelegate.Callback[] acts = { actions.SetJob, actions.check, actions.addBlock, actions.inviteJoinTeam, actions.addFriend,
                actions.chatTo, actions.kickMember, actions.check, actions.chatTo, actions.addBlock, actions.inviteJoinTeam, actions.setLeader,
                actions.setPresbyter, actions.setHufa, actions.setZhanglao, actions.unsetjob, actions.check, actions.chatTo, actions.addBlock,
                actions.inviteJoinTeam, actions.kickMember };
            GameObject[] pages = { actions.LeaderPage, actions.MemberPage, actions.appointPage, actions.secondLeaderpage };
            for (int i = 0; i < acts.Length; i++)
                actions.btnnames[i].transform.parent = Button(pages[i < 7 ? 0 : i < 11 ? 1 : i < 16 ? 2 : 3], names[i], acts[i]).transform;
            own.uilab5.transform.parent = own.btn_Writebtn.transform;
            own.btn_Writebtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(own.OpenLeagueNotice));
            own.uilab9.transform.parent = own.uilab10.transform.parent = own._write.transform.parent = own.WritePage.transform;
            own._write.gameObject.AddComponent<UIInput>().label = own._write;
            Label(Button(own.WritePage, "btn_save", own.SaveNotice).gameObject, "Label").text = "Save";
            Button(own.WritePage, "btn_cancel", own.CanelSave);
            own.WritePage.SetActive(false);
            own.direciton.transform.parent = own.ridiobutton.transform;
            Label(own.direciton.gameObject, "Label").text = "Join without approval";
            own.direciton.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(own._onDirectJoin));
            own.uilab15.transform.parent = own.uilab16.transform.parent = Button(own.gameObject, "btn_chat", own.GoToChatRoom).transform;
            Label(own.changeNameBtn, "Label").text = "Rename";
            own.changeNameBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(own.OnClikChangeName));
            own.uilab8.transform.parent = own.btn_impeach.transform;
            own.btn_impeach.AddComponent<UIButton>().onClick.Add(new EventDelegate(own.OpenLeagueFire));
            GameObject fire = own.FireLeaderPage;
            own.uilab11.transform.parent = own.uilab12.transform.parent = own.uilab13.transform.parent = fire.transform;
            own.uilab14.transform.parent = Button(fire, "btn_fire", own._fireClanLeader).transform;
            Button(fire, "btn_close", own.closeFireLeaderPage);
            fire.SetActive(false);
        }

        /// <summary>
        /// The ready check before a team dungeon: its caption, five member slots (each a member's name and head, shown
        /// with it; the leader's mark; its waiting or ready label), the member's yes and the leader's no.
        /// </summary>
        static void TeamConfirmScreen(GameObject prefab)
        {
            Pad_TeamConfirm confirm = prefab.GetComponent<Pad_TeamConfirm>();
            confirm.alllabs = Labels(prefab, "alllabs", 1);
            confirm.playerItems = new playerItem[5];
            for (int i = 0; i < confirm.playerItems.Length; i++)
            {
                playerItem slot = Wire(Child(prefab, "player_" + i).AddComponent<playerItem>());
                foreach (GameObject part in new[] { slot.PlayerName.gameObject, slot.headSpriteName.gameObject, slot.Leader, slot.wait, slot.ready })
                    part.transform.parent = slot.ShowMsg.transform;
                slot.wait.AddComponent<UILabel>();
                slot.ready.AddComponent<UILabel>();
                confirm.playerItems[i] = slot;
            }
            confirm.YesBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(confirm._yes));
            confirm.NoBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(confirm._no));
        }

        /// <summary>
        /// The trade screen's prefab, on none of its three pages until one opens: the other player's actions (its name; its
        /// info, a private chat, trade, team, a friend request, each under its caption; close), the requests' page (the row
        /// template, hidden; yes, no, clear all), the trade page (the bag's count, the gold held, the other's name, lock
        /// state and gold offered; the bag's grid of cells, built by the editor's "creatBag"
        /// menu from the bag's cell prefab, with its kind toggles, group 221, named as SwitchToggle reads them; the ten
        /// cells of each side; lock, trade and close; the gold offered and the panel where it is typed; the split of a
        /// stack) and the captions that the screen writes.
        /// </summary>
        static void TradeScreen(GameObject prefab)
        {
            Pad_Trade trade = prefab.GetComponent<Pad_Trade>();
            trade.seeTipInfo = Labels(trade.seeTip, "seeTipInfo", 5);
            trade.seeName.transform.parent = trade.seeTip.transform;
            EventDelegate.Callback[] actions = { trade.SearchInof, trade.privateChat, trade.SendTrad, trade.addTeam, trade.addfiend };
            string[] names = { "btn_info", "btn_chat", "btn_trade", "btn_team", "btn_friend" };
            for (int i = 0; i < actions.Length; i++)
                trade.seeTipInfo[i].transform.parent = Button(trade.seeTip, names[i], actions[i]).transform;
            Button(trade.seeTip, "btn_close", trade.OnCloseTradeForTip);
            trade.tardeApplyInfo = Labels(trade.tradeApply, "tardeApplyInfo", 4);
            trade.applyGrid.transform.parent = trade.tradeApply.transform;
            trade.applyTemple.SetActive(false);
            Button(trade.tradeApply, "btn_agree", trade.agreeApply);
            Button(trade.tradeApply, "btn_refuse", trade.refuseApply);
            Label(Button(trade.tradeApply, "btn_clear", trade.clearAllApply).gameObject, "Label").text = "Clear all";
            trade.bagInfo = Labels(trade.trade, "bagInfo", 9);
            foreach (UILabel part in new[] { trade.capLabel, trade.myGoldLabel, trade.oppName, trade.lockState, trade.goldNum })
                part.transform.parent = trade.trade.transform;
            trade.leftLab = Labels(trade.trade, "leftLab", 4);
            trade.itemCancelLabel = Labels(trade.trade, "itemCancelLabel", 2);
            trade.gbisBagItem = Resources.Load<GuiBagItem>("GuiBagItem");
            trade.creatBag();
            UIToggle[] kinds = { trade.toggleAll, trade.toggleEquip, trade.toggleMater, trade.toggleUse };
            string[] kindNames = { "BtnAll", "BtnEquipment", "BtnMaterial", "BtnGoods" };
            for (int i = 0; i < kinds.Length; i++)
            {
                UIToggle kind = kinds[i];
                kind.name = kindNames[i];
                kind.transform.parent = trade.trade.transform;
                kind.group = 221;
                kind.startsActive = kind == trade.toggleAll;
                kind.onChange.Add(new EventDelegate(trade.SwitchToggle));
            }
            foreach (GameObject side in new[] { trade.topRight, trade.bottemRight })
            {
                for (int i = 0; i < 10; i++)
                    Object.Instantiate(trade.gbisBagItem, side.transform).name = "cell_" + i;
            }
            trade.lockBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(trade.OnClickLock));
            trade.tradeBtnButton.onClick.Add(new EventDelegate(trade.OnClickTradeDone));
            Button(trade.trade, "btn_close", trade.OnCloseTrade);
            // The gold offered: a tap on its field opens the panel where it is typed (its caption, the gold typed, whose
            // change keeps it to the gold held, its sure button with its caption, its close; hidden); gold typed into the
            // field itself is offered on its submit.
            trade.myGoldPut.transform.parent = trade.trade.transform;
            trade.myGoldPut.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(trade.oppenInputGold));
            trade.myGoldPut.onSubmit.Add(new EventDelegate(trade.inputTradeGold));
            GameObject gold = trade.goldInputPanel;
            trade.moneyName = new[] { Label(gold, "moneyName_0"), null };
            trade.playerGoldInput.transform.parent = gold.transform;
            trade.playerGoldInput.onChange.Add(new EventDelegate(trade.JudgeGoldIsValid));
            trade.moneyName[1] = Label(Button(gold, "btn_sure", trade.OnClickSureGold).gameObject, "moneyName_1");
            Button(gold, "btn_close", trade.CloseInputGoldPanel);
            gold.SetActive(false);
            // The split of a stack put in (hidden until one is): the stack (a cell of the bag's cell prefab), its name,
            // the count to put in, its less and more, the sure, the whole stack and the close buttons (with captions).
            GameObject split = trade.splitObj;
            Object.DestroyImmediate(trade.splitItem.gameObject);
            trade.splitItem = Object.Instantiate(trade.gbisBagItem, split.transform);
            trade.itemName.transform.parent = trade.splitNumInput.transform.parent = split.transform;
            EventDelegate.Callback[] counts = { trade.decSplitNum, trade.addSplitNum, trade.split, trade.sendSplitAllItem, trade.CloseSplitObj };
            string[] captions = { "-", "+", "Put in", "All", "Close" };
            for (int i = 0; i < counts.Length; i++)
                Label(Button(split, new[] { "btn_minus", "btn_plus", "btn_sure", "btn_all", "btn_close" }[i], counts[i]).gameObject, "Label").text = captions[i];
            foreach (GameObject page in new[] { trade.seeTip, trade.tradeApply, trade.trade })
                page.SetActive(false);
        }
    }
}
