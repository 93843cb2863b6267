/*
 * Holds references to the widgets of a floating head label (name, school, force, VIP icon and
 * level, wuxun label, up to five title sprites and a speech bubble) and switches them on and off.
 * BindHeadinfo, run from the Inspector context menu, looks up children by name according to which
 * template the object is, syncs the cached shown state and hides the object. SetSchoolPosition and
 * SetForcePosition place a widget and record a Has flag, and HeadInfoShowModeChange reads those
 * flags to decide which extras to hide or restore. Show changes the active state through a cached
 * flag and re-picks the force icon's atlas for the current language.
 */
using System.Collections.Generic;
using UnityEngine;

public class HeadTexInfo : MonoBehaviour
{
    [HideInInspector] public GameObject mSubObj;
    /// <summary>
    /// Backing cache for mSubObjTransform, filled on the first get.
    /// </summary>
    private Transform _mSubObjTransform;

    [HideInInspector] public UILabel mLabelName;
    [HideInInspector] public string mName;

    [HideInInspector] public UISprite mForceIcon;
    [HideInInspector] public bool HasForce;
    /// <summary>
    /// X offset applied by SetForcePosition(true); noForceX is used for false and, as an unassigned
    /// static int, starts at 0.
    /// </summary>
    public static int ForceX = -41;
    public static int noForceX;

    [HideInInspector] public UISprite mVipIcon;
    [HideInInspector] public bool HasVipIcon;

    [HideInInspector] public UISprite mVipLevel;
    [HideInInspector] public bool HasVipLevel;

    [HideInInspector] public UILabel mLabelSchool;
    [HideInInspector] public string mSchool;
    [HideInInspector] public uint clanid;
    [HideInInspector] public bool HasSchool;
    /// <summary>
    /// Y offsets SetSchoolPosition applies to the school label: 24 when shown, 0 otherwise.
    /// </summary>
    public static int SchoolY = 24;
    public static int NoSchoolY = 0;

    [HideInInspector] public UILabel mLabelWuxun;
    [HideInInspector] public bool haswuxun;
    [HideInInspector] public string mwuxun;

    /// <summary>
    /// Number of title sprites restored when leaving name-only mode; that loop indexes mTitleIcons
    /// up to this value, so it must not exceed the list's count.
    /// </summary>
    [HideInInspector] public int TitleNum;
    [HideInInspector] public List<UISprite> mTitleIcons = new List<UISprite>();
    [HideInInspector] public Transform mOwner;
    /// <summary>
    /// Mirrors the last state given to Show, or synced in BindHeadinfo; only those two write it, so
    /// it can differ from mSubObj's real state if that is toggled elsewhere, whereas IsShow reads
    /// the hierarchy.
    /// </summary>
    bool isShow = false;
    public Transform mSubObjTransform
    {
        get
        {
            // Requires mSubObj to be assigned before the first read.
            if (_mSubObjTransform == null)
            {
                _mSubObjTransform = mSubObj.transform;
            }
            return _mSubObjTransform;
        }
    }

    string _saveName = string.Empty;

    /// <summary>
    /// Write-once while empty: the first non-empty value sticks, e.g. after BindHeadinfo stores
    /// "cloneBody", renaming the object does not change SaveName.
    /// </summary>
    public string SaveName
    {
        set
        {
            if (_saveName == string.Empty)
            {
                _saveName = value;
            }

        }

        get
        {

            return _saveName;
        }
    }

    [HideInInspector] public List<string> ownedtitles = new List<string>();
    [HideInInspector] public UISprite mSideSp;
    [HideInInspector] public uint disableTalkTimer;
    [HideInInspector] public UISprite mSpriteSpeak;
    [HideInInspector] public UILabel mLableSpeak;

    public bool OnlyNameMode = false;

