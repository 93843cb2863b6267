/*
 * Fills a skill upgrade detail panel from a skill id and level. RefreshPanel reads the skill
 * config and upgrade needs, packs them into a NeedShowInfo and hands it to SetSkillDate, which
 * writes every label and then sets the button. The setters share the _check counter: SetSkillDate
 * resets it, the player-level and qexp setters lower it when a need is unmet, and _setBtn reads
 * it, so those two must run before _setBtn. The button then forwards the stored skill id and level
 * to GUIManager.SkillPanel.
 */
using UnityEngine;

public class skillprefabpanel : MonoBehaviour
{
	public UILabel CurSkillName;		//当前技能名称
	public UILabel CurSkillLevel;		//当前技能等级
	public UILabel NextSkillLevel;		//下一级技能等级
	public UILabel CurSkillTip;			//当前技能说明
	public UILabel NextSkillTip;		//下一级技能说明
	public UILabel NeedPlayerLevel;		//需求玩家等级
	public UILabel NeedQEXP;				//需求气功经验
	public UILabel NeedSkiLL;			//需求技能
	public UILabel NeedCarrlvl;			//需求转职等级
	public UILabel btnName;				//升级按钮的Text
	public UILabel MaxLabel;				//满级Label

	public GameObject upgradeBtn;		//升级按钮
	public GameObject GreyBG;		//灰色层按钮
	public GameObject GreyupgradeBtn;		//灰色升级按钮（不满足升级条件时打开）
	private baseSkillInfo CurSkillinfo;	//当前技能信息
	public UILabel CurKilTitle;				//当前技能
	public UILabel NextKilTitle;				//下一等级技能
	public UILabel NeedKilTitle;				//气功提升条件
	public UILabel CurKilMax;				//是否满级

	public UILabel level, qexe, needskill, needCarrlvl;

	/// <summary>
	/// Counts unmet needs for the current skill, from 0 down to -2; only the player-level and qexp
	/// checks change it, so the transfer level and required skill never grey the button.
	/// </summary>
	int _check;

	/// <summary>
	/// Unlike the setters below, these label fields are used without a null check, so all of them
	/// must be assigned in the scene.
	/// </summary>
	public void Awake()
	{
		CurKilTitle.text = SystemManager.database.GetLanguagePark ("newpanel", "curSkill");
		NextKilTitle.text = SystemManager.database.GetLanguagePark ("newpanel", "nextSkill");
		NeedKilTitle.text = SystemManager.database.GetLanguagePark ("newpanel", "need_skill");
		CurKilMax.text = SystemManager.database.GetLanguagePark ("newpanel", "curmaxskill");

		level.text = SystemManager.database.GetLanguagePark ("newpanel", "pllevel");
		qexe.text = SystemManager.database.GetLanguagePark ("newpanel", "trlevel");
		needskill.text = SystemManager.database.GetLanguagePark ("newpanel", "sklevel");
		needCarrlvl.text = SystemManager.database.GetLanguagePark ("newpanel", "qzlevel");
	}

	/// <summary>
	/// CurSkillinfo is the only copy of the shown skill kept by the panel; btn_QiSkill and
	/// Refreshqexp read it back, and it stays null until this method first runs.
	/// </summary>
	public void SetSkillDate(NeedShowInfo data)
	{
		_check = 0;
		this.gameObject.SetActive (true);
		CurSkillinfo = new baseSkillInfo ();
		CurSkillinfo.skid = data.skillID;
		CurSkillinfo.sklvl = data.skillevel;
		_setCurSkillName (data.skillname);
		_setCurSkillLevel (data.curskilllevel);
		_setNextSkillLevel (data.nextskilllevel);
		_setCurSkillTip (data.curskilldcr);
		_setNextSkillTip (data.nextskilldcr);
		_setNeedPlayerLevel (data.needlevel);
		_setNeedQEXP (data.exepoint);
		_setNeedSkiLL (data.need_skill,data.need_skill_lvl);
		_setBtn (data.skillevel);
		_setNeedCarrlvl (data.needcarrlvl);
	}

	/// <summary>
	/// 设置当前等级名称
	/// </summary>
	/// <param name="txt">技能名</param>
	private void _setCurSkillName(string txt)
	{
		if(CurSkillName != null)
		{
			CurSkillName.text = txt;
		}
	}

	/// <summary>
	/// 设置当前技能等级
	/// </summary>
	/// <param name="level">等级</param>
	private void _setCurSkillLevel(string level)
	{
		if(CurSkillLevel != null)
			CurSkillLevel.text = level;
	}

	/// <summary>
	/// 设置下一等级技能等级
	/// </summary>
	/// <param name="level">下一等级技能等级</param>
	private void _setNextSkillLevel(string level)
	{
		if(NextSkillLevel != null)
			NextSkillLevel.text = level;
	}

