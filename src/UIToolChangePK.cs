/*
 * Lets the player pick a PK mode from toggles whose names end in the mode number. The choice is
 * sent to the server and the tooltip closes. mToggleName remembers the last toggle, so repeated
 * events for the same one send nothing.
 */
using Mogo.Util;
using UnityEngine;

public class UIToolChangePK : MonoBehaviour
{
    private string mToggleName;
    public GameObject toggleParent;
    public UILabel[] alllabs;

    void Awake()
    {
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("toolchangepk", "toolchangepklab" + i);
        }
        OnToggleChange();
	}

    public void OnToggleChange()
    {
        // Because names are compared, a toggle event for the already selected mode sends nothing.
        if (mToggleName != UIButton.current.name)
        {
            mToggleName = UIButton.current.name;
            OnClickSure();
        }
    }

    public void OnClickClose()
    {
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    //修改PK模式
    public void OnClickSure()
    {
        //这里就是修改pk开关
        var pkState = ExtensionMethods.ToUint(mToggleName.Replace("Toggle", ""));
        // The mode comes from stripping Toggle from the name, so Toggle2 sends mode 2.
        GameDataManager.generalData.SendPKState(pkState, 1);
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    //根据玩家的数据作出修改
    public void showPad(bool isShow)
    {
        if (isShow)
        {
            mToggleName = UIButton.current.name;
            gameObject.SetActive(true);
            // After the timer, the toggle whose numeric suffix equals the player's pk_state is
            // checked and its name stored. Inactive toggles are searched too. A later event for
            // that toggle then sends nothing.
            TimerHeap.AddTimer(100, 0, () =>
            {
                UIToggle[] toggles = toggleParent.GetComponentsInChildren<UIToggle>(true);
                for (int i = 0; i < toggles.Length; i++)
                {
                    if (PlayerManager.characterInfo.pk_state == ExtensionMethods.ToUint(toggles[i].name.Replace("Toggle", "")))
                    {
                        toggles[i].value = true;
                        mToggleName = toggles[i].name;
                    }
                }
            });
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
 }
