// What the combat jobs' prefabs and the world's tips hold beyond the engine's placeholder (see Scenes.cs): the main
// screen's skill bar and its auto-fight button, the head texts' numbers, the death tip's buttons.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterCombat()
        {
            EngineHost.RegisterPrefab("HudText", HeadTexts);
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
        /// The death tip's two buttons: revive here (sure) and back to town (cancel).
        /// </summary>
        static void DeathTip(UIToolDeathTip tip)
        {
            Button(tip.gameObject, "btn_sure", tip.OnClickSure);
            Button(tip.gameObject, "btn_cancel", tip.OnClickCancel);
        }

        /// <summary>
        /// The main screen's fight parts: its auto-fight button, and its skill bar (one object, which the screen names
        /// playerskillusec and playerskilluse): its buttons in their places on the bar (skillbutton0 the normal attack, 1-5 the skills), each with its touch,
        /// icon and lock; the button that switches the target.
        /// </summary>
        static void MainScreenCombat(Pad_MainGUI main)
        {
            main.autoGame.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickAutoGame));
            PlayerSkillUseController bar = main.playerskillusec;
            UnityEngine.Object.DestroyImmediate(main.playerskilluse.gameObject);
            main.playerskilluse = bar;
            bar.gameObject.AddComponent<UIWidget>();
            Wire(bar, 3);
            SkillBtnContainer[] buttons = { bar.skillbutton0, bar.skillbutton1, bar.skillbutton2, bar.skillbutton3, bar.skillbutton4, bar.skillbutton5 };
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].skillPos = i;
            bar.switchTargetBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(bar.OnClickSwitchEnemy));
        }
    }
}
