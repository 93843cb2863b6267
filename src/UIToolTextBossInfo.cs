/*
 * Shows or hides a boss info pop-up; when shown, the str argument becomes the sprite name of the
 * showinfo image.
 */
using UnityEngine;

public class UIToolTextBossInfo : MonoBehaviour
{
    public UILabel  Title;
    public UILabel  texts;
    public UISprite showinfo;

    public  void show(string title,string str,bool isshow)
    {
        if (isshow == true)
        {
            showinfo.spriteName = str;
            this.gameObject.SetActive(true);
        }
        else
        {
            this.gameObject.SetActive(false);
        }
    }
}
