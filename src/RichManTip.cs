/*
 * Shows a text tip panel and hides it again. While the PadPlayCraps panel is open, its ShaiziTrs
 * and RoleTrs objects are hidden when the tip opens and shown again when it closes.
 */
using UnityEngine;

public class RichManTip : MonoBehaviour
{
	public UILabel Desc;

    /// <summary>
    /// 显示tip框
    /// </summary>
    /// <param name="data"></param>
    public void ShowRichManTip(string data)
    {
        Desc.text = data;
        this.gameObject.SetActive(true);
        if (GUIManager.PadPlayCraps.gameObject.activeInHierarchy)
        {
            GUIManager.PadPlayCraps.ShaiziTrs.SetActive(false);
            GUIManager.PadPlayCraps.RoleTrs.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 关闭tip
    /// </summary>
    public void CloseTip()
    {
        this.gameObject.SetActive(false);
        // activeInHierarchy is checked again here, so the dice and role objects are restored only
        // if that panel is still open.
        if (GUIManager.PadPlayCraps.gameObject.activeInHierarchy)
        {
            GUIManager.PadPlayCraps.ShaiziTrs.SetActive(true);
            GUIManager.PadPlayCraps.RoleTrs.gameObject.SetActive(true);
        }
    }
}
