/*
 * Animates a two-state lock slider after play is called. While isplay is set, Update calls changge
 * every frame, which moves Slider.value down toward 0 if _isSlide is true, showing the locked
 * thumb, or up toward 1 otherwise. Reaching either end stops the animation, flips _isSlide and
 * swaps the label colours and localized text. RestSlide puts the thumb, value and text back in the
 * slide state at value 1.
 */
using UnityEngine;

public class sliderControl : MonoBehaviour 
{
    public UISprite thumb;//滑动条 拖动器的图片
    public UISlider Slider;//滑动条
    public float spacetime = 0.2f;// 滑动条运动的速度
    bool _isSlide = true;//是否可以滑动
    bool isplay = false;//判断是否为播放动画
    public UILabel txt;
	// Use this for initialization
	void Start () 
	{

	}

    public void play() 
	{
        isplay = true; //开始播放动画
	}

    public bool GetSlider() 
	{
        return _isSlide;
	}

	// Update is called once per frame
	void Update () 
	{
        if (isplay) 
		{
            changge();
		}
	}

    void changge() 
	{
        if (_isSlide)//滑动锁定
		{
            if (isplay)//如果需要播放动画
            {
                thumb.spriteName = "锁定";
                // At 0.2 per second the thumb travels the full slider in about 5 seconds. The step
                // uses frame time.
                Slider.value -= spacetime * Time.deltaTime;
                // Uses <= because the per-frame step rarely lands exactly on 0.
                if (Slider.value <= 0)
                {
                    isplay = false;
                    _isSlide = false;
                    txt.color = new Color(218 / 255.0f, 240 / 255.0f, 1.0f);
                    txt.effectColor = new Color(0.0f, 52 / 255.0f, 128 / 255.0f);
                    txt.text = SystemManager.database.GetLanguagePark("newpanel", "lock");
                }
            }
		}
        else//解锁滑动
        {
            if (isplay)
            {
                thumb.spriteName = "滑动";
                Slider.value += spacetime * Time.deltaTime;
                if (Slider.value >= 1)
                {
                    isplay = false;
                    _isSlide = true;
                    txt.color = new Color(1.0f, 1.0f, 1.0f);
                    txt.effectColor = new Color(129/255.0f,60/255.0f,0.0f);
                    txt.text = SystemManager.database.GetLanguagePark("newpanel", "slide");
                }
            }
        }
	}
    /// <summary>
    /// Does not clear isplay, so a running animation continues from value 1.
    /// </summary>
    public void RestSlide() 
	{
        _isSlide = true;
        thumb.spriteName = "滑动";
        Slider.value = 1;
        txt.text = SystemManager.database.GetLanguagePark("newpanel", "slide");
	}
}
