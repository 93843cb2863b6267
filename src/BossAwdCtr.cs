/*
 * Fills a reward panel from three sources: boss drop entries, last-hit items, and rank award
 * groups carried in a Variant. Each Init method walks a fixed array of slots set in the scene. It
 * shows the first slots that have data and hides the rest, so the slot arrays cap how many entries
 * appear. Awake only sets the localized header labels. The Init methods can be called in any order
 * and again later, since every call resets each slot's visibility.
 */
using System.Collections.Generic;
using UnityEngine;

public class BossAwdCtr : MonoBehaviour {

    public GuiBagItem[] BossDrop;
    public GuiBagItem[] LastHitAwd;
    public awdItemData[] rankItems;

    public UILabel labTitle;
    public UILabel[] BossAndLastHit;
    private void Awake()
    {
        labTitle.text = SystemManager.database.GetLanguagePark("kuafu", "awards1");
        // Label i gets key bossawd_(i+1), so element 0 reads bossawd_1; null label slots are
        // skipped.
        for (int i = 0; i < BossAndLastHit.Length; i++)
        {
            if (BossAndLastHit[i] != null)
            {
                BossAndLastHit[i].text = SystemManager.database.GetLanguagePark("kuafu", "bossawd_" + (i + 1));
            }
        }
    }

    public void InitBossDrop(List<cfg_client_general_worldbossDrop_boss_item> data)
    {
        // With 4 slots and 2 entries, slots 0 and 1 show their tpid and cnt while slots 2 and 3
        // are hidden.
        for (int i = 0; i < BossDrop.Length; i++)
        {
            if (i < data.Count)
            {
                BossDrop[i].gameObject.SetActive(true);
                BossDrop[i].SetValue(data[i].GetInt("tpid"));
                BossDrop[i].SetItemNum(data[i].GetInt("cnt"));
            }
            else
            {
                BossDrop[i].gameObject.SetActive(false);
            }
        }
    }

    public void InitLastHit(List<cfg_client_general_itm> data)
    {
        for (int i = 0; i < LastHitAwd.Length; i++)
        {
            if (i < data.Count)
            {
                LastHitAwd[i].gameObject.SetActive(true);
                LastHitAwd[i].SetValue(data[i].tpid);
            }
            else
            {
                LastHitAwd[i].gameObject.SetActive(false);
            }
        }
    }

    public void InitRankItems(Cross.Variant awditems)
    {
        // A null Variant leaves every rank row as it was.
        if (awditems != null)
        {
            for (int i = 0; i < rankItems.Length; i++)
            {
                if (i < awditems.Length)
                {
                    rankItems[i].obj.SetActive(true);
                    rankItems[i].title.text = string.Format(SystemManager.database.GetLanguagePark("newpanel", "ranklab"), awditems._arr[i]["minidx"]._str, awditems._arr[i]["maxidx"]._str); 
                    int count = awditems._arr[i]["awd"].Length;
                    // Same show-then-hide pass as the outer loop, bounded by this row's own award
                    // count instead of the row count.
                    for (int j = 0; j < rankItems[i].items.Length; j++)
                    {
                        if (j < count)
                        {
                            rankItems[i].items[j].SetActive(true);
                            rankItems[i].items[j].SetValue(awditems._arr[i]["awd"]._arr[j]["tpid"]._int);
                            rankItems[i].items[j].SetItemNum(awditems._arr[i]["awd"]._arr[j]["cnt"]._int);
                        }
                        else
                        {
                            rankItems[i].items[j].SetActive(false);
                        }
                    }
                }
                else
                {
                    rankItems[i].obj.SetActive(false);
                }
            }
        }
    }
}

/// <summary>
/// Serializable so each rank row's object, title and item slots can be assigned in the Unity
/// inspector.
/// </summary>
[System.Serializable]
public class awdItemData
{
    public GameObject obj;
    public UILabel title;
    public GuiBagItem[] items;
}
