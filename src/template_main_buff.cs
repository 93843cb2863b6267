/*
 * UpdateBuff stores the entry and picks its icon from the bless table or the state table, chosen
 * by the bless flag. It then calls the tooltip manager with false as the first argument.
 * OnClickBuff calls the manager again with true for the same stored entry.
 */
using UnityEngine;


public class template_main_buff : MonoBehaviour {

  
    private msg_state_par data;
  
    public UISprite bufficon;

    public template_main_buff()
    {

    }
    public void UpdateBuff(int type, msg_state_par _selfStates)
    {
            data = _selfStates;
            if (_selfStates.bless)
            {
                cfg_skill_bstate _buff = CfgDatabase.svrSkillConfig.get_bless_data((int)data.id);//技能数据表
                // If the id has no row, the icon keeps its previous sprite.
                if (_buff != null)
                {
                    bufficon.spriteName = _buff.icon;
                }
            }
            else
            {
                cfg_skill_state _buff = CfgDatabase.svrSkillConfig.get_state_desc((int)data.id);//技能数据表
                if (_buff != null)
                {
                    bufficon.spriteName = _buff.icon;
                }
            }
            UIToolTipManager.Instance.ShowBuffPad(false, data, gameObject.transform,true);
       
    }

    public void OnClickBuff()
    {
            UIToolTipManager.Instance.ShowBuffPad(true, data, gameObject.transform, false);

    }
}
