/*
 * Drives a health bar built from four sprites. UpdateHp sets the main fill to hp/maxhp, while
 * hp2Sprite keeps the previous fill and Update snaps it to the new value once a one-second timer
 * runs out. The bar is hidden at full health, at zero or below, and on map id 100, and onUpdateHp
 * is invoked after every update. OnDisable hides the sprites and OnDestroy clears the callback and
 * controller reference.
 */
using XLua;
using UnityEngine;

public class HeadTextDisplay: MonoBehaviour
{
    public  delegate void OnUpdateHp(HeadTextDisplay headTextDisplay);

    public OnUpdateHp onUpdateHp;

    public BaseController basecontroller;

    public UISprite hpSprite;

    public UISprite hp2Sprite;

    public UISprite hpBgSprite;

    public UISprite hphightSprite;

    public HUDText hudText;

    public Transform target;

    /// <summary>
    /// Seconds left before hp2Sprite catches up to hpSprite; 0 means nothing is pending.
    /// </summary>
    private float gap;

    private void Start()
    {


    }

    void OnDisable()
    {
        if (hpSprite)
        {
            hpSprite.enabled = false;
        }
        if (hpBgSprite)
        {
            hpBgSprite.enabled = false;
        }
        if (hphightSprite)
        {
            hphightSprite.enabled = false;
        }
        if (hp2Sprite)
        {
            hp2Sprite.enabled = false;
        }
    }

    void OnDestroy()
    {
        onUpdateHp = null;
        basecontroller = null;
    }

    public void ShowHideSprite(bool bFlag)
    {
        if (hpSprite)
        {
            hpSprite.enabled = bFlag;
           
        }
        if (hpBgSprite)
        {
           hpBgSprite.enabled = bFlag;
        }
        if (hphightSprite)
        {
            hphightSprite.enabled = bFlag;
           
        }
        if (hp2Sprite)
        {
            hp2Sprite.enabled = bFlag;
        }
    }

    public bool HpEnable
    {
        get
        {
            // Unity's object-to-bool conversion makes this false when hpSprite is unassigned or
            // destroyed.
            return hpSprite && hpSprite.enabled;
        }
        set
        {
            // The setter toggles all four sprites together, gated on hpSprite existing.
            if (hpSprite)
            {
                hpSprite.enabled = value;
                hpBgSprite.enabled = value;
                hphightSprite.enabled = value;
                hp2Sprite.enabled = value;
            }
        }
    }

    private void Update()
    {
        if (gap > 0)
        {
            // E.g. gap 1 with 0.3 s frames reaches 0.7, 0.4, 0.1, then -0.2, when the trailing
            // fill snaps and the timer resets.
            gap -= Time.deltaTime;
            if (gap < 0)
            {
                hp2Sprite.fillAmount = hpSprite.fillAmount;
                gap = 0;
            }
        }
    }

    public void UpdateHp(int hp, int maxhp)
    {
        if (hp != maxhp)
        {
            if (!HpEnable)
            {
                HpEnable = true;
            }
            // The trailing sprite keeps the old fill so the lost portion stays visible until
            // Update catches it up.
            hp2Sprite.fillAmount = hpSprite.fillAmount;
            // Cast to float avoids integer division: hp 30, maxhp 120 gives 0.25 rather than 0.
            hpSprite.fillAmount = (float)hp / maxhp;
            gap = 1;
            if (hp <= 0)
            {
                HpEnable = false;
            }

        }
        else
        {
            // At full health the fill is reset to full and the bar hidden.
            hpSprite.fillAmount = 1;
            if (HpEnable)
            {
                HpEnable = false;
            }
        } 

        if (onUpdateHp != null)
        {
            onUpdateHp(this);
        }
        // Checked after the callback, so on map id 100 the bar ends up hidden regardless of the
        // branch above.
        if ((GameManager.luaMapMgr.currMapId == 100))
        {
            HpEnable = false;
        }
    }
}
