/*
 * Configures one selectable map entry from a level config. InitNeutralMap enables or disables the
 * button by the first check's level or carrlvl requirement and sets the condition label. It also
 * remembers a remaining-count or required-item text, along with the item id. ClickMessage moves
 * the shared SelectLabel onto this entry and passes the index, that text and the item id to
 * InitUpLvMapDown. Each unlocked entry writes its index to SmallType during setup, so the last
 * unlocked entry to be initialized sets the final value.
 */
using UnityEngine;
using System;

public class UpLvMapCtr : MonoBehaviour 
{

    public UILabel SelectLabel;

    public UISprite NeutralIcon;

    public UILabel Condition;

    private int CurrentIndex;

    private int mapId;
	
	private string LastCount = string.Empty;
	
	private uint needitemtpid;

    private UIButton CurrentBtn;

	public void InitNeutralMap(cfg_client_general_multi_level_lvl msg, int index)
    {
		CurrentBtn = this.GetComponent<UIButton>();

		// A null config disables the button with a fixed message and leaves the index, map and
		// count fields unchanged.
		if (msg == null) 
		{
			CurrentBtn.isEnabled = false;
			Condition.text = SystemManager.database.GetLanguagePark("gettreasurepanel","gettreasurelab16");
			return;
		}
		
        CurrentIndex = index;
		
        // Only the first diff entry's map is used, so diff must be non-empty.
        mapId = msg.diff[0].mapid;
		
		mapsInfo CurrentConfig = LoadConfigManager.svrMapConfig.getMapConfigByMapid((uint)msg.diff[0].mapid);
		
		// If the map config is missing or there are no checks, the button and label keep their
		// previous state.
		if(CurrentConfig != null)
		{
			if(msg.attchk.Count >0)
			{
				cfg_client_general_attchk atchkmsg = msg.attchk[0];
				// showcnt wins over itm: when both are set, only the remaining-count text is built
				// and needitemtpid keeps its old value.
				if(atchkmsg.showcnt > 0)
				{
					LastCount = DebugTrace.Printf(SystemManager.database.GetLanguagePark("scriptenter", "leftcnt"), new string[]{ atchkmsg.showcnt.ToString() });
				}
				else if(atchkmsg.itm >0)
				{
					needitemtpid = (uint)atchkmsg.itm;
					// A cnt of 0 or less is shown as one item. For example, cnt 3 appends " * 3"
					// after the item name.
					if (atchkmsg.cnt > 0)
					{
						LastCount = SystemManager.database.GetLanguagePark("itemname", atchkmsg.itm.ToString()) + " * " + atchkmsg.cnt;
					}
					else
					{
						LastCount = SystemManager.database.GetLanguagePark("itemname", atchkmsg.itm.ToString()) + " * 1";
					}
					
				}
				
				string m_type = string.Empty;
								
				// level takes precedence over carrlvl. When neither is positive, m_type stays
				// empty and the carrlvl branch runs against 0, which passes for any non-negative
				// player carrlvl.
				if(atchkmsg.level >0)
				{
					m_type = "level";
				}
				else if(atchkmsg.carrlvl >0)
				{
					m_type = "carrlvl";
				}
				
				if(m_type.Equals("level"))
				{
					if( CurrentBtn !=null)
                    {
						if(PlayerManager.characterInfo.level < atchkmsg.level)
						{
							CurrentBtn.isEnabled = false;
							Condition.text ="[ff0000]"+DebugTrace.Printf(SystemManager.database.GetLanguagePark("gettreasurepanel","gettreasurelab6"), new string[]{ atchkmsg.level.ToString() }); 
						}
						else
						{
							GUIManager.GetTreasure.SmallType =CurrentIndex;
							CurrentBtn.isEnabled = true;
                            
                            Condition.text = getStr(CurrentIndex);
						}
					}
				}
				else
				{
					if( CurrentBtn !=null)
                    {
						if(PlayerManager.characterInfo.carrlvl < atchkmsg.carrlvl)
						{
                            CurrentBtn.isEnabled = false;

                            string carstr = SystemManager.database.GetLanguagePark("transfer", "transfar_" + atchkmsg.carrlvl);

							Condition.text = "[ff0000]" + carstr + SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab7");
						}
						else
						{
                            GUIManager.GetTreasure.SmallType = CurrentIndex;
							CurrentBtn.isEnabled = true;
							Condition.text = getStr(CurrentIndex);
						}
					}
				}
                InitNeutralMap(string.Empty, CurrentConfig.name);
			}
		}
	}


    public void InitNeutralMap(string texName, string nameLabel)
    {
        // Trim strips only leading and trailing '1' characters. For example, "Map1" becomes "Map",
        // while "Map12" is left unchanged.
        if (nameLabel.Contains("1"))
        {
            nameLabel = nameLabel.Trim(new char[] { '1' });
        }
    }

    public void ClickMessage()
    {
        SelectLabel.text = getStr(CurrentIndex);
        // Moves the shared selection label to this entry's local position, so it lines up only
        // when both share a parent space.
        SelectLabel.cachedTransform.localPosition = this.transform.localPosition;
		GUIManager.GetTreasure.InitUpLvMapDown(CurrentIndex,LastCount,needitemtpid);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void FirstClick()
    {
        ClickMessage();
    }

    public void OnEnable()
    {

    }

    private string getStr(int index)
    {
        // The entry index is offset by 8 in the text key: index 0 gives gettreasurelab8, and index
        // 2 gives gettreasurelab10.
        return SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab" + (index + 8));
    }

}
