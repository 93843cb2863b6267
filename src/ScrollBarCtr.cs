/*
 * Bobs the object's sprite with a ping-pong tween and fades it once the progress bar on the same
 * object is nearly full. Start adds the tween only if none exists; Update sets the alpha every
 * frame.
 */
using UnityEngine;

public class ScrollBarCtr : MonoBehaviour
{
    private UIProgressBar uibar;
	private UISprite arrow;

    // Use this for initialization
	void Start ()
	{
	    uibar = gameObject.GetComponent<UIProgressBar>();
	    arrow = gameObject.GetComponent<UISprite>();
	    if (gameObject.GetComponent<TweenPosition>() == null)
	    {
	        TweenPosition tw = gameObject.AddComponent<TweenPosition>();
	        tw.duration = 0.3f;
            tw.from = transform.localPosition + new Vector3(0, -4, 0);
            tw.to = transform.localPosition + new Vector3(0, 4, 0);
            tw.style = UITweener.Style.PingPong;
	    }
	
	}
	
    void Update()
	{
        if (gameObject.activeSelf && uibar != null)
		{
            // Above 0.95 the alpha 0.01 nearly hides the arrow without disabling it, so the tween
            // keeps running.
            if (uibar.value > 0.95f)
            {
                arrow.alpha = 0.01f;
            }
            else
            {
                arrow.alpha = 1f;
            }
        }
	}
}
