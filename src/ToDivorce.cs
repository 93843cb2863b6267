/*
 * Runs the divorce panel. Awake localizes the three option captions and loads the background, and
 * ToggleValueChange records the checked toggle's object name from toggle group 302 as the chosen
 * divorce type. OnClickDivorce requires a choice and asks for confirmation with a dialog built
 * from that type. On confirmation, opennextbox maps the type to an apply or force request on the
 * marry data. OpenDivorceSelect answers a partner's request by passing the player's yes or no to
 * ReplyDivorce, and two handlers show the outcome tips.
 */
using UnityEngine;
using XLua;
/// <summary>
/// 夫妻离婚管理
/// to_divorce
/// </summary>
public class ToDivorce : MonoBehaviour
{
    //选择离婚类型
    string curToggle;
    //离婚冷却剩余时间(毫秒数)
    public int lastlogoff;

    public UILabel agreementTitle;
    public UILabel agreementMeg;
    public UILabel forceTitle;
    public UILabel forceTMeg;
    public UILabel disappearTitle;
    public UILabel disappearMeg;
    public UILabel btnLable;

    //截屏图片存放区域
    public UITexture bg;

    private void Awake()
	{

        agreementTitle.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab16");
        agreementMeg.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab17");
        forceTitle.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab18");
        forceTMeg.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab19");
        disappearTitle.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab20");
        disappearMeg.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab21");
        btnLable.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab22");

        //加载背景
        LuaHelper.LoadTexture("lihundiban", (tex) => {
            // A failed load leaves the texture unchanged.
            if (tex != null)
            {
                bg.mainTexture = tex;
            }
        });
    }
	/// <summary>
	/// 选择类型
	/// </summary>
	public void ToggleValueChange()
	{
        // Unchecking also fires this handler, so only a checked toggle in group 302 updates the
        // choice; the toggle's object name must equal one of the type keys that opennextbox tests.
        if(UIToggle.current.value&&UIToggle.current.group==302)
        {
            curToggle = UIToggle.current.gameObject.name;
        }
	}
	/// <summary>
	/// 选择是否同意离婚
	/// </summary>
	public void OpenDivorceSelect()
	{
        string des = SystemManager.database.GetLanguagePark("marry", "Divorce_1");
        // The two callbacks send the player's answer: true for agree and false for refuse.
        UIToolTipManager.Instance.ShowDialogTip(des, OpenDivorce, OpenfDisagreeDivorce, true,
        SystemManager.database.GetLanguagePark("ui_text", "tileClanApply_5"), SystemManager.database.GetLanguagePark("ui_text", "tileApplyTeam_3"));	
	}
    /// <summary>
    /// 同意离婚对方收到的提示
    /// </summary>
    public void DivorForceSucess()
    {
        string des = SystemManager.database.GetLanguagePark("marry", "DivorceAgree");
        UIToolTipManager.Instance.ShowPopTipMessage(des, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }
    /// <summary>
    /// 拒绝离婚目标对方收到的提示
    /// </summary>
    public void DivorForceDefeated()
    {
        string des = SystemManager.database.GetLanguagePark("marry", "DivorceForce");
        UIToolTipManager.Instance.ShowPopTipMessage(des, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }
    /// <summary>
    /// 提示
    /// </summary>
    void OpenDivorce()
    {
        GameDataManager.marryData.ReplyDivorce(true);
    }
    /// <summary>
    /// 提示
    /// </summary>
    void OpenfDisagreeDivorce()
    {
        GameDataManager.marryData.ReplyDivorce(false);
    }
	/// <summary>
	/// 强行离婚
	/// </summary>
	public void DivorceForce()
	{
        string des = SystemManager.database.GetLanguagePark("marry", "Divorceselect");
	}
	/// <summary>
	/// 立即离婚
	/// </summary>
	public void DisappearDivrce()
	{
        string des = SystemManager.database.GetLanguagePark("marry", "DisappearDivrce");
	}
    void openDivorceBox(string data)
    {
        string tmpinfo = SystemManager.database.GetLanguagePark("marry", "clickbox");
        // The type key also serves as the language key for its display name, which fills the
        // clickbox template.
        string info = SystemManager.database.GetLanguagePark("marry", data);
        tmpinfo = DebugTrace.Printf(tmpinfo, new string[] { info });
        // Only the confirm path acts here; the cancel callback is passed as null.
        UIToolTipManager.Instance.ShowDialogTip(tmpinfo,()=> {
            opennextbox(data);
        },null ,true);
    }

    void opennextbox(string type)
    {
        // A name that matches none of the three keys does nothing. The two force variants also
        // close the marry panel and differ only in the flag passed to ForceDivorce.
        if (type == "agreement")
        {
            GameDataManager.marryData.ApplyDivorce();
        }
        else if (type == "force")
        {
            GameDataManager.marryData.ForceDivorce(true);
            GUIManager.MarryPanel.CloseMarry();
        }
        else if (type == "disappear")
        {
            GameDataManager.marryData.ForceDivorce(false);
            GUIManager.MarryPanel.CloseMarry();
        }
    }
    public void OnClickDivorce()
    {
        // No type is chosen until a toggle in group 302 has been checked.
        if (string.IsNullOrEmpty(curToggle))
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "choseDivorce"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        openDivorceBox(curToggle);
    }
}
