/*
 * Fills a tooltip panel with an item's coloured name, its icon and one row for each place it can
 * be obtained. SetOriData finds the item's config row and turns its integer source ids into string
 * keys. It also gets a colour prefix from the item's quality, then hands both to SetData. SetData
 * hides the first five rows, enables and labels one row per key, grows the background to fit, sets
 * the icon and shows the panel. When SetOriData is called with isShow false, it only hides the
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemOrigion : MonoBehaviour {


    public GameObject BG;
    public int eachheigh;
    public GuiBagItem ShowItem;
    public Transform List;
    public UILabel name;
    public UILabel laiyuantext;
    public ItemOrigion()
    {
        // Extra background height added for each source row after the first; _setBG uses it.
        eachheigh = 63;
    }
    public void SetData(List<string> source, int id,string color)
    {
        // Only the first five child rows are reset here; the loop below re-enables the ones that
        // get filled.
        for (int i = 0; i < 5; i++)
        {
            List.GetChild(i).gameObject.SetActive(false);
        }
        // With a null list or an id of zero or less, nothing more happens and the panel is not
        // activated.
        if (source != null&&id>0)
        {
            name.text = color + SystemManager.database.GetLanguagePark("itemname", id.ToString());
            // Source entry i fills the child row at the same index, so rows line up with the list
            // order.
            for (int i = 0; i < source.Count; i++) 
            {
                List.GetChild(i).gameObject.SetActive(true);
                List.GetChild(i).GetChild(0).GetComponent<RichText>().gameObject.SetActive(true);
                List.GetChild(i).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("source", source[i]);
            }
            _setBG(source.Count);
            _setitem(id);
            if (laiyuantext != null)
            {
                laiyuantext.text = SystemManager.database.GetLanguagePark("tooltippanel", "getpath");
            }
            gameObject.SetActive(true);
        }
       
        
    }
    public void SetOriData(BagItem item,bool isShow)
    {
        if (isShow)
        {

            // An item with an empty source list still shows one row, looked up with an empty key. A cell's item held
            // without its table row (NONE_BAG_TYPE, as the forge's materials) has the row of its id read.
            cfg_var_base row = item.baseItemTemp ?? CfgDatabase.svrItemConfig.get_item_conf(item.info.tpid);
            // If the row has no source list, nothing is updated and the panel keeps its current
            // state.
            List<int> source = row.GetIntList("source");
            if (source != null)
            {
                List<string> list = new List<string>();
                if (source.Count == 0)
                {
                    list.Add(string.Empty);
                }
                else
                {
                    for (int i = 0; i < source.Count; i++)
                    {
                        list.Add(source[i].ToString());
                    }
                }
                string color = UIUtility.GetItemColorbyQual(row.GetInt("qual"));
                SetData(list, (int)item.info.tpid,color);
            }
        }
        else
        {
            gameObject.SetActive(false);
        }


    }

    void _setBG(int count)
    {
        if (count > 0)
        {
            // Each pass overwrites the height, so only the last one counts: 237 + eachheigh *
            // (count - 1). For example, 3 rows give 237 + 63 * 2 = 363. A count of zero leaves the
            // height unchanged.
            for (int i = 0; i < count; i++)
                BG.GetComponent<UISprite>().height = 237 + eachheigh * i;
        }
    }

    void _setitem(int id)
    {
        if (ShowItem != null)
        {
            ShowItem.SetValue(id);
        }

    }
    /// <summary>
    /// Unlike SetData, this hides every child row rather than only the first five, and it clears
    /// the icon.
    /// </summary>
    void _resetData()
    { 
        ShowItem.SetValue(null);
        if (List != null)
        {
            for (int i = 0; i < List.childCount; i++)
            {
                List.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
}
