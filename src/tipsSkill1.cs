/*
 * On Awake, fills four fixed labels with localized text from the tipsskill1 section, keys
 * tipsskilllab0 to tipsskilllab3, before the tooltip is first shown.
 */
using UnityEngine;

public class tipsSkill1 : MonoBehaviour {

    public UILabel uilab0;
    public UILabel uilab1;
    public UILabel uilab2;
    public UILabel uilab3;


    void Awake()
    {
        uilab0.text = SystemManager.database.GetLanguagePark("tipsskill1", "tipsskilllab0");
        uilab1.text = SystemManager.database.GetLanguagePark("tipsskill1", "tipsskilllab1");
        uilab2.text = SystemManager.database.GetLanguagePark("tipsskill1", "tipsskilllab2");
        uilab3.text = SystemManager.database.GetLanguagePark("tipsskill1", "tipsskilllab3");
    }
}
