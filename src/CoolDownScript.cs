/*
 * Drives a cooldown overlay: CoolImage's fill shrinks from 1 to 0 while CoolTimeShow counts down
 * whole seconds, and the image takes raycasts only while the overlay is shown. InitCDTime starts a
 * timed cooldown. ShowActionCd shows a brief overlay only when no cooldown is running. The isInCd
 * flag keeps the two coroutines from closing each other's overlay. Disabling the object stops
 * every coroutine and resets the overlay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CoolDownScript : MonoBehaviour
{
    public Image CoolImage;
    public Text CoolTimeShow;

    /// <summary>
    /// 首选释放技能条件
    /// </summary>
    bool isInCd = false;
    float CurrentTime;

    /// <summary>
    /// 初始化技能cd
    /// </summary>
    /// <param name="CoolTime"></param>
    public void InitCDTime(float CoolTime)
    {
        if (CoolImage != null)
        {
            CoolImage.fillAmount = 1;
        }
        Open(true);
        CurrentTime = Time.time;
        // A zero or negative CoolTime starts no coroutine and closes the overlay at once.
        if (CoolTime > 0)
        {
            StartCoroutine(CoolDownSkill(CoolTime));
        }
        else
        {
            if (CoolImage != null)
            {
                CoolImage.fillAmount = 0;
            }
            Open(false);
        }
    }

    /// <summary>
    /// 技能CD
    /// </summary>
    /// <param name="cdTime"></param>
    /// <returns></returns>
    public IEnumerator CoolDownSkill(float cdTime)
    {
        if (CoolImage == null)
        {
            yield break;
        }

        float startTime = Time.time;
        float waitTime = 0;
        CoolImage.fillAmount = 1;
        isInCd = true;
        while (gameObject.activeSelf && waitTime < cdTime)
        {
            waitTime = Time.time - startTime;
            if (CoolImage == null)
            {
                yield break;
            }
            // For example, with cdTime 4 and 1 s elapsed, the fill is 0.75 and the text shows 3.
            CoolImage.fillAmount = 1 - waitTime / cdTime;
            if (CoolTimeShow != null)
            {
                // Ceil rounds up, so 2.1 s left shows 3. waitTime is updated before the loop
                // check, so the last frame can overshoot cdTime, and negatives are clamped to 0.
                CoolTimeShow.text = (Mathf.Ceil(cdTime - waitTime) < 0 ? 0 : Mathf.Ceil(cdTime - waitTime)).ToString();
            }
            yield return null;
        }
        isInCd = false;
        if (CoolTimeShow != null)
            CoolTimeShow.text = null;
        CoolImage.fillAmount = 0;
        Open(false);
    }

    private void Open(bool isOpen)
    {
        if (CoolImage != null)
            CoolImage.raycastTarget = isOpen;
    }

    /// <summary>
    /// 非主动技能(总是可点击如跳跃/下蹲) 显示如攻击的触屏时效动作
    //  隐藏时效过渡时间
    /// </summary>
    /// <param name="hideTime"></param>
    public void ShowActionCd(float hideTime)
    {
        // This is skipped during a cooldown so the brief overlay cannot reset a running cooldown's
        // fill.
        if (!isInCd && hideTime > 0)
        {
            StartCoroutine(HideSkillIcon(hideTime));
        }
    }

    public IEnumerator HideSkillIcon(float hideTime)
    {
        if (CoolImage == null)
        {
            yield break;
        }
        CoolImage.fillAmount = 1;
        Open(true);
        float beginTime = Time.time;
        while ((Time.time - beginTime) < hideTime)
        {
            yield return null;
        }
        // A cooldown started meanwhile keeps the overlay; it closes it when it ends.
        if (isInCd)
        {
            yield break;
        }
        CoolImage.fillAmount = 0;
        Open(false);
    }

    private void OnDisable()
    {
        StopAllCoroutines();
        // isInCd is cleared with the overlay so a later ShowActionCd is not blocked by a cooldown
        // that never finished.
        isInCd = false;
        if (CoolTimeShow != null)
            CoolTimeShow.text = null;
        if (CoolImage != null)
            CoolImage.fillAmount = 0;
        Open(false);
    }
}