	/// <summary>
	/// 设置当前技能说明
	/// </summary>
	/// <param name="tip">说明</param>
	private void _setCurSkillTip(string tip)
	{
		if(CurSkillTip != null)
			CurSkillTip.text = tip;
	}

	/// <summary>
	/// 设置下一等级技能说明
	/// </summary>
	/// <param name="tip">下一等级技能说明</param>
	private void _setNextSkillTip(string tip)
	{
		if(NextSkillTip != null)
			NextSkillTip.text = tip;
	}

	/// <summary>
	/// 设置需求玩家等级
	/// </summary>
	/// <param name="level">需求玩家等级</param>
	private void _setNeedPlayerLevel(uint level)
	{
		if(NeedPlayerLevel != null)
		{
			// An empty prefix leaves the label in its default colour when the level is met.
			string str = string.Empty;
			//只有玩家等级小于技能要求等级才为红色
			if(level > PlayerManager.characterInfo.level)
			{
				str = "[f90808]";
				// Example: a need of 30 with a player at level 25 turns the text red and sets
				// _check to -1; at level 30 the need is met.
				_check --;
			}
			NeedPlayerLevel.text = str + level.ToString();
		}
	}

	/// <summary>
	/// 设置需求气功经验
	/// </summary>
	/// <param name="qexp">气功经验</param>
	private void _setNeedQEXP(uint qexp)
	{
		if(NeedQEXP != null)
		{
			string str = "[52fe7a]";
			//当前气功经验小于升级技能所需气功经验变为红色
			if(qexp > PlayerManager.characterInfo.qexp)
			{
				str = "[f90808]";
				_check --;
			}
			// Always shows current over required, e.g. a player holding 120 against a need of 300
			// reads "120/300" in the red prefix.
			NeedQEXP.text = str + PlayerManager.characterInfo.qexp + "/" +qexp;
		}
	}

	private void _setNeedSkiLL(uint skill, uint skilllvl)
	{
		if(NeedSkiLL != null)
		{
			// The requirement is shown only when both the id and the level are nonzero; otherwise
			// the "null" text from the "newpanel" table is shown.
			if(skill != 0 && skilllvl != 0)
			{
				string skillname = "[fe9b00]" + SystemManager.database.GetLanguagePark("skillName",skill.ToString());
				// The required level goes into the "fatallvl" pattern, wrapped in its own colour
				// markup and closed with "[-]".
				NeedSkiLL.text = "[fe9b00]" + skillname + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text","fatallvl"),"[52fe7a]"+skilllvl+"[-]");
			}
			else
			{
				NeedSkiLL.text = "[fe9b00]" + SystemManager.database.GetLanguagePark("newpanel","null");
			}
		}
	}

	/// <summary>
	/// 设置需求转职等级
	/// </summary>
	/// <param name="carrlvl">转职等级</param>
	private void _setNeedCarrlvl(uint carrlvl)
	{
		if(NeedCarrlvl != null)
		{
			// Zero means no transfer level is needed; a nonzero need only changes the colour,
			// never _check.
			if(carrlvl != 0)
			{
				string str = "[f90808]";
				if(PlayerManager.characterInfo.carrlvl >= carrlvl)
				{
					str = "[52fe7a]";
				}
				NeedCarrlvl.text = str+"("+SystemManager.database.GetLanguagePark("transfer","transfar_" + carrlvl)+")";
			}
			else
			{
				NeedCarrlvl.text = "[fe9b00]" + SystemManager.database.GetLanguagePark("newpanel","null");
			}
		}
	}

