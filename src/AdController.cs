/*
 * Toggles an ad detail panel: opening it copies the icon sprite and two texts from source widgets
 * into the panel, and a second call closes it.
 */
using UnityEngine;
public class AdController : MonoBehaviour
{
    public GameObject AdContent;
    public UISprite Icon;
    public UILabel Content1;
    public UILabel Content2;

    public UISprite IconSprite;
    public UILabel txt1;
    public UILabel txt2;

    public void ShowAdContent()
    {
        if (AdContent.activeSelf)
        {
            CloseAdContent();
            return;
        }
        AdContent.SetActive(true);
        Icon.spriteName = IconSprite.spriteName;
        Icon.MakePixelPerfect();

        // Each two-character sequence of backslash and n in the source text becomes a real line
        // break, so "a\nb" typed literally shows on two lines.
        Content1.text = txt1.text.Replace("\\n", "\n");
        Content2.text = txt2.text.Replace("\\n", "\n");
    }

    public void CloseAdContent()
    {
        AdContent.SetActive(false);
    }
}
