/*
 * Shows a player's collected cloth, wing, weapon, ride and pet entries in five sections inside a
 * scrolling panel. Start fills the static labels with localized text. InitCloakInfos writes the
 * title and activates the panel. It then passes each list to its section, which hides itself if
 * empty, and re-lays out and resets the scroll.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using System.Linq;

public class ToolCloakInfoTips : MonoBehaviour {

    public UIScrollView scrollView;
    public UILabel roleName;

    public ToolCloakInfoChildCtr[] CloakInfoChilds;
    public UILabel tips1, tips2;
    public UIGridAuto autoGrid;
    public UILabel[] uilabs;
    // Use this for initialization
    void Start () {


        string tool7 = SystemManager.database.GetLanguagePark("newpanel","tool7");
        tips1.text = tool7;
        string tool8 = SystemManager.database.GetLanguagePark("newpanel", "tool8");
        tips2.text = tool8;
        for (int i = 0; i < uilabs.Length; i++) {
            // Label i uses the key "cloakinfotipslab" plus its index; for example, index 2 reads
            // "cloakinfotipslab2".
            uilabs[i].text = SystemManager.database.GetLanguagePark("cloakinfotips", "cloakinfotipslab" + i.ToString());
        }
    }

    public void InitCloakInfos(string name, List<education> clothList, List<education> wingList, List<education> weaponList, List<education> rideList, List<education> petList)
    {
        string tool10 = SystemManager.database.GetLanguagePark("newpanel","tool9");
        // The count put into the tool9 text covers cloth, wing, weapon and ride only, not pets.
        // Every list must be non-null.
        roleName.text = name + DebugTrace.Printf(tool10, (clothList.Count + wingList.Count + weaponList.Count + rideList.Count).ToString());
        this.gameObject.SetActive(true);
        // Sections are bound by position: 0 is cloth, 1 wing, 2 weapon, 3 ride and 4 pet. The
        // array needs at least five entries.
        CloakInfoChilds[0].InitItems(clothList);
        CloakInfoChilds[1].InitItems(wingList);
        CloakInfoChilds[2].InitItems(weaponList);
        CloakInfoChilds[3].InitItems(rideList);
        CloakInfoChilds[4].InitItems(petList);
        this.autoGrid.Reposition();
        // Runs after Reposition so the scroll returns to its start position over the new layout.
        this.scrollView.SetDragAmount(0, 0, false);
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
        UIToolTipManager.Instance.bg.SetActive(false);
    }
}
