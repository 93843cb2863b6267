/*
 * Fills one preview row with an icon, a name and a state label from a nobility skill config entry,
 * and keeps its avatarid so a click can show that model.
 */
using UnityEngine;

public class PreviewItem : MonoBehaviour
{
    public UISprite TaitanIcon;
    public UILabel TaitanName;
    public UILabel State;
    int avatarid;
    public void SetData(cfg_general_nobility_skill data, int grade, uint selfnoblv,int noblvl, bool isbreak)
    {
        TaitanIcon.spriteName = data.icon;
        TaitanName.text = SystemManager.database.GetLanguagePark("taitanname", data.taitanname.ToString());
        avatarid = data.avatarid;
        // While selfnoblv is below noblvl, the state key is grade+9 on break and grade+1
        // otherwise; for grade 3 that gives "12" or "4". At or above it, the completed text is
        // shown.
        if (selfnoblv < noblvl)
        {
            if (isbreak)
            {
                State.text = SystemManager.database.GetLanguagePark("taitanjihuo", (grade + 9).ToString());                                        
            }
            else
            {
                State.text = SystemManager.database.GetLanguagePark("taitanjihuo", (grade + 1).ToString()); //也有可能小于当前的显示
               
            }
        }
        else
        {
            State.text = SystemManager.database.GetLanguagePark("taitan","compeletecolor");
        }
        
    }
    public void OnClickShowModel()
    {
        GUIManager.WuxunPanel.AddModeToPanel(avatarid);
    }
}
