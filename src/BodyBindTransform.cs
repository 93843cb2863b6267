/*
 * Keeps a serializable list that pairs configured names with bone Transforms, and the constructor
 * starts it as an empty list.
 */
using UnityEngine;
using System.Collections.Generic;


public class BodyBindTransform : MonoBehaviour {
	public List<BodyBindTransformInfo> infos;//把骨骼节点索引绑定用 ，避免性能消耗
	public BodyBindTransform()
	{
		infos=new List<BodyBindTransformInfo>();
	}
}

[System.Serializable]
public class BodyBindTransformInfo
{
	public string name;//策划关联名字
	public Transform bindtrans;//绑定骨骼对象
}
