/*
 * Fills the offline-hangup result panel with remaining and elapsed time, experience gained, and
 * the gained items shown as icons. Fixed labels and three text prefixes are read once in Awake.
 * Each OnEnable recomputes the time and experience text from playerFunData.offlineData. Item icons
 * are built at most once per component: on the first enable with positive experience, the offline
 * item lists are compared against the current bag contents.
 */
using UnityEngine;
using System.Collections.Generic;

public class OffLineBackCtr : MonoBehaviour {

    public UILabel timeLab1;
    public UILabel timeLab2;
    public UILabel timeLab3;
    public UILabel expLab1;
    public UILabel expLab2;
    public UILabel tipsLab1;
    public UILabel tipsLab2;
    public Transform ItemList;
    public GameObject _guibagitem;

    /// <summary>
    /// Guards GetOffineItems so icons are created only once; it turns false just before the list is
    /// built.
    /// </summary>
    bool firstSet=true;
    /// <summary>
    /// Prefixes for remaining time, elapsed time and experience, in that order, used by every
    /// branch of InitOffLineBack.
    /// </summary>
    string[] cachesStr = new string[3];
    void Awake()
    {
        cachesStr[0] = SystemManager.database.GetLanguagePark("tuoji", "tishi_5");
        cachesStr[1] = SystemManager.database.GetLanguagePark("tuoji", "tishi_6");
        cachesStr[2] = SystemManager.database.GetLanguagePark("tuoji", "tishi_3");
        timeLab1.text = SystemManager.database.GetLanguagePark("tuoji", "tishi_7");
        expLab1.text = SystemManager.database.GetLanguagePark("tuoji", "tishi_8");
        tipsLab1.text = SystemManager.database.GetLanguagePark("tuoji", "tishi_4") + SystemManager.database.GetLanguagePark("tuoji", "tishi_2");
        tipsLab2.text = SystemManager.database.GetLanguagePark("tuoji", "tishi_1");
    }
    void OnEnable()
    {
        InitOffLineBack();
    }

    public void InitOffLineBack()
    {
        long getExp = 0;
        // With no offline data, the labels show zero and the player data is asked to initialize
        // it. getExp stays 0, so no icons are built here or in the zero-time branch.
        if (GameDataManager.playerFunData.offlineData == null || GameDataManager.playerFunData.offlineData.offline_robot_start_data == null)
        {
            timeLab2.text = cachesStr[0] + "0";
            timeLab3.text = cachesStr[1] + "0";
            expLab2.text = cachesStr[2] + "0";
            GameDataManager.playerFunData.init_offline_robot();
        }
        else if (GameDataManager.playerFunData.offlineData.offline_robot_start_data.time == 0)
        {
            timeLab2.text = cachesStr[0] + "0";
            timeLab3.text = cachesStr[1] + "0";
            expLab2.text = cachesStr[2] + "0";
        }
        else
        {
            // Remaining seconds equal the start time minus the elapsed offline time, clamped at
            // zero before the uint cast. For example, 7200 and 3000 give 4200, while 3000 and 7200
            // give 0.
            int leaveSeconds = (int)(GameDataManager.playerFunData.offlineData.offline_robot_start_data.time - GameDataManager.playerFunData.offlineData.offline_time);
            timeLab2.text = cachesStr[0] + TimerManager.get_time_ydms((uint)(leaveSeconds >= 0 ? leaveSeconds : 0), false);
            timeLab3.text = cachesStr[1] + TimerManager.get_time_ydms((uint)GameDataManager.playerFunData.offlineData.offline_time, false);
            // Experience gained is derived from the class, the start experience and level, the
            // experience on joining the world, and the current level.
            getExp = CfgDatabase.svrCarrLvlConfig.getExpByLvlAndExp(
                PlayerManager.characterInfo.carr, 
                GameDataManager.playerFunData.offlineData.offline_robot_start_data.exp, 
                GameDataManager.playerFunData.JoinWorldExp, 
                (int)GameDataManager.playerFunData.offlineData.offline_robot_start_data.lvl, 
                (int)PlayerManager.characterInfo.level);
            expLab2.text = cachesStr[2] + getExp;
        }  
        GetOffineItems(getExp);
    }

