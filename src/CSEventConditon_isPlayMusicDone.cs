/*
 * A condition that is satisfied once the cutscene audio source tracked by audioMgr has stopped or
 * cannot be found; it ignores its parameters.
 */
using UnityEngine;

/// <summary>
/// 音效是否播放完毕
/// </summary>

public class CSEventConditon_isPlayMusicDone : CSEventCondition
{
    Vector2 targetPos;
    float arrivedis;

    public CSEventConditon_isPlayMusicDone() : base()
    {
        arrivedis = 0.2f;
    }

    public override void OnEnter(object[] param)
    {

    }

    public override bool OnCheck()
    {
        return audioMgr.instance.judeClipIsPlayDone();
    }
    public override void OnExit()
    {
    }
}
