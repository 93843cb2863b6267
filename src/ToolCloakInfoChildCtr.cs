/*
 * Builds one cloak-info section: a grid with one icon for each education entry. An empty list
 * hides the section. Otherwise the old grid children are destroyed and new items are created to
 * match the list. Each item gets an icon looked up from its id and a caption built from its line
 * value, and then the grid is repositioned.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ToolCloakInfoChildCtr : MonoBehaviour {

    public UIGrid itemGrid;

    public void InitItems(List<education> eduList)
    {
        if(eduList.Count <= 0)
        {
            this.gameObject.SetActive(false);
            return;
        }
        this.gameObject.SetActive(true);
        NGUITools.DestroyChildren(this.itemGrid.transform);
        GuiBagItem[] guiBagItemList = GuiBagItemTools.instance.CreateGuiBagItems(this.itemGrid.transform, eduList.Count,80);
        for (int i = 0, itemLen = eduList.Count; i < itemLen; i++)
        {
            guiBagItemList[i].SetValue((int)CfgDatabase.clientGeneralConfig.GetEduIconImg(eduList[i].id));
            guiBagItemList[i].SetOrderMessage(GetStrByLine(eduList[i].line));
        }
        this.itemGrid.Reposition();
    }

    /// <summary>
    /// The tool1 lookup is replaced on the next line. The result is the number's digits followed by
    /// the tool6 text; for example, 5 gives "5" plus that text.
    /// </summary>
    string GetStrByLine(uint lvl)
    {
        string roletool = SystemManager.database.GetLanguagePark("newpanel","tool1");
        roletool = lvl.ToString();
        roletool += SystemManager.database.GetLanguagePark("newpanel","tool6");
        return roletool;
    }
}