	/// <summary>
	/// 设置升级按钮Text
	/// </summary>
	/// <param name="sklvl">需求技能等级</param>
	private void _setBtn(uint sklvl)
	{
		if(btnName != null)
		{
			MaxLabel.gameObject.SetActive(false);//默认满级文字不显示
			//说明没通过检测，显示灰色升级按钮
			if(_check < 0)
			{
				//灰色升级按钮
				btnName.transform.parent.GetComponent<UIButton>().enabled = false;
				GreyupgradeBtn.SetActive(true);
				
				btnName.transform.parent.GetComponent<UISprite>().SetGray(true);
				btnName.effectColor = new Color(163.0f/255.0f,163.0f/255.0f,163.0f/255.0f);
			}
			else
			{
				btnName.transform.parent.GetComponent<UIButton>().enabled = true;
				GreyupgradeBtn.SetActive(false);
				
				btnName.transform.parent.GetComponent<UISprite>().SetGray(false);
				btnName.effectColor = new Color(203f/255.0f,72.0f/255.0f,0f);
			}
			//sklvl == 0 说明没有该技能，按钮显示学习
			if(sklvl == 0)
			{
				upgradeBtn.SetActive(true);
				btnName.text = SystemManager.database.GetLanguagePark("newpanel","skill7");
			}//技能等级小于满级则按钮显示升级
			else if(sklvl < 20 + GUIManager.SkillPanel.limitAddNum)
			{
				upgradeBtn.SetActive(true);
				btnName.text = SystemManager.database.GetLanguagePark("newpanel","skill8");
			}
			else
			{
				upgradeBtn.SetActive(false);
				MaxLabel.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// 关闭模块
	/// </summary>
	public void CloseThisPanel()
	{
		this.gameObject.SetActive(false);
	}

	/// <summary>
	/// 升级按钮
	/// </summary>
	public void btn_QiSkill()
	{
		// Sends the stored id and level, not a fresh read, so the panel must have been filled by
		// SetSkillDate first.
		GUIManager.SkillPanel.setIsCanSendSkillUpMsg ();
		GUIManager.SkillPanel.upLvlQiGong(CurSkillinfo);
	}

	/// <summary>
	/// 用来设置该面板的数据
	/// </summary>
	/// <param name="skid">技能id</param>
	/// <param name="sklvl">技能等级</param>
	public void RefreshPanel(uint skid,uint sklvl)
	{
		// Has no effect on a hidden panel; opening it is left to SetSkillDate, which activates the
		// object.
		if( this.gameObject.activeSelf )
		{
			cfg_skill_skill data = CfgDatabase.svrSkillConfig.get_skill_conf((int)skid);

			// An unknown skill id leaves the panel as it was.
			if(data == null)
			{
				return;
			}

			// The result may be null; the needlevel and exepoint steps below fall back to 0 in
			// that case.
			PlayerSkills.MultiNeed	need = GUIManager.SkillPanel.getSkillUpData(data , sklvl);
			
			skillsInfo tempskill = new skillsInfo();
			tempskill.skid = skid;
			tempskill.sklvl = sklvl;
			
			TipDatas info = new TipDatas();
			info.curSkillName = DebugTrace.Printf(SystemManager.database.GetLanguagePark("skill","skill_lvl_name") , SystemManager.database.GetLanguagePark("skillName",skid.ToString()),sklvl.ToString());
			info.curSkillTips = UIUtility.GetContentSkill(tempskill,(int)tempskill.sklvl, null,false);
			info.nextSkillName =DebugTrace.Printf(SystemManager.database.GetLanguagePark("skill","skill_lvl_name") , SystemManager.database.GetLanguagePark("skillName",skid.ToString()),(tempskill.sklvl+1).ToString());
			// Built even at the top level, where no config entry exists for the next level.
			info.nextSkillTips = UIUtility.GetContentSkill(tempskill,(int)tempskill.sklvl+1, null,false);

			NeedShowInfo infom = new NeedShowInfo();

			infom = new NeedShowInfo ();
			infom.skillID =  skid;
			infom.skillname = SystemManager.database.GetLanguagePark("skillName",skid.ToString());
			infom.skillevel = sklvl;	//主角的等级不算额外加成
			infom.curskilllevel = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text","fatallvl") , sklvl.ToString());
			// At the top level there is no entry for sklvl+1, so nextskilllevel stays an empty
			// string.
			if(data.lv.ContainsKey((int)sklvl+1))
				infom.nextskilllevel = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text","fatallvl") , (sklvl+1).ToString());//下一级等级
			infom.curskilldcr = info.curSkillTips;			//当前技能说明
			infom.nextskilldcr = info.nextSkillTips;		//下一等级技能说明

			// A need of 0 always passes the later check, because a uint of 0 is never greater than
			// the player's value.
			if(need!=null && need.plv>0)
				infom.needlevel = need.plv;//需求玩家等级
			else
				infom.needlevel = 0;

			if(need!=null && need.qexp>0)
				infom.exepoint = need.qexp;		//需求气功经验
			else
				infom.exepoint = 0;

			infom.needcarrlvl = (uint)data.need_carrlvl;		//需求转职等级


			//技能0级没有需求技能
			if(sklvl == 0)
			{
				infom.need_skill = (uint)data.need_skill; //需要技能
				infom.need_skill_lvl = (uint)data.need_skill_lvl; //需要技能等级
			}else
			{
				//需求技能
				infom.need_skill = 0; //需要技能
				infom.need_skill_lvl = 0; //需要技能等级

			}
			SetSkillDate(infom);
		} else
			return;
	}
	
	public void Refreshqexp()
	{
		// CurSkillinfo is set only by SetSkillDate, so nothing happens before the panel was first
		// filled.
		if( this.gameObject.activeSelf && CurSkillinfo != null )
		{
			// Rebuilds the panel for the shown skill, so the required energy experience, _check and
			// the button are evaluated again.
			RefreshPanel(CurSkillinfo.skid, CurSkillinfo.sklvl);
		}
	}
}
