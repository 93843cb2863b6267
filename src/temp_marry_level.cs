/*
 * Shows one marriage level row from a Cross.Variant. Awake fills the max-level label from the
 * language table. SetData hides the passed, current and locked markers, writes localized stone and
 * sweetpt texts, then sets lock and State visibility from the show, state and sucess fields.
 * SetPass swaps the current description for the passed marker, and since SetData turns passed off
 * again, SetPass must be called after SetData for that marker to stay visible.
 */
using UnityEngine;
using LitJson;
public class temp_marry_level : MonoBehaviour
{
    //红线
    public GameObject State;
    public GameObject lockl;
    public GameObject Curdesc;
    public GameObject locked;
    public UILabel Stone;
    public UILabel Sweetpt;
    public GameObject passed;
    //已满级
    public UILabel maxLab;
    #region HotFix+Lua
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Awake;
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_SetPass;
    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetData;

    public temp_marry_level()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
            return;
        }
        
    }

    #endregion

    private void Awake()
    {
        if(null != __Hotfix0_Awake)
        {
            __Hotfix0_Awake(this);
            return;
        }
        
        maxLab.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab12");
    }

    //设置为已通过
    public void SetPass()
    {
        if(null != __Hotfix0_SetPass)
        {
            __Hotfix0_SetPass(this);
            return;
        }
        
        Curdesc.gameObject.SetActive(false);
        passed.SetActive(true);
    }

    //设置数据
    public void SetData(Cross.Variant data)
    {
        if(null != __Hotfix0_SetData)
        {
            __Hotfix0_SetData(this, data);
            return;
        }
        
        // A null variant changes nothing, so the previous level's display stays as it was.
        if (data != null)
        {
            passed.SetActive(false);
            Curdesc.SetActive(false);
            locked.SetActive(false);
            // The localized prefix is joined directly to the field's string value with no
            // separator.
            Stone.text = SystemManager.database.GetLanguagePark("newpanel", "marryStone") + data["stone"]._str;
            Sweetpt.text = SystemManager.database.GetLanguagePark("newpanel", "closeValue") + data["sweetpt"]._str;
            //显示为解锁状态
            if (data["show"]._int == 1)
            {
                lockl.SetActive(false);
                Curdesc.SetActive(true);
            }
            else
            {
                lockl.SetActive(true);
                locked.SetActive(true);               
            }

            if (data["state"]._int == 1)//未升级成功
            {
                State.gameObject.SetActive(false);
            }
            else
            {
                State.gameObject.SetActive(true);
            }
            
            //刚好满级
            if (data.ContainsKey("sucess") && data["sucess"]._int == 1)
            {
                State.gameObject.SetActive(true);
                lockl.SetActive(false);
            }       

            
        }
    }
}
