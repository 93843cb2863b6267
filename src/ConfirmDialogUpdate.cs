/*
 * Drives a single shared modal dialog panel with a title, a message and one or two buttons, plus a
 * separate connecting animation. The Show methods fill the labels, store the confirm and cancel
 * actions in public fields and activate the root object. OnConfirm and OnCancel close the panel
 * and then run the stored action. The static helpers reach the component through Instance, which
 * is set in Awake and cleared in OnDestroy.
 */
using UnityEngine;
using System;
using Mogo.Util;


/// <summary>
/// 通用信息框。
/// </summary>
public class ConfirmDialogUpdate : MonoBehaviour
{
    [SerializeField]
    private GameObject go_root;
    [SerializeField]
    private UILabel lbl_title;
    [SerializeField]
    private UILabel lbl_content;

    [SerializeField]
    private UILabel lbl_confirmButton;
    [SerializeField]
    private UILabel lbl_cancelButton;
    [SerializeField]
    private UISprite btn_confirm;
    [SerializeField]
    private UISprite btn_cancel;




    private static ConfirmDialogUpdate _instance;

    public static ConfirmDialogUpdate Instance
    {
        get
        {
            return _instance;
        }
    }

    void Awake()
    {
        _instance = this;
    }

    void OnDestroy()
    {
        _instance = null;
    }


    /// <summary>
    /// Shows a one-button dialog whose title, message and button text come from the update
    /// manager's language table by key.
    /// </summary>
    public void ShowNetworkTip(Action action)
    {
            // The retry action runs after the dialog is closed (OnConfirm has closed it already),
            // so a retry that fails shows the tip again. A null action throws here.
            ShowConfirm(UpdateManager.Instance.GetLangueTxtValue("TS"), UpdateManager.Instance.GetLangueTxtValue("WLBGL"), UpdateManager.Instance.GetLangueTxtValue("CS"), () =>
            {
                CloseDialog();
                action.Invoke();
            });
    }

    [SerializeField]
    private Transform ConnectAnimaton;

    public void ShowAnimation(string text)
    {
        lbl_connectionString.text = text;
        ConnectAnimaton.gameObject.SetActive(true);
    }

    public void ShowConnectAnimation()
    {
        ShowAnimation("连接中...");
    }

    public void HideAnimation()
    {
        ConnectAnimaton.gameObject.SetActive(false);
    }

    [SerializeField]
    private UILabel lbl_connectionString;


    public void CloseDialog()
    {
        go_root.gameObject.SetActive(false);
    }

    public void ShowDialog()
    {
        go_root.gameObject.SetActive(true);
    }
    /// <summary>
    /// 用UI的方式展示通用消息框。
    /// </summary>
    public void ShowConfirm(string title = "提示", string content = "", string confirmText = "",
                                        Action confirmAction = null)
    {
        lbl_title.text = title;
        lbl_content.text = content;
        btn_cancel.gameObject.SetActive(false);
        // With the cancel button hidden, the confirm button is centred at x 0;
        // ShowConfirmAndCancel moves it to -108 to make room for the second button.
        btn_confirm.cachedTransform.localPosition = (new Vector3(0, -82, 0));
        lbl_confirmButton.text = confirmText;
        confirmButtonAction = confirmAction;
        // Clearing the cancel action keeps a callback from an earlier two-button dialog from
        // running later.
        cancelButtonAction = null;
        ShowDialog();
    }

    /// <summary>
    /// Only one pair of actions is held, and each Show call overwrites both, so a dialog replaced
    /// before it is answered loses its callbacks.
    /// </summary>
    public System.Action confirmButtonAction = null;
    public System.Action cancelButtonAction = null;

    /// <summary>
    /// 展示带确定和取消按钮的通用消息框。
    /// </summary>
    public void ShowConfirmAndCancel(string title = "提示", string content = "", string confirmText = "确定", Action confirmAction = null,
                                           string cancelText = "取消", Action cancelAction = null)
    {
        lbl_title.text = title;
        lbl_content.text = content;
        btn_cancel.gameObject.SetActive(true);
        btn_confirm.cachedTransform.localPosition = (new Vector3(-108, -82, 0));
        lbl_confirmButton.text = confirmText;
        confirmButtonAction = confirmAction;
        lbl_cancelButton.text = cancelText;
        cancelButtonAction = cancelAction;
        ShowDialog();
    }

    /// <summary>
    /// Shows the network error.
    /// </summary>
    /// <param name="action">Action.</param>
    public static void ShowNetworkError(Action action)
    {
        Instance.ShowNetworkTip(action);
    }


    /// <summary>
    /// Setting true shows the animation with a loading text and false hides it; reading returns
    /// whether the animation object itself is active.
    /// </summary>
    public static bool LoadPanelAnimation
    {
        set
        {
            bool isTrue = value;
            if (isTrue)
            {
                Instance.ShowAnimation("加载页面中...");
            }
            else
            {
                Instance.HideAnimation();
            }
        }
        get
        {
            return Instance.ConnectAnimaton.gameObject.activeSelf;
        }
    }
    public GameObject LoadAnimation;

    public static void HideConnectingAnimation()
    {
        // Both static helpers do nothing when no instance exists or the animation transform is
        // unassigned.
        if (Instance != null && Instance.ConnectAnimaton != null)
        {
            Instance.HideAnimation();
            
        }
    }

    public static void ShowConnectingAnimation()
    {
        if (Instance != null && Instance.ConnectAnimaton != null)
        {
            Instance.ShowConnectAnimation();
        }
    }

    #region Public Variables


    public void OnConfirm()
    {

        // The dialog closes before the action runs, so an action that opens a new dialog on this
        // panel keeps it shown.
        CloseDialog();

        if (confirmButtonAction != null)
            confirmButtonAction.Invoke();
    }

    /// <summary>
    /// Same order as OnConfirm: the panel closes first, then the optional cancel action runs.
    /// </summary>
    public void OnCancel()
    {
        CloseDialog();

        if (cancelButtonAction != null)
            cancelButtonAction.Invoke();
    }
   
    #endregion
}
