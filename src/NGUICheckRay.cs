/*
 * A debug helper that, while helperEnabled is on, turns each left click on an NGUI collider into
 * two values through SetPath: the name of the nearest PadBase above the clicked object, and the
 * slash-separated path from that pad down to the object. OnGUI shows both values in one row, and
 * holding P logs them. Update also reads fixed keys whatever the flag: M turns the helper on, O
 * turns it off, and several key combinations call GUIManager panels directly. The results are
 * static, so every instance shares them and other code can read them.
 */
using UnityEngine;
using System;

public class NGUICheckRay : MonoBehaviour
{
    /// <summary>
    /// 开启后将记录最后一次点击控件的PadBase和路径
    /// </summary>
    public bool helperEnabled = false;
    /// <summary>
    /// Set to the clicked object on entry to SetPath and cleared once a PadBase is found, so after
    /// a call it holds a value only when no pad was found.
    /// </summary>
    public static GameObject lastClick = null;
    public static string lastClickPadBase = string.Empty;
    public static string lastPath = string.Empty;

    void OnGUI()
    {
        if (helperEnabled)
        {
            // Nothing is drawn until SetPath has found a pad; the no-pad branch empties
            // lastClickPadBase, so its message never shows here.
            if (lastPath != string.Empty && lastClickPadBase != string.Empty)
            {
                // Each empty label takes one automatic layout row, so these 19 labels push the
                // info row down the screen.
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.Label(string.Empty);
                GUILayout.BeginHorizontal("button", GUILayout.Width(550));
                {
                    GUILayout.Label("最后点击:", GUILayout.Width(100));
                    // The returned text is discarded, so any edit is lost and the fields redraw
                    // the static values every frame.
                    GUILayout.TextField(lastClickPadBase);
                    GUILayout.TextField(lastPath);
                }
                GUILayout.EndHorizontal();
            }
        }
    }

    void Update()
    {
        if (helperEnabled)
        {
            // UICamera.lastHit is NGUI's last raycast hit; a click that hits no collider leaves
            // the previous result in place.
            if (Input.GetMouseButtonDown(0) && UICamera.lastHit.collider != null)
            {
                SetPath(UICamera.lastHit.collider.gameObject);
            }

            // GetKey is true every frame the key is held, so holding P logs repeatedly; "hh"
            // formats a 12-hour clock.
            if (Input.GetKey(KeyCode.P))
            {
                Debug.Log(string.Format("最后点击 {2}\n指向的控件的PadBase：{0}\n指向的控件的路径：{1}", lastClickPadBase, lastPath, DateTime.Now.ToString("hhmmss")));
            }
        }

        // These checks sit outside the helperEnabled test, so M can re-enable the helper while it
        // is off.
        if (Input.GetKeyDown(KeyCode.M))
        {
            helperEnabled = true;
        }

        if (Input.GetKey(KeyCode.O))
        {
            helperEnabled = false;
        }

        if (Input.GetKey(KeyCode.S) && Input.GetKeyDown(KeyCode.T))
        {
            GUIManager.TutorialPad.ShowPad(true);
        }

        if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.Q))
        {
            GUIManager.MainGUIPanel.IconShake(1);
            GUIManager.MainGUIPanel.IconShake(2);
        }

        // Ctrl+D also satisfies the plain D check below, so HideMainUIPart(1, false) runs in the
        // same frame.
        if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.D))
        {
            string[] mess = new string[]
                {                    
                     "一个普通的瓶子，[ff0000]被人放进纸条，扔进大[-]海里。", 
                     "[ffff00]随着洋流的方向自行漂流，\n有的沉入海底，有的被鲸鱼吞食，\n有的被海藻缠住[-]",
                     "[00ff00]有的被大浪冲到沙滩，暴晒终年,要非常的幸运才可以到达人类面前，被人类拾起。[-]",
                     "普利茅斯的一位生物学家于1906\n年将漂流瓶投入\n大海，后来被一位德国[0000ff]妇女[-]发现，它被确认为是世界上最古老的漂流瓶。"                   
                };
            GUIManager.BlackTalkPad.Show(mess, 10, 2, null);
        }

        // GetKey, not GetKeyDown, so this call repeats every frame while C or D is held.
        if (Input.GetKey(KeyCode.C))
        {
            GUIManager.MainGUIPanel.HideMainUIPart(1, true);
        }
        
        if (Input.GetKey(KeyCode.D))
        {
            GUIManager.MainGUIPanel.HideMainUIPart(1, false);
        }
    }

    public static void SetPath(GameObject go)
    {
        lastClick = go;
        // Captured before the search so the walk below starts from the clicked object itself.
        Transform t = go != null ? go.transform : null;
        if (lastClick != null)
        {
            // Looks up the hierarchy for the nearest PadBase, so a click on any child of a pad
            // resolves to that pad.
            PadBase pad = NGUITools.FindInParents<PadBase>(lastClick.transform);
            if (pad == null)
            {
                lastPath = "该物体不是的父物体中不包含padbase";
                lastClickPadBase = string.Empty;
            }
            else
            {
                lastClickPadBase = pad.luaModelName;
                // An empty luaModelName falls back to the GameObject name of the pad.
                if (lastClickPadBase == string.Empty)
                {
                    lastClickPadBase = pad.name;
                }
                lastPath = string.Empty;
                // Walks upward, prepending each name, and stops at the pad, so the pad's own name
                // is left out. Example: for Bag/Grid/Item with the pad on Bag, the path goes
                // "Item", then "Grid/Item". If the pad itself is clicked, the path stays empty and
                // OnGUI hides the row.
                while (t != pad.transform)
                {
                    if (lastPath == string.Empty)
                    {
                        lastPath = t.name;
                    }
                    else
                    {
                        lastPath = t.name + "/" + lastPath;
                    }
                    t = t.parent;
                }
                lastClick = null;
            }
        }
    }

    private void OpenBag()
    {
        GUIManager.BagPanel.ShowPad(true, 1);
    }
}
