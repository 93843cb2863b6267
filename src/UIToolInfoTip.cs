/*
 * Fills the title and explanation labels and activates the tip; Show(bool) toggles it without
 * changing the text.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class UIToolInfoTip : MonoBehaviour
{
    public UILabel labTitle;
    public UILabel labExplane;

    public void Show(string title, string info)
    {
        labTitle.text = title;
        labExplane.text = info;
        gameObject.SetActive(true);
    }

    public void Show(bool isShow)
    {
        gameObject.SetActive(isShow);
    }
}
