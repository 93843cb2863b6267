// The missions' screens (see Scenes.cs): what their prefabs hold beyond the engine's placeholder.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterMissions()
        {
            EngineHost.RegisterPrefab("Pad_Npc", NpcScreen);
            EngineHost.RegisterPrefab("TaskPanel", TaskScreen);
            EngineHost.RegisterPrefab("Pad_CopyMap", DungeonScreen);
            EngineHost.RegisterPrefab("pad_CopyEnd", DungeonEndScreen);
            EngineHost.RegisterPrefab("Pad_CopyGuide", DungeonGuideScreen);
            EngineHost.RegisterPrefab("Pad_QA", QuizScreen);
            EngineHost.RegisterPrefab("Pad_GetTreasure", BossHallScreen);
            EngineHost.RegisterPrefab("Pad_CrossServiceHall", CrossHallScreen);
            EngineHost.RegisterPrefab("SweepPrefab", TowerSweepRow);
            // The cutscene of Elder's Memory (map 788, which CutSceneManager.CheckCutsceneCondition plays for a role of
            // level 1 with the main screen's parts, the skill buttons and the joystick hidden).
            EngineHost.RegisterPrefab("cutsce001", prefab => ElderCutscene(prefab, "This is how the village looked before the wolves came.",
                "Go back west, and keep it safe."));
        }

        /// <summary>
        /// The main screen's task icon, which opens the missions screen; the mission track's task tab (the team tab's
        /// pair), whose choice also hides the team list's member menu; the experience copy's total (its label in its panel,
        /// hidden until the copy is left), with its close button; the timed mission's row (a copy of its template heads the
        /// track's branch list): its text, whose click starts the run-out countdown again, and its award's cell.
        /// </summary>
        static partial void MainScreenMissions(GameObject prefab, Pad_MainGUI main)
        {
            Button(prefab, "btn_taskicon", main.OnClickTaskIcon);
            main.task.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickToggleTask));
            main.fbExpLable.transform.parent = main.fbExpInfo.transform;
            Button(main.fbExpInfo, "btn_close", main.OnClickCloseExpInfo);
            main.fbExpInfo.SetActive(false);
            MissionTipTemplate timed = main._missionTipTemplate.AddComponent<MissionTipTemplate>();
            timed.desc = Child(timed.gameObject, "desc").AddComponent<RichText>();
            timed.desc.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnResetTimeMisClick));
            timed.awdItem = Cell(timed.transform, "awdItem");
            main._missionTipTemplate.SetActive(false);
        }


        /// <summary>
        /// The mission tip (a mission taken that tells where it leads: beginner_guide): its confirm (its caption on it) and
        /// close buttons.
        /// </summary>
        static partial void TipsMissions(UIToolTipManager tips)
        {
            UIToolmissonTip tip = tips.ToolmissonTip;
            tip.btnlab.transform.parent = Button(tip.gameObject, "btn_sure", tip.OnCklickSure).transform;
            Button(tip.gameObject, "btn_close", tip.Close);
        }

        /// <summary>
        /// The missions screen: its tab of the main line (type 2, as the track gives it), whose click shows its lists
        /// again, with its line template (a toggle whose change shows the mission's goal and awards); the goal's link
        /// (UrlTrigger) goes about the mission; the daily missions' tab and the clan missions' tab, which open their
        /// views (state, goal, awards: on each view, which each opening of the screen hides); its close button.
        /// </summary>
        static void TaskScreen(GameObject prefab)
        {
            TaskPanel task = prefab.GetComponent<TaskPanel>();
            template_mis tab = Child(prefab, "tab_main").AddComponent<template_mis>();
            tab.lineParent = Child(tab.gameObject, "lineParent");
            tab.template_line = Child(tab.gameObject, "template_line");
            tab.template_line.SetActive(false);
            template_mis_line line = tab.template_line.AddComponent<template_mis_line>();
            line.title = Label(tab.template_line, "title");
            tab.template_line.AddComponent<UIToggle>().onChange.Add(new EventDelegate(line.OnClickLine));
            task.misTabs = new[] { tab };
            task.tabTypes = new[] { 2 };
            task.goalLabel.gameObject.AddComponent<UrlTrigger>();
            tab.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(task.onOpenMis));
            Button(prefab, "tab_daily", task.onOpenRmis);
            Button(prefab, "tab_clan", task.onOpenRjRmis);
            foreach (Component part in new Component[] { task.rmisStateLabel, task.rmisGoalLabel, task.rmisAwardLabel })
                part.transform.parent = task.rmisView.transform;
            foreach (Component part in new Component[] { task.rjStateLabel, task.rjGoalLabel, task.rjAwardLabel })
                part.transform.parent = task.rjRmisView.transform;
            Button(prefab, "btn_close", task.TogglePad);
        }

        /// <summary>
        /// The NPC dialog: its OK button (accept, hand in, enter a dungeon) on both of its layouts, each layout's name,
        /// text, OK caption and award cells on it (ShowPad shows the one of its type: Type2 for an NPC's missions, Type1
        /// for a story's talk), and its close button.
        /// </summary>
        static void NpcScreen(GameObject prefab)
        {
            pad_npc npc = prefab.GetComponent<pad_npc>();
            foreach (Component part in new Component[] { npc._npcName, npc._desc, npc._btn_ok_text, npc.itemCont })
                part.transform.parent = npc.Type1.transform;
            foreach (Component part in new Component[] { npc._npcName2, npc._desc2, npc._btn_ok_text2, npc.itemCont2 })
                part.transform.parent = npc.Type2.transform;
            Button(npc.Type1, "btn_ok", npc.OnClickOk);
            Button(npc.Type2, "btn_ok", npc.OnClickOk);
            Button(prefab, "btn_close", npc.OnClickClose);
        }

        /// <summary>
        /// The dungeons screen: its kind tabs (the tower, solo and team dungeons: Nine, Person, Teamp in group 310,
        /// each with its caption idle and chosen), the destiny button, the solo and team page's strip of nine dungeon cards
        /// (each a panel named by its index, whose click opens it), the difficulty card's template (its click shows its
        /// details), the background's frames, the challenge and help buttons; the card's sweep button and award item (with
        /// the award panel that it shows), and the sweep panel's sweep button, its labels and its count of sweeps.
        /// </summary>
        static void DungeonScreen(GameObject prefab)
        {
            Pad_CopyMap copy = prefab.GetComponent<Pad_CopyMap>();
            copy.teamToggle.name = "Teamp";
            foreach (UIToggle tab in new[] { copy.Nine, copy.Person, copy.teamToggle })
            {
                tab.group = 310;
                tab.onChange.Add(new EventDelegate(copy.LeftOptionValueChanged));
                Label(tab.gameObject, "Label").transform.SetSiblingIndex(0);
                GameObject chosen = Child(tab.gameObject, "chosen");
                chosen.transform.SetSiblingIndex(1);
                Label(chosen, "Label");
            }
            Label(copy.Destiny.gameObject, "Label").transform.SetSiblingIndex(0);
            copy.Destiny.onClick.Add(new EventDelegate(copy.OpenDestiny));
            copy.ChallengeBtn.onClick.Add(new EventDelegate(copy.EnterCopyMap));
            Button(prefab, "btn_close", copy.ClosePad);
            Child(copy.leftBg, "frame").AddComponent<TextureManager>();
            Child(copy.leftBg, "lit").AddComponent<UITexture>();
            Child(copy.leftBg, "chosen").AddComponent<UITexture>();
            // The solo and team dungeons' page (CopyMapPage, which their tabs show and the tower's hides): the strip of
            // cards, the chosen card's difficulty cards (ContentGrid, in the view that a card's opening shows), its entries
            // text and level limit, and the challenge button with its caption. The team button (the team tab's) holds its own.
            GameObject strip = Child(copy.CopyMapPage, "cards");
            strip.AddComponent<UIPanel>();
            copy.CopyScrollObj.transform.parent = strip.transform;
            copy.ContentGrid.transform.parent = copy.ContentScrollObj.transform;
            foreach (Component part in new Component[] { copy.ContentScrollObj.transform, copy.DownDes, copy.lab_limit, copy.ChallengeBtn })
                part.transform.parent = copy.CopyMapPage.transform;
            copy.ChallengeBtnLabel.transform.parent = copy.ChallengeBtn.transform;
            copy.temaBtn.transform.parent = copy.teamBtn.transform;
            // The team tab moves cards 4 to 8 here (HideCard: a card is its background's parent), out of sight.
            copy.hideCard.gameObject.SetActive(false);
            copy.Cards = new Pad_CopyMap.CardContent[9];
            for (int i = 0; i < 9; i++)
            {
                Pad_CopyMap.CardContent card = new Pad_CopyMap.CardContent();
                GameObject panel = Child(copy.CopyScrollObj, i.ToString());
                card.cPanel = panel.AddComponent<UIPanel>();
                card.Bgtex = Child(panel, "Bgtex").AddComponent<UITexture>();
                card.NameSprite = Child(panel, "NameSprite").AddComponent<TextureManager>();
                card.Eff0 = Child(panel, "Eff0");
                card.Eff0.AddComponent<UITexture>();
                card.Eff1 = Child(panel, "Eff1");
                card.Eff1.AddComponent<UITexture>();
                card.notOpen = Child(panel, "notOpen").AddComponent<UITexture>();
                Label(card.notOpen.gameObject, "Label");
                card.Red = Child(panel, "Red");
                panel.AddComponent<UIButton>().onClick.Add(Handler(copy, "TextureClick", panel));
                copy.Cards[i] = card;
            }
            copy.RedPoint = Objects(prefab, "RedPoint", 4);
            copy.TempCard.SetActive(false);
            TemCardCtr level = Wire(copy.TempCard.AddComponent<TemCardCtr>());
            level._award1_title.AddComponent<UILabel>();
            level._award2_title.AddComponent<UILabel>();
            copy.TempCard.AddComponent<UIButtonMessage>().functionName = "ClickMessage";
            // The card's award item: its click shows the difficulty's awards in the award panel (its cells and close button).
            level.itemSprite.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(level, "ClickItemMessage"));
            copy.itemScroll.transform.parent = copy.AwardItemPanel.transform;
            copy.awardItems = new GuiBagItem[3];
            for (int i = 0; i < 3; i++)
                copy.awardItems[i] = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), copy.AwardItemPanel.transform);
            Button(copy.AwardItemPanel, "btn_close", copy.CloseAwardItemPanel);
            copy.AwardItemPanel.SetActive(false);
            Button(prefab, "btn_help", copy.OpenCopyMapTip);
            // The buy of a difficulty's entry item (shown when its entry takes one).
            copy.AddItemBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(copy.onClickBuyItem));
            copy.DownSweepBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(copy.SweepCopyMap));
            Button(copy.SweepContent, "btn_sweep", copy.StartSweep);
            // The sweep panel's labels on it (its dungeon's name, cost, free and bought entries, captions), shown as it opens.
            foreach (Component part in new Component[] { copy.SweepName, copy.SweepNeedItem, copy.SweepNeedMoney, copy.SweepFreeTimes,
                copy.SweepBuyTimes, copy.SweepTimes, copy.SweepButton, copy.SweepLabel1, copy.SweepLabel2, copy.SweepLabel3 })
                part.transform.parent = copy.SweepContent.transform;
            // The sweep's count, with its buttons that raise and lower it.
            copy.SweepCountLabel.transform.parent = copy.SweepContent.transform;
            Button(copy.SweepContent, "btn_add", copy.AddSweepNum);
            Button(copy.SweepContent, "btn_minus", copy.MinusSweepNum);
            TowerPage(copy);
        }

        /// <summary>
        /// The dungeons screen's tower page (NinePage): its panel (NineContent) with the floors' buttons (four a page, each
        /// with its place for the marker and its name), the floor awards' cells, the challenge, sweep, cloak and cloak
        /// exchange buttons; the sweep
        /// panel (shown by the sweep button; its rows from their prefab) and the sweep's award list (shown by the award),
        /// each with its close button.
        /// </summary>
        static void TowerPage(Pad_CopyMap copy)
        {
            NineContent nine = copy._NineContent;
            foreach (Component part in new Component[] { nine, copy.nineSweepPanel, copy.SweepAwd })
                part.transform.parent = copy.NinePage.transform;
            for (int i = 0; i < 4; i++)
            {
                GameObject floor = Child(nine.FatherPos.gameObject, "floor");
                Child(floor, "bg");
                Child(floor, "marker");
                Label(floor, "name");
            }
            for (int i = 0; i < 3; i++)
                UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), nine.ItemList);
            Button(nine.gameObject, "btn_challenge", copy.EnterLVL);
            Button(nine.gameObject, "btn_sweep", copy.openSweepUI);
            // The cloak screen's and the cloak exchange's buttons.
            Button(nine.gameObject, "btn_cloak", nine.OpenCloak);
            Button(nine.gameObject, "btn_scoreshop", nine.OpenScoreShop);
            copy.nineSweepPanel.sweepChild = Resources.Load<GameObject>("SweepPrefab");
            Button(copy.nineSweepPanel.gameObject, "btn_close", copy.nineSweepPanel.Close);
            copy.nineSweepPanel.gameObject.SetActive(false);
            Button(copy.SweepAwd.gameObject, "btn_collect", copy.SweepAwd.Close);
            copy.SweepAwd.gameObject.SetActive(false);
        }

        /// <summary>
        /// A row of the tower's sweep panel: its light backdrop first (shown on every other row), and its sweep button with
        /// its caption.
        /// </summary>
        static void TowerSweepRow(GameObject prefab)
        {
            SweepPrefab row = prefab.GetComponent<SweepPrefab>();
            Child(prefab, "light").AddComponent<UISprite>().transform.SetSiblingIndex(0);
            row.btnname.transform.parent = row.sweepBtn.transform;
            row.sweepBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(row, "sweep"));
        }

        /// <summary>
        /// The dungeon's end screen: the captions of its simple and team pages (the team's fourth, which every showing sets), and
        /// the simple page's leave button; the team page's parts (Scenes.Teams.cs).
        /// </summary>
        static void DungeonEndScreen(GameObject prefab)
        {
            CopyEndPanel end = prefab.GetComponent<CopyEndPanel>();
            // The simple page's caption on its win's part, which a loss hides.
            end.WinObj.transform.parent = end.SimplePage.transform;
            end.Simplelabs = Labels(end.WinObj, "Simplelabs", 1);
            end.Teamlabs = Labels(end.ZuDuiPage, "Teamlabs", 4);
            Button(end.SimplePage, "btn_exit", end.OnClickExit);
            // The tower page: the floor's awards (its cells), its leave and next-floor buttons.
            for (int i = 0; i < 3; i++)
                UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), end.TowerItemsParent);
            end.TowerlevelBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(end.OnClickExit));
            end.TowerToNextBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(end.OnClickNextTower));
            DungeonEndTeamPage(end);
        }

        /// <summary>
        /// The in-dungeon guide (its pages hidden): the simple page's captions (each showing sets three), and the solo
        /// dungeon's page (the NewSingle object its mode shows) with its guide: title, goal, time left; the boss hall's solo
        /// guide's three stars (sprites whose state shows its rating); the experience copies' goods and experience buy; the
        /// pages' exits; the simple and solo pages' left folds, the solo page's go button; each guide and the simple page's
        /// labels on their pages.
        /// </summary>
        static void DungeonGuideScreen(GameObject prefab)
        {
            CopyGuidePanel guide = prefab.GetComponent<CopyGuidePanel>();
            guide.simplelabs = Labels(guide.Simple, "simplelabs", 3);
            // The points copy's and the marriage copy's guides on their pages, which the panel hides but in their modes
            // (4 and 7): each asks its boss's name every frame while it is active.
            guide._pointGuide.transform.parent = guide.Point.transform;
            guide._marryGuide.transform.parent = guide.Marry.transform;
            // The other guides on the pages that their modes show (each _setMode, and the camp war's open, shows its page),
            // so that a copy shows only its own page's timers and labels; the simple page's own labels (written while it
            // shows: its timer, kills, tips, stars) on it. The solo dungeon's guide is its page (NewSingle), not
            // beside it at the root.
            Component[] guides = { guide._battleGuide, guide._practiceGuide, guide._fightGuide, guide._getPvpGuild, guide._SingleBossGuide,
                guide._treasureGuide, guide._towerGuide };
            GameObject[] pages = { guide.Battle, guide.Practice, guide.Fight, guide.Pvp, guide.SingleBoss, guide.Treasure, guide.Tower };
            for (int i = 0; i < guides.Length; i++)
                guides[i].transform.parent = pages[i].transform;
            foreach (Component part in new Component[] { guide.timeRemain, guide.killCount, guide.info, guide.score, guide.Star1.transform,
                guide.Star2.transform, guide.Star3.transform })
                part.transform.parent = guide.Simple.transform;
            UnityEngine.Object.DestroyImmediate(guide._NewSingleGuide.gameObject);
            guide._NewSingleGuide = Wire(guide.NewSingle.AddComponent<NewSingleGuide>());
            guide._SingleBossGuide.stars = Objects(guide._SingleBossGuide.gameObject, "stars", 3);
            foreach (GameObject star in guide._SingleBossGuide.stars)
                star.AddComponent<UISprite>();
            // The experience copies' goods (general.xml exeLvlId): two cells with their prices and buy buttons (each button
            // named by the guide after its item, which its click buys); the left side's buy of the experience item.
            guide.EXEShowItems = new GuiBagItem[2];
            guide.EXEShowBtns = new UIButton[2];
            guide.EXEShowItemPrices = Labels(guide.EXEBottom, "EXEShowItemPrices", 2);
            for (int i = 0; i < 2; i++)
            {
                guide.EXEShowItems[i] = Cell(guide.EXEBottom.transform, "EXEShowItems_" + i);
                guide.EXEShowBtns[i] = Child(guide.EXEBottom, "EXEShowBtns_" + i).AddComponent<UIButton>();
                guide.EXEShowBtns[i].gameObject.AddComponent<UISprite>();
                guide.EXEShowBtns[i].onClick.Add(Handler(guide, "OnClickBuyExeItem", guide.EXEShowBtns[i].gameObject));
            }
            guide.LeftBuyExp.onClick.Add(new EventDelegate(guide.OnClickBuyExp));
            // The exit (its confirm leaves the copy) of each page that a copy shows: the solo dungeon's, its guide's own;
            // the simple page's (which the scripted copies show), the panel's own; the boss hall's levels' (mode 1: the
            // guide is its page), its guide's own. The camp war's and the city war's are in Scenes.Activities.cs.
            Button(guide.NewSingle, "btn_exit", guide._NewSingleGuide.OnClickExit);
            Button(guide.Simple, "btn_exit", guide.OnClickExit);
            Button(guide._getTreasureGuild.gameObject, "btn_exit", guide._getTreasureGuild.OnClickExit);
            BossHallGuide(guide._getTreasureGuild);
            // The left folds of the simple page (the panel's own) and of the solo dungeon's page (its guide's): the left
            // part at its hidden resting place (which its fold's slides and the copy's timed ones start from), the
            // arrow in its fold button, whose sprite each slide's end sets. The solo page's go button (GotoKill) walks
            // the player to the place of the level's client multi_level row and fights there.
            guide.LeftContainer1.transform.parent = guide.Simple.transform;
            guide.LeftContainer1.transform.localPosition = new Vector3(-379f, 0f, 0f);
            guide.btn_arrow.transform.parent = Button(guide.Simple, "btn_fold", guide.OnClickLeftFade).transform;
            NewSingleGuide single = guide._NewSingleGuide;
            single.LeftContainer1.transform.localPosition = new Vector3(-339f, 0f, 0f);
            single.btn_arrow.transform.parent = Button(guide.NewSingle, "btn_fold", single.OnClickLeftFade).transform;
            Button(guide.NewSingle, "btn_goto", single.GotoKill);
            // Its pages saved hidden, as its close leaves them (OnDisable): each showing shows its own.
            foreach (GameObject page in new[] { guide.Simple, guide.Marry, guide.Tower, guide.Point, guide.Battle, guide.Treasure, guide.ClanWar,
                guide.Practice, guide.Fight, guide.Pvp, guide.SingleBoss, guide.NewSingle, guide.EXEBottom, guide._crossBossGuild.gameObject,
                guide._getTreasureGuild.gameObject })
                page.SetActive(false);
        }

        /// <summary>
        /// The quiz screen: its four answer buttons (btn_answer1.., each holding its answer's label; the number in the
        /// name is the answer given) and its close button; the round's result (child2_2, shown in the questions' place)
        /// with its text and its buttons: close, the second round (its confirm joins it) and the award.
        /// </summary>
        static void QuizScreen(GameObject prefab)
        {
            Pad_QA quiz = prefab.GetComponent<Pad_QA>();
            UILabel[] answers = { quiz.answer1, quiz.answer2, quiz.answer3, quiz.answer4 };
            for (int i = 0; i < answers.Length; i++)
                answers[i].transform.parent = Button(quiz.child2_1, "btn_answer" + (i + 1), quiz.OnClickAnswer).transform;
            Button(prefab, "btn_close", quiz.OnClickClose);
            foreach (Component part in new Component[] { quiz.child2_2_text, quiz.child2_2_btnclose, quiz.child2_2_btnnext, quiz.child2_2_btnget })
                part.transform.parent = quiz.child2_2.transform;
            quiz.child2_2_btnnext.onClick.Add(new EventDelegate(quiz.OnClickNext));
            quiz.child2_2_btnget.onClick.Add(new EventDelegate(quiz.OnClickGetAward));
        }
    
        /// <summary>
        /// The boss hall: its kind tabs in group 310 under the tab grid (each toggle named as its page, its caption chosen
        /// under its first child and idle; each opens its page), the page titles, the bosses' right side (the chosen
        /// boss's name, map and state; the world part with its killer, the solo part with its entries left, the solo
        /// dungeon part with its state and time), the map pages (BossHallMapPages), the world bosses' rows (each a toggle
        /// of group 46 whose change selects it: its icon, name, state, map, the follow button of a slain boss), the solo
        /// bosses' pages (their difficulty toggles and VIP button), the go button and the close button.
        /// </summary>
        static void BossHallScreen(GameObject prefab)
        {
            Pad_GetTreasure hall = prefab.GetComponent<Pad_GetTreasure>();
            hall.Neutral.name = "NeutralMap";
            hall.newSingle.name = "NewSingle";
            foreach (UIToggle tab in new[] { hall.Trusteeship, hall.Neutral, hall.WorldBoss, hall.UpLvBoss, hall.SinisterZone, hall.SingleBoss, hall.newSingle })
            {
                tab.transform.parent = hall.ToggleGrid.transform;
                tab.group = 310;
                tab.onChange.Add(new EventDelegate(hall.LeftOptionValueChanged));
                GameObject chosen = Child(tab.gameObject, "chosen");
                chosen.transform.SetSiblingIndex(0);
                Label(chosen, "Label");
                // The caption is the second child; the map tabs have a mark before it.
                bool marked = tab == hall.Neutral || tab == hall.SingleBoss || tab == hall.newSingle;
                if (marked)
                    Child(tab.gameObject, "mark").transform.SetSiblingIndex(1);
                Label(tab.gameObject, "Label").transform.SetSiblingIndex(marked ? 2 : 1);
            }
            hall.titlelab = Labels(prefab, "titlelab", 4);
            foreach (Component part in new Component[] { hall.worldRightPart.transform, hall.singleRightPart.transform, hall.newSingleRightPart.transform,
                hall.monName, hall.monMap, hall.monState })
                part.transform.parent = hall.BossMapRightPanel.transform;
            hall.KillerName.transform.parent = hall.worldRightPart.transform;
            hall.freeCntLab.transform.parent = hall.VIPCntLab.transform.parent = hall.singleRightPart.transform;
            hall.newSingleState.transform.parent = hall.newSingleTime.transform.parent = hall.newSingleRightPart.transform;
            BossHallMapPages(hall);
            hall.WorldBossChilds = new List<WorldBossChild>();
            for (int i = 0; i < 4; i++)
            {
                WorldBossChild row = Wire(Child(hall.WorldBossMap, "boss_" + i).AddComponent<WorldBossChild>());
                Label(row.AttenBtn, "Label");
                row.AttenBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(row.OnClickAtten));
                row.HasAtten.AddComponent<UILabel>();
                row.gameObject.AddComponent<UIToggle>().group = 46;
                row.GetComponent<UIToggle>().onChange.Add(new EventDelegate(row.ClickMessage));
                hall.WorldBossChilds.Add(row);
            }
            Button(hall.worldRightPart, "btn_go", hall.GotoWorldBoss);
            // The solo bosses' page: its rows (group 48: icon, lock, caption, level limit), the difficulty toggles
            // (group 49), the three stars of the chosen boss's best time, its own go button and sweep button; the
            // sweep's award panel (its items, caption and close button), hidden until a sweep.
            hall.SingleBossChilds = new List<SingleBossChild>();
            for (int i = 0; i < 2; i++)
            {
                SingleBossChild row = Wire(Child(hall.SingleBossMap, "sboss_" + i).AddComponent<SingleBossChild>());
                UIToggle toggle = row.gameObject.AddComponent<UIToggle>();
                toggle.group = 48;
                toggle.activeSprite = Child(row.gameObject, "chosen").AddComponent<UISprite>();
                toggle.onChange.Add(new EventDelegate(row.ClickMessage));
                hall.SingleBossChilds.Add(row);
            }
            // The solo-boss page of the general table's selfboss_old: its row (group 49: icon, lock, caption, level
            // limit, the follow button and its mark), which InitNewSingleData shows.
            NewSingleChild single = Wire(Child(hall.NewSingleMap, "nboss_0").AddComponent<NewSingleChild>());
            Label(single.AttenBtn, "Label");
            single.AttenBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(single.OnClickAtten));
            single.HasAtten.AddComponent<UILabel>();
            UIToggle singleToggle = single.gameObject.AddComponent<UIToggle>();
            singleToggle.group = 49;
            singleToggle.activeSprite = Child(single.gameObject, "chosen").AddComponent<UISprite>();
            singleToggle.onChange.Add(new EventDelegate(single.ClickMessage));
            single.gameObject.SetActive(false);
            hall.NewSingleChilds = new List<NewSingleChild> { single };
            hall.diffTog = new UIToggle[2];
            for (int i = 0; i < 2; i++)
                (hall.diffTog[i] = Child(hall.singleRightPart, "diff_" + i).AddComponent<UIToggle>()).group = 49;
            hall.diffTog[0].value = true;
            foreach (UIToggle diff in hall.diffTog)
                diff.onChange.Add(new EventDelegate(hall.HandleDiffTog));
            // The shop's VIP page, for more entries.
            Button(hall.singleRightPart, "btn_vip", hall.BuyVIP);
            hall.singleStars = new UISprite[3];
            for (int i = 0; i < 3; i++)
                hall.singleStars[i] = Child(hall.singleRightPart, "star_" + i).AddComponent<UISprite>();
            Button(hall.singleRightPart, "btn_go", hall.GotoWorldBoss);
            Button(hall.singleRightPart, "btn_sweep", hall.HandleSingleSweep);
            Button(prefab, "btn_close", hall.Close);
            Wire(hall.singleSweeppanel);
            Button(hall.singleSweeppanel.gameObject, "btn_close", hall.singleSweeppanel.Close);
            hall.singleSweeppanel.gameObject.SetActive(false);
        }

        /// <summary>
        /// The boss hall's map pages. Neutral Lands: the neutral maps' list (ScrollViewNeutral: a row a map, its click
        /// chooses it), the chosen map's boss rows (each its area, name, state, drops, model, the follow button of a slain
        /// boss with its mark, and its info button, named by its place from 1, which shows the boss's info panel), its
        /// awards, entries left and the item an entry takes; the Sinister Zone shows the same page with its zones' list (SinisterContent: a row
        /// a zone, its click chooses it; the chosen one's name and the zone's tips) in the maps' place. Boss Valley:
        /// its areas' list (a row an area, its click chooses it), its two boss areas (model, state, the mark of a slain
        /// one), awards, entries left and the item an entry takes. The world drops (WorldTrusteeship): a row a drop, its item, name, place, and
        /// its buttons that walk and fly there. The boss info panel, hidden, with its close button. Each map page's entry:
        /// BossHallEntry.
        /// </summary>
        static void BossHallMapPages(Pad_GetTreasure hall)
        {
            GameObject page = hall.NeutralMap;
            foreach (Component part in new Component[] { hall.ScrollViewNeutral.transform, hall.SinisterContent.transform, hall.NeatralMapScrollView,
                hall.LastText, hall.ItemText })
                part.transform.parent = page.transform;
            NeutralMapCtr map = Wire(Child(hall.ScrollViewNeutral, "map_0").AddComponent<NeutralMapCtr>());
            map.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(map.ClickMessage));
            hall.NeutralMapChild = new[] { map };
            foreach (Component part in new Component[] { hall.SelectCardGo.transform, hall.SinisterAd, hall.SinisterZoneTips })
                part.transform.parent = hall.SinisterContent.transform;
            hall.SelectCardGo.AddComponent<UILabel>();
            // A zone's row takes its click itself (PetMapCtr.OnClick); its button and collider are turned off while locked.
            PetMapCtr zone = Wire(Child(hall.SinisterContent, "zone_0").AddComponent<PetMapCtr>());
            zone.gameObject.AddComponent<BoxCollider>();
            zone.gameObject.AddComponent<UIButton>();
            hall.petMapCtrs = new[] { zone };
            hall.BossInfo = new BossArea[2];
            for (int i = 0; i < 2; i++)
            {
                GameObject row = Child(page, "BossInfo_" + i);
                BossArea boss = hall.BossInfo[i] = new BossArea { obj = row, area = Label(row, "area"), BossName = Label(row, "BossName"),
                    ReliveTime = Label(row, "ReliveTime"), DropItem = Label(row, "DropItem"), AttionBtn = Child(row, "AttionBtn"),
                    HasAttion = Child(row, "HasAttion"), modepanel = Child(row, "modepanel").AddComponent<GuiModelBag>() };
                Label(boss.AttionBtn, "Label");
                boss.AttionBtn.AddComponent<UIButton>().onClick.Add(Handler(hall, "OnClickAttenBeatBoss", boss.AttionBtn, boss.HasAttion));
                GameObject info = Child(row, (i + 1).ToString());
                info.AddComponent<UIButton>().onClick.Add(Handler(hall, "OnClickInfoBtn", info));
            }
            hall.NeatralMapAwards = new[] { Cell(hall.NeatralMapScrollView.transform, "award_0"), Cell(hall.NeatralMapScrollView.transform, "award_1") };
            Wire(hall.bossInfoPanel);
            Button(hall.bossInfoPanel.gameObject, "btn_close", hall.bossInfoPanel.Close);
            hall.bossInfoPanel.gameObject.SetActive(false);
            BossHallEntry(page, hall.btnLab, hall.ShowcntBtn, hall.BuyitemBtn, hall);

            GameObject valley = hall.UpLvBossMap;
            foreach (Component part in new Component[] { hall.UpLvMapScrollView, hall.UpLvLastText, hall.UpLvItemText })
                part.transform.parent = valley.transform;
            BossHallEntry(valley, hall.UpLvBossMapBtnlab, hall.UpLvShowcntBtn, hall.UpLvBuyitemBtn, hall);
            UpLvMapCtr area = Wire(Child(hall.UpLvMapScrollView.gameObject, "area_0").AddComponent<UpLvMapCtr>());
            area.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(area.ClickMessage));
            hall.UpLvMapChild = new[] { area };
            hall.UpLvBossInfo = new BossArea[2];
            for (int i = 0; i < 2; i++)
            {
                GameObject row = Child(valley, "UpLvBossInfo_" + i);
                hall.UpLvBossInfo[i] = new BossArea { obj = row, modepanel = Child(row, "modepanel").AddComponent<GuiModelBag>(),
                    ReliveTime = Label(row, "ReliveTime"), Kill = Child(row, "Kill") };
            }
            hall.UpLvMapAwards = new[] { Cell(valley.transform, "award_0") };

            WorldTrusteeshipCtr drop = Child(hall.WorldTrusteeship, "drop_0").AddComponent<WorldTrusteeshipCtr>();
            drop.item = Cell(drop.transform, "item");
            Wire(drop);
            drop.btnName.transform.parent = Button(drop.gameObject, "btn_go", drop.GotoBtn).transform;
            Button(drop.gameObject, "btn_fly", drop.GoNowBtn);
            hall.WorldTrusteeshipChild = new[] { drop };
        }

        /// <summary>
        /// The guide of the boss hall's levels (their mode 1, GetTreasureGuide): a row a boss of the hall's chosen level
        /// (BossBlood: its area, name and state), each a button named by its place from 1, whose click (GotoKillBoss)
        /// walks the player to that boss and fights it.
        /// </summary>
        static void BossHallGuide(GetTreasureGuide guide)
        {
            BossHallGuideTime(guide);
            guide.BossBlood = new UILabel[4];
            for (int i = 0; i < 4; i++)
            {
                GameObject row = Child(guide.LeftContainer1, (i + 1).ToString());
                row.AddComponent<UIButton>().onClick.Add(Handler(guide, "GotoKillBoss", row));
                guide.BossBlood[i] = row.AddComponent<UILabel>();
            }
        }

        /// <summary>
        /// The boss hall guide's time bought: its Add Time button (BuyDelayTimeBtn), which holds its caption, and the
        /// toggle that buys time by itself (autoBuy, whose change is ValueChanged), which holds its own.
        /// </summary>
        static void BossHallGuideTime(GetTreasureGuide guide)
        {
            guide.DelayBtnLAB.transform.parent = Button(guide.gameObject, "btn_addtime", guide.BuyDelayTimeBtn).transform;
            guide.AutoDelayLAB.transform.parent = guide.autoBuy.transform;
            guide.autoBuy.onChange.Add(new EventDelegate(guide.ValueChanged));
        }

        /// <summary>
        /// A map page's entry (Neutral Lands and the Sinister Zone's page, Boss Valley's): its enter button with its caption
        /// (Pad_GetTreasure.EnterNeutralMap, which enters the chosen level), the entries' buy beside the entries left
        /// (clkVipBuy) and the entry item's buy (buyitem), which the page shows as its level has them.
        /// </summary>
        static void BossHallEntry(GameObject page, UILabel caption, GameObject entriesBuy, GameObject itemBuy, Pad_GetTreasure hall)
        {
            caption.transform.parent = Button(page, "btn_enter", hall.EnterNeutralMap).transform;
            entriesBuy.transform.parent = itemBuy.transform.parent = page.transform;
            entriesBuy.AddComponent<UIButton>().onClick.Add(new EventDelegate(hall.clkVipBuy));
            itemBuy.AddComponent<UIButton>().onClick.Add(new EventDelegate(hall.buyitem));
        }

        /// <summary>
        /// The cross-server hall: its left tabs in group 390 under the tab grid (the solo war, named as the code tells
        /// them apart, and the boss war; their change switches the content), the tabs' titles (each tab's caption, the
        /// solo war's also when chosen) and the close button; the boss war's content: its three boss slots (each
        /// selected by its click: level, top damage and last hit, the first award's cell, the boss's model) and its
        /// enter button.
        /// </summary>
        static void CrossHallScreen(GameObject prefab)
        {
            Pad_CrossServiceHall hall = prefab.GetComponent<Pad_CrossServiceHall>();
            hall.toggles = new[] { Toggle(hall.ToggleGrid.gameObject, "SingleWar", 390, false, hall.LeftOptionChanged),
                Toggle(hall.ToggleGrid.gameObject, "BossWar", 390, false, hall.LeftOptionChanged) };
            hall.TogglesObj = System.Array.ConvertAll(hall.toggles, t => t.gameObject);
            hall.leftTitle = new[] { Label(hall.TogglesObj[0], "Label"), Label(Child(hall.TogglesObj[0], "chosen"), "Label"), Label(hall.TogglesObj[1], "Label") };
            Button(prefab, "btn_close", hall.Close);
            hall.crossBoss = new CrossBossCtrl[3];
            for (int i = 0; i < 3; i++)
            {
                CrossBossCtrl slot = hall.crossBoss[i] = Child(hall.BossContent, "crossBoss_" + i).AddComponent<CrossBossCtrl>();
                slot.thisObj = slot.gameObject;
                slot.ItemAwd = Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), slot.transform);
                slot.modelBag = Child(slot.gameObject, "modelBag").AddComponent<GuiModelBag>();
                Wire(slot).gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(slot.OnClickBg));
            }
            hall.EnterBossBtn.onClick.Add(new EventDelegate(hall.EnterBossFunction));
        }
    }
}
