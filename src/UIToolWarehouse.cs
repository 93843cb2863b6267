/*
 * Shows a temporary warehouse as a grid of GuiBagItem cells, created once in Awake, backed by the
 * item list held in _showTempWarehouseItems. temp_set_items supplies the list and a capacity. If
 * Open finds no list, it sends a temp_get_items request instead. Later server updates arrive
 * through temp_add_items, temp_mod_item_data, RemoveBagItem and SortWarehouseItem, which edit the
 * list and then clear or refill cells. setTempWarehouseInfo sets each cell's lock state and
 * handlers, and setTempWarehouseTileList copies list entries into cells and updates the count
 * label. Double-clicking a filled cell sends a request to move that item out through itemData.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class UIToolWareHouse : MonoBehaviour {
    [SerializeField]
    public Transform ItemList;
    public GuiBagItem[] Items;
    public UILabel numLab;

    /// <summary>
    /// Stays null until temp_set_items runs. GetEmptyGrid, RemoveBagItem, temp_mod_item_data,
    /// SortWarehouseItem and RemoveAlltoBagItem read it without a null check, so they need it set
    /// first.
    /// </summary>
    private List<ItemInfo> _showTempWarehouseItems;
    /// <summary>
    /// Cells whose index is at or above this value are locked and cleared by setTempWarehouseInfo.
    /// </summary>
    public uint _tempWarehouseItemsCountMax;

    public UILabel uilabtitle;
    public UILabel btnname1;
    public UILabel btnname2;

    private bool FirstOpen = true;

    /// <summary>
    /// Count of filled cells shown as the numerator in numLab. It is rebuilt by
    /// setTempWarehouseTileList and recounted by RemoveBagItem.
    /// </summary>
    private int num;

    void Awake() {
        uilabtitle.text = SystemManager.database.GetLanguagePark("lotterypanel", "lotterypanellab5");
        btnname1.text = SystemManager.database.GetLanguagePark("lotterypanel", "warehouse1");
        btnname2.text = SystemManager.database.GetLanguagePark("lotterypanel", "warehouse2");
        // The grid is built once here, and every other method indexes Items, so the number of
        // cells created caps how many list entries can be shown.
        Items = GuiBagItemTools.instance.CreateGuiBagItems(ItemList, 5, 75f, 50, 75f);
    }

    public int GetEmptyGrid() {
        // With capacity 250 and 40 stored entries this returns 210; it turns negative if the list
        // ever holds more than the capacity.
        return (int)_tempWarehouseItemsCountMax - _showTempWarehouseItems.Count;
    }

    /// <summary>
    /// The list reference from items is stored, not copied, so later edits here also change
    /// items.itm. Only lock state is refreshed; cell contents wait for Open or SetTileList.
    /// </summary>
    public void temp_set_items(itemInfo items) {
        _showTempWarehouseItems = items.itm;
        _tempWarehouseItemsCountMax = 250;
        setTempWarehouseInfo();
    }

    public void OnClickBackground() {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Cells below capacity are unlocked and route double-clicks to OnClickWareItem. Cells at or
    /// above it are locked, emptied and lose both click handlers.
    /// </summary>
    private void setTempWarehouseInfo() {
        for (int i = 0; i < Items.Length; ++i) {

            if (i < _tempWarehouseItemsCountMax) {
                Items[i].SetLock(false, false);
                Items[i].ActionOnDoubleClick = null;
                Items[i].ActionOnDoubleClick = OnClickWareItem;
                Items[i].posType = PositionType.TempWare;
            }
            else {
                Items[i].SetLock(true, false);
                Items[i].SetValue(null);
                Items[i].ActionOnDoubleClick = null;
                Items[i].ActionOnClick = null;
                Items[i].posType = PositionType.TempWare;
            }
        }
    }

    /// <summary>
    /// Only sends the transfer request for the cell's item; the list and cells are left unchanged
    /// here. The warehouse NPC id is passed when the bag panel has a nonzero one, otherwise 0.
    /// </summary>
    public void AddToBagPad(GuiBagItem gbi) {
        if (gbi != null && gbi.bagItem != null && gbi.bagItem.info != null) {
                if (GUIManager.BagPanel._wareHouseNpcId != 0) {
                    GameDataManager.itemData.trans_repo_itm(gbi.bagItem.info.id, GUIManager.BagPanel._wareHouseNpcId, 0, 1);
                }
                else {
                    GameDataManager.itemData.trans_repo_itm(gbi.bagItem.info.id, 0, 0, 1);
                }
            }
    }

    private void OnClickWareItem(GuiBagItem item) {
        AddToBagPad(item);
    }

    #region 临时仓库代码
    //-----------------------临时仓库代码-------------------------------
    public void Open(bool IsShow) {
        // With a list already held, lock state is refreshed. Without one, only a request goes out,
        // and the tile-list call below returns early because the list is still null.
        if (IsShow) {
            if (_showTempWarehouseItems != null) {
                setTempWarehouseInfo();
            }
            else {
                GameDataManager.itemData.temp_get_items();
            }
            gameObject.SetActive(true);
            FirstOpen = false;
            setTempWarehouseTileList();
        }
        else {
            gameObject.SetActive(false);
        }
    }
    public bool getWareHouseShow() {
        return gameObject.activeSelf;
    }
    /// <summary>
    /// Gates redraws so a hidden panel is not refilled; Open refills the cells when it shows the
    /// panel.
    /// </summary>
    protected bool shouldSetTempWarehouseInfo() {
        if (!gameObject.activeSelf) {
            return false;
        }
        return true;
    }
    public void SetTileList() {
        if (shouldSetTempWarehouseInfo()) {
            setTempWarehouseTileList();
        }
    }
    /// <summary>
    /// Cell i shows list entry i, and entries beyond the cell count are not shown. For example, 3
    /// entries in a 50-cell grid fill cells 0 to 2, clear the rest and set the label to "3/50".
    /// </summary>
    protected void setTempWarehouseTileList() {

        if (_showTempWarehouseItems == null)
            return;

        num = 0;
        for (int i = 0; i < Items.Length; i++) {
            if (i < _showTempWarehouseItems.Count) {
                BagItem bi = BagItem.Create(BagItemType.Generic);
                bi.Init(_showTempWarehouseItems[i]);
                bi.posType = PositionType.WareHouse;
                Items[i].SetValue(bi);
                Items[i].ActionOnDoubleClick = OnClickWareItem;
                num++;
            }
            else {
                Items[i].SetValue(null);
                Items[i].ActionOnDoubleClick = null;
            }
        }
        WareItemNumber();
    }

    public void WareItemNumber() {
        // The denominator is the number of cells, not the capacity.
        numLab.text = num + "/" + Items.Length;
    }

    /// <summary>
    /// Does nothing before the list is loaded. The merged list is redrawn only if the panel is
    /// visible.
    /// </summary>
    public void temp_add_items(List<EquipInfo> items) {
        if (_showTempWarehouseItems == null)
            return;

        for (int i = 0; i < items.Count; ++i) {
            EquipInfo info = items[i];
            // Items are matched by id. A match replaces the entry; otherwise the item is added.
            bool found = false;
            for (int j = 0; j < _showTempWarehouseItems.Count; ++j) {
                if (info.id == _showTempWarehouseItems[j].id) {
                    _showTempWarehouseItems[j] = info;
                    found = true;
                    break;
                }
            }
            if (!found)
                _showTempWarehouseItems.Add(info);
        }
        SetTileList();
    }

    /// <summary>
    /// The first pass recounts occupied cells and clears the ones whose id is in ids. For example,
    /// 5 occupied cells with 2 matches leave num at 3. Cells are not repacked, so gaps stay until
    /// the next full fill.
    /// </summary>
    public List<BagItem> RemoveBagItem(List<uint> ids) {
        num = 0;
        List<BagItem> newItem = new List<BagItem>();
        //从物品面板删除已取出的物品
        for (int i = 0; i < Items.Length; i++) {
            if (Items[i].bagItem != null) {
                num++;//格子数
                if (ids.Contains(Items[i].bagItem.info.id)) {
                    Items[i].SetValue(null);
                    num--;
                }
            }
        }
        WareItemNumber();

        //从临时仓库数据中删除取出的物品
        List<uint> templist = new List<uint>();
        // Matching entries are wrapped as new BagItems tagged TempWare and returned to the caller
        // before they leave the list.
        for (int i = 0; i < _showTempWarehouseItems.Count; i++) {
            if (ids.Contains(_showTempWarehouseItems[i].id)) {
                templist.Add(_showTempWarehouseItems[i].id);
                BagItem bagItem = BagItem.Create(BagItemType.Generic);
                bagItem.Init(_showTempWarehouseItems[i]);
                bagItem.posType = PositionType.TempWare;
                newItem.Add(bagItem);
            }
        }

        // Removal runs after collection so that the collecting loop above never indexes a
        // shrinking list.
        for (int i = 0; i < templist.Count; i++) {
            for (int j = 0; j < _showTempWarehouseItems.Count; j++) {
                if (_showTempWarehouseItems[j].id == templist[i]) {
                    _showTempWarehouseItems.RemoveAt(j);
                }
            }
        }

        return newItem;
    }

    /// <summary>
    /// Replaces every entry whose id equals item_id with item. If nothing matches, it returns
    /// without redrawing.
    /// </summary>
    public void temp_mod_item_data(uint item_id, ItemInfo item) {
        ItemInfo info = null;
        for (int j = 0; j < _showTempWarehouseItems.Count; ++j) {
            if (_showTempWarehouseItems[j].id == item_id) {
                info = _showTempWarehouseItems[j];
                _showTempWarehouseItems[j] = item;
            }
        }

        if (info == null) return;

        // The stored list entry has been replaced above.
        info = item;

        // Refreshes lock state and handlers, then the cell contents.
        if (shouldSetTempWarehouseInfo()) {
            // Lock state and handlers are set first, then the tile fill writes contents and the
            // count.
            setTempWarehouseInfo();
            setTempWarehouseTileList();
        }
    }

    /// <summary>
    /// Changes the count on the first matching entry in place, then passes that same object to the
    /// other overload, which writes it back and redraws if the panel is visible.
    /// </summary>
    public void temp_mod_item_data(uint id, uint cnt) {
        for (int i = 0; i < _showTempWarehouseItems.Count; ++i) {
            ItemInfo info = _showTempWarehouseItems[i];
            if (info.id == id) {
                info.cnt = cnt;
                temp_mod_item_data(id, info);
                break;
            }
        }
    }

    /// <summary>
    /// Acts only when the message carries a temporary-warehouse order.
    /// </summary>
    public void SortItem(NetSocket.Request.s2c_item_change msg) {
        if (msg.temprepoitmidx != null) {
            SortWarehouseItem(msg.temprepoitmidx);
        }
    }

    /// <summary>
    /// Each entry's index is taken from the sort entries whose itemid equals its tpid. When several
    /// match, the last one wins, and entries with no match keep their old index.
    /// </summary>
    public void SortWarehouseItem(List<itmidx> sort) {
        for (int i = 0; i < Items.Length; ++i) {
            Items[i].SetValue(null);
        }

        for (int j = 0; j < _showTempWarehouseItems.Count; j++) {
            for (int k = 0; k < sort.Count; k++) {
                if (_showTempWarehouseItems[j].tpid == sort[k].itemid) {
                    _showTempWarehouseItems[j].index = sort[k].itemidx;
                }
            }
        }

        // Orders the list by ascending index. List.Sort is not stable, so entries with equal index
        // may swap places.
        _showTempWarehouseItems.Sort((ItemInfo small, ItemInfo big) => { return small.index.CompareTo(big.index); });

        // The redraw here runs even when the panel is hidden, unlike the SetTileList path.
        setTempWarehouseTileList();
    }

    public void RemoveAlltoBagItem() {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // Sends one transfer request per stored entry; the list itself is not changed here.
        for (int i = 0; i < _showTempWarehouseItems.Count; ++i) {
            GameDataManager.itemData.trans_repo_itm(_showTempWarehouseItems[i].id, GUIManager.BagPanel._wareHouseNpcId, 0, 1);
        }
    }

    public void close() {
        Open(false);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void sortTempWarehouse() {
        // Only sends the sort request and plays the click sound; no local data changes here.
        GameDataManager.itemData.sort_pkg(3u);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    //-----------------------临时仓库代码-------------------------------
    #endregion
}

public class TempWareHouseItem {
    public uint id;
    public BagItem item;

    public int index;
}
