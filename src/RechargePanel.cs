/*
 * Builds the recharge screen and sends a purchase request for the chosen entry. On enable it reads
 * the recharge entries from the database. The first time, it also creates one YBPrefab copy per
 * entry under PrefabList, then gives each copy its Rechargeinfo. The editor menu command
 * creatckbag rebuilds a row of five reward slots from templateBg under ItemsList. SetItems fills
 * those slots for one entry and keeps that entry in currInfo. Recharging turns currInfo into a
 * JSON string for the platform SDK's ExchangeGoods, so SetItems must run first or no request is
 * sent.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 充值面板
/// </summary>
public class RechargePanel : PadBase
{
    public Transform PrefabList;

    public Transform ItemsList;

    public UILabel PriceOfYB;

    public GameObject YBPrefab;

    /// <summary>
    /// Filled once by CreatYBprefab; position i holds the entry read from database index i + 1 in
    /// GetData.
    /// </summary>
    private List<Ybprefab> Ybprefabs;

    public GuiBagItem[] Items;

    private int selected = 0;

    public GuiBagItem templateBg;

    /// <summary>
    /// Cleared after the first GetData pass, so re-enabling the panel reuses the existing entries
    /// and only refreshes their data.
    /// </summary>
    private bool first = true;

    /// <summary>
    /// Stays null until SetItems runs; while null, Recharging sends nothing.
    /// </summary>
    private Rechargeinfo currInfo;

    public void Awake()
    {
      
    }

    [ContextMenu("creatckbag")]
    public void creatckbag()
    {
        // Setting Items to null before the check below makes the check always pass, so five fresh
        // slots are built every time.
        Items = null;
        NGUITools.DestroyChildren(ItemsList);
        
        
            if (Items == null || Items.Length == 0)
            {
                // With 5 columns and width 85, the slots sit at local x = 0, 85, 170, 255 and 340.
                Items = CreateGuiBagItems(ItemsList.transform, 5, 85);
            }
        
    }


    /// <summary>
    /// 创建物品栏
    /// </summary>
    /// <param name="tf"></param>
    /// <param name="column"></param>
    /// <param name="width"></param>
    /// <returns></returns>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        GuiBagItem[] guiBagItems = new GuiBagItem[column];
        // The slots form one row along local x; y and z stay zero for every slot.
        Vector3 pos = Vector3.zero;
        for (int i = 0; i < column; i++)
        {
            GameObject go = GameObject.Instantiate(templateBg.gameObject);
            go.transform.parent = tf;
            pos.x = width * i;
            go.transform.localPosition = pos;
            go.transform.localScale = Vector3.one;
            // Each copy gets Maincreat and an empty icon before it is stored, so the slots start
            // blank until SetItems fills them.
            go.transform.GetComponent<GuiBagItem>().Maincreat();
            go.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            guiBagItems[i] = go.transform.GetComponent<GuiBagItem>();
        }
        return guiBagItems;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        GetData();
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            // The list panel gets one depth higher than this panel, so the entries draw above this
            // panel's own widgets.
            gameObject.GetComponent<UIPanel>().depth = 1000;
            PrefabList.GetComponent<UIPanel>().depth = 1001;
        }
    }


    public void GetData()
    {
        // Entries are read with GetRechargeIndex(i + 1), so database indices start at 1 while
        // Ybprefabs starts at 0. A null result leaves that entry without data.
        for (int i = 0; i < SystemManager.database.Recharges.Length; i++)
        {
            if (first == true)
            {
                // This runs only on the first pass of the loop, with the full entry count. If
                // Recharges is empty, the loop never runs and no entries are created.
                CreatYBprefab(SystemManager.database.Recharges.Length);
                first = false;
            }
            Rechargeinfo data = SystemManager.database .GetRechargeIndex( i + 1);
            if (data != null)
            {
                Ybprefabs[i].SetData(data);
            }
        }
    }

    public void CreatYBprefab(int number)
    {
        Ybprefabs = new List<Ybprefab>();
        for (int i = 0; i < number; i++)
        {
            GameObject game = GameObject.Instantiate(YBPrefab);
            game.transform.parent = PrefabList;
            game.transform.localPosition = Vector3.zero;
            game.transform.localScale = Vector3.one;
            game.SetActive(true);
            Ybprefab mYbprefab = game.GetComponent<Ybprefab>();
            if (i == 0)
            {
                // Only the first entry's first child toggle starts active, which makes it the
                // default choice.
                game.transform.GetChild(0).GetComponent<UIToggle>().startsActive = true;
            }
            Ybprefabs.Add(mYbprefab);
        }
    }


    public void SetRechargeYB(int mprice)
    {
        PriceOfYB.text = mprice.ToString();
    }

    public void SetItems(Rechargeinfo info)
    {
        // Each itemN greater than zero shows slot N-1 with its id and count; zero or less hides
        // that slot. Items must already hold five slots, for example from creatckbag.
        if (info.item1 > 0)
        {
            Items[0].gameObject.SetActive(true);
            Items[0].SetValue(info.item1);
            Items[0].SetItemNum(info.item1cnt, 0);
        }
        else
        {
            Items[0].gameObject.SetActive(false);
        }


        if (info.item2 > 0)
        {
            Items[1].gameObject.SetActive(true);
            Items[1].SetValue(info.item2);
            Items[1].SetItemNum(info.item2cnt, 0);
        }
        else
        {
            Items[1].gameObject.SetActive(false);
        }


        if (info.item3 > 0)
        {
            Items[2].gameObject.SetActive(true);
            Items[2].SetValue(info.item3);
            Items[2].SetItemNum(info.item3cnt, 0);
        }
        else
        {
            Items[2].gameObject.SetActive(false);
        }


        if (info.item4 > 0)
        {
            Items[3].gameObject.SetActive(true);
            Items[3].SetValue(info.item4);
            Items[3].SetItemNum(info.item4cnt, 0);
        }
        else
        {
            Items[3].gameObject.SetActive(false);
        }


        if (info.item5 > 0)
        {
            Items[4].gameObject.SetActive(true);
            Items[4].SetValue(info.item5);
            Items[4].SetItemNum(info.item5cnt, 0);
        }
        else
        {
            Items[4].gameObject.SetActive(false);
        }

        currInfo = info;
    }

    public void Close()
    {
        ShowPad(false);
    }

    public void Recharging()
    {
        if (currInfo != null)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("roleID", PlayerManager.characterInfo.cid.ToString());
            dict.Add("itemID", currInfo.id.ToString());
            dict.Add("googleID", currInfo.gid.ToString());
            // billTitle, productName and productDesc are built by joining fixed text around
            // ReturnYB; with ReturnYB 600, the number 600 sits between the prefix and the suffix.
            dict.Add("billTitle", string.Concat("购买", currInfo.ReturnYB, "元宝"));
            dict.Add("zoneID", SystemManager.sid.ToString());
            dict.Add("productId",currInfo.id.ToString() );
            dict.Add("productName",  string.Concat(currInfo.ReturnYB, "元宝"));
            dict.Add("productDesc", string.Concat(currInfo.ReturnYB, "元宝"));
            dict.Add("price" ,currInfo.Price.ToString());
            // coinNum reports the player's current yb balance, not the amount being bought. buyNum
            // and rate are fixed strings.
            dict.Add("coinNum" , PlayerManager.characterInfo.yb.ToString());
            dict.Add("buyNum" , "1");
            dict.Add("currency"  , "元宝");
            dict.Add("rate" ,"10");
            dict.Add("extension" , string.Empty);
            string tmpStr = UIUtility.ConvertToJSON(dict);
            PlatformSdkManager.Instance.Connector.ExchangeGoods(tmpStr);
        }
        // The click sound plays whether or not a request was sent.
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
}