    /// <summary>
    /// Refreshes anchors of the optional widgets, skipping any that are unbound; the name and
    /// school labels are not included.
    /// </summary>
    public void UpdateAnchors()
    {
        if (mForceIcon != null)
        {
            mForceIcon.UpdateAnchors();
        }
        if (mVipIcon != null)
        {
            mVipIcon.UpdateAnchors();
        }
        if (mVipLevel != null)
        {
            mVipLevel.UpdateAnchors();
        }
        if (mLabelWuxun != null)
        {
            mLabelWuxun.UpdateAnchors();
        }
        for (int i = 0; i < mTitleIcons.Count; i++)
        {
            if (mTitleIcons[i] != null)
            {
                mTitleIcons[i].UpdateAnchors();
            }
        }
    }
    /// <summary>
    /// Records HasSchool as well as moving the label, so HeadInfoShowModeChange will later toggle
    /// the school label only if this was called with true.
    /// </summary>
    public void SetSchoolPosition(bool flag)
    {
        if (flag)
        {
            mLabelSchool.transform.localPosition = new Vector3(0, SchoolY, 0);
            HasSchool = true;
        }
        else
        {
            mLabelSchool.transform.localPosition = new Vector3(0, NoSchoolY, 0);
            HasSchool = false;
        }
    }

    /// <summary>
    /// Same pattern as SetSchoolPosition: stores HasForce for HeadInfoShowModeChange alongside the
    /// position.
    /// </summary>
    public void SetForcePosition(bool flag)
    {
        if (flag)
        {
            mForceIcon.transform.localPosition = new Vector3(ForceX, 0, 0);
            HasForce = true;
        }
        else
        {
            mForceIcon.transform.localPosition = new Vector3(noForceX, 0, 0);
            HasForce = false;
        }
    }

    public void Show(bool flag)
    {
        // Skipping an unchanged state also skips ChangeAtlas, so the atlas is re-chosen only on a
        // real show or hide.
        if(isShow == flag)
        {
            return;
        }
        mSubObj.SetActive(flag);
        isShow = flag;
        ChangeAtlas(); 
    }

    /// <summary>
    /// False whenever a parent is inactive, even if this object's own active flag is set.
    /// </summary>
    public bool IsShow
    {
        get
        {
            return mSubObj.activeInHierarchy;
        }
    }

