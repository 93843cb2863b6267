/*
 * Shows one daily ranking reward tier. SetValue stores a non-null cfg_general_rnk_awd, then SetLv
 * writes the rank range and SetItem fills the prop slots with the tier's items, hiding the unused
 * slots.
 */
using UnityEngine;
using NetSocket.Request;
using XLua;
/// <summary>
/// 每日排行奖励
/// </summary>
[Hotfix]
public class TemplateReward : MonoBehaviour
{
    public UILabel lableLv;
    public GuiBagItem[] prop;
    private cfg_general_rnk_awd rnk_awd;

    /// <summary>
    /// 设置显示数据
    /// </summary>
    /// <param name="data"></param>
    public  void SetValue(cfg_general_rnk_awd data)
    {
        if (data == null) { return; }
        this.rnk_awd = data;
        this.Updata();
    }
    /// <summary>
    /// 更新数据
    /// </summary>
    public void Updata()
    {
        SetLv();
        SetItem();
    }
    /// <summary>
    /// 设置等级阶段
    /// </summary>
    public void SetLv()
    {
        // minrank and maxrank are zero-based. For 0 and 9 the range text shows 1 and 10 with
        // rankdesc1, and equal bounds use the single-rank rankdesc text.
        int startLv = rnk_awd.minrank + 1;
        int endLv = rnk_awd.maxrank + 1;
        if (startLv == endLv)
        {
            lableLv.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "rankdesc"), new string[] { startLv.ToString() });
        }
        else
        {
            lableLv.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "rankdesc1"), new string[] { startLv.ToString(), endLv.ToString() });
        }

    }
    /// <summary>
    /// 设置显示道具
    /// </summary>
    public void SetItem()
    {
        // Each item needs a prop slot at the same index.
        for (int i = 0; i < rnk_awd.itm.Count; i++)
        {
            cfg_general_itm itm = rnk_awd.itm[i];
            prop[i].SetActive(true);
            prop[i].SetValue(itm.id);
            cfg_var_base cfg = CfgDatabase.svrItemConfig.get_item_conf((uint)itm.id);
            // Items with modatt show a scaled count taken from the first modatt entry. With cnt 2
            // and nobpt 50 the count is 100; otherwise it is cnt times the first exp entry's
            // expmin.
            if (cfg.ContainsKey("modatt"))
            {
                var modatt = (cfg.GetObj("modatt") as System.Collections.Generic.List<cfg_item_modatt>)[0];
                if (modatt.nobpt > 0)
                {
                    prop[i].SetItemNum(itm.cnt * modatt.nobpt, 0);
                }
                else if (modatt.exp.Count > 0)
                {
                    prop[i].SetItemNum(itm.cnt * modatt.exp[0].expmin, 0);
                }
            }
        }
        // Hides the trailing slots. With 5 slots and 3 items, i runs 0 and 1 and hides slots 4 and
        // 3.
        for (int i = 0; i < prop.Length - rnk_awd.itm.Count; i++)
        {
            prop[prop.Length - 1 - i].SetActive(false);
        }
    }
}
