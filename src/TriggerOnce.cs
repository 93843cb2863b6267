/*
 * OnTrigger acts on triggerType: Animation plays the named clip, GameObject toggles this object
 * and its direct children, and Particle plays or stops every system in PS. TurnOffFlag selects
 * switching off instead of on. For Animation and Particle, switching off deactivates the object
 * 1.5 seconds later through DisableObjs.
 */
using System;
using UnityEngine;

[Serializable]
public class TriggerOnce : MonoBehaviour
{
	public int Index;

	public eTriggerType triggerType;

	public string clip;

	public float speed;

	public Animation triggerAnim;

	public bool TurnOffFlag;

	public ParticleSystem[] PS;

	public GameObject[] Objs;

	/// <summary>
	/// Values serialized in the scene replace these defaults when the component loads.
	/// </summary>
	public TriggerOnce()
	{
		this.clip = "MyAnimation";
		this.speed = 1f;
	}

	public void OnTrigger()
	{
		if (this.triggerType == eTriggerType.Animation)
		{
			// The clip must exist on triggerAnim, since each indexer lookup is by name.
			this.triggerAnim[this.clip].speed = this.speed;
			this.triggerAnim[this.clip].weight = 1f;
			this.triggerAnim[this.clip].enabled = true;
			if (this.TurnOffFlag)
			{
				this.triggerAnim.Play(this.clip);
				// The string must match the method name DisableObjs exactly, or the delayed
				// deactivation never runs.
				base.Invoke("DisableObjs", 1.5f);
			}
			else
			{
				int i = 0;
				int childCount = base.transform.childCount;
				while (i < childCount)
				{
					base.transform.GetChild(i).gameObject.SetActive(true);
					i++;
				}
				this.triggerAnim.Play(this.clip);
			}
		}
		else if (this.triggerType == eTriggerType.GameObject)
		{
			if (this.TurnOffFlag)
			{
				int j = 0;
				int childCount2 = base.transform.childCount;
				while (j < childCount2)
				{
					// Children are switched off one by one, so they stay inactive even if this
					// object is later re-enabled elsewhere.
					base.transform.GetChild(j).gameObject.SetActive(false);
					j++;
				}
				base.gameObject.SetActive(false);
			}
			else
			{
				base.gameObject.SetActive(true);
				int k = 0;
				int childCount3 = base.transform.childCount;
				while (k < childCount3)
				{
					base.transform.GetChild(k).gameObject.SetActive(true);
					k++;
				}
			}
		}
		else if (this.triggerType == eTriggerType.Particle)
		{
			if (this.TurnOffFlag)
			{
				ParticleSystem[] pS = this.PS;
				for (int i = 0; i < pS.Length; i++)
				{
					ParticleSystem particleSystem = pS[i];
					// By default Stop only halts emission, so live particles keep playing until
					// the object is deactivated.
					particleSystem.Stop();
				}
				base.Invoke("DisableObjs", 1.5f);
			}
			else
			{
				int l = 0;
				int childCount4 = base.transform.childCount;
				while (l < childCount4)
				{
					base.transform.GetChild(l).gameObject.SetActive(true);
					l++;
				}
				ParticleSystem[] pS = this.PS;
				for (int i = 0; i < pS.Length; i++)
				{
					ParticleSystem particleSystem2 = pS[i];
					particleSystem2.Play();
				}
			}
		}
	}

	private void DisableObjs()
	{
		base.gameObject.SetActive(false);
	}
}
