/*
 * Fills a tooltip about one equipment growth feature: strengthen, inlay, soul, or awaken, chosen
 * by index 0 to 3. show picks the button label, the click handler, the help text and the level
 * format for that index. It fills the level and attribute labels with defaults and then overwrites
 * them from BagLinkInfo unless a not-open message is passed. Each click handler opens its forge
 * pad only if the character's level reaches showlevel, which show stores from needlvl. Otherwise
 * it shows a message that includes the required level.
 */
using UnityEngine;

public class UIToolLinkBag : MonoBehaviour
{
    public UILabel Title;
    public UILabel curlevel;
    public UILabel nextlevel;
    public UILabel curatt;
    public UILabel nextatt;

    public UILabel CurLvL;

    public UILabel NotOpen;

    public GameObject Btn;
    
    public UILabel BtnLabel;


    public UILabel HelpStr;

    public UILabel CurLvLStr;//当前等级

    [Header("读表")]
    public UILabel[] uilabels;

    /// <summary>
    /// Holds the feature index that the last show set. GetName reads it for the title, so an index
    /// outside 0 to 3 keeps the previous value.
    /// </summary>
    public int i = 0;

    /// <summary>
    /// Button captions for the four features are localized once, on the first visible show, and
    /// reused afterwards.
    /// </summary>
    string[] BtnStrs = null;

    UIEventListener listener;

    /// <summary>
    /// This is the level required by the last show call. It is compared with the character's level
    /// on every click.
    /// </summary>
    int showlevel=0;

    public void Awake()
    {
        listener = UIEventListener.Get(Btn);
        // If no listener is found, Awake logs an error and returns before the two localized labels
        // are set.
        if (listener == null)
        {
            Debug.LogError("there is no UIEventListener on " + Btn.name); return;
        }

        uilabels[0].text = SystemManager.database.GetLanguagePark("uitips", "link0");
        uilabels[1].text = SystemManager.database.GetLanguagePark("uitips", "link1");
    }

