/*
 * Drives a drop lying on the ground. UpdateData builds a colour-tagged name for the drop's item,
 * equipment or gold and registers it as a head label. LateUpdate compares the drop's times with
 * server seconds to remove it when it expires, or to clear its pick flag once. A click asks the
 * player's AI to go and pick the drop up. RemoveDropItemFromScene releases the label and returns
 * the object to the cache.
 */
using UnityEngine;
using Cross;


/// <summary>
/// 掉落物放在这个类里面
/// </summary>
public class DropItemController : BaseController
{
    public dropItem dpitem;

    void Awake()
    {
        ObType = ObjectType.DropItem;
    }

    public void UpdateData()
    {
        if (GUIManager.headsDisplay && dpitem != null)
        {
            string itemname = "unknow_item";
            // Green is the fallback colour, used when the drop has no config entry with a quality.
            var strColor = "[00ff00]";
            if (dpitem.itm != null)
            {
                cfg_var_base q_base = CfgDatabase.svrItemConfig.get_item_conf((int)dpitem.itm.id);
                if (q_base != null)
                    strColor = UIUtility.GetItemColorbyQual(q_base.GetInt("qual"));
                // The count is appended only when above 1, so three items read as the name
                // followed by "(3)".
                if (dpitem.itm.cnt > 1)
                    itemname = strColor + SystemManager.database.GetLanguagePark("itemname", dpitem.itm.id.ToString()) + "(" + dpitem.itm.cnt + ")";
                else
                    itemname = strColor + SystemManager.database.GetLanguagePark("itemname", dpitem.itm.id.ToString());
            }
            // When more than one part is set, the later check wins: gold over equipment over item.
            if (dpitem.eqp != null)
            {
                cfg_var_base q_base = CfgDatabase.svrItemConfig.get_item_conf((int)dpitem.eqp.id);
                if (q_base != null)
                    strColor = UIUtility.GetItemColorbyQual(q_base.GetInt("qual"));

                itemname = strColor + SystemManager.database.GetLanguagePark("itemname", dpitem.eqp.id.ToString());
            }
            if (dpitem.gold != null)
            {
                itemname = "[f2da00]" + dpitem.gold.gold + " " + SystemManager.database.GetLanguagePark("itemname", "453");
            }
            mHeadInfoIndex = GUIManager.headsDisplay.AddHeadInfo_item(this.gameObject, itemname);
        }
    }

    long currTm_s
    {
        get
        {
            return NetSocket.Connection.cur_server_tm / 1000;
        }
    }
    void LateUpdate()
    {
        if (dpitem != null)
        {
            if (dpitem.mapObj == false)
            {
                dpitem.mapObj = true;
            }

            if (dpitem.dropSound == false)
            {
                dpitem.dropSound = true;
            }


            // Example: startTime 100 and left_tm 30 remove the drop once server seconds reach 130.
            if (dpitem.startTime + dpitem.left_tm <= currTm_s)
            {
                DropItemManager.Instance.RemoveDropobj(dpitem.dpid);
            }
            else
            {
                // lose_tm_flag makes change_pick_flag run only once, on the first frame after
                // lose_tm has passed.
                if (dpitem.lose_tm < currTm_s && dpitem.lose_tm_flag)
                {
                    dpitem.lose_tm_flag = false;
                    GameDataManager.itemData.change_pick_flag(dpitem, 0);
                }
            }
        }
    }

    /// <summary>
    /// A tap on the drop: the player goes to it and picks it up.
    /// </summary>
    void OnClick()
    {
        if (dpitem != null && PlayController.Instance != null && PlayController.Instance.components.aiMgr != null)
        {
            PlayController.Instance.components.aiMgr.doAct(new AIActDoPickItem(APP.createGroup("dpid", dpitem.dpid, "x", dpitem.x, "y", dpitem.y)));
        }
    }

    public void RemoveDropItemFromScene()
    {
        components.skillmgr = null;
        components.health = null;
        components.magic = null;
        components = null;

        GUIManager.headsDisplay.RemoveHeadInfo_item(mHeadInfoIndex);

        // Destroy defers removal to the end of the frame, so the cache calls below still run on
        // this GameObject.
        Destroy(this);
        // If the despawn is refused, the object is registered into the cache under the drop-item
        // type instead.
        if (!GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Model, this.gameObject, false))
        {
            //这些类型必然缓存
            GameManager.objectCacheMgr.CacheExsistGameObjectToCache(CacheType.ResName_DropItem, modelId, string.Empty, this.gameObject, false);
        }
    }
}
