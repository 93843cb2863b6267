/*
 * Shows a panel of skill buttons to pick a replacement skill from, reusing a pool of button
 * objects. OpenChangeSKill fills one pooled button per skill through AddCanChangeSkill, then shows
 * the panel and lays out the grid. A pooled entry is marked busy when taken and free again when
 * its button is clicked or when the panel closes through OnClose. Clicking a button calls the
 * caller's callback with the skill id and then closes the whole panel.
 */
using System;
using UnityEngine;
using XLua;
using System.Collections.Generic;

/// <summary>
/// Keeps one global instance, which SkillChangeInfo uses to close the panel after a choice.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class SkillChangeController : MonoBehaviour
{
    public UIGrid grid;
    //可替换技能UI
    public GameObject SkillbtnPrefab;
    //替换技能面板
    public GameObject PanelSkillChange;

    static SkillChangeController _instance;
    public static SkillChangeController Instance
    {
        get
        {
            return _instance;
        }
    }
    public List<ChangeSkill> changeskills;

    /// <summary>
    /// Clicking the panel background closes it. The pool starts with one entry that wraps
    /// SkillbtnPrefab itself, so the template object is also the first button shown.
    /// </summary>
    private void Awake()
    {
        _instance = this;
        var listener = PanelSkillChange.GetComponent<UIEventListener>();
        listener.onClick = (o) =>
        {
            CloseChangeSkillPanel();
        };

        changeskills = new List<ChangeSkill>();
        ChangeSkill cs = new ChangeSkill();
        cs.isFree = true;
        cs.SkillBtn = SkillbtnPrefab;
        cs.info = cs.SkillBtn.GetComponent<SkillChangeInfo>();
        cs.info.ondisable = () =>
        {
            cs.isFree = true;
        };
        changeskills.Add(cs);
    }

    /// <summary>
    /// One invalid icon name stops the loop, and the panel is not opened; buttons already
    /// filled are hidden and freed again.
    /// </summary>
    public void OpenChangeSKill(List<skillsInfo> skils, OnclickChangeSkill onclick)
    {
        for (int i = 0; i < skils.Count; i++)
        {
            string iconName = CfgDatabase.svrSkillConfig.GetSkillIconName((int)skils[i].skid);

            if (string.IsNullOrEmpty(iconName))
            {
                Debug.LogError("GetSkillIconName  = " + (int)skils[i].skid+iconName);
                OnClose();
                return;
            }

            // The display name comes from the language table under the skill id's text.
            string statename = SystemManager.database.GetLanguagePark("skillName", skils[i].skid.ToString());
            AddCanChangeSkill((int)skils[i].skid, iconName, statename, onclick);
        }

        PanelSkillChange.SetActive(true);
        // Repositions only after all buttons are active so the grid lays out the filled set.
        grid.repositionNow = true;
        grid.Reposition();
    }

    public void CloseChangeSkillPanel()
    {
        if (PanelSkillChange.activeSelf)
        {
            PanelSkillChange.SetActive(false);
        }
        OnClose();
    }

    /// <summary>
    /// Takes the first free pooled entry; when none is free, clones the template under the grid at
    /// zero position and unit scale and adds it to the pool, so the pool only grows.
    /// </summary>
    public void AddCanChangeSkill(int skillid, string spriteName, string statename, OnclickChangeSkill onclick)
    {
        ChangeSkill free = null;
        bool none = true;

        for (int i = 0; i < changeskills.Count; i++)
        {
            if (changeskills[i].isFree)
            {
                changeskills[i].isFree = false;
                free = changeskills[i];
                none = false;
                break;
            }
        }

        if (none)
        {
            ChangeSkill newcs = new ChangeSkill();
            newcs.isFree = false;
            newcs.SkillBtn = Instantiate(SkillbtnPrefab);
            newcs.SkillBtn.transform.parent = grid.transform;
            newcs.SkillBtn.transform.localPosition = Vector3.zero;
            newcs.SkillBtn.transform.localScale = Vector3.one;
            newcs.info = newcs.SkillBtn.GetComponent<SkillChangeInfo>();
            newcs.info.ondisable = () =>
            {
                newcs.isFree = true;
            };
            changeskills.Add(newcs);

            free = newcs;
        }

        if (free == null)
        {
            return;
        }

        free.info.Initial(skillid, spriteName, statename, onclick);
    }

    void OnDestroy()
    {

    }

    /// <summary>
    /// Frees every entry, but hides and clears only buttons still active; a clicked button has
    /// already hidden itself.
    /// </summary>
    void OnClose()
    {
        for (int i = 0; i < changeskills.Count; i++)
        {
            changeskills[i].isFree = true;
            if (changeskills[i].SkillBtn.activeSelf)
            {
                changeskills[i].SkillBtn.SetActive(false);
                changeskills[i].info.Reset();
            }
        }
    }
}

/// <summary>
/// One pool slot: a button object, its info component, and whether the slot may be reused.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class ChangeSkill
{
    public bool isFree;
    public GameObject SkillBtn;
    public SkillChangeInfo info;

    public ChangeSkill()
    {
        isFree = true;
    }
}

[LuaCallCSharp]
[Hotfix]
public class SkillChangeInfo : MonoBehaviour
{
    public UISprite sprite;
    public UILabel label;
    public UIEventListener listener;

    /// <summary>
    /// Called by the click handler to free the pool slot; despite the name, OnDisable below does
    /// not call it.
    /// </summary>
    public Action ondisable;
    public int skillid;

    /// <summary>
    /// The picture, label and click handler are set only when all three widgets are present, but
    /// the button is shown either way.
    /// </summary>
    public void Initial(int skillid, string spritename, string labeltxt, OnclickChangeSkill onclick)
    {
        this.skillid = skillid;

        if (sprite!=null && label!=null && listener!=null)
        {
            if (GUIManager.Instance!=null)
            {
                GUIManager.Instance._LoadTexture(spritename,sprite);
            }
            label.text = labeltxt;

            if (onclick != null)
            {
                // On click: reports the id, hides this button, drops the handler so it fires once,
                // frees the pool slot through ondisable, and closes the panel.
                this.listener.onClick = (o) =>
                {
                    onclick(skillid);
                    o.SetActive(false);
                    this.listener.onClick = null;
                    if (ondisable != null)
                    {
                        ondisable();
                    }
                    SkillChangeController.Instance.CloseChangeSkillPanel();
                };
            }
        }
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Clears the id, sprite name and label; the click handler is left in place.
    /// </summary>
    public void Reset()
    {
        skillid = 0;
        sprite.spriteName = string.Empty;
        label.text = string.Empty;
    }

    void OnDisable()
    {
    }
}
