/*
 * Shows or hides the boss introduction panel; when shown, it loads the boss image and localized
 * introduction text by the same key.
 */
using UnityEngine;

public class Pad_BossInfo : PadBase {
    public TextureManager showname;
    public UILabel showbossinfo;

    #region  System Function
    #endregion

    #region  User Function
    public void ShowBossInfo(string title, string str, bool isshow)
    {
        if (isshow)
        {
            string tempstr = string.Empty;
            // Only these four keys load a suffixed texture, e.g. "hufeng" loads "hufeng_1", while
            // the text lookup keeps the bare key.
            if (str == "hufeng" || str == "wudianzhangjiao" || str == "wulindiaoxiang" || str == "zhenmojianlang")
                tempstr = "_1";

            showname.LoadTextureNow(str + tempstr);
            string text = SystemManager.database.GetLanguagePark("bossintroduction", str);
            showbossinfo.text = text;
            ShowPad(true);
        }
        else
        {
            ShowPad(false);
        }
        
    }
    #endregion
}
