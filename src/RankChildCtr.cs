/*
 * Fills one row of the rank list from a Variant record whose _arr holds five cells (rank, name
 * with cid, camp, class, description). It shows a medal sprite or a number label depending on the
 * rank, and sets the operate button's width, caption and enabled state from the rank pad's
 * selected type index. Start caches the button, sprite and label that InitChildMessage later
 * writes to, so it must run first. Drags and presses on the row are passed to the rank pad.
 * OperateFunction opens either the player info panel or a tip menu, and each path leaves a
 * callback that restores the current toggle and reshows the pad.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cross;

public class RankChildCtr : MonoBehaviour
{
	public UISprite medal;
    public UILabel name;
    public GameObject camp;
    public GameObject camp1;
    public UILabel job;
    public UILabel DesText;
    public GameObject operate;
    public UILabel rank;
    UIButton operateBtn;
    UISprite operateSprite;
    UILabel operateLable;
    public static int Index = -1;
    /// <summary>
    /// Recorded by the Variant overload and read when enabling the button and in OperateFunction.
    /// </summary>
    private string thisName = null;
    private uint thisCid = 0;

    void Start()
    {
        // The operate components are cached only when a listener is found.
        UIEventListener listenner = UIEventListener.Get(gameObject);
        if (listenner == null)
            return;
        listenner.onDrag = OnDragItem;
        listenner.onPress = OnPressedChild;
        operateBtn = operate.GetComponent<UIButton>();
        operateSprite = operate.GetComponent<UISprite>();
        operateLable = operate.GetComponentInChildren<UILabel>();
        // Sliced, so the widths set in InitChildMessage resize the sprite while keeping its
        // borders.
        operateSprite.type = UIBasicSprite.Type.Sliced;
    }

    public void InitChildMessage(Variant Msg, bool isOperateActive = true, bool isPvpRank = false, int carrlvl = 0, int toogleID = 0)
    {
        // A null record hides the row, but the button sizing below still runs.
        if (Msg == null)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);

            //record name
            thisName = Msg._arr[1]["text"]._str;
            thisCid = Msg._arr[1]["cid"]._uint;

            //set color
            string color = string.Empty;
            // The colour is prefixed to the description, so for toggle IDs 9 to 11 it becomes part
            // of the lookup key built in the other overload.
            if (Msg._arr[4].ContainsKey("fontcolor"))
            {
                color = Msg._arr[4]["fontcolor"]._str;
            }
            InitChildMessage(Msg._arr[0]["text"]._int, Msg._arr[1]["text"]._str, Msg._arr[2]["text"]._int, Msg._arr[3]["text"]._str, color + Msg._arr[4]["text"]._str, carrlvl, toogleID);

            operate.SetActive(isOperateActive);
            //set button can use or not
            if (thisCid == PlayerManager.characterInfo.cid || GUIManager.PadRank.IsThisRankInfoMon((int)thisCid))
            {
                operateBtn.isEnabled = false;
            }
            else
            {
                operateBtn.isEnabled = true;
            }
        }


        //set button size and text
        if (GUIManager.PadRank._uintCurSelectedRankTypeIndex == 1)
        {
            operateSprite.width = 114;
            operateLable.text = SystemManager.database.GetLanguagePark("newpanel", "tool15");
        } 
        else if (GUIManager.PadRank._uintCurSelectedRankTypeIndex == 8)
        {
            operateSprite.width = 114;
            operateLable.text = SystemManager.database.GetLanguagePark("faction", "command_show_info");
        }
        else
        {
            operateSprite.width = 84;
            operateLable.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_league_26");
        }
    }

    public void InitChildMessage(int rankIndex, string name_, int camp_, string carr_, string text, int carrlvl_, int toogleID)
    {
        // Rank 7 becomes "007"; ranks of 1000 or more keep all their digits.
        gameObject.name = rankIndex.ToString("d3");
        InitRankIndex(rankIndex);
        this.name.text = name_;
        // Camp value 1 shows camp, and any other value shows camp1.
        this.camp.SetActive(camp_ == 1);
        this.camp1.SetActive(camp_ != 1);
        // Ranks of 3 or below get a gold class label, matching the rows that show a medal.
        if (rankIndex <= 3)
        {
            job.text = "[f2da00]" + carr_ + "[-]";
        }
        else
        {
            job.text = carr_;
        }

        string carrLv = string.Empty;
        // A value of 0 or less leaves the prefix empty; a value of 2 looks up "transfar_2".
        if (carrlvl_ > 0)
        {
            carrLv = SystemManager.database.GetLanguagePark("transfer", "transfar_" + carrlvl_.ToString());
        }


        // Toggle IDs 9, 10 and 11 turn the description into a key suffix and drop it from display,
        // so toggle 9 with text "5" shows only the "wing_5" entry.
        if (toogleID == 9)
        {
            carrLv = SystemManager.database.GetLanguagePark("wing_name", "wing_" + text);
            text = string.Empty;
        }
        if (toogleID == 10)
        {
            carrLv = SystemManager.database.GetLanguagePark("wing_name", "magic_" + text);
            text = string.Empty;
        }
        if (toogleID == 11)
        {
            carrLv = SystemManager.database.GetLanguagePark("wing_name", "GradeName_" + text);
            text = string.Empty;
        }

        DesText.text = carrLv + "" + text;
    }
    void InitRankIndex(int rankIndex)
    {
        if (rankIndex <= 3)
        {
            rank.gameObject.SetActive(false);
            medal.gameObject.SetActive(true);
            // Ranks 1 and 2 pick their own sprites; any other value up to 3, including 0 or
            // negatives, gets the third sprite.
            medal.spriteName = rankIndex == 1 ? "第一名" : rankIndex == 2 ? "第二名" : "第三名";
        }
        else
        {
            rank.gameObject.SetActive(true);
            medal.gameObject.SetActive(false);
            rank.text = "" + rankIndex + "";
        }
    }

    //根据类型看能否对玩家进行选择
    public void OperateFunction()
    {

        // The toggle is captured before the request so the callback can restore it once the role
        // info panel closes.
        if (GUIManager.PadRank._uintCurSelectedRankTypeIndex == 8)
        {
            PadBase.cachePb = null;
            PadBase.needCallBack = true;
            string toggle = GUIManager.PadRank.GetCurToggle();
            PadBase.callback = delegate
            {
                GUIManager.PadRank.SetCurToggle(toggle);
                GUIManager.PadRank.ShowPad(true);
            };
            RemotePlayerManager.Instance.GetPlayerInfoByCid(this.thisCid, GUIManager.RoleInfoPanel.setVlaue, 1, true, false);
        }
        else
        {
            // cloakInfo is added only for type 1, ahead of the four entries every type gets.
            List<UIToolTipManager.TipsEnum> tips =new List<UIToolTipManager.TipsEnum>();
            if (GUIManager.PadRank._uintCurSelectedRankTypeIndex == 1)
            {
                tips.Add(UIToolTipManager.TipsEnum.cloakInfo);
            }
            tips.Add(UIToolTipManager.TipsEnum.lookInfo);
            tips.Add(UIToolTipManager.TipsEnum.privateChat);
            tips.Add(UIToolTipManager.TipsEnum.addFriend);
            tips.Add(UIToolTipManager.TipsEnum.addTeam);
            string toggle = GUIManager.PadRank.GetCurToggle();
            // StripSymbols removes NGUI markup from the recorded name before it is shown.
            UIToolTipManager.Instance.ShowCheckTip( tips, NGUIText.StripSymbols(thisName), thisCid, true,
                delegate
                {
                    GUIManager.PadRank.SetCurToggle(toggle);
                    GUIManager.PadRank.ShowPad(true);
                }
                );
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1",false,true);
        }
    }

    /// <summary>
    /// Static delegates are shared by every row, and each passes its own GameObject so the pad can
    /// tell the rows apart.
    /// </summary>
    static UIEventListener.VectorDelegate OnDragItem = delegate(GameObject o, Vector2 delta)
    {
        GUIManager.PadRank.OnDragItem(o, delta);
    };
    static UIEventListener.BoolDelegate OnPressedChild = delegate(GameObject o, bool pressed)
    {
        GUIManager.PadRank.OnPressedChild(o, pressed);
    };
}