    private void OnclickStrengthenTip(GameObject go)
    {
        // With needlvl 40 and character level 35, the pad stays closed and the copymap16 text is
        // formatted with "40". Level 40 or higher opens the strengthen pad and hides the tooltip.
        if (PlayerManager.characterInfo.level >= showlevel)
        {
            GUIManager.ForgePanel.ShowStrengthen(true);
            UIToolTipManager.Instance.SetToolTipsHide();
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap16"), new string[] { showlevel.ToString() }), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    private void OnclickInlayTip(GameObject go)
    {
        if (PlayerManager.characterInfo.level >= showlevel)
        {
            // Opens the forge panel's pad with argument 1 and uses the same level gate as
            // strengthen.
            GUIManager.ForgePanel.ShowPad(true, 1);
            UIToolTipManager.Instance.SetToolTipsHide();
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap16"), new string[] { showlevel.ToString() }), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    private void OnclickSoulTip(GameObject go)
    {
        if (PlayerManager.characterInfo.level >= showlevel)
        {
            // Opens the forge panel's pad with argument 4 and uses the same level gate.
            GUIManager.ForgePanel.ShowPad(true, 4);
            UIToolTipManager.Instance.SetToolTipsHide();
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap16"), new string[] { showlevel.ToString() }), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    private void OnclickAwakenTip(GameObject go)
    {
        if (PlayerManager.characterInfo.level >= showlevel)
        {
            // Awaken opens SuperForgePad rather than ForgePanel and uses the same level gate.
            GUIManager.SuperForgePad.ShowPad(true, 1);
            UIToolTipManager.Instance.SetToolTipsHide();
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap16"), new string[] { showlevel.ToString() }), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    private string GetName(int name)
    { 
        // Maps the feature index to its attribute title. Any other value returns an empty string.
        switch(name)
        {
            case 0: return SystemManager.database.GetLanguagePark("tips_attr_name", "forge_attr");
            case 1: return SystemManager.database.GetLanguagePark("tips_attr_name", "compose_attr");
            case 2: return SystemManager.database.GetLanguagePark("tips_attr_name", "fuhun_attr");
            case 3: return SystemManager.database.GetLanguagePark("tips_attr_name", "aw_attr");
        }
        return string.Empty;
    }

    public void show(int index, string name,BagLinkInfo info,bool isshow,int needlvl,string notopen)
    {
        if (isshow)
        {
            // Parameter name is not read. For indices 0 to 2, info is read only in the not-open
            // branch, so info must be non-null whenever notopen is empty.
            if (BtnStrs == null || BtnStrs.Length <= 0)
            {
                string a = SystemManager.database.GetLanguagePark("newpanel", "tool19");
                string b = SystemManager.database.GetLanguagePark("newpanel", "tool20");
                string c = SystemManager.database.GetLanguagePark("newpanel", "tool21");
                string d= SystemManager.database.GetLanguagePark("newpanel", "tool48");
                BtnStrs = new string[] { a, b, c, d };
            }

            Btn.SetActive(true);

            showlevel = needlvl;
            if (index == 0)
            {
                i = 0;
                // The handler is reassigned on every call, so a click always runs the handler for
                // the most recent index rather than adding to earlier ones.
                listener = UIEventListener.Get(Btn);
                listener.onClick = OnclickStrengthenTip;
                BtnLabel.text = BtnStrs[0];
                HelpStr.text = SystemManager.database.GetLanguagePark("newpanel","tool22");

                CurLvLStr.text = SystemManager.database.GetLanguagePark("newpanel", "tool23");
                CurLvL.gameObject.SetActive(true);
            }
            else if (index == 1)
            {
                i = 1;
                listener = UIEventListener.Get(Btn);
                listener.onClick = OnclickInlayTip;
                BtnLabel.text = BtnStrs[1];

                HelpStr.text = SystemManager.database.GetLanguagePark("newpanel", "tool24");

                CurLvLStr.text = SystemManager.database.GetLanguagePark("newpanel", "tool25");
                CurLvL.gameObject.SetActive(true);
            }
            else if (index == 2)
            {
                i = 2;
                listener = UIEventListener.Get(Btn);
                listener.onClick = OnclickSoulTip;
                BtnLabel.text = BtnStrs[2];

                HelpStr.text = SystemManager.database.GetLanguagePark("newpanel", "tool26");

                CurLvLStr.text = SystemManager.database.GetLanguagePark("newpanel", "tool27");
                CurLvL.gameObject.SetActive(true);
            }
            else if (index == 3)
            {
                i = 3;
                listener = UIEventListener.Get(Btn);
                listener.onClick = OnclickAwakenTip;
                BtnLabel.text = BtnStrs[3];
                // For awaken, the help text appears only when info has a next level, and int.Parse
                // throws if that string is not an integer. The current-level line is blanked and
                // hidden for this tab only.
                if (info != null)
                {
                    HelpStr.text = string.Empty;
                    if (!string.IsNullOrEmpty(info.nextlevel))
                    {
                        var curr = CfgDatabase.svrItemConfig.get_next_eqp_aw_total_lvl_conf(int.Parse(info.nextlevel));
                        HelpStr.text = SystemManager.database.GetLanguagePark("newpanel", "tool49");
                    }
                }
                else
                {
                    HelpStr.text = string.Empty;
                }
                CurLvLStr.text = string.Empty;
                CurLvL.gameObject.SetActive(false);
            }

            Title.text = GetName(i);

            string str = SystemManager.database.GetLanguagePark("ui_text", "fatallvl");
            // Awaken levels use the tool6 format, and the other features use fatallvl. The same
            // format is used for the current and next level text.
            if (index == 3)
            {
                str = SystemManager.database.GetLanguagePark("newpanel", "tool6");
            }
            // Defaults show level 0, an empty next level and the tool28 attribute text. These stay
            // visible when a not-open message is given, because the info values are applied only
            // in the else branch.
            curlevel.text = DebugTrace.Printf(str, new string[] { "0" });
            CurLvL.text = DebugTrace.Printf(str, new string[] { "0" });
            nextlevel.text = SystemManager.database.GetLanguagePark("newpanel", "null");
            curatt.text = SystemManager.database.GetLanguagePark("newpanel", "tool28");
            nextatt.text = string.Empty;

            if (!string.IsNullOrEmpty(notopen))
            {
                NotOpen.gameObject.SetActive(true);
                NotOpen.text = notopen;
            }
            else
            {
                NotOpen.gameObject.SetActive(false);
                // Each info field replaces its default only when it is non-empty, so a missing
                // next level keeps the empty label.
                if (!string.IsNullOrEmpty(info.curlevel))
                {
                    curlevel.text =DebugTrace.Printf(str, new string[] { info.curlevel });
                    CurLvL.text = DebugTrace.Printf(str, new string[] { info.curlevel });
                }
                if (!string.IsNullOrEmpty(info.nextlevel))
                {
                    nextlevel.text =DebugTrace.Printf(str, new string[] { info.nextlevel });
                }
                if (!string.IsNullOrEmpty(info.curAtt))
                {
                    curatt.text = info.curAtt;
                }
                if (!string.IsNullOrEmpty(info.nextAtt))
                {
                    nextatt.text = info.nextAtt;
                }
            }

            gameObject.SetActive(true);
        }
        else
        {
            // Hiding clears the title and the button along with the whole object.
            Title.text = string.Empty;
            Btn.SetActive(false);
            gameObject.SetActive(false);
        }
    }

    public void OnClickClose()
    {
        UIToolTipManager.Instance.OnClick();
    }
}
