/*
 * Holds one screen-shake preset keyed by a level id: delay, per-axis shake and rotation amounts,
 * distance, speed, decay and a repeat count. Properties pack the axis floats into Vector3 values
 * and clamp the count.
 */
using System;
using UnityEngine;
using XLua;

[System.Serializable]
public class ShakeParamConfig {
	[ColumnMappingAttribute("震屏分类ID")]
	public int ShakeLevel;
	[ColumnMappingAttribute("震动延迟")]
	public int ShakeDelay;
	[ColumnMappingAttribute("震动量X")]
	public float ShakeAmountX;
	[ColumnMappingAttribute("震动量Y")]
	public float ShakeAmountY;
	[ColumnMappingAttribute("震动量Z")]
	public float ShakeAmountZ;
	[ColumnMappingAttribute("旋转量X")]
	public float RotationAmountX;
	[ColumnMappingAttribute("旋转量Y")]
	public float RotationAmountY;
	[ColumnMappingAttribute("旋转量Z")]
	public float RotationAmountZ;
	[ColumnMappingAttribute("距离")]
	public float Distance;
	[ColumnMappingAttribute("速度")]
	public float Speed;
	[ColumnMappingAttribute("衰减")]
	public float Decay;
	[ColumnMappingAttribute("震动次数")]
	public int _shakeNum;

	public int ShakeNum {
		get {
			// Zero or negative counts read as 1, e.g. 0 or -2 give 1 while 3 stays 3.
			if (_shakeNum <= 0) {
				return 1;
			}
			return _shakeNum;
		}
	}

	public Vector3 ShakeAmount
	{
		get {
			return new Vector3(ShakeAmountX, ShakeAmountY, ShakeAmountZ);
		}
	}

	public Vector3 RotationAmount
	{
		get {
			return new Vector3(RotationAmountX, RotationAmountY, RotationAmountZ);
		}
	}
}
