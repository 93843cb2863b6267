/*
 * Runs a chapter popup. Closing it spawns a small back button under chaptersapp, which is
 * destroyed after 3.5 seconds. changeTime runs a countdown label that closes the chapters popup
 * when it ends. The counter starts at 3 and is reset after each run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class chaptersRewards : MonoBehaviour
{
    public GameObject chaptersapp;
    public GameObject Rewards;
    public GameObject chapters;
    public GameObject backchaptersShow;
    public UILabel time;
    private int timeLeft;

    public  chaptersRewards()
    {
        timeLeft = 3;
    }

    void Start ()
    {
	}

	void Update ()
	{
	}
    public void OnClickClose()
    {
        Rewards.SetActive(false);
    }

    public void OnClickCloseChapters()
    {
        chapters.SetActive(false);
       backChaptersShow();//并出现返回小按钮
        

    }
    private void backChaptersShow()
    {
        GameObject obj = GameObject.Instantiate(backchaptersShow);             
        // Local position and scale are set after reparenting, so they apply relative to
        // chaptersapp.
        obj.transform.parent = chaptersapp.transform;       
        obj.transform.localPosition = new Vector3(466, -65, 0);
        obj.transform.localScale = new Vector3(5, 5, 5);
        obj.SetActive(true);
        StartCoroutine(showOver(obj));
            

    }
    IEnumerator showOver(GameObject go)
    {
        yield return new WaitForSeconds(3.5f);
        Destroy(go);
    }

    public void changeTime()
    {
        
        StartCoroutine(Count());
    }
    IEnumerator Count()
    {
        // Shows 3, 2, 1 and 0, one per second, so the close happens about four seconds after
        // changeTime.
        while (timeLeft >= 0)
        {
            time.text = timeLeft + "秒后关闭";
            yield return new WaitForSeconds(1);
            timeLeft--;
        }
        OnClickCloseChapters();//在此调用一下以免下次打开时还在计时状态
        timeLeft = 3;
    }
}
