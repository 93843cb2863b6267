/*
 * Keeps a static reference to the most recently awoken instance and switches two groups of
 * Colorful camera effects on and off. Water effects are enabled and then disabled by a TimerHeap
 * callback after a delay. Radial blur is enabled at a given strength and reset by a coroutine
 * after a wait. Null slots in either array are skipped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Colorful;

public class CameraEffectManager : MonoBehaviour {

    private static CameraEffectManager _instance;
    public static CameraEffectManager Instance
    {
        get
        {
            return _instance;
        }
        set
        {
            _instance = value;
        }
    }
    public WaterEffests[] waterEffs;
    public RadialBlur[] radiusEffs;

    private void Awake( )
    {
        _instance = this;
    }

    /// <summary>
    /// 地图开场相机特效
    /// </summary>
    public void MapChangeCameraEff( float stayTm=2 )
    {
        ChangeWaterEff( true );
        // stayTm is in seconds and the timer takes milliseconds, so the default of 2 becomes 2000.
        Mogo.Util.TimerHeap.AddTimer( (uint)(stayTm*1000) , 0 , () =>
        {
            ChangeWaterEff( false );
        } );
       
    }

    /// <summary>
    /// 水波特效
    /// </summary>
    public void ChangeWaterEff( bool isenable )
    {
        for (int i = 0; i < waterEffs.Length; i++)
        {
            if ( null != waterEffs[i] )
            {
                waterEffs[i].enabled = isenable;
            }
        }
    }

    /// <summary>
    /// 镜头扩散特效
    /// </summary>
    public void CameraRandiusBlurEff(float targetSt=0.1f,float totaltm = 0.5f)
    {
        // Each call starts its own coroutine, so when calls overlap, the earlier one's end turns
        // the blur off while a later one is still waiting.
        StartCoroutine( _cameraRandiusBlurEff(targetSt, totaltm));
    }
    IEnumerator _cameraRandiusBlurEff( float targetSt,float totaltm)
    {
        ChangeRandiusBlurEff(true,targetSt);
        yield return new WaitForSeconds(totaltm);
        // Strength is left at 0 when the blur is disabled, so any later enable must pass its own
        // strength.
        ChangeRandiusBlurEff(false, 0f);
    }

    public void ChangeRandiusBlurEff(bool isenable,float st=0.2f)
    {
        for (int i = 0; i < radiusEffs.Length; i++)
        {
            if (null != radiusEffs[i])
            {
                radiusEffs[i].Strength = st;
                radiusEffs[i].enabled = isenable;
            }
        }
    }

    void OnDestroy()
    {
        // Clearing the static field makes Instance return null once this object is destroyed.
        _instance = null;
    }
}
