/*
 * Shows a confirm/cancel box with a title and message, and runs the matching callback when a
 * button is clicked.
 */
using System;
using UnityEngine;

public class UIToolBoxTip : MonoBehaviour
{
    public UILabel titleName;
    public UILabel labTitle;

    public UILabel sur;
    public UILabel can;

    private event Action ActionOnSure;
    private event Action ActionOnCancel;

    public void Show(string name, string title, string sur, string can, Action sure = null, Action cancel = null)
    {
        gameObject.SetActive(true);
        this.sur.text = sur;
        this.can.text = can;
        titleName.text = name;
        labTitle.text = title;
        // Assignment replaces any callbacks from an earlier Show, and null leaves that button with
        // no action.
        ActionOnSure = sure;
        ActionOnCancel = cancel;
    }


    /// <summary>
    /// This overload leaves the button labels as the last call set them.
    /// </summary>
    public void Show(string name, string title, Action sure = null, Action cancel = null)
    {
        gameObject.SetActive(true);
        titleName.text = name;
        labTitle.text = title;
        ActionOnSure = sure;
        ActionOnCancel = cancel;
    }

    public void OnClickSure()
    {
        // Hiding before the callback means a callback that calls Show again leaves the box open.
        gameObject.SetActive(false);

        if (ActionOnSure != null)
        {
            ActionOnSure();
        }
    }

    public void OnClickCancel()
    {
        gameObject.SetActive(false);

        if (ActionOnCancel != null)
        {
            ActionOnCancel();
        }
    }
}
