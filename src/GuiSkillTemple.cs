/*
 * One skill book tile in a list: it shows the book, covers it with an overlay and unlock text
 * while the book is not learned, and lays out a shared child list once. SetBookSkill and
 * SetChildSkills cache the book and its child skills, and OnClickBook later passes both to the
 * skill panel's changebookTxt. The child list transform comes from GUIManager.SkillPanel, so every
 * tile works on that same transform.
 */
using System.Collections.Generic;
using UnityEngine;

public class GuiSkillTemple : MonoBehaviour
{
    public GameObject m_Occlusion;
    public UILabel m_Occlusiontxt;
    public bookSkill book;   
    private Transform ChildList;
    /// <summary>
    /// Starts true in the constructor and is cleared by the first SetChildSkills call, whatever the
    /// child count was.
    /// </summary>
    private bool _firstSet; 

    private skillbooks curbooks;
    private List<skillsInfo> _childData;


    public GuiSkillTemple() {
        _firstSet = true;

    }

    public void SetBookSkill(skillbooks BookData, List<PlayerSkills.cur_process> process)    {

        curbooks = BookData;
        if (!BookData.islearn) {
            SetOcclusion(true, BookData.carr_lvl);
        } else {
            SetOcclusion(false);
        }
        book.Setbook(BookData);       
    }

    public void SetChildSkills(List<skillsInfo> ChildData) {
        // A null list does not replace the cached one, so OnClickBook still passes the last
        // non-null list.
        if (ChildData != null) {
            _childData = ChildData;
        }
        // Runs only once per tile. The first call caches the list transform if needed, then
        // applies the three-child layout.
        if (_firstSet) {
            if (ChildList == null) {
                ChildList = GUIManager.SkillPanel.AttChildList;
            }
            // Only a list of exactly three children activates and places the second and third
            // entries; any other count leaves the positions as they were.
            if (ChildData != null && ChildData.Count == 3) {
                ChildList.GetChild(1).gameObject.SetActive(true);
                ChildList.GetChild(2).gameObject.SetActive(true);
                ChildList.GetChild(0).localPosition = new Vector3(-563f, 49, 0);
                ChildList.GetChild(1).localPosition = new Vector3(-405, -4.5f, 0);
                ChildList.GetChild(2).localPosition = new Vector3(-235, -4.5f, 0);
            }
            _firstSet = false;
        }       
    }

    public void ShowLevelName() {
    }

    public void ShowText() {
    }

    /// <summary>
    /// Does nothing when m_Occlusion is null; the text is rebuilt only when showing with carrlvl
    /// above zero, for example carrlvl 2 looks up "transfar_2" and appends the skill4 text.
    /// </summary>
    public void SetOcclusion(bool value, uint carrlvl = 0) {
        if (m_Occlusion != null) {//遮挡
            if (carrlvl > 0) {
                if (value) {
                    string ss = SystemManager.database.GetLanguagePark("transfer","transfar_"+carrlvl) + SystemManager.database.GetLanguagePark("newpanel", "skill4");
                    m_Occlusiontxt.text = ss;
                }
            }
            m_Occlusion.SetActive(value);
        }
    }

    public void OnClickBook(){
        if (curbooks != null) {
            // Passes false as the third argument, and the click sound plays even when no book has
            // been set.
            GUIManager.SkillPanel.changebookTxt(curbooks, _childData,false);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void SetSelectFrame(bool state) {
        book._setBookSelectState(state);
    }

}
