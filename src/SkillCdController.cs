/*
 * Drives cooldown visuals for a row of skill buttons: a radial cover image that drains over the
 * cooldown, a countdown label, a finish effect, and masks plus a collider that Open switches
 * together. A cooldown starts through InitCDTime, which stops any earlier countdown for that
 * button and runs CoolDownSkillNormal as a coroutine; that coroutine marks the button in isIncd
 * until it ends. Buttons 4 and 5 also store their time under a cooldown group id, and Update
 * counts those stored times down every frame so ResetSkillCd can resume whatever is left.
 * ShowActionCd briefly covers the other idle buttons through HideSkillIcon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// Serialized set of widgets for one button; any of them may be left null, and most uses check for
/// that first.
/// </summary>
[LuaCallCSharp]
[Hotfix]
[System.Serializable]
public class SkillCoolDownCom
{
    /// <summary>
    /// Its enabled state is the open/closed flag that Open sets and GetCoolImageState reads.
    /// </summary>
    public BoxCollider CoolImageCollider;
    public UISprite CoolImage;
    public UISprite CoolImageMask1;
    public UISprite CoolImageMask2;
    public UILabel CoolTimeShow;

    public UISpriteAnimation uieffect;
    public BoxCollider SkillBtnCollider;
}

/// <summary>
/// Keeps one global instance, set in Awake by whichever instance woke last.
/// </summary>
[LuaCallCSharp]
[Hotfix]
public class SkillCdController : MonoBehaviour
{
    public List<SkillCoolDownCom> skills;
    /// <summary>
    /// Per-button cooldown flag for indexes 0 to 6, set true only by CoolDownSkillNormal and
    /// cleared when it finishes, in ResetSkillCd or in OnDisable.
    /// </summary>
    bool[] isIncd = new bool[7];
    static SkillCdController _instance;

    public static SkillCdController Instance
    {
        get
        {
            return _instance;
        }
    }

    public int MaxSkillPos;

    /// <summary>
    /// Remaining cooldown seconds keyed by cooldown group id, written for buttons 4 and 5 and
    /// lowered every frame by Update; entries stay after reaching zero and keep going negative, so
    /// readers test for a value above zero.
    /// </summary>
    Dictionary<int, float> skillcoolDownDict = new Dictionary<int, float>();
    /// <summary>
    /// Reused each frame to hold a snapshot of the dictionary keys.
    /// </summary>
    List<int> skillcoolDownDictKeys = new List<int>();

    /// <summary>
    /// Running countdowns for buttons 1 to 3, stored at index minus 1; buttons 4 and 5 use the two
    /// fields below, and buttons 0 and 6 have no slot.
    /// </summary>
    private IEnumerator[] skillbtnCdProcs = new IEnumerator[3];
    private IEnumerator skillbtn4CdProc = null;
    private IEnumerator skillbtn5CdProc = null;


    /// <summary>
    /// 技能冷却管理
    /// </summary>
    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// Takes the button list from the main panel's skill bar when it has at least one entry,
    /// otherwise keeps the serialized list; then shows every button uncovered and records the
    /// count.
    /// </summary>
    public void Initial()
    {
        if (GUIManager.MainGUIPanel.playerskillusec != null && GUIManager.MainGUIPanel.playerskillusec.skills != null
            && GUIManager.MainGUIPanel.playerskillusec.skills.Count > 0)
        {
            skills = GUIManager.MainGUIPanel.playerskillusec.skills;
        }

        for (int i = 0; i < skills.Count; i++)
        {
            Open(i, false);
            if (skills[i].CoolImage != null)
                skills[i].CoolImage.fillAmount = 0;
        }

        MaxSkillPos = skills.Count;
    }

    void Update()
    {
        skillcoolDownDictKeys.Clear();
        // Keys are copied first so the values can be written without changing the dictionary while
        // it is being enumerated.
        foreach (var item in this.skillcoolDownDict)
        {
            skillcoolDownDictKeys.Add(item.Key);
        }

        for (int i = 0; i < skillcoolDownDictKeys.Count; i++)
        {
            if (this.skillcoolDownDict.ContainsKey(skillcoolDownDictKeys[i]))
            {
                this.skillcoolDownDict[skillcoolDownDictKeys[i]] -= Time.deltaTime;
            }
        }
    }


    //初始化技能图标冷却
    public void InitCDTime(int index, float CoolTime)
    {
        if (index >= skills.Count)
        {
            Debug.LogError("there is no such a skill cooldown btn");
            return;
        }

        if (skills[index].CoolImage!=null)
        {
            skills[index].CoolImage.fillAmount = 1;
        }

        if (skills[index].uieffect != null)
        {
            skills[index].uieffect.gameObject.SetActive(false);
        }

        // The button is covered and opened before the time is checked, so a time of zero or less
        // leaves it covered with no countdown to uncover it.
        this.Open(index, true);

        if (CoolTime > 0)
        {
            // Stopping first keeps two countdowns from writing the same button.
            ResetCdProCoroutine(index);

            // Buttons 1 to 3 are not recorded by group, so ResetSkillCd cannot resume them; index
            // 0 or 6 gets no countdown at all.
            if (index <= 3 && index >= 1)
            {
                this.skillbtnCdProcs[index - 1] = CoolDownSkillNormal(index, CoolTime);
                StartCoroutine(skillbtnCdProcs[index - 1]);
            }

            if (index == 4)
            {
                // Stores the full time under the button's group so a later ResetSkillCd can
                // restart from what Update has left of it.
                RecordSkillCoolDownTm(4, CoolTime);
                this.skillbtn4CdProc = CoolDownSkillNormal(4, CoolTime);
                StartCoroutine(skillbtn4CdProc);
            }
            else if (index == 5)
            {
                RecordSkillCoolDownTm(5, CoolTime);
                this.skillbtn5CdProc = CoolDownSkillNormal(5, CoolTime);
                StartCoroutine(skillbtn5CdProc);
            }
        }
    }

    /// <summary>
    /// Stops and forgets the stored countdown for buttons 1 to 5; other indexes are ignored.
    /// </summary>
    private void ResetCdProCoroutine(int index)
    {
        if (index <= 3 && index >= 1)
        {
            if (this.skillbtnCdProcs[index- 1] != null)
            {
                StopCoroutine(skillbtnCdProcs[index - 1]);
                skillbtnCdProcs[index - 1] = null;
            }
        }
        else if (index == 4)
        {
            if (this.skillbtn4CdProc != null)
            {
                StopCoroutine(skillbtn4CdProc);
                skillbtn4CdProc = null;
            }
        }
        else if (index == 5)
        {
            if (this.skillbtn5CdProc != null)
            {
                StopCoroutine(skillbtn5CdProc);
                skillbtn5CdProc = null;
            }
        }
    }

    /// <summary>
    /// Clears a button at once, then, if its group still has time left, starts a fresh countdown
    /// with that remainder. Example: button 4 starts 10 s, 3 s pass, the entry is about 7, so
    /// InitCDTime(4, 7) runs and also writes 7 back into the entry.
    /// </summary>
    public void ResetSkillCd(int index)
    {
        ResetCdProCoroutine(index);

        this.isIncd[index] = false;
        this.skills[index].CoolTimeShow.text = null;
        this.skills[index].CoolImage.fillAmount = 0;
        this.Open(index, false);

        if (GUIManager.MainGUIPanel.playerskillusec != null)
        {
            int groupid = GUIManager.MainGUIPanel.playerskillusec.GetSkillBtnCdGroupByIndex(index);
            if (skillcoolDownDict.ContainsKey(groupid) && this.skillcoolDownDict[groupid] > 0)
            {
                InitCDTime(index, this.skillcoolDownDict[groupid]);
            }
        }
    }


    /// <summary>
    /// A group id of 0 is not stored; buttons sharing a group share one entry and the latest write
    /// wins.
    /// </summary>
    public void RecordSkillCoolDownTm(int index, float cdTime)
    {
        int groupid = GUIManager.MainGUIPanel.playerskillusec.GetSkillBtnCdGroupByIndex(index);
        if (groupid != 0)
        {
            this.skillcoolDownDict[groupid] = cdTime;
        }
    }

    /// <summary>
    /// Drains the cover from 1 toward 0 over cdTime using Time.time, so it follows scaled game
    /// time. Example with cdTime 10: after 2.5 s the fill is 0.75 and the label shows Ceil(7.5) =
    /// 8. A button without a cover image ends at once and is never marked as cooling.
    /// </summary>
    public IEnumerator CoolDownSkillNormal(int index, float cdTime)
    {
        if (this.skills[index].CoolImage != null)
        {
            float startTime = Time.time;
            float endTime = 0;
            this.skills[index].CoolImage.fillAmount = 1;
            this.isIncd[index] = true;
            // endTime is updated inside the loop, so the last pass runs once with elapsed time at
            // or past cdTime, drawing a fill of zero or less before the loop exits on the next
            // frame.
            while (endTime < cdTime)
            {
                endTime = Time.time - startTime;

                if (this.skills[index].CoolImage == null)
                {
                    yield break;
                }

                // Reopens the cover if it has been closed while counting; a button without a
                // collider reads as closed every frame, and Open then does nothing.
                if (!GetCoolImageState(index))
                {
                    Open(index, true);
                }

                this.skills[index].CoolImage.fillAmount = 1 - endTime / cdTime;

                if (this.skills[index].CoolTimeShow!=null)
                {
                    // Negative remainders show as 0: elapsed 11.2 on a cdTime of 10 gives
                    // Ceil(-1.2) = -1, shown as 0.
                    this.skills[index].CoolTimeShow.text = (Mathf.Ceil(cdTime - endTime) >= 0) ? Mathf.Ceil(cdTime - endTime).ToString() : 0.ToString();
                }

                yield return null;
            }

            this.isIncd[index] = false;
            if (this.skills[index].CoolTimeShow != null)
            {
                this.skills[index].CoolTimeShow.text = null;
            }
            this.skills[index].CoolImage.fillAmount = 0;

            // Same finish effect as PlayCdOverEff; the hide-on-done callback is assigned only when
            // none is set yet.
            if (skills[index].uieffect != null)
            {
                skills[index].uieffect.ResetToBeginning();
                if (skills[index].uieffect.OnceDoneAction == null)
                {
                    skills[index].uieffect.OnceDoneAction = () =>
                    {
                        skills[index].uieffect.gameObject.SetActive(false);
                    };
                }

                skills[index].uieffect.gameObject.SetActive(true);
                skills[index].uieffect.Play();
            }

            this.Open(index, false);

            // Forgets the handle so ResetCdProCoroutine does not try to stop a finished routine.
            if (index <= 3 && index >= 1)
            {
                if (this.skillbtnCdProcs[index - 1] != null)
                {
                    this.skillbtnCdProcs[index - 1] = null;
                }
            }
            else if (index == 4)
            {
                this.skillbtn4CdProc = null;
            }
            else if (index == 5)
            {
                this.skillbtn5CdProc = null;
            }
        }
    }

    /// <summary>
    /// Opening enables the collider and makes both masks fully opaque; closing disables it and
    /// drops the masks to alpha 0.001. Nothing changes, masks included, when the button has no
    /// collider.
    /// </summary>
    private void Open(int index, bool isOpen)
    {
        if (this.skills[index].CoolImageCollider!=null)
        {
            this.skills[index].CoolImageCollider.enabled = isOpen;
            if (isOpen)
            {
                if (this.skills[index].CoolImageMask1 != null)
                {
                    this.skills[index].CoolImageMask1.alpha = 1f;
                }
                if (this.skills[index].CoolImageMask2 != null)
                {
                    this.skills[index].CoolImageMask2.alpha = 1f;
                }
            }
            else
            {
                if (this.skills[index].CoolImageMask1 != null)
                {
                    this.skills[index].CoolImageMask1.alpha = 0.001f;
                }
                if (this.skills[index].CoolImageMask2 != null)
                {
                    this.skills[index].CoolImageMask2.alpha = 0.001f;
                }
            }
        }
    }

    /// <summary>
    /// Reports whether the cover is open; a button without a collider always reads as closed.
    /// </summary>
    private bool GetCoolImageState(int index)
    {
        if (this.skills[index].CoolImageCollider != null)
        {
            return this.skills[index].CoolImageCollider.enabled;
        }
        return false;
    }

    /// <summary>
    /// Covers other unlocked, idle buttons for hideTime; index 0, index 6 and the button passed in
    /// are never covered. Example with seven buttons and index 2: buttons 1, 3, 4 and 5 are
    /// candidates, each skipped if locked or already cooling.
    /// </summary>
    public void ShowActionCd(int index, float hideTime)
    {
        for (int i = 1; i < skills.Count; i++)
        {
            if (index == i)
            {
                continue;
            }

            if (i == 6)
            {
                continue;
            }

            if (GUIManager.MainGUIPanel.playerskillusec != null && !GUIManager.MainGUIPanel.playerskillusec.CheckUnlocked(i))
            {
                continue;
            }

            if (!isIncd[i])
            {
                StartCoroutine(HideSkillIcon(i, hideTime));
            }
        }
    }

    public void PlayCdOverEff(int index)
    {
        if (skills[index].uieffect != null)
        {
            skills[index].uieffect.ResetToBeginning();
            if (skills[index].uieffect.OnceDoneAction == null)
            {
                skills[index].uieffect.OnceDoneAction = () =>
                {
                    skills[index].uieffect.gameObject.SetActive(false);
                };
            }

            skills[index].uieffect.gameObject.SetActive(true);
            skills[index].uieffect.Play();
        }
    }

    /// <summary>
    /// Holds a full cover for hideTime, then clears the fill but closes the cover only if no real
    /// cooldown started meanwhile; a running cooldown redraws its own fill on its next frame.
    /// </summary>
    public IEnumerator HideSkillIcon(int index, float hideTime)
    {
        if (this.skills[index].CoolImage != null)
        {
            this.skills[index].CoolImage.fillAmount = 1;
            this.Open(index, true);
            float startTime = Time.time;

            while ((Time.time - startTime) < hideTime)
            {
                yield return null;
            }

            this.skills[index].CoolImage.fillAmount = 0;

            if (!this.isIncd[index])
            {
                this.Open(index, false);
            }
        }
    }

    /// <summary>
    /// Coroutines are stopped before the reset so none redraws a button afterwards; the stored
    /// handles are left as they are.
    /// </summary>
    void OnDisable()
    {
        StopAllCoroutines();

        for (int i = 0; i < skills.Count; i++)
        {
            if (skills[i].CoolTimeShow != null)
            {
                skills[i].CoolTimeShow.text = null;
            }

            if (skills[i].CoolImage != null)
            {
                skills[i].CoolImage.fillAmount = 0;
            }
            isIncd[i] = false;
            this.Open(i, false);
        }
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }
}
