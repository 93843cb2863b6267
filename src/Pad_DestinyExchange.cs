/*
 * Runs the destiny exchange pad, a shop listing items bought with the player's tmgx points. On
 * first show it filters the tmgx sell table by the character's sex, career and camp, and keeps
 * only rows carrying a tmgx_pt price. It then creates one CloakChildShop row per kept entry under
 * LottyView. Every show pushes each entry into its row and refreshes the point total. Rows are
 * matched to entries by position, so data building and row creation run once, together and in that
 * order.
 */
using Cross;
using System;
using System.Collections.Generic;
using System.Runtime;
using UnityEngine;
using XLua;

[Hotfix(null, GenAttributes.Inherit)]
public class Pad_DestinyExchange : PadBase
{
    public UITexture MainBg;
    public GameObject[] TogglesObj;
    public UIGrid ItemGrid;
    public GameObject LottyExchangePage;
    public Cloakexchange exchangePanel;

    [Header("读表")]
    public UILabel[] languageLabel;

    public int index;

    private List<CloakChildShop> Lotty;

    public GameObject ChildPrefab;

    public UILabel Lottyexpt;

    public UIScrollView LottyView;

    /// <summary>
    /// Entries by page key; only key 0 is filled, and key 1 stays empty.
    /// </summary>
    private Dictionary<uint, List<Variant>> _LottyShopData;

    /// <summary>
    /// Guards the one-time building of data and rows; later shows reuse both.
    /// </summary>
    private bool _firstOpenLotty;

    /// <summary>
    /// Not assigned in this class, so it stays 0 and setLottyPage shows page 0.
    /// </summary>
    private int _curLottyIndex;
    public Pad_DestinyExchange()
    {
        index = 1;
        _LottyShopData = new Dictionary<uint, List<Variant>>();
        _firstOpenLotty = true;
    }

    protected override void Start()
    {
        base.Start();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        languageLabel[0].text = SystemManager.database.GetLanguagePark("ui_text", "destiny_6");
        languageLabel[1].text = SystemManager.database.GetLanguagePark("ui_text", "destiny_10");
        LuaHelper.LoadTexture("bg1", _setBGTexeutre);
    }

    private void _setBGTexeutre(Texture2D txt)
    {
        if (txt != null)
        {
            MainBg.mainTexture = txt;
        }
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);

        if (isShow)
        {
            OpenLotty();
        }
    }

    public void ClosePanel()
    {
        ShowPad(false);
    }

    public void LeftOptionValueChanged()
    {
        // Reacts only to the toggle being switched on, in group 56 and named exchange; switching
        // it off does nothing here.
        if (UIToggle.current.value && UIToggle.current.group == 56 && UIToggle.current.name == "exchange")
        {
            LottyExchangePage.SetActive(true);
            ItemGrid.enabled = true;
        }
    }
    private void initLottyData()
    {
        Dictionary<uint, List<Variant>> lottyData = new Dictionary<uint, List<Variant>>();
        lottyData.Add(0u, new List<Variant>());
        lottyData.Add(1u, new List<Variant>());

        RoleInfo characterInfo = PlayerManager.characterInfo;
        // Cast to int so these compare directly with the table's _int fields.
        int sex = (int)characterInfo.sex;
        int carr = characterInfo.carr;
        int camp = (int)characterInfo.camp;
        cfg_market_tmgx_sell_dict items = CfgDatabase.svrMarketConfig.get_tmgx_sell_items();
        var sellItems = items.ValueList;
        for (int i = 0; i < sellItems.Count; i++)
        {
            // Converts each config row to a Variant so optional columns can be tested by name.
            Variant variant = cfg_root_base.ObjToVariant(sellItems[i], string.Empty, false);
            uint key = 0u;
            if (variant.ContainsKey("tpid"))
            {
                key = variant["tpid"]._uint;
            }
            else if (variant.ContainsKey("item_id"))
            {
                key = variant["item_id"]._uint;
            }
            // Each of sex, carr and camp filters only when the row has that column. For example,
            // with sex 1, carr 2 and camp 1, a row with sex 0 is skipped, while a row with no sex
            // column, carr 2 and camp 1 passes on to the price check.
            if (variant.ContainsKey("sex"))
            {
                if (sex != variant["sex"]._int)
                {
                    continue;
                }
            }
            if (variant.ContainsKey("carr"))
            {
                if (carr != variant["carr"]._int)
                {
                    continue;
                }
            }
            if (variant.ContainsKey("camp"))
            {
                if (camp != variant["camp"]._int)
                {
                    continue;
                }
            }
            // Rows without tmgx_pt are skipped; later matching rows are still added.
            if (variant.ContainsKey("tmgx_pt"))
            {
                // Flags the kept entry with isTmgxptConvert set to true before it is stored under
                // key 0.
                variant["isTmgxptConvert"] = new Variant();
                variant["isTmgxptConvert"] = true;
            }
            else { continue; }
            lottyData[0u].Add(variant);
        }
        // Replaces any earlier data with the freshly built dictionary.
        _LottyShopData.Clear();
        _LottyShopData = lottyData;
    }
    private void OpenLotty()
    {
        if (_firstOpenLotty)
        {
            Lotty = new List<CloakChildShop>();
            initLottyData();
            CreatLottyPrefab(_LottyShopData);
            _firstOpenLotty = false;
        }
        setLottyPage(_curLottyIndex);
    }

    private void CreatLottyPrefab(Dictionary<uint, List<Variant>> data)
    {
        using (Dictionary<uint, List<Variant>>.Enumerator enumerator = data.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<uint, List<Variant>> current = enumerator.Current;
                uint key = current.Key;
                List<Variant> value = enumerator.Current.Value;
                if (value != null)
                {
                    for (int i = 0; i < value.Count; i++)
                    {
                        // Creates one row per entry across all keys, in dictionary order. Since
                        // key 1 is empty, Lotty index i lines up with entry i of key 0.
                        GameObject row = UnityEngine.Object.Instantiate<GameObject>(ChildPrefab);
                        row.transform.parent = LottyView.transform;
                        row.transform.localPosition = Vector3.zero;
                        row.transform.localScale = Vector3.one;
                        Lotty.Add(row.transform.GetComponent<CloakChildShop>());
                    }
                }
            }
        }
    }
    private void setLottyPage(int index)
    {
        Lottyexpt.text = PlayerManager.characterInfo.tmgxpt.ToString();
        if (index == 0)
        {
            // Only page 0 is filled; any other index just refreshes the point label. Lotty has at
            // least as many rows as there are entries because both come from the same first-open
            // build.
            for (int i = 0; i < _LottyShopData[(uint)index].Count; i++)
            {
                Lotty[i].SetData(_LottyShopData[(uint)index][i], true);
            }
        }
    }

    public void UpdataLotexpt()
    {
        // Skips the label update while the pad is hidden; setLottyPage refreshes it on the next
        // show.
        if (IsShow()) {
            Lottyexpt.text = PlayerManager.characterInfo.tmgxpt.ToString();
        }
    }
    public void OnClickScoreHelp()
    {
        UIToolTipManager.Instance.ShowHelpTip(SystemManager.database.GetLanguagePark("tmgx", "tips_2"));
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Pairs with the bg1 load in OnEnable.
        LuaHelper.UnloadObject("bg1", false);
    }
}