    void GetOffineItems(long exp)
    {
        if (!firstSet)
        {
            return;
        }

        if (exp <= 0)
        {
            return;
        }

        firstSet = false;
        
        List<BaseItemInfo> items = new List<BaseItemInfo>();
        List<BaseItemInfo> chachaItems = new List<BaseItemInfo>();
        List<BaseItemInfo> oldItems = GameDataManager.playerFunData.offlineData.offline_robot_items;
        List<BaseItemInfo> oldItemsNoti = GameDataManager.playerFunData.offlineData.offline_robot_ncitems;
        List<BaseItemInfo> oldItemsEqp = GameDataManager.playerFunData.offlineData.offline_robot_eqpitems;

        // Merges the normal, non-notifying and equipment offline lists into one list for matching.
        for (int i = 0; i < oldItems.Count; i++)
        {
            chachaItems.Add(oldItems[i]);
        }

        for (int i = 0; i < oldItemsNoti.Count; i++)
        {
            chachaItems.Add(oldItemsNoti[i]);
        }

        for (int i = 0; i < oldItemsEqp.Count; i++)
        {
            chachaItems.Add(oldItemsEqp[i]);
        }

        // With an empty bag, every offline item is copied and merged by template id.
        if (PlayerManager.bagPacks.BagItemPackIndexs.Count <= 0)
        {
            for (int i = 0; i < chachaItems.Count; i++)
            {
                BaseItemInfo tempBaseItem = new BaseItemInfo();
                tempBaseItem.id = chachaItems[i].id;
                tempBaseItem.tpid = chachaItems[i].tpid;
                tempBaseItem.cnt = chachaItems[i].cnt;
                AddtoItems(items, tempBaseItem);
            }
        }
        else
        {
            // Otherwise each bag entry is matched by instance id against the offline items, and
            // only the first match counts.
            foreach (var tempItem in PlayerManager.bagPacks.BagItemPackIndexs)
            {
                uint tempTpId = tempItem.Value.info.tpid;
                uint tempId = tempItem.Value.info.id;
                uint tempCnt = tempItem.Value.info.cnt;

                bool isFound = false;
                for (int i = 0; i < chachaItems.Count; i++)
                {
                    isFound = false;
                    BaseItemInfo tempBaseItem = chachaItems[i];
                    if (tempBaseItem.id == tempId)
                    {
                        if (tempBaseItem.cnt != tempCnt)
                        {
                            BaseItemInfo baseItem = new BaseItemInfo();
                            baseItem.id = tempBaseItem.id;
                            baseItem.tpid = tempBaseItem.tpid;
                            // Takes the absolute difference of two unsigned counts without going
                            // negative: bag 3 vs offline 7 gives 4, bag 9 vs offline 7 gives 2.
                            // Equal counts add nothing.
                            baseItem.cnt = tempCnt < tempBaseItem.cnt ? tempBaseItem.cnt - tempCnt : tempCnt - tempBaseItem.cnt;
                            AddtoItems(items, baseItem);
                        }
                        isFound = true;
                        break;
                    }
                }
                // Bag entries with no offline counterpart are added with their whole count.
                if (!isFound)
                {
                    BaseItemInfo baseItem = new BaseItemInfo();
                    baseItem.tpid = tempTpId;
                    baseItem.cnt = tempCnt;
                    baseItem.id = tempItem.Value.info.id;
                    AddtoItems(items, baseItem);
                }
            }
        }

        CreatOffitem(items);
    }

    /// <summary>
    /// Adds an item, or, if an entry with the same tpid exists, adds its count to that entry (the
    /// last match when several share it). For example, tpid 5 cnt 2 plus tpid 5 cnt 3 leaves one
    /// entry with cnt 5. Existing entries are changed in place.
    /// </summary>
    void AddtoItems(List<BaseItemInfo> _items, BaseItemInfo _item)
    {
        if (_items.Count > 0)
        {
            bool isSame = false;
            int index = 0;
            for (int i = 0; i < _items.Count; i++)
            {
                if (_item.tpid == _items[i].tpid)
                {
                    isSame = true;
                    index = i;
                }
            }
            if (isSame)
            {
                _items[index].cnt = _items[index].cnt + _item.cnt;
            }
            else
            {
                _items.Add(_item);
            }
        }
        else
        {
            _items.Add(_item);
        }
    }

    /// <summary>
    /// Instantiates one bag-item icon per merged entry under ItemList, then flags the grid to lay
    /// them out.
    /// </summary>
    void CreatOffitem(List<BaseItemInfo> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            GameObject tempItem = Instantiate(_guibagitem);
            tempItem.transform.localPosition = Vector3.zero;
            tempItem.transform.parent = ItemList;
            tempItem.transform.localScale = Vector3.one;
            tempItem.transform.GetComponent<GuiBagItem>().SetValue((int)items[i].tpid);
            tempItem.transform.GetComponent<GuiBagItem>().SetItemNum((int)items[i].cnt, CountType.New);
        }
        ItemList.GetComponent<UIGrid>().repositionNow = true;
    }
}
