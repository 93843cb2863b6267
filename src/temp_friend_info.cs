/*
 * Drives one friend row in a list. Awake hooks click and hover on the row's own object, and
 * SetData stores a msg_buddy and shows its name. Hovering toggles the Selection sprite, and a
 * click hands the stored entry to the marry panel's page through SetSelectionFriend. Each method
 * first checks its static hotfix delegate and, when one is set, calls it and skips the C# body.
 */
using UnityEngine;
using LitJson;
public class temp_friend_info : MonoBehaviour
{
    #region HotFix+Lua
    /// <summary>
    /// When one of these is assigned, it replaces the matching constructor or method entirely; when
    /// it is null, the C# body runs.
    /// </summary>
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Awake;
    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetData;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_closeSelection;
    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_OnClickName;
    private static XLua.__Gen_Hotfix_Delegate68 __Hotfix0_OnHoverName;

    public temp_friend_info()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
            return;
        }
        
    }

    #endregion

    //名称
    public UILabel Name;
    public UISprite Selection;
    
    /// <summary>
    /// Only SetData sets this, so it stays null until then, and a click before SetData passes null
    /// on to SetSelectionFriend.
    /// </summary>
    private msg_buddy _data;

    public void Awake()
    {
        if(null != __Hotfix0_Awake)
        {
            __Hotfix0_Awake(this);
            return;
        }
        
        UIEventListener.Get(gameObject).onClick = OnClickName;
        UIEventListener.Get(gameObject).onHover = OnHoverName;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="data"></param>
    public void SetData(msg_buddy data)
    {
        if(null != __Hotfix0_SetData)
        {
            __Hotfix0_SetData(this, data);
            return;
        }
        
        _data = data;
        // A null entry still overwrites _data but leaves the previous name on the label.
        if (data != null)
        {
            Name.text = _data.name;
        }
    }

    public void closeSelection()
    {
        if(null != __Hotfix0_closeSelection)
        {
            __Hotfix0_closeSelection(this);
            return;
        }
        
        NGUITools.SetActive(Selection.gameObject,false);
    }
    public void OnClickName(GameObject go)
    {
        if(null != __Hotfix0_OnClickName)
        {
            __Hotfix0_OnClickName(this, go);
            return;
        }
        
        GUIManager.MarryPanel._getMarryPage.SetSelectionFriend(_data);
    }

    public void OnHoverName(GameObject go, bool state)
    {
        if(null != __Hotfix0_OnHoverName)
        {
            __Hotfix0_OnHoverName(this, go, state);
            return;
        }
        
        NGUITools.SetActive(Selection.gameObject, state);
    }
}
