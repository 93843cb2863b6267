/*
 * Shows a love-tree skill's current level next to its next level and lets the player ask for the
 * upgrade. Awake fills the fixed captions. SetSkillDate then takes the current and next skill
 * records, stores them in _cur and _next, and writes name, level, description, icon and three
 * requirements into the labels. Each requirement is tagged red when the player falls short and
 * green otherwise, based on the bag item count, the character's tree level and the marry panel's
 * closeness value. A null next record switches to the max-level layout and hides the upgrade
 * button. OnClickUp checks the item and closeness requirements again before sending the upgrade
 * request.
 */
using UnityEngine;
using XLua;
/// <summary>
/// 查看技能升级
/// </summary>
public class ShowMarrySkill : MonoBehaviour {

	public UILabel CurSkillName;
	public UILabel NextSkillName;
	public UILabel TitleName;
	public UISprite CurSkillSpite;
	public UISprite NextSkillSpite;
    public UILabel CurSkillLevel;
    public UILabel NextSkillLevel;
    public UILabel CurSkillTip;
    public UILabel Curtreelab;
    public UILabel NextSkillTip;
    public UILabel NeedItemLab;
    public UILabel NeedItem;
    public UILabel NeedCloseValueLab;
    public UILabel NeedCloseValue;
    public UILabel NeedTreelvlLab;
    public UILabel NeedTreeLvl;
	public UILabel MaxLabel;
	public GameObject UpBtn;

	/// <summary>
	/// Last records passed to SetSkillDate; OnClickUp reads both of them.
	/// </summary>
	loveTreeSkillInfo _cur;
	loveTreeSkillInfo _next;


	/// <summary>
	/// Captions are set once here, before any SetSkillDate call fills the data.
	/// </summary>
	public void Awake()
	{
        initLabel();
    }
	/// <summary>
	/// 初始化label
	/// </summary>
	void initLabel()
	{
		Curtreelab.text = SystemManager.database.GetLanguagePark("marrypanel","marrypanellab23");
		TitleName.text = SystemManager.database.GetLanguagePark("missontippanel","missontiplab0");
        // The button's first child is expected to carry its caption UILabel.
        UpBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("skillPanel", "lvlUp");
		MaxLabel.text = SystemManager.database.GetLanguagePark("newpanel","curmaxskill");
        NeedItemLab.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab10");
        NeedCloseValueLab.text = SystemManager.database.GetLanguagePark("newpanel", "closeValue");
        NeedTreelvlLab.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab23") + SystemManager.database.GetLanguagePark("common", "skill_level_title") + ":";

    }

	public void SetSkillDate(loveTreeSkillInfo cur,loveTreeSkillInfo next,bool show)
	{
        // Hiding returns before any field is touched, so _cur and _next keep their previous
        // records.
        if(!show)
        {
            Close();
            return;
        }
		this.gameObject.SetActive(true);
		// A null current record leaves the current side showing whatever was set before.
		if (cur != null)
		{
			_cur = cur;
			_setCurSkillName(cur.skillname);
			_setCurSkillLevel (cur.skilllvl.ToString ());
			_setCurSkillTip (cur.desc);
			_setCurSkillSprite (cur.skid);
		}
		
		if (next != null)
		{
			_next = next;
			MaxLabel.gameObject.SetActive(false);
			UpBtn.SetActive(true);
			_setNextSkillLevel(next.skilllvl.ToString());
			_setNextSkillTip (next.desc.ToString ());
			_setNeedIteml (next.needitemTpid, next.needitemCnt);
			_setTreeLvl (next.needMarry_tree_lvl);
			_setCloseValue (next.needUpmatept);
			_setNextSkillSprite (next.skid);
		}
		else
		{
			// With no next level, the max label replaces the upgrade button, and the zeros passed
			// below make each requirement label show the "none" text.
			MaxLabel.gameObject.SetActive(true);
			UpBtn.SetActive(false);
			_setNextSkillLevel(string.Empty);
			_setNextSkillTip (SystemManager.database.GetLanguagePark ("lan_panel","xunshou4"));
			_setNeedIteml (0, 0);
			_setTreeLvl (0);
			_setCloseValue (0);
		}
	}

