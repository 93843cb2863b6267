/*
 * A map list row that, on click, switches the map panel to its map or transports the player there,
 * playing the same sound either way. Transport is refused with a tip while in a level; otherwise
 * the AI is stopped and the player travels to the row's coordinates.
 */
using System.Collections.Generic;
using UnityEngine;
using Cross;

public class mapLine : MonoBehaviour
{

    public UILabel level;
    public UILabel name;
    public UILabel noGroup;
    public UILabel btnlabel;
    public UISprite camp;
    public UISprite background;
    public int index;
    /// <summary>
    /// Handlers read "mapid" from here, and transport also reads "tx"/"ty" or "tx2"/"ty2".
    /// </summary>
    public Variant _data;

    public void onClick()
    {
        GUIManager.MapPanel.OnChangeMap((uint)_data["mapid"]);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    public void onClickTransport()
    {
        _goToMapBack(_data);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }


    protected void _goToMapBack(Variant data)
    {
        // Null data, or a target equal to the current map, does nothing.
        if (data != null && data["mapid"]._int != MapManager.Instance.currentId)
        {               
            if (GameDataManager.levelData.in_level)
            {      
                string tip = SystemManager.database.GetLanguagePark("mission_manager", "t_cantTrans");
                UIToolTipManager.Instance.ShowPopTipMessage(tip, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
            }
            else
            {                
                PlayController.Instance.components.aiMgr.stop();
                List<int> specialMap = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("transpoint_special_map");
                // Camp 2 players heading to a listed special map use the alternate tx2/ty2 pair.
                if (specialMap.Contains((int)data["mapid"]) && PlayerManager.characterInfo.camp == 2)
                {
                    AImgr.goto_map((uint)data["mapid"], (uint)data["tx2"], (uint)data["ty2"], true, null);
                }
                else
                {
                    AImgr.goto_map((uint)data["mapid"], (uint)data["tx"], (uint)data["ty"], true, null);
                }
            }           
        }
    }
}
