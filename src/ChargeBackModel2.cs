/*
 * Shows the convertible entries in child slots under a grid, along with the owned count of item
 * 6685, and reports whether the cheapest entry is affordable. SetData fills the slots from a list.
 * On its first call it binds the grid's existing children, so the first list's length fixes how
 * many slots are used. RedCheckBack asks the panel to refresh its convert data and reads the
 * panel's ShowItems. It keeps the entries with a positive "cnt" and compares the smallest cost
 * with the bag count.
 */
using Cross;
using System.Collections.Generic;
using UnityEngine;

public class ChargeBackModel2 : MonoBehaviour
{
    [UIFieldTooltip("描述文本")]
    public UILabel UpLeftBtnLab;
    [UIFieldTooltip("礼卡grid")]
    public Transform ChildList;
    [UIFieldTooltip("礼卡子物体prefab")]
    public GameObject CloakChildPreafab;
    [UIFieldTooltip("礼卡子物体")]
    public CloakChildShop[] CloakChilds;

    [UIFieldTooltip("拥有道具的提示文本")]
    public UILabel OwnLab;
    [UIFieldTooltip("拥有的道具数量")]
    public UILabel OwnNumber;

    /// <summary>
    /// Set true by the constructor and cleared after the first SetData, so the slots are bound
    /// once.
    /// </summary>
    private bool firstSet;
    public ChargeBackModel2()
    {
        firstSet = true;
    }

    public void Awake()
    {
        UpLeftBtnLab.text = SystemManager.database.GetLanguagePark("active", "charge_return17");
    }
    public void Show(bool isshow)
    {
        if (isshow)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    // 赋值
    public void SetData(List<Variant> data)
    {
        // 安全监测
        if (!gameObject.activeInHierarchy)
            return;
        if (firstSet)
        {
            initCloakChilds(data.Count);
            firstSet = false;
        }
        for (int i = 0; i < data.Count; i++)
        {
            // Entry i goes to slot i, so the list must not be longer than the array bound on the
            // first call.
            CloakChilds[i].SetData(data[i], false);
        }

        OwnLab.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("uifanli", "fanlilab1"), SystemManager.database.GetLanguagePark("itemname", "6685")) + ":";
        OwnNumber.text = PlayerManager.bagPacks.GetItemCount(6685).ToString();
    }

    private void initCloakChilds(int Count)
    {
        // Example: Count 3 with 40 grid children shows and binds children 0 to 2 and hides
        // children 3 to 39.
        CloakChilds = new CloakChildShop[Count];

        for (int i = 0; i < ChildList.childCount; i++)
        {
            if (i < Count)
            {
                ChildList.GetChild(i).gameObject.SetActive(true);
                CloakChilds[i] = ChildList.GetChild(i).GetComponent<CloakChildShop>();
            }
            else
            {
                ChildList.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public bool RedCheckBack()
    {
        bool ret = false;

        // Refreshes the panel's data before ShowItems is read below.
        GUIManager.ChargeBackPanel.SetConvertData();

        List<Variant> ConvertDate = new List<Variant>();
        if (GUIManager.ChargeBackPanel.ShowItems != null)
        {
            for (int i = 0; i < GUIManager.ChargeBackPanel.ShowItems.Count; i++)
            {
                if (getItemCnt(GUIManager.ChargeBackPanel.ShowItems[i]) > 0)
                    ConvertDate.Add(GUIManager.ChargeBackPanel.ShowItems[i]);
            }
            // Ascending by cost, so index 0 is the cheapest positive-cost entry; entries without
            // "cnt" or with cost 0 are left out above.
            ConvertDate.Sort((small, big) =>
            {
                return getItemCnt(small).CompareTo(getItemCnt(big));
            });
        }

        int own = PlayerManager.bagPacks.GetItemCount(6685);
        if(ConvertDate.Count > 0)
        {
            int cnt = getItemCnt(ConvertDate[0]);
            // Example: sorted costs [5, 20] with own 7 gives true because 7 >= 5, while own 4
            // gives false.
            if (cnt > 0 && own >= cnt)
            {
                ret = true;
            }
        }

        return ret;
    }
    private int getItemCnt(Variant item)
    {
        // Returns 0 for a null item or one without "cnt", so such entries count as free and are
        // filtered out by the > 0 check.
        int ret = 0;
        if(item != null && item.ContainsKey("cnt"))
        {
            ret = item["cnt"]._int;
        }
        return ret;
    }

    [ContextMenu("InitPrefab")]
    public void InitPrefab()
    {
        // Editor context-menu action that creates 40 children named "0" to "39" under ChildList,
        // with unit scale and zero local position.
        for (int i = 0; i < 40; i++)
        {
            GameObject Child = GameObject.Instantiate(CloakChildPreafab);
            Child.name = i.ToString();
            Child.SetActive(true);
            Child.transform.parent = ChildList;
            Child.transform.localScale = Vector3.one;
            Child.transform.localPosition = Vector3.zero;
        }
    }
}
