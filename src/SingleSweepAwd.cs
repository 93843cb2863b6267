/*
 * Reward panel for item slots. ShowPad builds the slots under ItemList once and shows the panel.
 * RefreshSweepItms fills the slots from a message list. Close asks the treasure panel to refresh
 * its single-boss data before hiding.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SingleSweepAwd : MonoBehaviour
{
    public Transform ItemList;

    public UILabel btnName;

    private GuiBagItem[] bagitems;

    private int diff = 1;
    public void Awake()
    {
        btnName.text = SystemManager.database.GetLanguagePark("copmappanel", "awdlab1");
    }
    public void ShowPad()
    {
        if (bagitems == null)
        {
            bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemList, 5, 85);
        }

       gameObject.SetActive(true);
    }

    /// <summary>
    /// ShowPad must have run first, because SetItem indexes bagitems; a null list changes nothing.
    /// </summary>
    public void RefreshSweepItms(List<msg_itm> itms)
    {
        if (itms != null)
        {
            SetItem(itms);
        }
    }

    private void SetItem(List<msg_itm> items)
    {
        // Slots past the item count are hidden. The item count must not exceed the slot count,
        // since each item indexes a slot.
        if (items.Count < bagitems.Length)
        {
            for (int j = items.Count; j < bagitems.Length; j++)
            {
                bagitems[j].gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < items.Count; i++)
        {
            bagitems[i].gameObject.SetActive(true);
            bagitems[i].SetValue((int)items[i].id);


            bagitems[i].SetItemNum((int)items[i].cnt, 0);
        }
    }

    public void Close()
    {
        GUIManager.GetTreasure.RefreshSingleData();

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        this.gameObject.SetActive(false);
    }
}
