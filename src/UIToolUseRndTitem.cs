/*
 * Lets the player choose one of up to four item packages listed in an item's config and then use
 * the item with that choice. InitPanel turns each itempkg entry into a Variant, fills one grayed
 * slot per package from its drop list and disables the use button. ClickItem highlights the chosen
 * slot, shows its name and enables the button. UseItemBtn sends the item id with the chosen index,
 * and OnDisable clears both.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using XLua;

public class UIToolUseRndTitem : MonoBehaviour
{
    public UILabel ItemName;
    public UILabel tips;
    public GuiBagItem[] Items;
    public UILabel[] ItemsName;
    public UIButton UseBtn;


    private int itemId = -1;
    private int SelectIndex = -1;
    /// <summary>
    /// One Variant per itempkg entry; a position in this list is the SelectIndex sent by
    /// UseItemBtn.
    /// </summary>
    private List<Variant> bkg = new List<Variant>();

    void Start()
    {
        tips.text = SystemManager.database.GetLanguagePark("useRandom", "tips");
        UseBtn.gameObject.GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_online_reward_0");
    }

    public void ClosePanel()
    {
        this.gameObject.SetActive(false);
    }

    public void InitPanel(cfg_var_base conf,string itemName,int itemid)
    {
        itemId = itemid;
        this.gameObject.SetActive(true);
        ItemName.text = itemName;
        var itempkgs = conf.GetObj("itempkg") as List<cfg_item_itempkg>;
        bkg = new List<Variant>();
        for (int i = 0; i < itempkgs.Count; i++)
        {
            bkg.Push(cfg_root_base.ObjToVariant(itempkgs[i]));
        }

        UseBtn.isEnabled = false;
        // The slot count is fixed at four, so Items and ItemsName need at least four entries, and
        // packages beyond the fourth are not shown.
        for (int i = 0; i < 4; i++)
        {
            if (i < bkg.Count)
            {
                cfg_client_general_dropitmpkg confDropitmpkg = CfgDatabase.clientGeneralConfig.GetDropItmpkg(bkg[i]["dpid"]._uint);
                if (confDropitmpkg != null)
                {
                    // Every qualifying drop item writes to the same slot, so the last one that
                    // passes is the one displayed; items with an attchk list appear only if the
                    // check succeeds.
                    foreach (var item in confDropitmpkg.itm)
                    {
                        if (item.attchk.Count > 0)
                        {
                            if (PlayerManager.chks.attchk(PlayerManager.characterInfo, item.attchk))
                            {
                                Items[i].SetValue(item.tpid);
                                Items[i].SetItemNum(item.cnt, 0);
                                Items[i].SetIconSpriteGray(true);
                                // Copying i gives each lambda its own index; capturing the loop
                                // variable would make every click report 4.
                                var tempIndex = i;
                                Items[i].ActionOnClick = (a) => { ClickItem(tempIndex); };
                            }
                        }
                        else
                        {
                            Items[i].SetValue(item.tpid);
                            Items[i].SetItemNum(item.cnt, 0);
                            Items[i].SetIconSpriteGray(true);
                            var tempIndex = i;
                            Items[i].ActionOnClick = (a) => { ClickItem(tempIndex); };
                        }
                    }
                }
            }
            else
            {
                Items[i].SetValue(null);
            }

            ItemsName[i].text = string.Empty;
        }
    }

    private void ClickItem(int index)
    {
        if (bkg.Count > 0)
        {
            for (int i = 0; i < bkg.Count; i++)
            {
                // Only the chosen slot is ungrayed and named, while the others are grayed and
                // cleared.
                Items[i].SetIconSpriteGray(index == i ? false : true);
                ItemsName[i].text = index == i ? Items[i].bagItem.itemName : string.Empty;
            }
        }
        SelectIndex = index;
        UseBtn.isEnabled = true;
    }

    void OnDisable()
    {
        // Clears the item and selection, so a reopened panel cannot submit a stale choice.
        itemId = -1;
        SelectIndex = -1;
    }

    public void UseItemBtn()
    {
        // Sends the stored item id with the chosen package index, then closes the panel.
        PlayerManager.bagPacks.UseItem((uint)itemId, SelectIndex, -9999999);
        ClosePanel();
    }
}
