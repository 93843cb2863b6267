// The activity screens' prefabs (see Scenes.cs): what the activity hall, the seven-day goals, the festival and
// new-server events, the Taiji board (and its pet outing's dice board), the cross-server hall's arena and the camp war
// guide's board look up or bind beyond the engine's placeholder.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterActivities()
        {
            EngineHost.RegisterPrefab("Pad_ActivityHall", ActivityHallScreen);
            EngineHost.RegisterPrefab("ActPrefab", ActivityCard);
            EngineHost.RegisterPrefab("Pad_TaijiPan", TaijiScreen);
            EngineHost.RegisterPrefab("Pad_SevenTarget", SevenGoalsScreen);
            EngineHost.RegisterPrefab("Pad_NewServerActive", NewServerEventsScreen);
            EngineHost.RegisterPrefab("Pad_GetItmSuccess", AwardGotScreen);
            EngineHost.RegisterPrefab("Pad_FestivalActive", FestivalScreen);
            EngineHost.RegisterPrefab("taiji_book", TaijiBook);
            // The cross-server hall (its boss war in Scenes.Missions.cs), with its arena's parts.
            EngineHost.RegisterPrefab("Pad_CrossServiceHall", prefab => { CrossHallScreen(prefab); CrossHallArena(prefab); });
            // The copies' guide (Scenes.Missions.cs), with the camp war guide's board rows: ten (it fills at most ten), each
            // with its rank (1-3 and the others'), name, points and camp; the city war's guide on its page (ClanWar, which
            // _setCltwarInfo shows; not beside it at the root, where it would show in every copy), with the captions that its
            // Awake fills (copyguidepanel clanwarlabs0..5), one for each of its parts: the war's time, the stage's time, the
            // captains felled, the goal, the captain's health, the awards;
            // each war's exit, on the page that its guide shows; the city war's button that goes to its goal (the link of
            // the goal's text: the stage's captain).
            EngineHost.RegisterPrefab("Pad_CopyGuide", prefab =>
            {
                DungeonGuideScreen(prefab);
                CopyGuidePanel guide = prefab.GetComponent<CopyGuidePanel>();
                UnityEngine.Object.DestroyImmediate(guide._clanWarGuide.gameObject);
                guide._clanWarGuide = Wire(guide.ClanWar.AddComponent<ClanWarGuide>());
                guide._clanWarGuide.alllabs = Labels(guide.ClanWar, "alllabs", 6);
                Button(guide.ClanWar, "btn_exit", guide._clanWarGuide.OnClickExit);
                Button(guide.ClanWar, "btn_goto", guide._clanWarGuide.GoToDoor);
                FightGuide fight = guide._fightGuide;
                Button(guide.Fight, "btn_exit", fight.OnClickExit);
                fight.scoreRank = new template_score_rank[10];
                for (int i = 0; i < 10; i++)
                    fight.scoreRank[i] = Wire(Child(fight.scoreRankParent, "scoreRank_" + i).AddComponent<template_score_rank>());
            });
        }

        /// <summary>
        /// The activity hall's card template, a prefab of its own that the hall copies onto its online page (SetOnlineAct,
        /// which leaves the copies as saved: shown): the card under the page that the hall names by index (the card's
        /// click selects it, a click on the selected card joins its activity) with its drop cells.
        /// </summary>
        static void ActivityCard(GameObject prefab)
        {
            GameObject card = Child(prefab, "card");
            ActivityPrefab act = Wire(card.AddComponent<ActivityPrefab>());
            // Its two drop cells.
            act.gbis = new GuiBagItem[2];
            for (int i = 0; i < act.gbis.Length; i++)
                act.gbis[i] = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), card.transform);
            card.AddComponent<UIPanel>();
            card.AddComponent<UICenterOnClick>();
            card.AddComponent<UIButton>().onClick.Add(new EventDelegate(act.OnJoinAct));
        }

        /// <summary>
        /// The activity hall: its card template (ActivityCard, not a part of the screen) and its tabs.
        /// </summary>
        static void ActivityHallScreen(GameObject prefab)
        {
            ActivityHall hall = prefab.GetComponent<ActivityHall>();
            UnityEngine.Object.DestroyImmediate(hall.ActPrefab);
            hall.ActPrefab = Resources.Load<GameObject>("ActPrefab");
            // The five tabs (ChangeToogle finds them by name), each with its caption at face/1 and face/0/0; a tab's click
            // opens its page. The PvP page's two award names and its claim button.
            string[] tabs = { "BtnOnline", "Btnpvp", "Btnschool", "Btninfluence", "BtnSingle" };
            EventDelegate.Callback[] pages = { hall.ChangeToOnline, hall.ChangeToPVP, hall.ChangeToSchool, hall.ChangeToInfluence, hall.ChangeToSingleTog };
            hall.AllToggle = new UIToggle[tabs.Length];
            for (int i = 0; i < tabs.Length; i++)
            {
                UIToggle tab = hall.AllToggle[i] = Toggle(prefab, tabs[i], 364, i == 0, null);
                GameObject face = Child(tab.gameObject, "face");
                Label(Child(face, "selected"), "caption");
                Label(face, "caption");
                tab.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(pages[i]));
            }
            // The camp war's page: its holder line while no camp leads (a label), its entry button, the camp award's help
            // button, its award button (plain, and glowing while a war's award is due); the city war's page: its entry
            // button; the world-level war's page: its entry button.
            hall.campowner1.AddComponent<UILabel>();
            Button(hall._Influence, "gotoCampWar", hall.gotoCampWar);
            Button(hall._Influence, "btn_campbuff", hall.ShowCampBUFF);
            Button(hall._School, "gotoClanWar", hall.gotoClanWar);
            hall.GetRewardBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(hall.GetCampwarWard));
            hall.GetRewardBtnEff.AddComponent<UIButton>().onClick.Add(new EventDelegate(hall.GetCampwarWard));
            Button(hall._Single, "GotoBattle", hall.GotoBattle);
            // The city-war and camp-war tabs' rank rows' template, hidden (InitClanWar and InitCampWar show its copies): the
            // plate under a row's background (the first two ranks').
            Child(hall.template_rank.bg.gameObject, "plate").AddComponent<UISprite>();
            hall.template_rank.gameObject.SetActive(false);
            Arrays(hall, 2, "pvpWward");
            hall.rewardButton.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(hall.GetDailyAwards));
            // Each tab's parts on the page that the tab shows as it fills them: the online page's cards (ChangeToOnline);
            // the city war's time, holder, wins in a row and rank rows (ChangeToSchool: InitClanWar, UpdateCltWarInfo); the
            // camp war's time, leading camp (or the line while none leads), wins in a row and rank rows (ChangeToInfluence:
            // InitCampWar, _setCampWarInfo, UpdatePvpRank); the world-level war's time and god (ChangeToSingleTog:
            // _setWLWarInfo); the PvP page's cooldown, challenges, rank, power, award names and their icons' name boxes
            // (ChangeToPVP: SetSelfInfo).
            hall.OnlineList.parent = hall._Online.transform;
            foreach (Component part in new Component[] { hall.SchoolTime, hall.clanowner, hall.clanNum, hall.clanWarParent.transform })
                part.transform.parent = hall._School.transform;
            foreach (Component part in new Component[] { hall.WarTime, hall.campowner, hall.campNum, hall.campowner1.transform, hall.campWarParent.transform })
                part.transform.parent = hall._Influence.transform;
            foreach (Component part in new Component[] { hall.WLActsTime, hall.NameLabel })
                part.transform.parent = hall._Single.transform;
            foreach (Component part in new Component[] { hall.pvpTime, hall.pvpCount, hall.pvpRank, hall.pvpCom, hall.pvpWward[0], hall.pvpWward[1],
                hall.wuxunInfo.transform, hall.jyinfo.transform })
                part.transform.parent = hall._Pvp.transform;
            // The PvP page's challenger (one: the nearest, on the page; its model, name, rank, attack button and its
            // caption), the fights' log button and the log's row (win and lose marks, text, time).
            ModePanel model = Wire(Child(hall._Pvp, "modelPvp_0").AddComponent<ModePanel>());
            Label(model.btnAtk.gameObject, "Label");
            hall.modelPvp = new[] { model };
            Button(prefab, "logButton", hall.OnClickOpenLog);
            Button(prefab, "rankListButton", hall.OnClickRankList); // the ladder on the rankings screen (its Pvp toggle)
            Wire(hall.logPvp.AddComponent<LogTemplate>());
            // The buttons that buy challenges and clear the challenge cooldown.
            Button(prefab, "addCountBtn", hall.OnClickAddCount);
            Button(prefab, "clearCdBtn", hall.OnClickClerTime);
            // The hall's close button, the online page's arrows (the card before and after the chosen one) and the rule
            // button (the chosen activity's rule, or the page's).
            Button(prefab, "btn_close", hall.Btn_close);
            Button(hall._Online, "btn_last", hall.OnClicklastAct);
            Button(hall._Online, "btn_next", hall.OnClickNextAct);
            Button(prefab, "ruleButton", hall.ShowRule);
            // The PvP page's hint button, the fights' log (hidden till opened: its rows and its close button) and the award
            // icons, each opening its award's name (the other's closes).
            hall.tipsBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(hall.ClickTipsBtn));
            hall.logPvpParent.transform.parent = hall.logPanle.transform;
            Button(hall.logPanle, "btn_close", hall.OnClickCloseLog);
            hall.logPanle.SetActive(false);
            hall.wuxuninfolable.transform.parent = hall.wuxunInfo.transform;
            hall.jingyaninfolable.transform.parent = hall.jyinfo.transform;
            hall.wuxunInfo.SetActive(false);
            hall.jyinfo.SetActive(false);
            Button(hall.pvpAward1, "icon", hall.OnClickWuxunIcon);
            Button(hall.pvpWward2, "icon", hall.OnClickJingyanIcon);
            // The ladder's award preview (hidden till its button opens it): the role's rank (or the unranked line), its
            // award's two cells, the award rows (the template: the places and two cells) and its close button.
            Button(prefab, "rankRewardButton", hall.OnClickDayReward);
            foreach (Component part in new Component[] { hall.rewardRank, hall.NOrewardRank, hall.rewardParent, hall.rewardItem.transform })
                part.transform.parent = hall.rewardPanle.transform;
            hall.MyRankReward = Cells(hall.rewardPanle, "MyRankReward", 2);
            TemplateReward row = hall.rewardItem.AddComponent<TemplateReward>();
            row.lableLv = Label(hall.rewardItem, "lableLv");
            row.prop = Cells(hall.rewardItem, "prop", 2);
            hall.rewardItem.SetActive(false);
            Button(hall.rewardPanle, "btn_close", hall.CloseDayReward);
            hall.rewardPanle.SetActive(false);
        }


        /// <summary>
        /// The PvP tab's tip that buys challenges: its buy and close buttons, its count's lower, raise and highest buttons and its
        /// typed count (the input's change and submit).
        /// </summary>
        static void LadderBuyTip(UIToolPvpBuyCountTip tip)
        {
            Button(tip.gameObject, "buy", tip.OnClickBuy);
            Button(tip.gameObject, "btn_close", tip.closeBuyitem);
            Button(tip.gameObject, "btn_minus", tip.OnClickMinus);
            Button(tip.gameObject, "btn_add", tip.OnClickAdd);
            Button(tip.gameObject, "btn_max", tip.OnClickAddMax);
            tip.num.onChange.Add(new EventDelegate(tip.OnInputChange));
            tip.num.onSubmit.Add(new EventDelegate(tip.Submit));
        }

        /// <summary>
        /// The seven-day goals, laid out as its InitPrefab would read them: the seven day tabs (each with two faces: the day's
        /// number, the all-taken mark, today's mark, the red dot; and the tip of a day not reached), the four kinds of a
        /// day (login, the two groups of goals, the gifts: two captions and a red dot each), the rows of the chosen kind
        /// (title, two award cells, button) and the goals tip's four help lines and goal row.
        /// </summary>
        static void SevenGoalsScreen(GameObject prefab)
        {
            Pad_SevenTarget seven = prefab.GetComponent<Pad_SevenTarget>();
            seven.UpToggles = new UIToggle[7];
            seven.UpTipButtons = new UIButton[7];
            seven.DayReds = new GameObject[14];
            for (int i = 0; i < 7; i++)
            {
                UIToggle day = seven.UpToggles[i] = Toggle(seven.UpToggleParent.gameObject, i.ToString(), 362, false, null);
                day.gameObject.AddComponent<BoxCollider>();
                for (int f = 0; f < 2; f++)
                {
                    GameObject face = Child(day.gameObject, "face" + f);
                    Child(face, "number").AddComponent<UITexture>().gameObject.AddComponent<TextureManager>();
                    Child(face, "taken");
                    Child(face, "today");
                    seven.DayReds[2 * i + f] = Child(face, "red");
                }
                seven.UpTipButtons[i] = Child(day.gameObject, "tip").AddComponent<UIButton>();
            }
            seven.LeftToggles = new UIToggle[4];
            seven.LeftButtons = new UIButton[4];
            seven.LeftTogNames = new UILabel[8];
            seven.TargetReds = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                UIToggle kind = seven.LeftToggles[i] = Toggle(seven.LeftButtonParent.gameObject, i.ToString(), 363, false, null);
                seven.LeftButtons[i] = kind.gameObject.AddComponent<UIButton>();
                seven.LeftTogNames[2 * i] = Label(kind.gameObject, "caption");
                seven.LeftTogNames[2 * i + 1] = Label(kind.gameObject, "selectedCaption");
                seven.TargetReds[i] = Child(kind.gameObject, "red");
            }
            seven.ChildControls = new SevenChildControl[3];
            for (int i = 0; i < 3; i++)
            {
                SevenChildControl row = seven.ChildControls[i] = Wire(Child(seven.MiddleChildParent.gameObject, "row" + i).AddComponent<SevenChildControl>());
                row.ClickButton.gameObject.AddComponent<UISprite>();
                for (int j = 0; j < 2; j++)
                    UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), row.ItemList);
            }
            seven.GoalTipConrtrol.HelpLabels = Labels(seven.GoalTipConrtrol.gameObject, "HelpLabels", 4);
            // Its goal row: the award now and the next (GoalControl.SetCur, SetNext), the award's cell.
            GoalControl goal = seven.GoalTipConrtrol.goalControl;
            goal.TwoLanbels = Labels(goal.gameObject, "TwoLanbels", 2);
            goal.Items = BagCell(goal.Items);
            // The goals' rule tip, hidden until the goal button shows it (SevenGoalTip.Show; its close hides it).
            seven.GoalTipConrtrol.gameObject.SetActive(false);
        }

        /// <summary>
        /// n children of the component named FIELD_0.. for each array field named, each with the array's element type
        /// (a bag cell: a copy of the cell prefab).
        /// </summary>
        static void Arrays(Component component, int n, params string[] fields)
        {
            foreach (string name in fields)
            {
                System.Reflection.FieldInfo field = component.GetType().GetField(name);
                System.Type type = field.FieldType.GetElementType();
                System.Array array = System.Array.CreateInstance(type, n);
                for (int i = 0; i < n; i++)
                {
                    GameObject child = type == typeof(GuiBagItem) ? Cell(component.transform, name + "_" + i).gameObject : Child(component.gameObject, name + "_" + i);
                    array.SetValue(type == typeof(GameObject) ? child : type == typeof(Transform) ? child.transform : (object)(child.GetComponent(type) ?? child.AddComponent(type)), i);
                }
                field.SetValue(component, array);
            }
        }

        /// <summary>
        /// The new-server events: its seven title labels, the seven days' tabs (button, red point, today's mark), the
        /// rows of a day's targets (title, award cells, claim button and label, go buttons), the charge-back pages and
        /// their buttons as its Awake binds them (see NewServerScreen for the tabs), each tab's and page's parts on it.
        /// </summary>
        static void NewServerEventsScreen(GameObject prefab)
        {
            NewServerScreen(prefab);
            Pad_NewServerActive events = prefab.GetComponent<Pad_NewServerActive>();
            Arrays(events, 7, "titleLables", "LeftButton", "LeftButtonRed", "LeftCurrent", "ChargeBackContent6_ItemGetBtn");
            Arrays(events, 8, "ContentObj", "ContentTitle", "ContentItem1", "ContentItem2", "ContentItem3", "ContentItem4", "ContentGetBtn", "ContentGetBtnLabel", "ContentGrid", "ContentBg", "ContentBgLine");
            Arrays(events, 5, "GotoPos", "ContentGetBtnGo");
            Arrays(events, 6, "ChargeBackContent", "ChargeBackContent2_GetBtn");
            // The bargain gifts' six rows (InitContent2: the row, its title, its six award cells, times and claim label).
            Arrays(events, 6, "ChargeBackContent2_Obj", "ChargeBackContent2_Title", "ChargeBackContent2_Item1", "ChargeBackContent2_Item2", "ChargeBackContent2_Item3",
                "ChargeBackContent2_Item4", "ChargeBackContent2_Item5", "ChargeBackContent2_Item6", "ChargeBackContent2_GetTimes", "ChargeBackContent2_GetBtnLabel");
            Arrays(events, 4, "ChargeBackContent4_PopWindow_Item");
            // The login gifts' box cell (InitContent1: the chosen box's item).
            Arrays(events, 1, "ChargeBackContent1_Item");
            LevelFundPage(events);
            Arrays(events, 15, "ChargeBackContent4_ItemGetBtn");
            // The level fund page's rows (level, return, claim button's label).
            Arrays(events, 15, "ChargeBackContent4_ItemObj", "ChargeBackContent4_ItemTitle", "ChargeBackContent4_ItemMoney", "ChargeBackContent4_ItemLabel");
            Arrays(events, 10, "ChargeBackContent5_ItemGetBtn", "ChargeBackContent5_ItemObj", "ChargeBackContent5_ItemTitle", "ChargeBackContent5_Item", "ChargeBackContent5_ItemGetBtnLabel");
            // The week investment's seven days' claim labels (InitContent6Msg, as a screen closes: Pad_MainGUI.askChargeBack).
            Arrays(events, 7, "ChargeBackContent6_ItemGetBtnLabel");
            foreach (GameObject go in events.ContentGetBtnGo)
            {
                Label(go, "Label");
                go.AddComponent<UIButton>();
            }
            Child(events.BtnPossprite, "button").AddComponent<BoxCollider>();
            // The rows' claim buttons, which the pages grey (isEnabled) while nothing is to be claimed.
            foreach (UIButton claim in events.ContentGetBtn)
                claim.gameObject.AddComponent<BoxCollider>();
            events.isShowKillMonRed = new bool[7];
            events.UI = Child(prefab, "background").AddComponent<UITexture>();
            // The close button; the first rebate page's link to the second tab; the first recharge's gift button (claims
            // the gift once paid, else opens the shop's recharge page).
            Button(prefab, "btn_close", events.OnClosePanle);
            Button(events.ChargeBackContent[0], "btn_next", events.ChargeBackClick2);
            Button(prefab, "btn_getgift", events.OnClickGetGift);
            // The links to the shop's recharge page, to its bound-ingot page and to the Taiji board.
            Button(prefab, "btn_charge", events.GotoCharge);
            Button(prefab, "btn_bshop", events.GotoBShop);
            Button(prefab, "btn_taiji", events.GotoTaiji);
            LoginDaysPage(events);
            // The opening week's parts on its page (NSContent, which its tab shows, FirstTitleClick 1, as SevenDayClick
            // fills them): its time left, the title buttons' line (LeftOrRightBtnClcik: Ways to level up), its title
            // buttons (each with its caption) and its rows (ContentObj, each shown with a target of the day: its title,
            // award cells, claim button with its caption, go button and place).
            events.SevenTextureLabel.transform.parent = events.NSContent.transform;
            events.BtntoPos.transform.parent = events.NSContent.transform;
            foreach ((UISprite button, UILabel caption) in new[] { (events.LeftTitleBtn, events.LeftTitleBtnLabel), (events.RightTitleBtn, events.RightTitleBtnLabel),
                (events.ExtraTitleBtn, events.ExtraTitleBtnLabel) })
            {
                caption.transform.parent = button.transform;
                button.transform.parent = events.NSContent.transform;
            }
            for (int i = 0; i < events.ContentObj.Length; i++)
            {
                foreach (Component part in new Component[] { events.ContentTitle[i], events.ContentItem1[i], events.ContentItem2[i], events.ContentItem3[i],
                    events.ContentItem4[i], events.ContentGetBtn[i], events.ContentGrid[i], events.ContentBg[i], events.ContentBgLine[i] })
                    part.transform.parent = events.ContentObj[i].transform;
                events.ContentGetBtnLabel[i].transform.parent = events.ContentGetBtn[i].transform;
                if (i < events.ContentGetBtnGo.Length)
                {
                    events.ContentGetBtnGo[i].transform.parent = events.ContentObj[i].transform;
                    events.GotoPos[i].transform.parent = events.ContentObj[i].transform;
                }
                events.ContentObj[i].transform.parent = events.NSContent.transform;
            }
            // The rebates' pages on their tab's page (CBContent, FirstTitleClick 2), each page's parts (ChargeBackContentN_..)
            // on the page that ChargeBackClick shows as it fills them: the login gifts' box (Content1Click) the first, the
            // bargain gifts the second, the first recharge the third, the level fund the fourth, the week investment the
            // fifth, the recharge returns the sixth.
            PartsOnPages(prefab, "ChargeBackContent", events.ChargeBackContent, 0, 1, 2, 3, 5, 4);
            foreach (GameObject page in events.ChargeBackContent)
                page.transform.parent = events.CBContent.transform;
        }

        /// <summary>
        /// The parts at the screen's root that are named after a page's fields, PREFIXN_.. (N from 1), each on the page
        /// that shows them: pages[pageOf[N - 1]].
        /// </summary>
        static void PartsOnPages(GameObject screen, string prefix, GameObject[] pages, params int[] pageOf)
        {
            System.Collections.Generic.List<Transform> parts = new System.Collections.Generic.List<Transform>();
            foreach (Transform part in screen.transform)
                parts.Add(part);
            foreach (Transform part in parts)
            {
                for (int n = 1; n <= pageOf.Length; n++)
                {
                    if (part.name.StartsWith(prefix + n + "_", System.StringComparison.Ordinal))
                        part.parent = pages[pageOf[n - 1]].transform;
                }
            }
        }

        /// <summary>
        /// The login days' gifts, the page of the screen's third tab (FKButton, shown on the server's days 1-7; its red
        /// point, FKRed, counts the day awards not taken): FKContent, which the tab shows, holds the page's root
        /// (logGiftPanent) with its backgrounds, the days' list (a scroll view) of seven slots (playerLoginItem: a side
        /// tab's sprite, its icon, frame, award and day labels and today's mark; a tap chooses it) and the chosen day's
        /// side: its model, its texts and the claim button (getLoginGifts) with its caption.
        /// </summary>
        static void LoginDaysPage(Pad_NewServerActive events)
        {
            events.logGiftPanent.parent = events.FKContent.transform;
            foreach (Component part in new Component[] { events.LogBg, events.bg, events.modelParent, events.dragbg.transform, events.list, events.awdDes, events.awdItem, events.awdBtn, events.btnName })
                part.transform.parent = events.logGiftPanent;
            events.list.gameObject.AddComponent<UIScrollView>();
            events.loginItems = new playerLoginItem[7];
            events.current = new GameObject[7];
            for (int i = 0; i < 7; i++)
            {
                GameObject slot = Child(events.list.gameObject, "day" + (i + 1));
                slot.AddComponent<UISprite>();
                events.loginItems[i] = Wire(slot.AddComponent<playerLoginItem>());
                slot.AddComponent<UIButton>().onClick.Add(new EventDelegate(events.loginItems[i].OnClickItem));
                events.current[i] = Child(slot, "current");
            }
            events.awdBtn.onClick.Add(new EventDelegate(events.getLoginGifts));
        }

        /// <summary>
        /// The festival events: which are open (tab 6, the growth goals, alone), the 17 tabs (button, red point, name) and
        /// their 14 pages, the labels its Awake fills, the buttons its initGO binds, the rows of the target pages on
        /// their scroll view's grid (title, award cells, the gift mark, claim button and its label), the parts of the
        /// pages of the operator-run windows and each page's parts on it.
        /// </summary>
        static void FestivalScreen(GameObject prefab)
        {
            Pad_FestivalActive festival = prefab.GetComponent<Pad_FestivalActive>();
            festival.FesOpenStatus = new int[17];
            festival.FesOpenStatus[6] = 1;
            Arrays(festival, 17, "LeftButton", "LeftButtonRed", "leftName");
            Arrays(festival, 14, "Contents");
            GameObject cards = Child(festival.Contents[1], "CardsContent");
            for (int i = 1; i <= 4; i++)
                Child(cards, "0" + i);
            Arrays(festival, 2, "leftlabel", "Content5_TopLabel");
            Arrays(festival, 3, "Content3_TopLabel");
            Arrays(festival, 12, "Content1_GetBtn");
            Arrays(festival, 30, "Content3_GetBtn");
            Arrays(festival, 8, "Content10_GetBtn");
            Arrays(festival, 4, "Content5_Obj", "Content5_GetBtn", "Content5_Title", "Content5_YBObj");
            // The target rows on the grid of page 4's scroll view.
            GameObject view = Child(festival.Contents[4], "ScrollView");
            view.AddComponent<UIScrollView>();
            GameObject grid = Child(view, "Grid");
            for (int i = 0; i < 4; i++)
            {
                festival.Content5_Obj[i].transform.parent = grid.transform;
                foreach (Component part in new Component[] { festival.Content5_GetBtn[i], festival.Content5_Title[i] })
                    part.transform.parent = festival.Content5_Obj[i].transform;
                festival.Content5_YBObj[i].transform.parent = festival.Content5_Obj[i].transform;
                GameObject cells = Child(festival.Content5_Obj[i], "Item");
                for (int j = 0; j < 5; j++)
                    Cell(cells.transform, "cell" + j);
                Label(festival.Content5_GetBtn[i].gameObject, "Label");
            }
            // The lucky drops' page: its button's caption. The lucky days' page: its list (a grid) of one row, the row's
            // day and name, its icon and its go button (the button's caption and its lock), in the order that
            // InitConten14 reads them.
            Label(festival.Content13_btn, "Label");
            festival.Content14_itemList.gameObject.AddComponent<UIGrid>();
            GameObject row = Child(festival.Content14_itemList.gameObject, "row0");
            Label(row, "day");
            Label(row, "name");
            Child(row, "icon");
            GameObject go = Child(row, "go");
            go.AddComponent<UIButton>();
            Label(go, "Label");
            Child(go, "lock");
            // Each page's parts (ContentN_..) on the page that its tab shows as InitFestivalContent fills them: ContentN's
            // on page N - 1 (FestivalClick: the growth goals' on page 4, the operator-run windows' on pages 11 to 13).
            PartsOnPages(prefab, "Content", festival.Contents, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13);
        }

        /// <summary>
        /// The awards got of an activity's claim: four rows of its item content, each a cell, the item's name and count.
        /// </summary>
        static void AwardGotScreen(GameObject prefab)
        {
            foreach (GameObject row in Objects(prefab.GetComponent<GetItmSuccess>().ItemContent.gameObject, "row", 4))
            {
                Cell(row.transform, "cell");
                Label(row, "name");
                Label(row, "count");
            }
        }

        /// <summary>
        /// The Taiji board's book (model 90008, ItemModel.csv): its body's animator plays the opening of the book, after
        /// which the role moves (Pad_TaijiPan.Update).
        /// </summary>
        static void TaijiBook(GameObject prefab)
        {
            Child(prefab, "body").AddComponent<Animator>().Play("open");
        }

        /// <summary>
        /// The Taiji board: its two tabs (the board, the pet outing), the tabs' five captions, the board's award squares
        /// (each with its index label) and its other parts on the board's page, the roll button's click, and no animator
        /// set (the book's is taken); the pet outing's page holds its dice board.
        /// </summary>
        static void TaijiScreen(GameObject prefab)
        {
            Pad_TaijiPan board = prefab.GetComponent<Pad_TaijiPan>();
            board.leftToggle = new[] { Toggle(prefab, "tianshu", 52, true, board.ToggleValueChanged), Toggle(prefab, "mengChong", 52, false, board.ToggleValueChanged) };
            board.leftLab = Labels(prefab, "leftLab", 5);
            board.ItemTaiji = new Transform[3];
            for (int i = 0; i < board.ItemTaiji.Length; i++)
            {
                board.ItemTaiji[i] = Child(board.tsGo, "ItemTaiji_" + i).transform;
                Label(board.ItemTaiji[i].gameObject, "index");
            }
            // The board's parts on the board's page (tsGo, which its tab shows; the pet outing's tab hides it): its rolls
            // left, rules link, roll button, the roll's and the square's lines (InitTaiji, CanRotate, ShowAwd).
            foreach (Component part in new Component[] { board.CurrentDayLabel, board.urlLable, board.RotateBtn, board.upStep, board.curStep, board.allStep,
                board.allStep1, board.nextStep })
                part.transform.parent = board.tsGo.transform;
            board.RotateBtn.onClick.Add(new EventDelegate(board.StartRotate));
            // No animator of its own: Update takes the book's (model 90008) once it is spawned.
            board.animator = null;
            // The awards got of a roll (shown after the walk) and its close button; the award preview (hidden till its
            // button opens it: the end square's award) and its close button; the rules link and the rule button; the
            // close button.
            Button(board.awdItem, "btn_sure", board.Onaward);
            board.EndItem.transform.parent = board.itemAward.transform;
            Button(board.itemAward, "btn_close", board.OnCloseAward);
            board.itemAward.SetActive(false);
            Button(prefab, "btn_award", board.OnOpenAward);
            board.urlLable.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(board.OnClickBtnRemark));
            Button(prefab, "btn_rule", board.ShowRule);
            Button(prefab, "btn_close", board.Close);
            // The pet outing's page (hidden till its tab shows it): the dice board.
            DiceBoard(board.mcGo);
            board.mcGo.SetActive(false);
        }

        /// <summary>
        /// The pet outing's dice board (PlayCrapsPanel: GUIManager.PadPlayCraps finds it on the Taiji board's pet-outing
        /// page): the places of its squares (sixteen, the board's first half, as ChangeLine shows it), the square's
        /// template (hidden: as eachpoint shows a square, its icon, the two step-count marks, the start and end marks and
        /// the award cell), the arrows between the halves (each with its caption: the first back to the first half, the
        /// second on to the other; ChangeLine shows the one that leads away from the half shown), the roll's tip (hidden:
        /// the die and its seconds), its buttons (roll, buy with bound ingots, buy with ingots, clear the cooldown, rule,
        /// close) with the captions that it fills (uilab1 the roll's, uilab2 the cooldown's, tipsBtnLab the rule's), no
        /// animator set (the walker model's is taken) and its buy page (hidden).
        /// </summary>
        static void DiceBoard(GameObject page)
        {
            PlayCrapsPanel dice = page.GetComponent<PlayCrapsPanel>();
            dice.trspos = new Transform[16];
            for (int i = 0; i < dice.trspos.Length; i++)
            {
                dice.trspos[i] = Child(page, "trspos_" + i).transform;
                dice.trspos[i].localPosition = new Vector3(53 * i, 0, 0);
            }
            eachpoint square = dice._eachpoint.GetComponent<eachpoint>();
            square.icon2 = Objects(square.gameObject, "icon2", 2);
            dice._eachpoint.SetActive(false);
            dice.RightLeftBtn = Objects(page, "RightLeftBtn", "Previous", "Next");
            dice.RightLeftBtn[0].AddComponent<UIButton>().onClick.Add(new EventDelegate(dice.ChangelineRight));
            dice.RightLeftBtn[1].AddComponent<UIButton>().onClick.Add(new EventDelegate(dice.ChangeLineLeft));
            dice.stepNum.transform.parent = dice.toolTips.transform;
            dice.Timers.transform.parent = dice.toolTips.transform;
            dice.toolTips.SetActive(false);
            dice.uilab1.transform.parent = Button(page, "btn_roll", dice.OnClickrownum).transform;
            Button(page, "btn_buybnd", dice.OnClickBYbuy);
            Button(page, "btn_buy", dice.OnClickYBbuy);
            dice.uilab2.transform.parent = Button(page, "btn_clearcd", dice.OnClickClearCD).transform;
            dice.tipsBtnLab.transform.parent = Button(page, "btn_rule", dice.OpenHelpTip).transform;
            Button(page, "btn_close", dice.CloseBtn);
            dice.animator = null;
            BuyRollsPage(dice.BuyPage);
        }

        /// <summary>
        /// The dice board's buy page: its two halves (bound ingots, ingots), each with its caption (buyLab), its count and
        /// the buttons that raise and lower it, and its buy button (named as OnClickBuy tells them apart, its caption
        /// uilab2 or uilab3), its typed count (an input whose submit takes it); the close button.
        /// </summary>
        static void BuyRollsPage(BuyTimesPanel buy)
        {
            GameObject page = buy.gameObject;
            buy.buyLab = Labels(page, "buyLab", 2);
            Button(page, "btn_addby", buy.OnClickAddBY);
            Button(page, "btn_minusby", buy.OnClickBYMinus);
            Button(page, "btn_addyb", buy.OnClickAddYB);
            Button(page, "btn_minusyb", buy.OnClickYBMinus);
            buy.BYNumber.onSubmit.Add(new EventDelegate(buy.BYSubmit));
            buy.YBNumber.onSubmit.Add(new EventDelegate(buy.YBSubmit));
            buy.uilab2.transform.parent = Button(page, "buy_by", buy.OnClickBuy).transform;
            buy.uilab3.transform.parent = Button(page, "buy_yb", buy.OnClickBuy).transform;
            Button(page, "btn_close", buy.OnClickClose);
            page.SetActive(false);
        }

        /// <summary>
        /// The cross-server hall's arena (its solo war's tab): the record's parts and the day's win task (its claim button's
        /// click) under the solo content, the win streak's two digits, its match button, the buttons of its two award pages; the division award
        /// page (hidden till opened: yesterday's division's awards and the next's, three cells each, its claim and close
        /// buttons); the week award page (hidden till opened: the role's award, two cells; the places' rows, three of two
        /// cells); the match view (hidden till a match is asked: the role's and the opponent's parts each under its own,
        /// with the two digits of its wins in a row; the cancel button).
        /// </summary>
        static void CrossHallArena(GameObject prefab)
        {
            Pad_CrossServiceHall hall = prefab.GetComponent<Pad_CrossServiceHall>();
            foreach (Component part in new Component[] { hall.WeekScoreLab, hall.WeekRankLab, hall.LeftTimesLab, hall.MyRecordNameLab, hall.MyRecordValueLab,
                hall.MyRankSlider, hall.MyRankIcon, hall.MyRankTitle, hall.MyRankScoresLab, hall.WinTaskGoalLab, hall.WinTaskAwdLab, hall.WinTaskGetBtn, hall.StartMatchBtn })
                part.transform.parent = hall.SingleContent.transform;
            hall.WinTimes = new[] { Child(hall.SingleContent, "WinTimes_0").AddComponent<UISprite>(), Child(hall.SingleContent, "WinTimes_1").AddComponent<UISprite>() };
            hall.StartMatchBtn.onClick.Add(new EventDelegate(hall.StartMatch));
            hall.WinTaskGetBtn.onClick.Add(new EventDelegate(hall.GetLsAwd));
            Button(hall.SingleContent, "btn_rankawd", hall.OpenRankAwd);
            Button(hall.SingleContent, "btn_weekawd", hall.OpenWeekAwd);
            // The rankings' cross-server page and the match view shown again while the role waits in the queue.
            Button(hall.SingleContent, "btn_rank", hall.OpenRank);
            Button(hall.SingleContent, "btn_matching", hall.openmetchUI);
            // The fights' buy beside the fights left today, and the shop.
            Button(hall.SingleContent, "btn_addtimes", hall.AddWeekRankTimes);
            Button(hall.SingleContent, "btn_shop", hall.OpenShop);
            // The boss war's award page (hidden till opened: the chosen boss's drops, three cells; its close button) and
            // the boss war's rule button.
            Button(hall.BossContent, "btn_rankawd", hall.OpenBossRankAwd);
            Button(hall.BossContent, "btn_rule", hall.ShowKuafuBossRule);
            // The arrows that move the boss war's window of three bosses (each shown while it can move it).
            foreach (GameObject arrow in new[] { hall.LeftArrow, hall.RightArrow })
                arrow.transform.parent = hall.BossContent.transform;
            hall.LeftArrow.AddComponent<UIButton>().onClick.Add(new EventDelegate(hall.MoveLeft));
            hall.RightArrow.AddComponent<UIButton>().onClick.Add(new EventDelegate(hall.MoveRight));
            hall.bossAwdCtr.transform.parent = hall.BossRankPanel.transform;
            hall.bossAwdCtr.BossDrop = Cells(hall.bossAwdCtr.gameObject, "BossDrop", 3);
            Button(hall.BossRankPanel, "btn_close", hall.CloseBossRankAwd);
            hall.BossRankPanel.SetActive(false);
            foreach (Component part in new Component[] { hall.GetBtn, hall.NextGetTimeLab, hall.RankAwdTips, hall.LastRankLvl })
                part.transform.parent = hall.RankAwd.transform;
            hall.GetBtn.onClick.Add(new EventDelegate(hall.AwdGetBtnFunction));
            Button(hall.RankAwd, "btn_close", hall.CloseRankAwd);
            hall.CurrentRankAwds = Cells(hall.RankAwd, "CurrentRankAwds", 3);
            hall.NextRankAwds = Cells(hall.RankAwd, "NextRankAwds", 3);
            hall.RankAwd.SetActive(false);
            hall.WeekRankTips.transform.parent = hall.WeekAwd.transform;
            hall.MyWeekRankAwds = Cells(hall.WeekAwd, "MyWeekRankAwds", 2);
            hall.WeekRankAwdData = new WeekRankData[3];
            for (int i = 0; i < 3; i++)
                hall.WeekRankAwdData[i] = new WeekRankData { RankLab = Label(hall.WeekAwd, "WeekRankAwdData_" + i), RankAwds = Cells(hall.WeekAwd, "WeekRankAwds_" + i, 2) };
            Button(hall.WeekAwd, "btn_close", hall.CloseWeekAwd);
            hall.WeekAwd.SetActive(false);
            MatchScriptCtrl match = hall.matchCtrl;
            foreach (Component part in new Component[] { match.SelfInfoLab, match.SelfLvl, match.SelfScoreLab })
                part.transform.parent = match.SelfInfo.transform;
            foreach (Component part in new Component[] { match.OtherInfoLab, match.OtherLvl, match.OtherScoreLab })
                part.transform.parent = match.OtherInfo.transform;
            match.SelfWinTimes = new[] { Child(match.SelfInfo, "SelfWinTimes_0").AddComponent<UISprite>(), Child(match.SelfInfo, "SelfWinTimes_1").AddComponent<UISprite>() };
            match.OtherWinTimes = new[] { Child(match.OtherInfo, "OtherWinTimes_0").AddComponent<UISprite>(), Child(match.OtherInfo, "OtherWinTimes_1").AddComponent<UISprite>() };
            match.CancelBtn.onClick.Add(new EventDelegate(match.CancelMatch));
            match.gameObject.SetActive(false);
        }

        /// <summary>n item cells named NAME_0.. of the parent.</summary>
        static GuiBagItem[] Cells(GameObject parent, string name, int n)
        {
            GuiBagItem[] cells = new GuiBagItem[n];
            for (int i = 0; i < n; i++)
                cells[i] = Cell(parent.transform, name + "_" + i);
            return cells;
        }
    }
}
