/*
 * A text-entry popup. Show sets the title and button labels, fills the input only on a first show,
 * swaps in a new save callback when one is given, and activates the popup. OnClick hides the
 * popup, appends a localized suffix to the typed text and passes the result to the callback. close
 * drops the callback.
 */
using UnityEngine;
using System;

public class UIToolWriteTip : MonoBehaviour {
    [SerializeField]
    public UILabel Title;
    [SerializeField]
    public UILabel TitleBtn;
    [SerializeField]
    public UIInput input;

    event Action<string> ActionOnSave;

    public void Show(string title, string titleBtn, string msg, Action<string> act,bool isFirst) {
        _setTitle(title);
        _setTitleBtn(titleBtn);
        if (isFirst) {
            _setMsg(msg);
        }
        if (act != null) {
            // Clearing before adding keeps exactly one handler. A null act leaves the previous
            // handler in place, and OnClick never clears it, so only close removes it.
            ActionOnSave = null;
            ActionOnSave += act;
        }

        gameObject.SetActive(true);
    }

    void _setTitle(string txt) {
        if (Title != null) {
            Title.text = txt;
        }
    }

    void _setMsg(string msg) {
        if (input != null) {
            input.value = msg;
        }
    }

    void _setTitleBtn(string txt) {
        if (TitleBtn != null) {
            TitleBtn.text = txt;
        }
    }

    public void OnClick() {
        gameObject.SetActive(false);
        UIToolTipManager.Instance.SetToolTipsHide();
        // The suffix is always appended, so the callback receives the typed text plus this
        // localized string.
        string inputValve = input.value + SystemManager.database.GetLanguagePark("lan_panel", "team18");
        if (!string.IsNullOrEmpty(inputValve) && ActionOnSave != null) 
        {
            ActionOnSave(inputValve);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void close() {
        ActionOnSave = null;
        gameObject.SetActive(false);
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
}
