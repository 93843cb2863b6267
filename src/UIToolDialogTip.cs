/*
 * Runs a generic confirmation dialog with one or two buttons. Show(title, sure, cancel, ...)
 * resets both callbacks, lays out the buttons and fills the text, keeping a copy for OnClickGo,
 * which pulls out a "[url=...]" link and follows it. OnClickSure and OnClickCancel hide the
 * dialog, ask UIToolTipManager to hide its tips and run their callback. They restore the joystick
 * only when CheckShowJoystick finds no other pad in the way. OnEnable only localizes the friend,
 * ememy and black button labels.
 */
using UnityEngine;
using NetSocket;
using System;
using XLua;

[Hotfix]
public class UIToolDialogTip : MonoBehaviour
{
    public UILabel labTitle;
    public GameObject quxiao;
    public GameObject guanbi;
    public GameObject queding;
	public UILabel sureLabel;
	public UILabel cacelLabel;
    public UILabel labTitlename;
    public UILabel[] friend;
    public UILabel[] ememy;
    public UILabel[] black;

    /// <summary>
    /// Title text after the newline replacement, kept so that OnClickGo can search it for a link.
    /// </summary>
    string tempUrl;

    void OnEnable()
    {
        // A non-empty friend array must hold at least six labels, ememy at least three and black
        // at least five, or the indexing throws.
        if (friend.Length > 0)
        {
            friend[0].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab0");
            friend[1].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab1");
            friend[2].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab2");
            friend[3].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab3");
            friend[4].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab4");
            friend[5].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab5");
        }
        if (ememy.Length > 0)
        {
            ememy[0].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab1");
            ememy[1].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab6");
            ememy[2].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab7");
        }
        if (black.Length > 0)
        {
            black[0].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab0");
            black[1].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab1");
            black[2].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab8");
            black[3].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab6");
            black[4].text = SystemManager.database.GetLanguagePark("friendpanel", "tipbtnlab9");
        }
    }
    /// <summary>
    /// 带两个按键的panel显示/关闭
    /// </summary>
    public void Show(bool isShow)
    {
        gameObject.SetActive(isShow);
    }

    /// <summary>
    /// 带两个按键的panel显示
    /// </summary>
    /// <param name="title">panel内容</param>
    /// <param name="sure">点击确定回调</param>
    /// <param name="cancel">点击取消回调</param>
    /// <param name="isCancle">按键数量</param>
    public void Show(string title, Action sure, Action cancel, bool isCancle = false, string surStr = "",string cacelStr="")
    {
        // Empty button captions fall back to the localized defaults.
        if (surStr == string.Empty)
        {
            surStr = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_7"); 
        }
        if(cacelStr == string.Empty)
        {
            cacelStr = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_6");
        }
        labTitlename.text = SystemManager.database.GetLanguagePark("ui_text", "MBRespawn_4");
        // Both callbacks are cleared on every call, so a dialog reopened without a cancel action
        // runs none left over from the previous one.
        ActionOnSure = null;
        ActionOnCancel = null;
        gameObject.SetActive(true);
        
        // With a cancel button, queding moves right to x 103.4 so that quxiao fits; otherwise it
        // sits near the center at x -0.4.
        if (isCancle)
        {
            guanbi.SetActive(false);
            quxiao.SetActive(true);
            queding.transform.localPosition = new Vector3(103.4f, -100, 0);
        }
        else
        {
            quxiao.SetActive(false);
            guanbi.SetActive(true);
            queding.transform.localPosition = new Vector3(-0.4f, -100, 0);         
        }
        // Literal backslash-n sequences in the text data become real line breaks.
        labTitle.text = title.Replace("\\n", System.Environment.NewLine);
        tempUrl = labTitle.text;
        if (sure != null)
        {
            ActionOnSure += sure;
        }

        if (cancel != null)
        {
            ActionOnCancel += cancel;
        }

        
	    sureLabel.text=surStr;
		cacelLabel.text=cacelStr;
    }

    public void OnClickSure()
    {
        // The dialog is hidden before the callback runs, so a callback that calls Show again
        // reopens it.
        transform.gameObject.SetActive(false);
        UIToolTipManager.Instance.SetToolTipsHide();
        if (ActionOnSure != null)
        {
            ActionOnSure();
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        if (CheckShowJoystick() && WorldManager.Instance != null) {
            WorldManager.Instance.ShowJoyStick(true, true);
        }
    }

    public void OnClickGo()
    {
        // For a title "Open [url=openui_smithy]forge[/url]", _start points just past "[url=" and
        // _end at the next "]", which gives "openui_smithy". A missing or immediate "]" leaves the
        // dialog open and runs nothing.
        if (tempUrl.IndexOf("[url=") > -1) {
            int _start = tempUrl.IndexOf("[url=") + 5;
            int _end = tempUrl.IndexOf("]",_start);
            if (_end > _start) {
                string url = tempUrl.Substring(_start,_end - _start);
                UrlTrigger.Linkfun(url);
                // Closes the dialog through the sure path, so the sure callback runs as well.
                OnClickSure();
            }
        }
    }

    public void OnClickCancel()
    {
		
		// When the cancel caption matches the giftbag22 text, the static PadBase callback is set
		// to open PadGiftBad on toggle 1 before the dialog hides.
		if(cacelLabel.text == SystemManager.database.GetLanguagePark("lan_panel", "giftbag22"))
		{
            PadBase.needCallBack = true;
            PadBase.cachePb = null;
            PadBase.callback = () =>
            {
                GUIManager.PadGiftBad.SetTog(1);
                GUIManager.PadGiftBad.ShowPad(true);
            };
		}
        transform.gameObject.SetActive(false);
        UIToolTipManager.Instance.SetToolTipsHide();

        if (CheckShowJoystick() && WorldManager.Instance != null)
        {
            WorldManager.Instance.ShowJoyStick(true, true);
        }
        if (ActionOnCancel != null)
        {
            ActionOnCancel();
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 摇杆显示判断
    /// </summary>
    public bool CheckShowJoystick()
    {
        // True when no pads are listed as active, or when exactly one is listed while CutscenePad
        // is active and enabled.
        if (PadBase.activePadBaseListClone == null || PadBase.activePadBaseListClone.Count == 0 || (PadBase.activePadBaseListClone.Count == 1 && GUIManager.CutscenePad.isActiveAndEnabled))
            return true;
        else
            return false;
    }

    private event Action ActionOnSure = null;
    private event Action ActionOnCancel = null;
}
