/*
 * One camera move toward a target view, giving outbound and return speeds, the stay time on
 * arrival and a start delay, which alone is stored as an int.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraViewParamConfig {
	[ColumnMapping("视角位移ID")]
    public int CameraMoveID;
	[ColumnMapping("目标视角")]
    public int TargetView;
	[ColumnMapping("去速度")]
    public float ToSpeed;
	[ColumnMapping("回速度")]
    public float BackSpeed;
	[ColumnMapping("到达停留时间")]
    public float ArriveStay;
	[ColumnMapping("位移延迟")]
    public int StartDelay;
}
