/*
 * Shows an experience percentage that Update recomputes every frame as exp1 plus exp2 plus
 * UIToolTipManager's S_exp. Update also hides the display whenever the main GUI panel fades below
 * 0.6 alpha. ShowExperience toggles a detail background and fills its localized texts, and
 * CloseExper forces it shut. GoActive checks the player's level against page data and then either
 * opens the new-server activity pad or shows a tip naming the required level.
 */
using UnityEngine;

public class Experience : MonoBehaviour
{
    public GameObject _bg;
    public GameObject _show;
    public RichText[] _info1;
    public UILabel[] _info2;
    public UILabel _value;
    public UILabel _number;
    public UISprite _Exp;
	/// <summary>
	/// True means the detail background is hidden, so the next ShowExperience call opens it.
	/// </summary>
	bool isOpen = true;

    public UILabel _buy1;
    public UILabel _buy2;
    public UILabel _buy3;
    public UILabel _TopShow;

	public int exp1 = 0;//完成的支线数
	public int exp2 = 0;//竞技场排名

    void Awake()
    {
        _buy1.text = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath1_8");
        _buy2.text = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath1_10");
        _buy3.text = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath1_8");
        _TopShow.text = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath1_9");
    }
    void Update()
    {
		// For example, exp1 20, exp2 15 and S_exp 5 show "40%".
		int _totall = exp1 + exp2+UIToolTipManager.Instance.S_exp;

		// A total of zero or less shows "0%" with a black sprite and its scale tween switched on.
		if (_totall <= 0) 
		{
			_value.text = "0%";
			_Exp.color = new Color (0, 0, 0);
			_Exp.gameObject.GetComponent<TweenScale>().enabled = true;
		} 
		else 
		{
			_value.text = _totall.ToString () + "%";
			_Exp.color = new Color (255, 255, 255);
			_Exp.gameObject.GetComponent<TweenScale>().enabled = false;
		}

        // Makes the display follow the main GUI panel when it fades out.
        if (GUIManager.MainGUIPanel.GetComponent<UIPanel>().alpha < 0.6f)
        {
            _show.gameObject.SetActive(false);
        }
        else
        {
            _show.gameObject.SetActive(true);
        }
    }
    public void ShowExperience()
    {
        if (isOpen)
        {
            _bg.SetActive(true);
            for (int i = 0; i < 3; i++)
            {
                // Fills the texts again on every opening; the rich-text lines use keys 5 to 7 and
                // the labels use keys 2 to 4.
                _info1[i].SetText(SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath1_" + (i + 5)));
                _info2[i].text = SystemManager.database.GetLanguagePark("newserveractive", "fuctionpath1_" + (i + 2));
            }
            isOpen = false;
        }
        else if (!isOpen)
        {
            _bg.SetActive(false);
            isOpen = true;
        }
    }
    public void GoActive()
    {
        OpenSystemPageData OpenSystemPageData = SystemManager.database.getOpenSystemPageDataById(6, 1);

        // The page data gives the required level for the check and the tip message.
        if (PlayerManager.characterInfo.level >= OpenSystemPageData.OpenLevel)
        {
            // Gives PadBase a callback that shows PadShop before the new-server pad is opened.
            PadBase.needCallBack = true;
            PadBase.cachePb = null;
            PadBase.callback = delegate() {
                GUIManager.PadShop.ShowPad(true);
            };
			GUIManager.NewServerActive.SetCurrentType(2,2,0);
			GUIManager.NewServerActive.ShowPad (true);
        }
        else
            UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap2"), new string[]{OpenSystemPageData.OpenLevel.ToString()}), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);

    }
    /// <summary>
    /// Resets isOpen as well, so the next ShowExperience call opens the panel instead of closing
    /// it.
    /// </summary>
    public void CloseExper()
    {
        _bg.SetActive(false);
        isOpen = true;
    }
}
