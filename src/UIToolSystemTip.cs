/*
 * Confirmation dialog with sure and cancel buttons. Show fills the title and button labels,
 * falling back to localized defaults when a label is passed as an empty string, and stores the two
 * callbacks. Each button hides the dialog, calls SetToolTipsHide, then runs its stored callback.
 * The sound only plays when a callback exists.
 */
using UnityEngine;
using System;
public class UIToolSystemTip : MonoBehaviour
{
    public UILabel labTitle;
    public UILabel SureBtnLab;
    public UILabel CanelBtnLab;
    public UILabel _titleNmae;

    private event Action ActionOnSure;
    private event Action ActionOnCancel;

    public void Show(bool isShow)
    {
        this.gameObject.SetActive(isShow);
    }

    public void Show(string title, Action sure, Action cancel, string surelabel = "", string cancellabel = "")
    {
        // Only the empty string selects the default; any other text, even spaces, is shown as
        // given.
        if (surelabel == string.Empty)
            surelabel = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_7");  //"确定";
        if (cancellabel == string.Empty)
            cancellabel = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_6");  //"取消";

        _titleNmae.text = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_4");
        this.gameObject.SetActive(true);
        labTitle.text = title;
        SureBtnLab.text = surelabel;
        CanelBtnLab.text = cancellabel;
        // A null callback clears the previous handler, so a later Show without one does not fire
        // the earlier action.
        ActionOnSure = null;
        if (sure != null)
        {
            ActionOnSure += sure;
        }
        ActionOnCancel = null;
        if (cancel != null)
        {
            ActionOnCancel += cancel;
        }
    }
	public void OnClickSure()
	{
		// The dialog is deactivated before the callback runs, and the stored callbacks are kept
		// afterwards.
		this.gameObject.SetActive(false);
		UIToolTipManager.Instance.SetToolTipsHide();
		if(ActionOnSure!=null)
		{
            ActionOnSure();
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }

    }
	public void OnClickCancel()
	{
		this.gameObject.SetActive(false);
		UIToolTipManager.Instance.SetToolTipsHide();
		if(ActionOnCancel!=null)
		{
            ActionOnCancel();
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }
}
