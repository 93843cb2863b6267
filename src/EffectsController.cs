/*
 * Sorts this object's effect children into six tiers and switches them on cumulatively. The Add
 * context-menu command rebuilds the tier lists from the children's names. PlayEffectWithLevel then
 * activates every tier up to the requested level and deactivates the rest. TestPlay steps through
 * the levels on each call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using XLua;

public class EffectsController: MonoBehaviour
{
	/// <summary>
	/// Level that the next TestPlay call will play; it wraps back to 0 after 5.
	/// </summary>
	int _index;
	//GameObject list
	public List<GameObject> level_0 = new List<GameObject>();
	public List<GameObject> level_1 = new List<GameObject>();
	public List<GameObject> level_2 = new List<GameObject>();
	public List<GameObject> level_3 = new List<GameObject>();
	public List<GameObject> level_4 = new List<GameObject>();
	public List<GameObject> level_5 = new List<GameObject>();
	[ContextMenu ("TestPlay")]
	public void TestPlay(){
		// Successive calls play levels 0, 1, 2, 3, 4, 5 and then 0 again, because the check runs
		// before the increment.
		if (_index>5)
		{
			_index=0;
		}
		PlayEffectWithLevel(_index);
		_index++;
	}

	/// <summary>
	/// Tiers are cumulative: level 3 activates level_0 to level_3 and deactivates level_4 and
	/// level_5. A negative level deactivates all six tiers, and any level above 5 activates all of
	/// them.
	/// </summary>
	public void PlayEffectWithLevel(int level)
	{
		for (int i = 0; i < level_0.Count; i++)
		{
			if (level>=0)
			{
				level_0[i].SetActive(true);
			}
			else
			{
				level_0[i].SetActive(false);
			}
		}
		for (int i = 0; i < level_1.Count; i++)
		{
			if (level>=1)
			{
				level_1[i].SetActive(true);
			}
			else
			{
				level_1[i].SetActive(false);
			}
		}
		for (int i = 0; i < level_2.Count; i++)
		{
			if (level>=2)
			{
				level_2[i].SetActive(true);
			}
			else
			{
				level_2[i].SetActive(false);
			}
		}
		for (int i = 0; i < level_3.Count; i++)
		{
			if (level>=3)
			{
				level_3[i].SetActive(true);
			}
			else
			{
				level_3[i].SetActive(false);
			}
		}
		for (int i = 0; i < level_4.Count; i++)
		{
			if (level>=4)
			{
				level_4[i].SetActive(true);
			}
			else
			{
				level_4[i].SetActive(false);
			}
		}
		for (int i = 0; i < level_5.Count; i++)
		{
			if (level>=5)
			{
				level_5[i].SetActive(true);
			}
			else
			{
				level_5[i].SetActive(false);
			}
		}		
	}
	[ContextMenu("Add GameObject")]
	void Add(){
		// Clearing first keeps repeated runs of the command from adding the same objects twice.
		CleanGameObject();
		int count = 0;		
		count=base.gameObject.transform.childCount;		
		if (count>0)
		{
			for (int i = 0; i < count; i++)
			{
				var child = base.gameObject.transform.GetChild(i);
				// A direct child whose name has no digit from 0 to 5 is treated as a container,
				// and its own children are sorted instead; nothing deeper than grandchildren is
				// examined.
				if(!AddToList(child)){
					for (int j = 0; j < child.childCount; j++)
					{
						var item = child.GetChild(j);
						AddToList(item);
					}
				}
			}
		}
	}

	bool AddToList(Transform tf){
		bool re = true;

		// Digits are tested in order from 0 to 5 and the first match wins, so a name like "fx_12"
		// lands in level_0 rather than level_1 or level_2.
		if (tf.name.Contains("0")){
			level_0.Add(tf.gameObject);
		}else if (tf.name.Contains("1")) {
			level_1.Add(tf.gameObject);
		}else if (tf.name.Contains("2")){
			level_2.Add(tf.gameObject);
		}
		else if (tf.name.Contains("3")) {
			level_3.Add(tf.gameObject);
		}
		else if (tf.name.Contains("4")) {
			level_4.Add(tf.gameObject);
		}
		else if (tf.name.Contains("5")){
			level_5.Add(tf.gameObject);
		}else{
			re = false;
		}
		return re;

	}

	void CleanGameObject(){
		level_0.Clear();
		level_1.Clear();
		level_2.Clear();
		level_3.Clear();
		level_4.Clear();
		level_5.Clear();
	}

	void Start () {
		
	}

	void Update () {
		
	}
}
