/*
 * Shows the items received from a tower sweep in slots built in Awake. On Close it can ask the
 * copy map for the tower sweep award.
 */
using System.Collections.Generic;
using UnityEngine;
using Cross;


public class TowerReceiveAwd: MonoBehaviour
{
    public Transform ItemList;

    public UILabel Desc;
    public UILabel title;
    public UILabel btnName;

    GuiBagItem[] bagitems;
    bool isNeedSend = false;
    public TowerReceiveAwd (){}

    public void Awake()
    {
        // The slots are created once under ItemList, so SetItem only fills them.
        bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemList,3,85f);


       
        this.title.text = SystemManager.database.GetLanguagePark("copmappanel", "awdlab0");
        this.btnName.text = SystemManager.database.GetLanguagePark("copmappanel", "awdlab1");
    }

    public void SetItem(List<msg_itm> items)
    {
        for (int i = 0; i < items.Count; i++)
        {
            bagitems[i].SetValue((int)items[i].id);
            bagitems[i].SetItemNum((int)items[i].cnt);
        }
    }

    public void Setdesc(string txt, bool Send = true)
    {
        // Close calls getTowerSweepAwd only when the last Setdesc left Send true, which is its
        // default.
        this.isNeedSend = Send;
        if (Desc != null)
        {
            Desc.text = txt;
        }
    }

    public void Close()
    {
        if (isNeedSend)
        {
           GUIManager.pad_CopyMap.getTowerSweepAwd();

        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        gameObject.SetActive(false);
    }
}
