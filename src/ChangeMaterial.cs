/*
 * Temporarily adds or swaps in an effect material on this object's renderer and puts the captured
 * originals back when the effect ends. Each start method sets the mode and effect index, stamps
 * the start time, then calls _UpdateMaterial, which first undoes any earlier swap before capturing
 * the current materials. Update passes a 0-to-1 progress value to ActionUpDateMaterial each frame
 * until Duration passes, then RestoreValue and Reset end the effect and fire changeOver once.
 */
using System;
using Mogo.Util;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeMaterial : MonoBehaviour {
	/// <summary>
	/// Indexed by the eEffectShaderType values 0 to 2; a slot must be filled before its effect
	/// starts.
	/// </summary>
	public Material[] Materials = new Material[3];
	private Material _oldMat;
	private Material[] _oldMats;
	[SerializeField] private bool _isAdd = true;
	private int currShaderEffect = -1;
	public float Duration = 1;
	public Action<float> ActionUpDateMaterial;

	private Renderer _render;

	public Action changeOver;

	public int GetEffectShaderType() {
		
		return currShaderEffect;
	}



	public void AddHitMaterialEff()
	{
		_isAdd = true;
		isPlaying = true;
		currShaderEffect = eEffectShaderType.HitEffect;
		startTimeTick = Time.time;
		
		_UpdateMaterial();
	}



	public void AddGlowMaterialEff()
	{
		_isAdd = true;
		isPlaying = true;
		currShaderEffect = eEffectShaderType.GlowEffect;
		startTimeTick = Time.time;
		_UpdateMaterial();
	}

	/// <summary>
	/// Restarts elapsed time only, keeping the current materials and callback, so the effect runs a
	/// full Duration from now.
	/// </summary>
	public void RefreshMaterialEff()
	{
		startTimeTick = Time.time;
	}

	public void ReplaceMaterialEff()
	{
		_isAdd = false;
		isPlaying = true;
		currShaderEffect = eEffectShaderType.DieEffect;
		startTimeTick = Time.time;
		_UpdateMaterial();
		
	}
	

	float startTimeTick;
	public bool isPlaying;
	
	void Update()
	{
		if(!isPlaying)
			return;
		// Example: Duration 0.2 with 0.1 s elapsed passes progress 0.5 below; past 0.2 s the
		// effect ends instead.
		if(startTimeTick + Duration < Time.time) 
		{
			RestoreValue();
			this.Reset();
			return;
		}
		if(ActionUpDateMaterial != null)
			ActionUpDateMaterial((Time.time-startTimeTick)/Duration);
			
	}
	
	
	void _UpdateMaterial()
	{
		//还原
		RestoreValue();

		if (Materials==null)
			
		{
			
			return;
		}
		_render = gameObject.GetComponent<Renderer>();
		_oldMat = _render.sharedMaterial;
        _oldMats = _render.sharedMaterials;
		//add
		if(_isAdd) 
		{
			
			// Add mode: two original materials become a three-slot array whose last slot holds the
			// effect material.
			var tmpOldMats_len = _oldMats.Length+1;
			var tmpNewMats = new Material[tmpOldMats_len];
			_oldMats.CopyTo(tmpNewMats, 0);
			//加载材质
			Materials[currShaderEffect].mainTexture = _oldMat.mainTexture; //保持贴图不变
			tmpNewMats[tmpOldMats_len-1] = Materials[currShaderEffect];
			_render.sharedMaterial = Materials[currShaderEffect];
			_render.sharedMaterials = tmpNewMats;
		}
		//replace
		else {
			var tmpOldMats_len = _oldMats.Length;
			if(_oldMat == null)
				return;
			Materials[currShaderEffect].mainTexture = _oldMat.mainTexture; //保持贴图不变
			var tmpNewMats = new Material[tmpOldMats_len];
			for(int i=0; i<tmpNewMats.Length; i++)
			{
				tmpNewMats[i] = Materials[currShaderEffect];
				tmpNewMats[i].mainTexture = _oldMat.mainTexture; //保持贴图不变
			}
			//加载材质
			_render.sharedMaterial = Materials[currShaderEffect];
			_render.sharedMaterials = tmpNewMats;
		}
	}
	
	public void RestoreValue()
	{
		
		if(_oldMat == null)
			return;
		//add
		if(_isAdd) {
			_render.sharedMaterial = _oldMat;
		    _render.sharedMaterials = _oldMats;
		}
		else {
			_render.sharedMaterial = _oldMat;
		    _render.sharedMaterials = _oldMats;
		}
		_oldMat = null;
	    _oldMats = null;
	}
	
	private void Reset()
	{
		isPlaying = false;
		currShaderEffect = -1;
		// Cleared after the call so it runs once per assignment; OnDestroy also comes through
		// here.
		if(changeOver != null)
		{
			changeOver();
			changeOver = null;
		}
	}

	void OnDestroy() {
		Reset();
	}
}

/*
 * materials
*/
public class eEffectShaderType
{
	public static readonly int HitEffect = 0;
	public static readonly int DieEffect =1;
	public static readonly int GlowEffect = 1+1;
}
