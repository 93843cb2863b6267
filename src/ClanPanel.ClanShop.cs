/*
 * Builds the clan shop list and keeps its rows in step with the player's data. On the first
 * refresh it reads the clan market entries from the server market config. It keeps only items
 * whose "carr" attribute checks all pass for the current character, converts them to Variants and
 * sorts them by "idx". Every refresh then copies the remaining daily buy counts into those cached
 * Variants, adds any missing row templates under shopParent, feeds each row its Variant and
 * updates the clang label.
 */
using Cross;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClanShop : MonoBehaviour
{
    public template_clan_shop template;
    public UILabel _time;
    public UILabel _clang;

    /// <summary>
    /// Row pool that only grows; row j always displays _clanShopItems[j].
    /// </summary>
    private List<template_clan_shop> showlist;
    public GameObject shopParent;
    public UILabel uilable1;
    public UILabel uilable2;


    public ClanShop()
    {
        showlist = new List<template_clan_shop>();
    }

    public void RefreshClanShop()
    {
        // A panel that is not active in the hierarchy skips the refresh entirely.
        if (this.gameObject.activeInHierarchy)
        {
            _setClanShopData();
        }
    }

    void Start()
    {
        uilable1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab59");
        uilable2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab60");
    }
    /// <summary>
    /// Stays null until the market config returns entries, so the carr filter and sort run only on
    /// that first successful build, and later refreshes reuse the list.
    /// </summary>
    List<Variant> _clanShopItems = null;

    void _setClanShopData()
    {
        if (_clanShopItems == null)
        {
            cfg_market_clan_dict items = CfgDatabase.svrMarketConfig.get_clan_items();
            if (items == null)
            {
                // Leaving _clanShopItems null and returning here also skips UpdateShop and
                // refreshClanItmLeftCnt, which both read the list's Count.
                return;
            }

            _clanShopItems = getCarrItem(items);
            // Ascending by idx: comparing idx 3 with idx 1 gives 3 - 1 = 2, which is positive, so
            // idx 1 sorts first.
            _clanShopItems.Sort(delegate (Variant small, Variant big) {
                return small["idx"]._int - big["idx"]._int;
            });
        }

        _refreshClanItms();

        UpdateShop();
        UpdateClang();
    }

    public void UpdateClang()
    {
        _clang.text = PlayerManager.characterInfo.clang.ToString();
    }

    List<Variant> getCarrItem(cfg_market_clan_dict items)
    {
        List<Variant> result = new List<Variant>();
        foreach (KeyValuePair<int, cfg_market_clan> kv in items)
        {
            cfg_market_clan itm = kv.Value;
            bool carrOk = true;

            uint itmid = 0;
            // tpid wins over item_id; when both are 0 or less, itmid stays 0.
            if (itm.tpid > 0)
            {
                itmid = (uint)itm.tpid;
            }
            else if (itm.item_id > 0)
            {
                itmid = (uint)itm.item_id;
            }

            cfg_var_base item = CfgDatabase.svrItemConfig.get_item_conf(itmid);
            if (item != null)
            {
                List<cfg_item_attchk> attchs = item.GetItemAttchks("attchk");
                if (attchs != null)
                {
                    for (int j = 0; j < attchs.Count; j++)
                    {
                        // A single rejected "carr" check excludes the item. Items with no item
                        // config or no attchk list are kept.
                        if (attchs[j].name == "carr" && !UIUtility.CheckCarr((uint)attchs[j].and, PlayerManager.characterInfo))
                        {
                            carrOk = false;
                        }
                    }
                }
            }

            if (carrOk)
            {
                result.Add(cfg_root_base.ObjToVariant(itm, string.Empty, false));
            }
        }
        return result;
    }

    void _refreshClanItms()
    {
        refreshClanItmLeftCnt();
    }

    void refreshClanItmLeftCnt()
    {
        item_can_buy item_can_buy = GameDataManager.playerFunData.GetShopDayItemCntData();
        if (item_can_buy != null)
        {
            for (int i = 0; i < _clanShopItems.Count; i++)
            {
                Variant item = _clanShopItems[i];
                foreach (KeyValuePair<uint, sell> kv2 in item_can_buy.clan)
                {
                    sell sell = kv2.Value;
                    // Sell entries are matched by tpid against the Variant's item_id, not its
                    // tpid. Items with no match keep whatever left_cnt they already had.
                    if (sell.tpid == (uint)item["item_id"])
                    {
                        item["left_cnt"] = (Variant)sell.left_cnt;
                        break;
                    }
                }
            }
        }
    }

    #region 商店调度

    public void UpdateShop()
    {
        if (showlist.Count < _clanShopItems.Count)
        {
            // Only the shortfall is created: for example, 5 items and 2 rows gives 3 new rows.
            int start = _clanShopItems.Count - showlist.Count;
            for (int i = 0; i < start; i++)
            {
                template_clan_shop shopRow = Instantiate(template);
                NGUITools.SetChildLayer(shopRow.transform, 23);
                NGUITools.SetLayer(shopRow.gameObject, 23);
                // Layers are set on the clone and its children before it is parented and reset to
                // the origin at unit scale.
                shopRow.transform.parent = shopParent.transform;
                shopRow.transform.localPosition = Vector3.zero;

                shopRow.transform.localScale = Vector3.one;
                NGUITools.SetActive(shopRow.gameObject, true);
                showlist.Add(shopRow);
            }
            // The UITable is only told to reposition when rows were added.
            shopParent.GetComponent<UITable>().repositionNow = true;
        }
        for (int j = 0; j < _clanShopItems.Count; j++)
        {
            // Row names follow the item index, which matches their position in the sorted list.
            showlist[j].gameObject.name = j.ToString();
            showlist[j].InitData(_clanShopItems[j]);
        }
    }

    #endregion 商店调度
}
