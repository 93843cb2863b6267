/*
 * Shows one clickable skill-state tip that slides in with a position tween. Initial fills the
 * sprite and label, wires the click and plays the tween. Release undoes this and fires ondisable
 * so an owner can mark the tip reusable.
 */
using System;
using UnityEngine;

public class UISkillUseSingleTip : MonoBehaviour
{
    public TweenPosition tweenpos;
    public UISprite sprite;
    public UILabel label;
    public UIEventListener listener;
    /// <summary>
    /// Invoked by Release before the object is deactivated; UISKillUseTipManager sets it to flag
    /// this tip's pool slot as free.
    /// </summary>
    public System.Action ondisable;

    public void Initial(string spritename, string labeltxt, Action onclick)
    {
        ResetTween();
        if (sprite != null && label != null && listener != null)
        {
            if (GUIManager.Instance != null)
                GUIManager.Instance._LoadTexture(spritename, sprite);
            label.text = labeltxt;
            // With a null onclick the handler already on the listener is kept; Release sets the
            // handler to null.
            if(onclick!=null)
                listener.onClick = (o)=>
                {
                    onclick();
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("UITileBuff", "angerstate"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
                    Release();
                };
        }
        gameObject.SetActive(true);
        tweenpos.PlayForward();
    }

    public void Release()
    {
        listener.onClick = null;
        if (ondisable != null) ondisable();
        ResetTween();
        this.gameObject.SetActive(false);
    }

    private void OnDisable()
    {
    }

    private void ResetTween()
    {
        // Snapping to the tween's start point first makes each slide-in begin from the same place,
        // even if the tip was stopped mid-tween.
        this.transform.localPosition = tweenpos.from;
        tweenpos.ResetToBeginning();
    }
}
