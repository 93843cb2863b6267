// What the combat jobs' prefabs and the world's tips hold beyond the engine's placeholder (see Scenes.cs): the main
// screen's skill bar and its fight buttons, its buff row, the head texts' numbers, the death tip's buttons, the
// get-stronger screen.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterCombat()
        {
            EngineHost.RegisterPrefab("HudText", HeadTexts);
            EngineHost.RegisterPrefab("Pad_GetStronger", GetStronger);
            EngineHost.RegisterPrefab("mapPanel", MapPanel);
            // The idle-hunting tab's drop row: its go and go-now buttons.
            EngineHost.RegisterPrefab("WorldTrusteeshipCtr", prefab =>
            {
                Button(prefab, "btn_go", prefab.GetComponent<WorldTrusteeshipCtr>().GotoBtn);
                Button(prefab, "btn_gonow", prefab.GetComponent<WorldTrusteeshipCtr>().GoNowBtn);
            });
        }

        /// <summary>
        /// The world map: its two tabs (the map, idle hunting), the list of maps laid out as a table, and the row
        /// template (a click on it shows its map; its labels and its travel button); the idle-hunting tab's drop row (in its
        /// grid, on the tab's page); the line chooser (its button, its hidden panel with its OK and close buttons, and the row
        /// template with its pick toggle); the list's arrows, the auto-fight button (at the shown map's place) and the close
        /// button.
        /// </summary>
        static void MapPanel(GameObject prefab)
        {
            mapPanel pad = prefab.GetComponent<mapPanel>();
            pad.world = new[] { Toggle(prefab, "worldMap", 25, true, pad.LeftOptionValueChanged), Toggle(prefab, "worldGuaJi", 25, false, pad.LeftOptionValueChanged) };
            pad.grid.transform.parent = pad.worldTrusteeshipGo.transform;
            pad.WorldTrusteeshipChild = new[] { UnityEngine.Object.Instantiate(Resources.Load<WorldTrusteeshipCtr>("WorldTrusteeshipCtr"), pad.grid.transform) };
            pad.lineparent.AddComponent<UITable>();
            mapLine line = pad.linetemplate;
            Wire(line);
            line.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(line.onClick));
            Button(line.gameObject, "btn_go", line.onClickTransport);
            line.gameObject.SetActive(false);
            Button(prefab, "btn_line", pad.OnClickChoseLine);
            LineChooser(pad.nChoseLine.gameObject, pad.ChoselineParent, pad.template_chose, 26, pad.OnClickReqLine, pad.OnClickCloseLine);
            Button(prefab, "btn_left", pad.OnClickLeft);
            Button(prefab, "btn_right", pad.OnCLickRight);
            Button(prefab, "btn_autogame", pad.OnClickAutoGame);
            Button(prefab, "btn_close", pad.OnClickClose);
        }

        /// <summary>
        /// A line chooser (the world map's and the system screen's): its hidden panel holding the list (laid out as a
        /// table), the row template (hidden) with its pick toggle of the group given, and the OK and close buttons.
        /// </summary>
        static void LineChooser(GameObject panel, GameObject list, template_choseline row, int group, EventDelegate.Callback sure, EventDelegate.Callback close)
        {
            list.transform.parent = panel.transform;
            list.AddComponent<UITable>();
            Wire(row);
            Toggle(row.gameObject, "pick", group, false, row.OnClickLine);
            row.gameObject.SetActive(false);
            Button(panel, "btn_sure", sure);
            Button(panel, "btn_close", close);
            panel.SetActive(false);
        }

        /// <summary>
        /// The get-stronger screen: its check's seven points and the seven checks' marks (warning, fine, unchecked); the
        /// analysis' heading template (its two kinds' captions and the recommended one's label; a heading has no
        /// StrongerTemple, as the analysis' rows do); its check and close buttons.
        /// </summary>
        static void GetStronger(GameObject prefab)
        {
            Pad_GetStronger pad = prefab.GetComponent<Pad_GetStronger>();
            pad.titleTemple = Child(prefab, "heading");
            Label(Child(pad.titleTemple, "type"), "Label");
            Label(Child(pad.titleTemple, "type1"), "Label");
            Label(pad.titleTemple, "label");
            pad.checkPoint = Objects(prefab, "checkPoint", 7);
            pad._redWarnImgArr = Objects(prefab, "redWarnImg", 7);
            pad._greenWarnImgArr = Objects(prefab, "greenWarnImg", 7);
            pad._unCheckImgArr = Objects(prefab, "unCheckImg", 7);
            Button(prefab, "btn_check", pad.OnClickCheck);
            Button(prefab, "btn_close", pad.OnClickClosed);
        }

        /// <summary>
        /// The head texts' prefab (hits, heals, experience over a head): a word prefab and a curve for each use, in the
        /// order of the uses.
        /// </summary>
        static void HeadTexts(GameObject prefab)
        {
            HUDText hud = prefab.GetComponent<HeadTextDisplay>().hudText;
            hud.HeadwordPrefabs = new List<GameObject>();
            hud.CurveList = new List<HeadWordsCurve>();
            foreach (HeadWordsUsage usage in Enum.GetValues(typeof(HeadWordsUsage)))
            {
                hud.HeadwordPrefabs.Add(Resources.Load<UILabel>("HeadWord" + usage).gameObject);
                hud.CurveList.Add(new HeadWordsCurve());
            }
        }

        /// <summary>
        /// The death tip's two buttons: revive here (sure) and back to town (cancel); its close button and its quick links
        /// (the forge, compose, the shop's VIP page, get stronger).
        /// </summary>
        static void DeathTip(UIToolDeathTip tip)
        {
            Button(tip.gameObject, "btn_sure", tip.OnClickSure);
            Button(tip.gameObject, "btn_cancel", tip.OnClickCancel);
            tip.closeBtn.onClick.Add(new EventDelegate(tip.OnClickClosePanel));
            tip.dzBtn.onClick.Add(new EventDelegate(tip.OnClickDzPanel));
            tip.hcBtn.onClick.Add(new EventDelegate(tip.OnClickHcPanel));
            tip.vipBtn.onClick.Add(new EventDelegate(tip.OnClickVipPanel));
            Button(tip.gameObject, "btn_stronger", tip.OnClickBqPanel);
        }

        /// <summary>
        /// The system screen's settings (SystemScreen calls it): its pages' tabs (under LeftUpLabParent, whose third, the
        /// offline page's, the gift bag's link to the offline settings chooses; the system page first; the auto-fight and
        /// offline pages' captions on their pages), the display level's four toggles (named ShowLevel0..3, as the handler
        /// reads them), the sliders, the auto-fight page's pick-all button and Revival Charm's buy, the check boxes (music,
        /// sound, the potions' use and buy, the picks, the rage skill, fight on, revival), the offline robot's pick and
        /// revival toggles' change, its page's item buy and save button, the auto-fight line's chooser (its open button; its hidden
        /// panel with the rows, each with its pick toggle, and its OK and close buttons), the unstuck button, the language's
        /// toggles and the close button.
        /// </summary>
        static void SystemScreenCombat(GameObject prefab, pad_system system)
        {
            foreach (string tab in new[] { "BtnSystem", "BtnAfk", "OffLineAfk" })
                Toggle(system.LeftUpLabParent.gameObject, tab, 208, tab == "BtnSystem", system.SwitchToggle);
            foreach (UILabel label in system.afklab)
                label.transform.parent = system.PanelAfk.transform;
            foreach (Component part in new Component[] { system.TimeLabel, system.SetOptionBtn }.Concat(system.offLabs))
                part.transform.parent = system.PanelOffLine.transform;
            UIToggle[] levels = { system.showLevel0, system.showLevel1, system.showLevel2, system.showLevel3 };
            for (int i = 0; i < levels.Length; i++)
            {
                levels[i].name = "ShowLevel" + i;
                levels[i].group = 209;
                levels[i].onChange.Add(new EventDelegate(system.OnClickToggle));
            }
            // The sliders, named as the handler reads them (the scene's draw distance has no field).
            system.showPlayerNum.name = "ShowPlayerNum";
            foreach (UISlider slider in new[] { system.showPlayerNum, Child(prefab, "ShowSceneDraw").AddComponent<UISlider>(), system.autoHpValue, system.autoMpValue, system.musicValue, system.soundValue })
                slider.onChange.Add(new EventDelegate(system.OnClickSlider));
            system.autoPickAll.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(system.OnClickAll));
            // The all-equipment box's button, before its toggle (OnClickAll reads the value that the toggle's change then
            // sets).
            GameObject allEquipment = system.autoPickAllEqp.gameObject;
            UnityEngine.Object.DestroyImmediate(system.autoPickAllEqp);
            allEquipment.AddComponent<UIButton>().onClick.Add(new EventDelegate(system.OnClickAll));
            system.autoPickAllEqp = allEquipment.AddComponent<UIToggle>();
            // The check boxes of the system and auto-fight pages, named as the handler reads them (their fields' names).
            foreach (UIToggle box in new[] { system.music, system.sound, system.autoHp, system.autoMp, system.autoBuyAll,
                system.autoPickDrugs, system.autoPickStone, system.autoPickOther, system.autoPickAllEqp, system.autoPickExt,
                system.autoPickExtpurple, system.autoPickMater, system.autoUseAngerySkil, system.autoReauto, system.autoRespawn })
                box.onChange.Add(new EventDelegate(system.OnClickToggle));
            // The offline page's revival box, named as its handler reads it.
            system.FightToggle.name = "autoRespawn";
            system.FightToggle.transform.parent = system.PanelOffLine.transform;
            system.FightToggle.onChange.Add(new EventDelegate(system.OffLineTogglesSetting));
            Button(system.PanelAfk, "btn_buy", system.OnClickBuy);
            Button(system.PanelOffLine, "btn_fun", system.OnClickFun);
            system.SetOptionBtn.onClick.Add(new EventDelegate(system.SaveSetting));
            foreach (UIToggle pick in system.OffLinePickToggles)
                pick.onChange.Add(new EventDelegate(system.OffLineTogglesSetting));
            Button(prefab, "btn_line", system.OnClickOpenLine);
            LineChooser(system.PanelChose, system.ChoselineParent, system.template_chose, 27, system.OnClickChose, system.OnClickCloseLine);
            Button(prefab, "btn_outofbug", system.OnClickOutOfBug);
            // The language's toggles (one group, named as the handler reads them), each with its caption.
            string[] languages = { "cn", "en", "tai" };
            for (int i = 0; i < languages.Length; i++)
                system.language_label[i].transform.parent = Toggle(system.changeLan, languages[i], 111, false, system.OnClickChangeLan).transform;
            Button(prefab, "btn_close", system.OnClickClose);
        }

        /// <summary>
        /// The main screen's fight parts: its auto-fight and get-stronger buttons, the PK state's list, the boss damage ranking's
        /// buttons and rows, the boss bar's parts, and its skill bar (one object, which the screen names
        /// playerskillusec and playerskilluse): its buttons in their places on the bar (skillbutton0 the normal attack, 1-5 the skills), each with its touch,
        /// icon, lock and cooldown parts; the button that switches the target; the PK mode's button and the experience bonus' panel;
        /// the buff row.
        /// </summary>
        static void MainScreenCombat(GameObject prefab, Pad_MainGUI main)
        {
            // The buff row (refreshStateTileInfo): the role's states' icons, copies of the template (hidden: no buff itself)
            // laid out in the row's table under its window, each copy's click showing its own state's tip; the count's
            // button shows or hides the window.
            main.buffParent.parent = main.buffWindow.transform;
            main.buffParent.gameObject.AddComponent<UITable>();
            main.template_buff.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.template_buff.OnClickBuff));
            main.template_buff.gameObject.SetActive(false);
            main.buffCount.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickBuff));
            main.autoGame.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickAutoGame));
            Button(prefab, "btn_stronger", main.OnClickWantoStronger);
            // The PK state's list: an entry's index is the state (peace, all, team, clan, camp).
            UIPopupList pk = main.Pk_StateObj.AddComponent<UIPopupList>();
            pk.items = new List<string> { "Peace", "All", "Team", "Clan", "Camp" };
            pk.onChange.Add(new EventDelegate(main.OnChangePkState));
            PlayerSkillUseController bar = main.playerskillusec;
            UnityEngine.Object.DestroyImmediate(main.playerskilluse.gameObject);
            main.playerskilluse = bar;
            bar.gameObject.AddComponent<UIWidget>();
            Wire(bar, 3);
            // The rage skill's lasting icon, its first child's sprite (InitTaitanContinueIcon).
            Child(bar.TitanContinue.gameObject, "icon").AddComponent<UISprite>();
            SkillBtnContainer[] buttons = { bar.skillbutton0, bar.skillbutton1, bar.skillbutton2, bar.skillbutton3, bar.skillbutton4, bar.skillbutton5 };
            // Each button's cooldown parts (SkillCdController takes the bar's list): its cover and its seconds left.
            bar.skills = new List<SkillCoolDownCom>();
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].skillPos = i;
                bar.skills.Add(new SkillCoolDownCom { CoolImage = Child(buttons[i].gameObject, "CoolImage").AddComponent<UISprite>(), CoolTimeShow = Label(buttons[i].gameObject, "CoolTimeShow") });
            }
            bar.switchTargetBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(bar.OnClickSwitchEnemy));
            // The boss damage ranking (a boss of the monster table's type 3 with a row of the general table's wboss_dmg_sort
            // opens it as it is struck): its show and hide buttons, each handing itself on (the handler reads its name).
            BossHurtRank rank = main.bossHurtRank;
            foreach (GameObject button in new[] { rank.Show, rank.Hide })
                button.AddComponent<UIButton>().onClick.Add(Handler(rank, "ShowBossHurtRank", button));
            // Its rows on its panel (bg, which its hide and close fold to nothing), and the boss bar's parts on the bar (which
            // the boss's death hides), its level on its own part.
            foreach (UILabel label in new[] { rank.Title, rank.Tips, rank.CurrentRank, rank.Ranks, rank.Names, rank.Damages })
                label.transform.parent = rank.bg.transform;
            foreach (UIWidget part in new UIWidget[] { main.BossHead, main.BossName, main.BossHpSpite, main.BossHpNum })
                part.transform.parent = main.BossHpContent.transform;
            main.BossLevelLable.transform.parent = main.BossLevelGo.transform;
            // The PK mode's button (from level 50, the PK tip).
            Button(prefab, "btn_pk", main.OnClickPK);
            // The experience bonus' shortcut: its icon opens its panel (the three ways to the bonus, each with its button,
            // under its title), whose close button closes it.
            Experience bonus = main._experience;
            bonus._Exp.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(bonus.ShowExperience));
            bonus._info1 = new RichText[3];
            for (int i = 0; i < 3; i++)
                bonus._info1[i] = Child(bonus._bg, "_info1_" + i).AddComponent<RichText>();
            bonus._info2 = Labels(bonus._bg, "_info2", 3);
            foreach (UILabel label in new[] { bonus._buy1, bonus._buy2, bonus._buy3, bonus._TopShow })
                label.transform.parent = bonus._bg.transform;
            // The blessing's way: its Go opens the New Server events on their rebates' second page.
            bonus._buy3.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(bonus.GoActive));
            Button(bonus._bg, "btn_close", bonus.CloseExper);
            bonus._bg.SetActive(false);
        }
    }
}
