// The team and trade screens' prefabs (the team screen, the trade screen), the main screen's team parts and the team
// tip: what the code looks up or binds beyond the engine's placeholder.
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
        /// the row; a click on a row opens its menu, whose "I am here" is bound) and the head of the other player clicked
        /// (hidden; its click offers the actions on that player).
        /// </summary>
        static void MainScreenTeams(GameObject prefab, Pad_MainGUI main)
        {
            Button(prefab, "btn_team", main.OnClickTeam);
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
            // _setArrButtonState's order): the fifth, of the player's own row, sends where it stands to the team.
            foreach (GameObject button in main.ArrButton)
                button.transform.parent = main.arrBtnGo.transform;
            main.arrBtnGo.SetActive(false);
            Label(main.ArrButton[4], "Label").text = "I am here";
            main.ArrButton[4].AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickArrbtnFasong));
            main.otherPlayerHead.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickOtherHead));
            main.otherPlayerHead.SetActive(false);
        }

        /// <summary>
        /// The team tip (kept shown; its pages hidden until one shows): the invitation's and the join requests' yes and
        /// no, the requests' rows (the row template: the asker's name, level and head, a toggle).
        /// </summary>
        static void TeamTips(UIToolTipManager tips)
        {
            UIToolTeamTip tip = tips.ToolTeamTip;
            tip.inviteLabel.transform.parent = tip.InvitePage.transform;
            tip.childParent.parent = tip.JoinPage.transform;
            Wire(tip._team_join_reqs.AddComponent<temp_add_join>()).gameObject.AddComponent<UIToggle>();
            foreach (GameObject page in new[] { tip.InvitePage, tip.JoinPage })
            {
                Button(page, "btn_agree", tip.OnClickAgree);
                Button(page, "btn_refuse", tip.OnClickRefuse);
                page.SetActive(false);
            }
            tip.gameObject.SetActive(true);
        }

        /// <summary>
        /// The team screen's prefab: the goal toggles of a player in no team (group 110: none, then the four kinds of team
        /// dungeon; the one chosen is the goal of the team it makes), the create and leave buttons, five member slots, each a member's parts (shown
        /// with it) or the invite button of an empty slot, and the list of teams (a grid; the row template, hidden, with
        /// its ask-to-join button's caption label).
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
            team.teamTeamLis.gameObject.AddComponent<UIGrid>();
            Label(Wire(team.teamTeamItem.AddComponent<teamTeamItem>()).addBtn, "Label");
            team.teamTeamItem.SetActive(false);
        }

        /// <summary>
        /// The team page of a dungeon's end screen: the rows of the other members (four, of a team of five; each a member's
        /// parts, shown with it: its friend and clan invitation buttons, with their captions, and their grey forms), and its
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
            Button(end.ZuDuiPage, "btn_exit", end.OnClickExit);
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
        /// The trade screen's prefab, on none of its three pages until one opens: the other player's actions (trade,
        /// team), the requests' page (the row template, hidden; yes, no), the trade page (the bag's grid of cells, built by
        /// the editor's "creatBag" menu from the bag's cell prefab, with its kind toggles, group 221; the ten cells of
        /// each side; lock, trade and close) and the captions that the screen writes.
        /// </summary>
        static void TradeScreen(GameObject prefab)
        {
            Pad_Trade trade = prefab.GetComponent<Pad_Trade>();
            trade.seeTipInfo = Labels(trade.seeTip, "seeTipInfo", 5);
            trade.seeTipInfo[2].transform.parent = Button(trade.seeTip, "btn_trade", trade.SendTrad).transform;
            Button(trade.seeTip, "btn_team", trade.addTeam);
            trade.tardeApplyInfo = Labels(trade.tradeApply, "tardeApplyInfo", 4);
            trade.moneyName = Labels(trade.tradeApply, "moneyName", 2);
            trade.applyGrid.transform.parent = trade.tradeApply.transform;
            trade.applyTemple.SetActive(false);
            Button(trade.tradeApply, "btn_agree", trade.agreeApply);
            Button(trade.tradeApply, "btn_refuse", trade.refuseApply);
            trade.bagInfo = Labels(trade.trade, "bagInfo", 9);
            trade.leftLab = Labels(trade.trade, "leftLab", 4);
            trade.itemCancelLabel = Labels(trade.trade, "itemCancelLabel", 2);
            trade.gbisBagItem = Resources.Load<GuiBagItem>("GuiBagItem");
            trade.creatBag();
            foreach (UIToggle kind in new[] { trade.toggleAll, trade.toggleEquip, trade.toggleMater, trade.toggleUse })
            {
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
            foreach (GameObject page in new[] { trade.seeTip, trade.tradeApply, trade.trade })
                page.SetActive(false);
        }
    }
}