	/// <summary>
	/// 设置当前技能名字
	/// </summary>
	/// <param name="txt"></param>
	void _setCurSkillName(string txt)
	{
        // The next level keeps the skill's name, so both labels are set from the current record.
        if (CurSkillName != null)
        {
            CurSkillName.text = txt;
            NextSkillName.text = txt;
        }
	}
    /// <summary>
    /// 设置当前技能等级
    /// </summary>
    void _setCurSkillLevel(string level)
    {
        if (CurSkillLevel != null)
        {
            CurSkillLevel.text = "LV." + level;
        }
    }
    /// <summary>
    /// 设置下一等级技能
    /// </summary>
    /// <param name="level"></param>
    void _setNextSkillLevel(string level)
    {
        if (NextSkillLevel != null)
        {
            NextSkillLevel.text = "LV." + level;
        }
    }
    /// <summary>
    /// 设置当前技能描述
    /// </summary>
    /// <param name="tip"></param>
    void _setCurSkillTip(string tip)
    {
        if (CurSkillTip != null)
        {
            CurSkillTip.text = tip;
        }
    }
    /// <summary>
    /// 设置技能描述
    /// </summary>
    /// <param name="tip"></param>
    void _setNextSkillTip(string tip)
    {
        if (NextSkillTip != null)
        {
            NextSkillTip.text = tip;
        }
    }

    /// <summary>
    /// 设置技能图片
    /// </summary>
    /// <param name="skid"></param>
 	void _setCurSkillSprite(int  skid)
 	{
        // An empty icon name or a missing GUIManager leaves the old icon in place.
        string iconName = CfgDatabase.svrSkillConfig.GetSkillIconName(skid);

        if (!string.IsNullOrEmpty(iconName) && GUIManager.Instance != null)
        {
            GUIManager.Instance._LoadTexture(iconName, CurSkillSpite);
        }
 	}

    /// <summary>
	/// 设置技能图片
	/// </summary>
	/// <param name="skid"></param>
	void _setNextSkillSprite(int skid)
    {
        string iconName = CfgDatabase.svrSkillConfig.GetSkillIconName(skid);

        if (!string.IsNullOrEmpty(iconName) && GUIManager.Instance != null)
        {
            GUIManager.Instance._LoadTexture(iconName, NextSkillSpite);
        }
    }

    /// <summary>
    /// 设置需要物品
    /// </summary>
    /// <param name="tpid"></param>
    /// <param name="cnt"></param>
    void _setNeedIteml(int tpid, int cnt)
	{
		if (NeedItem != null)
		{
            // Example: needing 5 while holding 3 gives the red tag before name*5, and holding 5 or
            // more gives green; a zero id or count shows the "none" text.
            if (tpid > 0 && cnt > 0)
            {
                int ItemCount = PlayerManager.bagPacks.GetItemCount(tpid);
                string color = ItemCount < cnt ? "[ff0000]" : "[00ff00]";
                NeedItem.text = color + SystemManager.database.GetLanguagePark("itemname", tpid.ToString()) + "*" + cnt;
            }
            else
			    NeedItem.text =SystemManager.database.GetLanguagePark("script_act","none");
		}
	}
	/// <summary>
	/// 需要情缘树等级
	/// </summary>
	void _setTreeLvl(int lvl)
	{
        if (lvl > 0)
        {
            // Compared with the character's marry_tree_lvl; reaching the level exactly counts as
            // met.
            string color = PlayerManager.characterInfo.marry_tree_lvl < lvl ? "[ff0000]" : "[00ff00]";
            NeedTreeLvl.text = color + lvl.ToString() + SystemManager.database.GetLanguagePark("common", "level");
        }	
		else
			NeedTreeLvl.text = SystemManager.database.GetLanguagePark("script_act","none");
	}
    /// <summary>
    /// 需要亲密
    /// </summary>
    void _setCloseValue(int value)
    {
        if (value > 0)
        {
            // Closeness comes from the marry panel; being equal to the requirement counts as met.
            string color = GUIManager.MarryPanel.GetMarrypt() < value ? "[ff0000]" : "[00ff00]";
            NeedCloseValue.text = color + value;
        }	
        else
            NeedCloseValue.text = SystemManager.database.GetLanguagePark("script_act","none");
    }
	/// <summary>
	/// 升级技能
	/// </summary>
	public void OnClickUp()
	{
		if(_next != null)
		{
			// Both comparisons include equality, so exactly meeting a requirement is enough to
			// send.
			if (PlayerManager.bagPacks.GetItemCount (_next.needitemTpid) >= _next.needitemCnt && _next.needUpmatept <= GUIManager.MarryPanel.GetMarrypt()) {
				///发送反馈
				NetSocket.Request.c2s_skexp_up  data =new  NetSocket.Request.c2s_skexp_up();
				// The request carries the current skill's id, not the id from the next record.
				data.skid = _cur.skid;
				NetworkManager.ClientHandle.Send (data);
			} else {
                // When a requirement is short, a mid-screen tip is shown instead.
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry_tree", "skilltips"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			}
		}
	}
    /// <summary>
    /// 关闭技能
    /// </summary>
    public void Close()
    {
        // Also reached from SetSkillDate when show is false.
        this.gameObject.SetActive(false);
    }
}