    /// <summary>
    /// Only widgets whose Has flag (or TitleNum) is set are touched, so widgets never flagged keep
    /// their current enabled state in both modes.
    /// </summary>
    public void HeadInfoShowModeChange(bool onlyName)
    {
        this.OnlyNameMode = onlyName;
        if (onlyName)
        {
            if (HasForce)
            {
                mForceIcon.enabled = false;
            }
            if (HasVipIcon)
            {
                mVipIcon.enabled = false;
            }
            if (HasVipLevel)
            {
                mVipLevel.enabled = false;
            }
            if (HasSchool)
            {
                mLabelSchool.enabled = false;
            }
            if (haswuxun)
            {
                mLabelWuxun.enabled = false;
            }
            if (TitleNum > 0)
            {
                // Hides every entry in the list regardless of TitleNum.
                for (int i = 0; i < mTitleIcons.Count; i++)
                {
                    mTitleIcons[i].enabled = false;
                    mTitleIcons[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (HasForce)
            {
                mForceIcon.enabled = true;
            }
            if (HasVipIcon)
            {
                mVipIcon.enabled = true;
            }
            if (HasVipLevel)
            {
                mVipLevel.enabled = true;
            }
            if (HasSchool)
            {
                mLabelSchool.enabled = true;
            }
            if (haswuxun)
            {
                mLabelWuxun.enabled = true;
            }
            if (TitleNum > 0)
            {
                // Restores only the first TitleNum entries, so surplus title sprites stay hidden
                // after leaving name-only mode.
                for (int i = 0; i < TitleNum; i++)
                {
                    mTitleIcons[i].gameObject.SetActive(true);
                    mTitleIcons[i].enabled = true;
                }
            }
        }
    }
    [ContextMenu("bindheadInfo")]
    public void BindHeadinfo( )
    {
        // SaveName only takes this if it is still empty.
        SaveName = gameObject.name;
        mSubObj = this.gameObject;
        // Syncing isShow first keeps Show(false) below from returning early when the object starts
        // active.
        isShow = mSubObj.activeSelf;
        // Which children get bound depends on the object's name; a name matching no branch binds
        // nothing and leaves the object in its current state.
        if (gameObject.name == "cloneBody")
        {
            mLabelName = ExtensionMethods.FindByTrans(gameObject, "name").GetComponent<UILabel>();
            mLabelSchool = ExtensionMethods.FindByTrans(gameObject, "school").GetComponent<UILabel>();
            mLabelWuxun = ExtensionMethods.FindByTrans(gameObject, "wuxun").GetComponent<UILabel>();
            mForceIcon = ExtensionMethods.FindByTrans(gameObject, "force").GetComponent<UISprite>();
            mVipIcon = ExtensionMethods.FindByTrans(gameObject, "vip").GetComponent<UISprite>();
            mVipLevel = ExtensionMethods.FindByTrans(gameObject, "viplevel").GetComponent<UISprite>();
         
            // Replaces the list so that index 0 to 4 map to title1 to title5 in order.
            mTitleIcons = new List<UISprite>();
            mTitleIcons.Add(ExtensionMethods.FindByTrans(gameObject, "title1").GetComponent<UISprite>());
            mTitleIcons.Add(ExtensionMethods.FindByTrans(gameObject, "title2").GetComponent<UISprite>());
            mTitleIcons.Add(ExtensionMethods.FindByTrans(gameObject, "title3").GetComponent<UISprite>());
            mTitleIcons.Add(ExtensionMethods.FindByTrans(gameObject, "title4").GetComponent<UISprite>());
            mTitleIcons.Add(ExtensionMethods.FindByTrans(gameObject, "title5").GetComponent<UISprite>());
            mSpriteSpeak = ExtensionMethods.FindByTrans(gameObject, "SpeakBack").GetComponent<UISprite>();
            mLableSpeak = ExtensionMethods.FindByTrans(gameObject, "speakwords").GetComponent<UILabel>();
            // The speech bubble starts hidden whatever state the prefab saved.
            mLableSpeak.enabled = false;
            mSpriteSpeak.enabled = false;
            // isShow was synced to the object's active state above, so this call deactivates an
            // active instance.
            Show(false);
        }
        else if (gameObject.name == "cloneBodyName" || gameObject.name == "cloneBodyDeliveryName")
        {
            // Name-only templates bind just the name label; other references keep whatever they
            // held before.
            mLabelName = ExtensionMethods.FindByTrans(gameObject, "name").GetComponent<UILabel>();
            Show(false);
        }
        else if (gameObject.name == "cloneBodyGraveName")
        {
            // The grave template adds the wuxun label to the name.
            mLabelName = ExtensionMethods.FindByTrans(gameObject, "name").GetComponent<UILabel>();
            mLabelWuxun = ExtensionMethods.FindByTrans(gameObject, "wuxun").GetComponent<UILabel>();
            Show(false);
        }

      
    }



    /// <summary>
    /// For each bound title sprite that has children, destroys the first child when this component
    /// is disabled; Unity defers the destruction to the end of the frame.
    /// </summary>
    void OnDisable()
    {
        for (int i = 0; i < mTitleIcons.Count; i++)
        {
            if (mTitleIcons[i] != null)
            {
                if (mTitleIcons[i].transform.childCount > 0)
                {
                    Destroy(mTitleIcons[i].transform.GetChild(0).gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Chooses the force icon atlas by the current language; simplified Chinese and any language
    /// without its own case use HeadWords_Atlas.
    /// </summary>
    void ChangeAtlas()
    { 
        if(mForceIcon == null)
        {
            return;
        }
        switch (LocalizationManager.Instance.LanguageType)
        {
            case LanguageType.simplechinese:
                mForceIcon.atlas = PreloadObjectManager.Instance.HeadWords_Atlas;
                break;
            case LanguageType.English:
                mForceIcon.atlas = PreloadObjectManager.Instance.HeadWords_Atlas_EN;
                break;
            case LanguageType.TaiYu:
                mForceIcon.atlas = PreloadObjectManager.Instance.HeadWords_Atlas_TAI;
                break;
            default:
                mForceIcon.atlas = PreloadObjectManager.Instance.HeadWords_Atlas;
                break;
        }
    }
}
