/*
 * Shows one neutral-map button, locking or unlocking it from the first entry-check rule of a map
 * config and the player's level and carrlvl. InitNeutralMap(cfg, index) builds the remaining-count
 * or item-cost text in LastCount and the condition label. When it enables the button, it also
 * writes its index into GUIManager.GetTreasure.SmallType. ClickMessage later moves SelectLabel
 * onto this button and passes the index, LastCount and needitemtpid to GetTreasure.
 */
using UnityEngine;
using Cross;
using System;

[Serializable]
public class NeutralMapCtr : MonoBehaviour
{
	public UILabel SelectLabel;
	public UISprite NeutralIcon;
	public UILabel Condition;

	private int CurrentIndex;
	private int mapId;
	private Vector3 Pos;
	private string LastCount = string.Empty;
	private uint needitemtpid;
	private UIButton CurrentBtn;

	public void InitNeutralMap(cfg_client_general_multi_level_lvl msg, int index)
	{
		CurrentBtn = this.GetComponent<UIButton>();
		CurrentIndex = index;
		mapId = msg.diff[0].mapid;

		// Everything below runs only when the first difficulty's map id resolves to a map config
		// and attchk has an entry.
		mapsInfo maps = LoadConfigManager.svrMapConfig.getMapConfigByMapid((uint)(msg.diff[0].mapid)); 

		int needRecarr = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("Reincarnation")[0];

		if(maps!=null)
		{
			if(msg.attchk.Count>0)
			{
				cfg_client_general_attchk attchk = msg.attchk[0];
				// A positive showcnt wins over an item cost. Otherwise a positive itm gives text
				// such as "name * 3", with "* 1" when cnt is zero or less.
				if(attchk.showcnt > 0)
				{
					LastCount = DebugTrace.Printf(SystemManager.database.GetLanguagePark("scriptenter","leftcnt"),new string[]{attchk.showcnt.ToString()}); 
				}
				else if(attchk.itm > 0)
				{
					needitemtpid = (uint)(attchk.itm);
					if(attchk.cnt > 0)
					{
						LastCount = SystemManager.database.GetLanguagePark("itemname",attchk.itm.ToString()) + " * "+ attchk.cnt;
					}
					else
					{
						LastCount = SystemManager.database.GetLanguagePark("itemname",attchk.itm.ToString()) + " * " +"1";
					}
				}

				string content = string.Empty;
				// A level rule takes precedence over a carrlvl rule. With neither set, content
				// stays empty and the carrlvl branch below runs.
				if(attchk.level>0)
				{
					content = "level";
				}
				else if(attchk.carrlvl>0)
				{
					content = "carrlvl";
				}

				if(content.Equals("level"))
				{
					if(CurrentBtn!=null)
					{
						// Locks only when both the player's carrlvl is below the first
						// "Reincarnation" value and their level is below the required one. For
						// example, with a threshold of 1, carrlvl 1 and level 10, a level-50 map
						// stays open.
						if(PlayerManager.characterInfo.carrlvl < needRecarr && PlayerManager.characterInfo.level < attchk.level)
						{
							CurrentBtn.isEnabled = false;
							Condition.text = "[ff0000]"+DebugTrace.Printf(SystemManager.database.GetLanguagePark("gettreasurepanel","gettreasurelab6"),new string[]{(attchk.level).ToString()});
						}
						else
						{
							GUIManager.GetTreasure.SmallType = CurrentIndex;
							CurrentBtn.isEnabled = true;
							Condition.text = getStr(CurrentIndex);
						}
					}
				}
				else
				{
					if(CurrentBtn!=null)
					{
						if(PlayerManager.characterInfo.carrlvl < attchk.carrlvl)
						{
							CurrentBtn.isEnabled = false;
							string carrstr = SystemManager.database.GetLanguagePark("transfer","transfar_"+attchk.carrlvl);
							Condition.text = "[ff0000]"+carrstr + SystemManager.database.GetLanguagePark("gettreasurepanel","gettreasurelab7");
						}
						else
						{
							GUIManager.GetTreasure.SmallType = CurrentIndex;
							CurrentBtn.isEnabled = true;
							Condition.text = getStr(CurrentIndex);
						}
					}
				}

				InitNeutralMap(string.Empty,maps.name);
			}
		}
	}

	public void InitNeutralMap(string texName,string nameLabel)
	{     
		if(nameLabel.Contains("1"))
		{
			nameLabel = nameLabel.Trim('1');
		}
	}

	public void ClickMessage()
	{
		SelectLabel.text = getStr(CurrentIndex);
		SelectLabel.cachedTransform.localPosition = this.transform.localPosition;
		GUIManager.GetTreasure.InitNeutralMapDown(CurrentIndex,LastCount,needitemtpid);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1");
	}

	public void FirstClick()
	{
		ClickMessage();
	}

	public void OnEnable()
	{
	}

	/// <summary>
	/// The text key is offset by 8 from the index, so index 0 reads "gettreasurelab8" and index 2
	/// reads "gettreasurelab10".
	/// </summary>
	private string getStr(int index)
	{
		return SystemManager.database.GetLanguagePark("gettreasurepanel","gettreasurelab"+(index+8));
	}
}
