/*
 * Displays one world boss entry from a Variant message and keeps its dead or alive status current.
 * InitBossChild fills the labels, then picks between the follow button and the followed marker
 * from a PlayerPrefs key that holds a respawn time. OnClickAtten writes that key and queues a
 * respawn push message through BossPushMesMgr. While the boss is marked dead, Update recomputes
 * the seconds to respawn every frame and switches the status to alive once that time has passed.
 * ClickMessage, for toggle group 46, hands the entry's data to the treasure panel.
 */
using UnityEngine;
using System;
using Cross;

public class WorldBossChild : MonoBehaviour
{
    public UISprite HeadIcon;

    public GameObject LockBg;

    public UILabel BossName;

    public UILabel BossStatus;

    public UILabel BossPos;
	
	public GameObject BlackBg;

    public GameObject AttenBtn;

    public GameObject HasAtten;

    private int CurrentIndex;

    private Variant CurrentMsg;

    /// <summary>
    /// Set from the message's die flag at the end of InitBossChild. Update works only while it is
    /// true and clears it at respawn.
    /// </summary>
    private bool isBossDead = false;

    private int BossIndex;

    private string BossMap =string.Empty;

    private int openLvl = 999;

    void Update()
    {

        if (isBossDead)
        {
            long curServerTickCount = NetSocket.Connection.cur_server_tm / 1000;


            // Seconds left, worked as respawntm minus server milliseconds divided by 1000. For
            // example, respawntm 5000 with cur_server_tm 4990000 gives 10.
            int lastTime = (int)(CurrentMsg["respawntm"]._int - curServerTickCount);

            string status = string.Empty;

            // Once negative, the entry shows alive, both follow controls hide, and Update stops
            // checking until the next InitBossChild; exactly 0 still counts as dead.
            if (lastTime < 0)
            {
                status = "[75400d]" + SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab19") + "[-]"
                + "[2a8c0c]" + SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab20");

                isBossDead = false;

                HasAtten.SetActive(false);

                AttenBtn.SetActive(false);
            }
            else
            {
                status = "[75400d]" + SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab19") + "[-]"
                + "[d61414]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "die");
            }

            BossStatus.text = status;


        }

    }


    public void InitBossChild(Variant Msg, int index)
    {

        AttenBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab21");

        HasAtten.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab22");

        this.gameObject.SetActive(true);
        CurrentMsg = Msg;
        CurrentIndex = index;

        string quickname = string.Format("{0}", Msg["name"]._str + "  " + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { Msg["lvl"]._str }));

        string status = Msg["die"]._bool == true ? "[d61414]" : "[2a8c0c]";

        openLvl = Msg["lvl"]._int;

        string deadorAlive = string.Empty;

        if (Msg["die"]._bool)
        {
            deadorAlive = "[75400d]" + SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab19") + "[-]"
                + status + SystemManager.database.GetLanguagePark("multiLvlInfo", "die");
        }
        else
        {
            deadorAlive = "[75400d]" + SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab19") + "[-]"
                + status + SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab20");
        }
        string mapstatus = "[" + Msg["color"]._str + "]";

        string bossMapPosition = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab21") + mapstatus + Msg["map"]._str;

        BossIndex =Msg["mid"]._int;
        // isBossDead is set after this call, so the overload reads die from CurrentMsg, which must
        // already be assigned above.
        InitBossChild(Msg["img"]._str, quickname, deadorAlive, bossMapPosition, (string)Msg["map"]);

        isBossDead = Msg["die"]._bool;

    }

    public void InitBossChild(string IconName, string bossName, string bossStatus, string bossPos,string bossMap)
    {

        HeadIcon.spriteName = IconName;

        BossName.text = bossName;

        BossStatus.text = bossStatus;

        BossPos.text = bossPos;

        BossMap = SystemManager.database.GetLanguagePark("gettreasurepanel", "worldbosspanel") + bossMap;

        HasAtten.SetActive(false);

        AttenBtn.SetActive(false);

        // Follow controls are shown only for dead bosses; for living ones both stay hidden.
        if (CurrentMsg["die"]._bool)
        {
			 if(PlayerPrefs.HasKey("attentionBoss_"+PlayerManager.characterInfo.cid+"_"+BossIndex))
            {
				long curServerTickCount = NetSocket.Connection.cur_server_tm / 1000;

				// Stored respawn time minus current server seconds. A positive value means the
				// remembered respawn is still ahead, so the followed marker shows; otherwise the
				// follow button shows.
				int lastTime = PlayerPrefs.GetInt("attentionBoss_"+PlayerManager.characterInfo.cid+"_"+BossIndex) - Convert.ToInt32(curServerTickCount);

                if (lastTime > 0)
                {

                    HasAtten.SetActive(true);
                }
                else
                {
                    AttenBtn.SetActive(true);
                }

                // A stored time that differs from this message's respawntm is removed, and the
                // check below then shows the follow button, overriding the choice just made.
                if (PlayerPrefs.GetInt("attentionBoss_" + PlayerManager.characterInfo.cid + "_" + BossIndex) != CurrentMsg["respawntm"]._int)
                {
                    PlayerPrefs.DeleteKey("attentionBoss_" + PlayerManager.characterInfo.cid + "_" + BossIndex);
                }
            }
            
            // Covers both a missing key and a key removed just above.
            if(!PlayerPrefs.HasKey("attentionBoss_" + PlayerManager.characterInfo.cid + "_" + BossIndex))
            {
                HasAtten.SetActive(false);
                AttenBtn.SetActive(true);
            }
        }
    }

    public void RefreshData()
    {
        GUIManager.GetTreasure.InitWorldBoss(CurrentIndex,CurrentMsg);

        // Passes the label texts as displayed, colour tags included.
        GUIManager.GetTreasure.UpdateMonData(BossName.text, BossMap, BossStatus.text);

        GUIManager.GetTreasure.OpenType = 2;

        GUIManager.GetTreasure.SmallType = 0;

        // worldType records this entry's position in the panel's WorldBossChilds list.
        GUIManager.GetTreasure.worldType = GUIManager.GetTreasure.WorldBossChilds.IndexOf(this);
    }

    private bool isFirst = true;

    public void ClickMessage()
    {
        // Ignores the first call, toggles switched off, toggles outside group 46, and entries
        // whose LockBg is active.
        if (UIToggle.current.value && UIToggle.current.group == 46 && !isFirst && !LockBg.activeSelf)
        {
            RefreshData();

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }

        isFirst = false;

    }



    public void OnClickAtten()
    {

        // Same key form as SingleBossChild. InitBossChild later compares this stored value with
        // respawntm to decide whether to keep it.
        PlayerPrefs.SetInt("attentionBoss_" + PlayerManager.characterInfo.cid + "_" + BossIndex, CurrentMsg["respawntm"]._int);

        long curServerTickCount = NetSocket.Connection.cur_server_tm / 1000;

        // Seconds until respawn, handed to the push message along with the boss and map names.
        int lastTime = (int)(CurrentMsg["respawntm"]._int - curServerTickCount);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        AttenBtn.SetActive(false);

        HasAtten.SetActive(true);

        if (BossPushMesMgr.Instance != null)
        {
            BossPushMesMgr.Instance.InsertBossRelivePushMsgInfo(CurrentMsg["name"]._str, CurrentMsg["map"]._str, lastTime);
        }

    }



}
