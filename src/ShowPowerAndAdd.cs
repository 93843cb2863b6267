/*
 * Shows a popup with a power value and its gain, counts the value label up to the new total, then
 * fades the background and hides itself. ShowPower restarts the NumberAnimating coroutine only
 * while the main GUI panel is shown. ClosePowerEff stops the coroutine and hides the popup at
 * once.
 */
using System.Collections;
using UnityEngine;

public class ShowPowerAndAdd : MonoBehaviour {

    public GameObject Bg;
    public UILabel PowerLabel;
    public UILabel PowerAddLabel;

    private int currentNum;
    private int goalNum;
    /// <summary>
    /// Set from the coroutine's first step until it hides the object; while it is set, ShowPower
    /// does not hide the popup.
    /// </summary>
    private bool isRunning;

    public ShowPowerAndAdd() {
    }

    public void ShowPower(int CurrentNum, int AddNum) {
        this.gameObject.SetActive(true);
        TweenAlpha.Begin(Bg, 0.1f, 1f);
        currentNum = CurrentNum;
        goalNum = AddNum + currentNum;
        PowerLabel.text = CurrentNum.ToString();
        PowerAddLabel.text = "+";
        string AddString = AddNum.ToString();
        // Each character of AddNum is appended with a "g" prefix, so 25 becomes "+g2g5".
        for (int i = 0; i < AddString.Length; ++i) {
            string addText = "g" + AddString[i];
            PowerAddLabel.text += addText;
        }
        if (GUIManager.MainGUIPanel.IsShow()) {
            // The coroutine was started by name, so it must be stopped by the same name before a
            // restart; otherwise two runs would step the same counter.
            StopCoroutine("NumberAnimating");
            StartCoroutine("NumberAnimating");
        } else if (isRunning == false) {
            gameObject.SetActive(false);
        }
    }

    private IEnumerator NumberAnimating() {
        isRunning = true;
        yield return null;
        yield return null;
        yield return null;
        while (currentNum < goalNum) {
            // Each step adds a twentieth of the remaining gap, rounded up. From 0 to 100 the steps
            // are 5, 5, and so on, shrinking to 1 near the end, so the loop always reaches goalNum
            // exactly.
            int add = Mathf.CeilToInt((goalNum - currentNum) / 20.0f);
            currentNum = currentNum + add;
            PowerLabel.text = currentNum.ToString();
            yield return null;
            yield return null;
        }
        PowerLabel.text = currentNum.ToString();
        yield return new WaitForSeconds(1f);
        TweenAlpha.Begin(Bg, 0.8f, 0f);
        yield return new WaitForSeconds(0.8f);
        gameObject.SetActive(false);
        isRunning = false;
    }

    public void ClosePowerEff() {
        if (gameObject.activeSelf && GUIManager.MainGUIPanel.IsShow()) {
            StopCoroutine("NumberAnimating");
        }
        isRunning = false;
        gameObject.SetActive(false);
    }
}
