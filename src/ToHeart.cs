/*
 * Fills a marriage-progress panel made of NGUI labels, a slider, a row of heart sprites and
 * attribute rows. The public setters supply every value. Textures load on enable and unload on
 * disable, and localized captions come from SystemManager.database. SetSweetPt and SetCanUp store
 * the pt and canUp flags, which SetNeedSweetlvl and UpGrade later read, so those two setters
 * should run first with fresh values. SetCurLevelStr and SetNextLevelStr turn a level into a
 * stage-and-step string by dividing by the configured cursweetlvl.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 结缘果
/// </summary>
public class ToHeart : MonoBehaviour
{
    public UILabel curAtt;//当前心意属性加成增加
    public UILabel nextAtt;//心意下阶段属性

    public UILabel myHeart;
    public UILabel TaHeart;

    public UILabel HeartValue;//共心值

    public Transform AttParent;

    /// <summary>
    /// 婚姻等级
    /// </summary>
    public UILabel curLevel;
    public UILabel nextLevel;

    /// <summary>
    /// 婚姻等级 第几阶
    /// </summary>
    public UILabel CurLvl;

    /// <summary>
    /// 婚姻等阶 第几阶
    /// </summary>
    public UILabel CurGrade;

    public UISlider Slider;

    public UILabel Sweetpt;
    public UILabel SweetLVL;

    public UILabel downdesc;

    public Transform starParent;

    public UITexture bg;
    public UITexture bg1;

    [Header("读表")]
    public UILabel[] attrLab;

    public UILabel sendbtnName;
    public UILabel upBtnName;
    public UILabel LevelLab;

	/// <summary>
	/// Reads the "cursweetlvl" common config on first use and caches it; because the cache test is
	/// &lt;= 0, a non-positive config value is never kept and the lookup repeats on every access.
	/// </summary>
	public int cursweetlvl
	{
		get
		{
			if (_cursweetlvl <= 0)
			{
				_cursweetlvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("cursweetlvl");
			}
			return _cursweetlvl;
		}
	}
	
	private int _cursweetlvl;


    public GameObject BtnEff;

    void Start()
    {
        InitLabel();
        
    }

    /// <summary>
    /// Set by SetSweetPt only when the current sweet points strictly exceed the required amount.
    /// </summary>
    bool pt;
    /// <summary>
    /// Written only through SetCanUp; gates both the button effect in SetNeedSweetlvl and the
    /// level-up request in UpGrade.
    /// </summary>
    bool canUp;
    void InitLabel()
    {
        // Index 0 takes its caption from the marry table and every later label i from marry_tree
        // key treelabel_i, so attrLab order must match those keys.
        for (int i = 0; i < attrLab.Length; i++)
        {
            if (i != 0)
            {
                attrLab[i].text = SystemManager.database.GetLanguagePark("marry_tree", "treelabel_" + i);
            }
            else
            {
                attrLab[i].text = SystemManager.database.GetLanguagePark("marry", "uimarry_lab26");
            }

        }
    }

    public void OnEnable()
    {
        LuaHelper.LoadTexture("jhxlbg", _setTexture);
        LuaHelper.LoadTexture("marrydiban", _setBgTexture);

        //国际化读表

        sendbtnName.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab14");
        upBtnName.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab15");
        LevelLab.text = SystemManager.database.GetLanguagePark("marry", "hunyinlvl");

        // The caption goes on Sweetpt's first child label, while Sweetpt itself holds the cur/next
        // text written by SetSweetPt.
        Sweetpt.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "sweettxt");
    }

    public void OnDisable()
    {
        LuaHelper.UnloadObject("jhxlbg", false);
        LuaHelper.UnloadObject("marrydiban", false);
    }

    void _setTexture(Texture2D texture)
    {
        if (texture != null)
        {
            bg.mainTexture = texture;
        }
    }

    /// <summary>
    /// 设置等阶属性
    /// </summary>
    /// <param name="cur"></param>
    /// <param name="next"></param>
    public void SetPercent(string cur, string next,string desc)
    {
        // The current value is prefixed with the localized "allatt" caption and a colon; next and
        // desc are shown as given.
        curAtt.text = SystemManager.database.GetLanguagePark("ui_text", "allatt") + ":" + cur;
        nextAtt.text =next;
        downdesc.text = desc;

    }

    public void SetGradeHearts(int level, bool lvlup)
    {
        // Up to level 10 the level itself is the number of lit hearts. Above that the remainder
        // after cursweetlvl is used, and an exact multiple lights all 10 hearts.
        int n = (level <= 10 ? level : (level % cursweetlvl == 0 ? 10 : level % cursweetlvl));
        // Child 0 of each lit heart is activated and its sprite set to "xin", the rest are greyed;
        // with cursweetlvl 10, level 23 lights 3 hearts and level 30 lights all 10.
        for (int i = 0; i < starParent.childCount; i++)
        {
            if (i < n)
            {
                starParent.GetChild(i).GetChild(0).gameObject.SetActive(true);
                starParent.GetChild(i).GetComponent<UISprite>().spriteName = "xin";
            }
            else
            {
                starParent.GetChild(i).GetChild(0).gameObject.SetActive(false);
                starParent.GetChild(i).GetComponent<UISprite>().spriteName = "greyxin";
            }
        }
    }

    public void SetMyGrade(string MyGrade)
    {
        myHeart.text = MyGrade;
    }

    public void SetTAGrade(string TaGrade)
    {
        TaHeart.text = TaGrade;
    }

    public void SetCurGrade(int grade)
    {
        CurGrade.text = SystemManager.database.GetLanguagePark("marryshow", grade + "_word");
    }

    public void SetCurLevel(int level)
    {
        CurLvl.text = SystemManager.database.GetLanguagePark("marryshow", level + "_word");

    }

    public void SetCurLevelStr(int level)
    {
        // Splits a level into stage n and step m: level 0 is stage 1 step 0, and levels up to 10
        // stay in stage 1. With cursweetlvl 10, level 7 gives 1/7, level 10 gives 1/10 and level
        // 23 gives 3/3. Level 20 first gives n = 3, m = 0; m then becomes 10 and n drops to 2.
        int n = 1;
        int m = 0;
        if (level == 0)
        {
            n = 1;
            m = 0;
        }
        else
        {
            n = (level <= 10 ? n : level / cursweetlvl + 1);
            m = (level % cursweetlvl);
            if (m == 0)
            {
                m = 10;
                if (level != 10)
                {
                    n--;
                }
            }

        }

        // Both numbers are localized through swicthNumber and inserted into the "marrystr"
        // template.
        curLevel.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "marrystr"), swicthNumber(n), swicthNumber(m));
    }

    public void SetNextLevelStr(int level)
    {
        // Same stage-and-step mapping as SetCurLevelStr, written to nextLevel; HideNextLevel
        // replaces that text when there is no next level.
        int n = 1;
        int m = 0;
        if (level == 0)
        {
            n = 1;
            m = 0;
        }
        else
        {
            n = (level <= 10 ? n : level / cursweetlvl + 1);
            m = (level % cursweetlvl);
            if (m == 0)
            {
                m = 10;
                if (level != 10)
                {
                    n--;
                }
            }

        }

        nextLevel.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "marrystr"), swicthNumber(n), swicthNumber(m));
    }

    public void SetCanUp(bool flag)
    {
        this.canUp = flag;
    }

    public void SetNeedSweetlvl(string level)
    {
        this.SweetLVL.text = level;
        // The effect shows only when both flags are true, so it reflects whatever SetSweetPt and
        // SetCanUp last stored.
        if ( pt &&canUp )
        {
            BtnEff.SetActive(true);
        }
        else
        {
            BtnEff.SetActive(false);
        }
    }

	public void SetSweetPt(int cur,int next)
	{
        SetSlider(cur, next);
		string isAdd = string.Empty;
        // Strict comparison: cur equal to next leaves pt false.
        if (cur > next)
        {
            pt = true;
        }
        else
        {
            pt = false;
        }
		Sweetpt.text = isAdd + cur.ToString () + "/" + next.ToString ();
	}
	

    public void SetSlider(int cur, int max)
    {
        // Float division, so a max of 0 yields infinity or NaN instead of throwing.
        Slider.value = cur / (float)max; ;
    }

    public void HideNextLevel()
    {
        nextLevel.text = SystemManager.database.GetLanguagePark("nobility_str", "none");
    }

    public void SetAttsinfo(Dictionary<string, int> att, int swpt, int combpt, Dictionary<string, int> next)
    {
        var itr = att.GetEnumerator();

        int i = 0;

        // Rows follow the dictionary's enumeration order, so AttParent needs at least att.Count
        // children. Row i gets the localized name and, on child 0, the value. Child 1 gets the
        // next-stage value only when next has the key; otherwise it keeps its earlier text.
        while (itr.MoveNext())
        {
            var pair = itr.Current;

            string key = pair.Key;
            int val = itr.Current.Value;

            AttParent.GetChild(i).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("wuxun_att_name", key); ;
            AttParent.GetChild(i).GetChild(0).GetComponent<UILabel>().text = val.ToString();

            if (next.ContainsKey(key))
            {
                AttParent.GetChild(i).GetChild(1).GetComponent<UILabel>().text = string.Format(SystemManager.database.GetLanguagePark("newpanel", "newAtt"), next[key]);
            }
            i++;
        }

        itr.Dispose();

        string heartstr = string.Empty;

        // Wraps each digit of combpt in a [z...] token, so 305 becomes "[z3][z0][z5]"; a negative
        // value also wraps its minus sign.
        for (int j = 0; j < combpt.ToString().Length; j++)
        {
            char s = combpt.ToString()[j];
            heartstr += string.Format("[z{0}]", s);
        }

        HeartValue.text = heartstr;
    }

    string swicthNumber(int numb)
    {
        string str = string.Empty;
        str = SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_level_" + numb.ToString());
        return str;
    }

    void _setBgTexture(Texture2D texture)
    {
        if (texture != null)
        {
            bg1.mainTexture = texture;
        }
    }

    /// <summary>
    /// 升级满足条件进行升级提升
    /// </summary>
    public void UpGrade()
    {
        // Levels up only when the sweet-level config list is longer than the current swlvl and
        // canUp is set. A false canUp shows the marrlvlLess tip. With canUp set but swlvl already
        // at or past the list length, the sweetLess tip shows.
        if (CfgDatabase.svrGeneralConfig.GetSweetlvl().Count > GameDataManager.marryData.GetSweetData().swlvl && canUp)
        {
            GameDataManager.marryData.LvlupSweetlvl();
        }
        else if (!canUp)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "marrlvlLess"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false); ;
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "sweetLess"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false); ;
        }
    }

    public void OnClickOpenFlower()
    {
        GUIManager.MarryPanel.OpenSendFlower();
    }
}
