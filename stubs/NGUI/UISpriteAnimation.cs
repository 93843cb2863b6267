// Stand-in for NGUI's UISpriteAnimation: plays the sprites of its UISprite's atlas whose names
// start with namePrefix, in name order, framesPerSecond to a second, over and over.
// The game's addition: OnceDoneAction runs each time the last frame has been shown.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public int framesPerSecond = 30;
    public string namePrefix = "";
    public System.Action OnceDoneAction;

    UISprite mSprite;
    readonly List<string> mSpriteNames = new List<string>();
    int mIndex;
    float mDelta;
    bool mActive = true;

    public bool isPlaying { get { return enabled && mActive; } }

    void Start()
    {
        RebuildSpriteList();
    }

    void Update()
    {
        if (!mActive || mSpriteNames.Count < 2 || framesPerSecond <= 0 || mSprite == null) return;
        mDelta += Time.unscaledDeltaTime;
        float rate = 1f / framesPerSecond;
        while (mActive && mDelta >= rate)
        {
            mDelta -= rate;
            if (++mIndex >= mSpriteNames.Count)
            {
                mIndex = 0;
                if (OnceDoneAction != null) OnceDoneAction();
            }
            mSprite.spriteName = mSpriteNames[mIndex];
        }
    }

    public void RebuildSpriteList()
    {
        mSprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (mSprite == null || mSprite.atlas == null) return;
        foreach (UISpriteData sp in mSprite.atlas.spriteList)
            if (string.IsNullOrEmpty(namePrefix) || sp.name.StartsWith(namePrefix, System.StringComparison.Ordinal)) mSpriteNames.Add(sp.name);
        mSpriteNames.Sort(string.CompareOrdinal);
    }

    public void Play()
    {
        mActive = true;
    }

    public void Pause()
    {
        mActive = false;
    }

    /// <summary>Back to the first frame, playing.</summary>
    public void ResetToBeginning()
    {
        mActive = true;
        mIndex = 0;
        mDelta = 0f;
        if (mSprite != null && mSpriteNames.Count > 0) mSprite.spriteName = mSpriteNames[0];
    }
}
