/*
 * Shows scrollable help text with a localized title and resizes the label's collider after
 * activation. Hiding resets the scroll position and clears the text, and closing goes through
 * UIToolTipManager.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class UIToolHelpTip : MonoBehaviour
{
    public UILabel texts;
    public UIScrollView _scrollview;
    public UILabel titleName;

    public void show(string str, bool isshow)
    {
        if (isshow)
        {
            titleName.text = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_4");
            texts.text = str;
            gameObject.SetActive(true);
            texts.ResizeCollider();
        }
        else
        {
            _scrollview.SetDragAmount(0, 0, false);
            texts.text = string.Empty;
            gameObject.SetActive(false);
        }
    }
    public void OnCloseTip()
    {
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
}
