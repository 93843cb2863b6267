/*
 * Shows a skill list with icons and lock markers and a detail area for the selected skill.
 * SetSkills stores the skill_id of each data entry by index, then selects the first child of
 * SkillList. Each child of SkillList is matched to a data entry by position, and its name must
 * parse to that same index, because OnClickSkill turns go.name into a skillIds index.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TaitanSkillPage : MonoBehaviour
{
    public Transform SkillList; //技能列表
    public UILabel SkillName, SkillDesc;

    List<int> skillIds; //技能列表
    public GameObject[] Selects; //技能选择框
    bool _firstset = true;

    public void SetSkills(Cross.Variant data)
    {
        if (_firstset)
        {
            skillIds = new List<int>();
            for (int i = 0; i < data.Count; i++)
            {
                // The id is added even when no icon is drawn, so skillIds indices always match the
                // data and child indices.
                skillIds.Add(data[i]["skill_id"]);
                string iconname = CfgDatabase.svrSkillConfig.GetSkillIconName(data[i]["skill_id"]);
                if (!string.IsNullOrEmpty(iconname) && GUIManager.Instance != null)
                {
                    UISprite iconSprite = SkillList.GetChild(i).GetChild(0).GetComponent<UISprite>();
                    GameObject lockObj = SkillList.GetChild(i).GetChild(1).gameObject;
                    GUIManager.Instance._LoadTexture(iconname, iconSprite);
                    // An unlearned skill gets a grey icon and an active lock object (child 1); a
                    // learned skill gets the reverse.
                    iconSprite.SetGray(!data[i]["learn"]._bool);
                    lockObj.SetActive(!data[i]["learn"]._bool);
                }
            }
        }
        OnClickSkill(SkillList.GetChild(0).gameObject);
    }
    public void OnClickSkill(GameObject go)
    {

        // Guards the index: a child named "2" with only 2 stored skills logs an error and leaves
        // the labels and selection unchanged.
        if (Convert.ToInt32(go.name) >= skillIds.Count)
        {
            Debug.LogError("武勋等级数据不匹配！ 技能数量:" + skillIds.Count);
            return;
        }
        string desc = SystemManager.database.GetLanguagePark("skill", "skilldesc_" + skillIds[Convert.ToInt32(go.name)].ToString());
        string name = SystemManager.database.GetLanguagePark("skillName", skillIds[Convert.ToInt32(go.name)].ToString());
        SkillDesc.text = desc;
        SkillName.text = name;
        for (int i = 0; i < Selects.Length; i++)
        {
            // Only the frame whose index equals the clicked child's number is active; all others
            // are hidden.
            Selects[i].SetActive(Convert.ToInt32(go.name) == i ? true : false);
        }
    }
}
