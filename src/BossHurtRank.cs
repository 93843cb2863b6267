/*
 * Shows a ranking of boss damage dealers in a panel that expands and collapses. InitBossHurtRank
 * stores the boss id, level flag and award config id. Every later server request reuses those
 * values. ShowBossHurtRank expands or collapses the panel, and while it is expanded Update asks
 * the server again every three seconds. InitContent takes each server reply and fills up to ten
 * rows with rank, coloured name, damage and award item, then shows the local player's own rank.
 */
using UnityEngine;
using System.Collections.Generic;
using NetSocket;
using NetSocket.Request;

public class BossHurtRank : MonoBehaviour
{
    public UILabel Title;
    public UILabel Tips;
    public UILabel CurrentRank;
    public GuiBagItem[] items;
    public UILabel Ranks;
    public UILabel Names;
    public UILabel Damages;
    public GameObject bg;
    public GameObject Show;
    public GameObject Hide;
    public bool isShow = false;
    uint bossId;
    bool bsLvl;
    int BossAwdMid;
    bool autoRefresh;
    float CurrentTime;
    /// <summary>
    /// NGUI colour prefix for each row index; its ten entries match the ten-row cap in InitContent.
    /// </summary>
    string[] nameColors = new string[] { "[ba491d]", "[75400d]", "[75400d]", "[1585dc]", "[1585dc]", "[dff6ff]", "[dff6ff]", "[dff6ff]", "[dff6ff]", "[dff6ff]" };

    // Use this for initialization
    void Start()
    {
        Title.text = SystemManager.database.GetLanguagePark("bossdamage","2");
        Tips.text = SystemManager.database.GetLanguagePark("bossdamage", "1");
        // Hides everything at start, so nothing shows until InitBossHurtRank is called.
        CloseBossHurtRank();
    }

    public void InitBossHurtRank(int awdMid, uint bossid, bool bslvl){
        // A call while the panel is already showing is ignored, so the stored boss values stay
        // until CloseBossHurtRank clears isShow.
        if (isShow)
        {
            return;
        }
		bossId = bossid;
        bsLvl = bslvl;
        BossAwdMid = awdMid;
        isShow = true;
        Hide.SetActive(false);
        Show.SetActive(true);
        // Starts collapsed at zero scale, with only the Show button visible.
        bg.transform.localScale = Vector3.zero;
        //ask for server
		GameDataManager.playerFunData.askBossHurt(bossId,bsLvl);
    }

    public void CloseBossHurtRank()
    {
        isShow = false;
        autoRefresh = false;
        Hide.SetActive(false);
        Show.SetActive(false);
        bg.transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// 展开或打开boss伤害排名
    /// </summary>
    /// <param name="Btn"> Btn打开或者展开BossRank </param>
    public void ShowBossHurtRank(GameObject Btn)
    {
        // Chooses the branch by the button object's name; any name other than "Show" collapses the
        // panel.
        if (Btn.name == "Show")
        {
            //ask for server
            GameDataManager.playerFunData.askBossHurt(bossId, bsLvl);
            TweenScale.Begin(bg, 0.3f, Vector3.one);
            Show.SetActive(false);
            Hide.SetActive(true);
            autoRefresh = true;
            // Resets the timer, so the first automatic refresh comes three seconds after
            // expanding.
            CurrentTime = Time.time;
        }
        else
        {
            // Snaps to full size first, so the collapse tween always runs from one to zero.
            bg.transform.localScale = Vector3.one;
            TweenScale.Begin(bg, 0.3f, Vector3.zero);
            Show.SetActive(true);
            Hide.SetActive(false);
            autoRefresh = false;
        }
    }

    void Update()
    {
        if(autoRefresh)
        {
            // For example, expanding at Time.time 10.0 sends requests at 13.0, 16.0 and so on
            // until collapse.
            if(Time.time-CurrentTime>=3)
            {
                CurrentTime = Time.time;
                //ask for server
                GameDataManager.playerFunData.askBossHurt(bossId, bsLvl);
            }
        }
    }

    public void InitContent(s2c_ply_msg res)
    {
        // A failed reply leaves every label as it was.
        if (res.result)
        {
            List<msg_ply_fun_list> temlist = res.ply_fun_list;
            // Sorts the reply's own list in place by damage, highest first, because temlist and
            // res.ply_fun_list are the same list.
            temlist.Sort(delegate(msg_ply_fun_list small, msg_ply_fun_list big)
            {
                return big.dmg.CompareTo(small.dmg);
            });
            int showCount = res.ply_fun_list.Count;
            // Caps the rows at ten, so 14 entries give 10 rows and 3 entries give 3.
            showCount = showCount <= 10 ? showCount : 10;
            string nameString = string.Empty;
            string numString = string.Empty;
            Ranks.text = string.Empty;
            // Stays as the no-rank text unless the player's name appears in one of the shown rows.
            string CurrentValue = SystemManager.database.GetLanguagePark("rank_panel", "noRank");

            // Hides every award slot first, so slots left over from an earlier, longer list do not
            // stay visible.
            for (int i = 0; i < items.Length; i++)
            {
                items[i].gameObject.SetActive(false);
            }

            for (int j = 0; j < showCount; j++)
            {
                Ranks.text += (j + 1).ToString() + "\n";
                nameString += nameColors[j] + temlist[j].name + "[-]" + "\n";
                // Divides damage by 10000 and adds "w", so 1250000 shows as "125w".
                numString += (temlist[j].dmg/10000).ToString()+"w"+" " + "\n";
                if (temlist[j].name.Equals(PlayerManager.characterInfo.name))
                {
                    CurrentValue = (j + 1).ToString();
                }

                cfg_general_wboss_dmg_sort ttt = CfgDatabase.svrGeneralConfig.GetBossHurtRankAwd(BossAwdMid);

                if (ttt != null)
                {
                    for (int l = 0; l < ttt.awd.Count; l++)
                    {
                        cfg_general_awd awardData = ttt.awd[l];

                        // Award ranges are inclusive and 1-based, so min 2 and max 3 fill rows j=1
                        // and j=2. If more than one range matches, the later one overwrites the
                        // slot, and only the first item entry is shown.
                        if (j + 1 >= awardData.min && j + 1 <= awardData.max)
                        {
                            items[j].gameObject.SetActive( true);
                            items[j].SetValue(awardData.itm.data[0].id);
                            items[j].SetItemNum(awardData.itm.data[0].cnt, 0);
                        }
                    }
                }

            }
            Names.text = nameString;
            Damages.text = numString;
            // Rank line made of a localized label, a colon and the player's rank or the no-rank
            // text.
            CurrentRank.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_upgrade_3")+":"+CurrentValue;
        }
    }
}
