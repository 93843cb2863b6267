/*
 * Lets the player use several units of one bag item at once. SetPanel loads an item's count,
 * cooldown (the cdtm config key) and name into the panel. The add, max and minus buttons adjust a
 * count kept between 1 and the stack size, and OnClickBatchUse sends the uses.
 * OnClickBatchUseItems does the same for a count and id given by the bag. Plain items are used in
 * one call with the whole count. Packages (config key itempkg) are opened with one call per unit,
 * either all at once or, when the item has a cooldown, one per timer tick.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using NetSocket.Request;
using Mogo.Util;

public class UIToolBatchUseTip : MonoBehaviour
{
    public UILabel labItemName;
    public UILabel labNum;
    public GuiBagItem guiItem;
    public UILabel btnLab;

    /// <summary>
    /// Amount to use; it is shown in labNum, whose text OnClickBatchUse parses back.
    /// </summary>
    int count;
    int maxNum;
    uint id;
    /// <summary>
    /// Cooldown from the item config's cdtm key, 0 when absent; a nonzero value spaces package
    /// openings across timer ticks.
    /// </summary>
    uint cd;

    public static int useItemId;
    public Dictionary<uint,int> batchUseItem;

    public UIToolBatchUseTip()
    {
        this.count = 1;
        batchUseItem = new Dictionary<uint,int>();
    }

    void Awake()
    {
        if (guiItem != null)
        {
            guiItem.ActionOnClick =new Action<GuiBagItem>(OnClickGuiBagItem);
        }
        btnLab.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_batchuse_2");
    }

    public void Show(BagItem temp,bool isShow)
    {
        if (isShow == true)
        {
            SetPanel(temp);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }

    private void SetPanel(BagItem bi)
    {
        // The stack size caps the count, and count starts at the full stack, so the default is to
        // use everything.
        maxNum = (int)bi.info.cnt;
        guiItem.SetValue(bi);
        id = bi.info.id;
        if (bi.baseItemTemp.ContainsKey("cdtm"))
        {
            cd = (uint)bi.baseItemTemp.GetInt("cdtm");
        }
        else
        {
            cd = 0;
        }
        labItemName.text = SystemManager.database.GetLanguagePark("itemname",bi.info.tpid.ToString());
        labNum.text = bi.info.cnt.ToString();
        count = (int)bi.info.cnt;
        this.gameObject.SetActive(true);
    }

    public void OnClickAdd()
    {
        // Add and minus only change count; SetCount clamps it and refreshes the label.
        count++;
        SetCount();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// Max
    /// </summary>
    public void OnClickAddMax()
    {
        count = maxNum;
        SetCount();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// Min
    /// </summary>
    public void OnClickMinus()
    {
        count--;
        SetCount();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// 设置数量
    /// </summary>
    private void SetCount()
    {
        // Clamps to 1..maxNum; for example, with 5 in the stack, pressing add at 5 leaves 5 and
        // minus at 1 leaves 1.
        if (count < 1)
        {
            count = 1;
        }
        else if (count > maxNum)
        {
            count = maxNum;
        }
        labNum.text = count.ToString();
    }
    /// <summary>
    /// 使用背包点击批量使用
    /// </summary>
    /// <param name="cnt"></param>
    public void OnClickBatchUseItems(int cnt, uint _id, int tpid)
    {
        // Cooldown is looked up by template id here because this path uses no panel state; an
        // unknown template ends the call before any use or sound.
        cfg_var_base item = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid);
        if (item != null)
        {
            if (item.ContainsKey("cdtm"))
            {
                cd = (uint)item.GetInt("cdtm");
            }
            else
            {
                cd = 0;
            }
        }
        else
        {
            return;
        }
        int bagnum = 0;
        // The requested count is capped at what the bag holds; an id not in the bag skips all use
        // but still plays the sound.
        int usenum = cnt;
        if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(_id))
        {
            bagnum = (int)PlayerManager.bagPacks.BagItemPackIndexs[_id].info.cnt;
            if (usenum > bagnum)
            {
                usenum = bagnum;
            }
            if (cd > 0u)//有cd
            {
                int cdtimer = (int)cd;
                List<int> info = new List<int>();
                info.Add((int)_id);
                info.Add(usenum);
                info.Add(cdtimer);
                info.Add(tpid);

                int curmum = 0;
                uint timerid = 0;
                // Non-package items go out in one call carrying the whole count; the cooldown does
                // not split them.
                if (!item.ContainsKey("itempkg"))//不是礼包
                {
                    GameDataManager.itemData._realUseItem((int)_id, tpid, -9999999, usenum);
                }
                else
                {
                    //守关顺序
                    //如果是礼包，先开始timer，每次到一个间隔，先开礼包，开完因为是同一个goods方法会互相抢占cd，造成冲突，
                    //所以间隔要比cd长一点吧
                    //一个简单的解决方案就是开宝箱传-9999999 表示开但是不改变cd
                    timerid = TimerHeap.AddTimer(0u, cdtimer * 200, () => //只是开cd
                    {
                        // The timer repeats every cdtimer * 200 of its units, and each tick opens
                        // one package and counts it. With usenum 3, ticks one to three each open a
                        // package and the fourth removes the timer through the id captured in
                        // timerid.
                        if (curmum >= usenum)
                        {
                            TimerHeap.DelTimer(timerid);
                        }
                        else
                        {
                            GameDataManager.itemData._realUseItem((int)_id, tpid, -9999999, -9999999);
                            curmum++;
                        }
                    });
                }
            }
            else
            {
                if (!item.ContainsKey("itempkg"))//不是礼包
                {
                    GameDataManager.itemData._realUseItem((int)_id, tpid, -9999999, usenum);
                }
                else
                {
                    //无cd情况下礼包直接for全开
                    for (int i = 0; i < usenum; i++)
                    {
                        GameDataManager.itemData._realUseItem((int)_id, tpid, -9999999, -9999999);
                    }
                }
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// 道具面板使用
    /// </summary>
    public void OnClickBatchUse()
    {
        int bagnum = 0;
        // The amount is read back from the label text, which SetPanel and SetCount write as an
        // integer.
        int usenum = int.Parse(labNum.text);
        if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(id))
        {
            bagnum = (int)PlayerManager.bagPacks.BagItemPackIndexs[id].info.cnt;
            if (usenum > bagnum)
            {
                usenum = bagnum;
            }

            // The config is fetched by the bag entry's template id, but cd was set earlier by
            // SetPanel from the BagItem's own template data.
            cfg_var_base item = CfgDatabase.svrItemConfig.get_item_conf(PlayerManager.bagPacks.BagItemPackIndexs[id].info.tpid);
            if (item==null)
            {
                return;
            }
            if (cd > 0u)//有cd
            {
                int cdtimer = (int)cd;
                List<int> info = new List<int>();
                info.Add((int)id);
                info.Add(usenum);
                info.Add(cdtimer);

                uint timerid = 0;
                int curmum = 0;
                // The id and template id are copied into locals so that later ticks keep using
                // this item even if SetPanel reloads the panel for another one.
                uint batchId = id;
                int batchTpid = (int)PlayerManager.bagPacks.BagItemPackIndexs[id].info.tpid;
                if (!item.ContainsKey("itempkg"))//不是礼包
                {
                    GameDataManager.itemData._realUseItem((int)id, (int)PlayerManager.bagPacks.BagItemPackIndexs[id].info.tpid, -9999999, usenum);
                }
                else
                {
                    //守关顺序
                    //如果是礼包，先开始timer，每次到一个间隔，先开礼包，开完因为是同一个goods方法会互相抢占cd，造成冲突，
                    //所以间隔要比cd长一点吧
                    //一个简单的解决方案就是开宝箱传-9999999 表示开但是不改变cd
                    timerid = TimerHeap.AddTimer(0u, cdtimer * 200, () => //只是开cd
                    {
                        if (curmum >= usenum)
                        {
                            TimerHeap.DelTimer(timerid);
                        }
                        else
                        {
                            GameDataManager.itemData._realUseItem((int)batchId, batchTpid, -9999999, -9999999);

                            curmum++;
                        }
                    });
                }
            }
            else
            {
                if (!item.ContainsKey("itempkg"))//不是礼包
                {
                    GameDataManager.itemData._realUseItem((int)id, (int)PlayerManager.bagPacks.BagItemPackIndexs[id].info.tpid, -9999999, usenum);
                }
                else
                {
                    //无cd情况下礼包直接for全开
                    for (int i = 0; i < usenum; i++)
                    {
                        GameDataManager.itemData._realUseItem((int)id, (int)PlayerManager.bagPacks.BagItemPackIndexs[id].info.tpid, -9999999, -9999999);

                    }
                }
            }
        }
        // The tip closes whether or not the item was still in the bag; only a missing config
        // returns before this.
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// 关闭
    /// </summary>
    public void OnCloseTip()
    {
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    private void OnClickGuiBagItem(GuiBagItem bi)
    {

    }

    private static void UseItem(uint id)
    {
        c2s_use_uitem pak = new c2s_use_uitem();
        pak.id = id;
        NetworkManager.ClientHandle.Send(pak);
    }
}
