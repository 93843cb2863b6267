using UnityEngine;
using XLua;

[Hotfix]
public class playerLoginItem : MonoBehaviour
{
    public UISprite mIcon;
    public GameObject mSlect;
    public UILabel mAwd;
    public UILabel mLvl;

    private int _indexDay;

    private int _data = 0;

    /// <summary>
    /// Looked up from config on every read. The result is null when no login entry matches _data.
    /// </summary>
    public cfg_client_general_login data
    {
        get
        {
            return CfgDatabase.clientGeneralConfig.GetLoginDayLogin(_data);
        }
    }

    public int indexDay
    {
        get
        {
            return _indexDay;
        }
    }

    // Use this for initialization
    void Start()
    {
     
    }

    public void SetData(int data)
    {
        _data = data;
        _setItemMsg();
    }

    /// <summary>
    ///  设置道具信息
    /// </summary>
    void _setItemMsg()
    {
		// With no config entry the item keeps its old contents and is not activated.
		if (data != null)
		{
			// The day index is the config id, not the value passed to SetData.
			_indexDay = data.id;

			mIcon.spriteName = data.icon;
			mAwd.text = SystemManager.database.GetLanguagePark("logindaty", data.desc);
			mLvl.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "logindatydesc1"), new string[] { data.id.ToString() });

			gameObject.SetActive(true);
		}
    }

    //设置选中框
    public void SetSelect(bool select)
    {

        if (mSlect != null)
        {
            mSlect.SetActive(select);
        }

    }

    /// <summary>
    /// Calls SetSelect(false) on every login item and then true on this one, so this item's mSlect
    /// object is the only one shown.
    /// </summary>
    public void OnClickItem()
    {
        for (int t = 0; t < GUIManager.NewServerActive.loginItems.Length; t++)
        {
            GUIManager.NewServerActive.loginItems[t].SetSelect(false);
        }
        SetSelect(true);

        GUIManager.NewServerActive.SetRinghtData(this);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
