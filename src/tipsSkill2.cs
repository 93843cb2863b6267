/*
 * On Awake, fills three fixed labels with localized text from the tipsskill2 section, keys
 * tipsskilllab0 to tipsskilllab2.
 */
using UnityEngine;

public class tipsSkill2 : MonoBehaviour{

    public UILabel uilab0;
    public UILabel uilab1;
    public UILabel uilab2;


    void Awake()
    {
        uilab0.text = SystemManager.database.GetLanguagePark("tipsskill2", "tipsskilllab0");
        uilab1.text = SystemManager.database.GetLanguagePark("tipsskill2", "tipsskilllab1");
        uilab2.text = SystemManager.database.GetLanguagePark("tipsskill2", "tipsskilllab2");
    }
}
