/*
 * Shows a short message that drifts upward and then hides itself. Show sets the text, puts the
 * label back at the origin and sets a lifetime. The owner must call UpdateState every frame. While
 * time remains, it re-shows the tip if it is hidden and below y 400, then moves the label up.
 */
using UnityEngine;

public class ToolQuickTip : MonoBehaviour {

	public UILabel lab;
    private float statetime = 0;
	

    public void Show(string msg,float time = 0)
    {
        lab.text = msg;
        lab.transform.localPosition = new Vector3(0,0,0);
        statetime = time;
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
    public void UpdateState()
    {
        if(statetime>0)
        {
            if (!gameObject.activeSelf)
            {
                if (lab.transform.localPosition.y < 400)
                    gameObject.SetActive(true);
            }
            // The step shrinks as time runs out; with a lifetime of 2, the first step is 0.8
            // units.
            lab.transform.localPosition += new Vector3(0, 0.4f * statetime, 0);
            statetime -= Time.deltaTime;
        }
        else
        {
            Hide();
        }
    }
}
