/*
 * Scrolls one line of text across a strip. Show strips newlines, repeats the text the requested
 * number of times and puts the label at -gap. UpdateTime must be called from outside on each tick:
 * while text is set it shows the strip and moves the label left by gap. Once the label is past its
 * own width plus 200, it clears the text so the next call hides the strip.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIToolRollTip : MonoBehaviour
{
    public UILabel labInfo;
    private List<string> strList = new List<string>();
    private Vector3 gap = new Vector3(2.5f, 0, 0);
    void Start()
    {
        this.labInfo.transform.localPosition = new Vector3(-0.1f, 0, 0);
    }
    #region Logic
    public void Show(string msg, int times = 1)
    {
        strList.Clear();
        // Starting at -gap makes x nonzero, so the check in UpdateTime lets movement begin.
        this.labInfo.transform.localPosition = Vector3.zero - gap;
        msg = msg.Replace(System.Environment.NewLine, string.Empty);

        if (times > 1)
        {
            string single = msg;
            for (int i = 1; i < times; i++)
            {
                // Each pass appends one more copy of the text, so times = 3 yields three copies.
                msg = msg + "   " + single;
            }
        }

        labInfo.text = msg;

        // The list is cleared at the top of each Show, so it holds at most this one message.
        if (!strList.Contains(msg)) strList.Add(msg);
    }
    #endregion

    public void UpdateTime()
    {
        if (labInfo.text.Length > 0)
        {
            if (this.gameObject.activeSelf == false) this.gameObject.SetActive(true);
            Vector3 value = labInfo.transform.localPosition;
            // A label sitting exactly at x = 0 is not moved.
            if (value.x != 0) labInfo.transform.localPosition = labInfo.transform.localPosition - gap;
            if (this.labInfo.transform.localPosition.x < -(this.labInfo.width + 200))
            {
                this.labInfo.transform.localPosition = Vector3.zero - gap;
                labInfo.text = string.Empty;
            }
        }
        else
        {
            if (this.gameObject.activeSelf == true) this.gameObject.SetActive(false);
        }
    }
}
