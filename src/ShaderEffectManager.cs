/*
 * Plays timed material effects on a target's skinned meshes through a ChangeMaterial component.
 * Each Play method reuses the component cached on target.cacheModelInfo or finds or adds one on a
 * suitable renderer, builds that effect's material from ListShader on first use, installs a
 * callback that animates shader properties from the 0-to-1 progress, and starts the effect. The
 * component and effect type are written back to the target, and later calls read them to refresh,
 * block or replace a running effect. The Play methods read their settings through Instance, set in
 * Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using Mogo.Util;

public class ShaderEffectManager : MonoBehaviour {
	
	public List<Shader> ListShader; 
	
	public float durationTest = 3;
	public float delayTest = 3;

	
	[SerializeField] 
	private AnimationCurve hitAnimCurve;
	
	public float hitStrenth = 4.4f;//_Strength,发光强度
	[SerializeField] 
	private Color hitInColor = new Color(0.9f,0.68f,0.1f);   //_In_Red,_In_Green,_In_Blue,
	[SerializeField] 
	private Color hitOutColor = new Color(0.9f,0.68f,0.1f);   //_Out_Red,_Out_Green,_Out_Blue,

	[SerializeField]
	private Color glowColor = new Color(0.9f,0.68f,0.1f); 
	[SerializeField] 
	private AnimationCurve glowAnimCurve = AnimationCurve.EaseInOut(0f, 1f, 1f, 0f);
	[SerializeField]
	private AnimationCurve dieAnimCurve = AnimationCurve.EaseInOut(0f, 1f, 1f, 0f);
	/// <summary>
	/// Set in Awake and cleared in OnDestroy; the Play methods dereference it, so it must exist
	/// before any effect plays.
	/// </summary>
	public static ShaderEffectManager Instance;
	void Awake()
	{
		Instance = this;
	}

	void OnDestroy()
	{
		if(ListShader != null)
		{
			ListShader.Clear();
			ListShader = null;
		}
		Instance = null;
	}

	public static void PlayerHitEffect(BaseController target, float duration = 0.2f)
	{
		if(target == null || target.cacheModelInfo == null)
			return;
		ChangeMaterial changeMaterial = target.cacheModelInfo.changeMaterial;
		if(changeMaterial != null) {
			// A running glow blocks hits: the hit is dropped while the target's last effect is
			// glow and the component is still playing.
			if(changeMaterial.isPlaying && target.lastEffectShaderType == eEffectShaderType.GlowEffect)
				return;
			// A hit during a running hit only restarts its timer, keeping the current materials
			// and callback.
			if(changeMaterial.isPlaying && changeMaterial.GetEffectShaderType() == eEffectShaderType.HitEffect && changeMaterial.GetEffectShaderType() == target.lastEffectShaderType)
            {
                changeMaterial.RefreshMaterialEff();
                return;
            }
        }
		else {
            // With no cached component, characters use their active body mesh; other objects scan
            // skinnedMeshRenders from the last entry back and take the first active, enabled one.
            if (target.ObType == ObjectType.MajorCharacter || target.ObType == ObjectType.RemoteCharacter)
			{
			    //角色采用的替换形象的策略
			    if (target.characterGene != null  )
			    {
				    var baseMesh = target.characterGene.baseMesh;
				    var newMesh = target.characterGene.newMesh;
				    SkinnedMeshRenderer curSkinnedMeshRenderer = null;
				    if(baseMesh != null && baseMesh.gameObject.activeSelf)
					    curSkinnedMeshRenderer = baseMesh;
				    if(newMesh != null && newMesh.gameObject.activeSelf)
					    curSkinnedMeshRenderer = newMesh;
				    // The new mesh wins when both are active because it is checked second; a null
				    // baseMesh leaves changeMaterial null and ends in the error log below.
				    if(baseMesh != null && curSkinnedMeshRenderer != null) {
					    changeMaterial = curSkinnedMeshRenderer.gameObject.GetComponent<ChangeMaterial>();
					    if(changeMaterial == null)
						    changeMaterial = curSkinnedMeshRenderer.gameObject.AddComponent<ChangeMaterial>();
				    }
			    }
		    }
		    else {
			    for(int i = target.cacheModelInfo.skinnedMeshRenders.Length-1; i>=0; i--)
			    {
				    var renders = target.cacheModelInfo.skinnedMeshRenders[i];
				    if(renders != null && renders.gameObject.activeSelf && renders.enabled) {
					    changeMaterial = renders.gameObject.GetComponent<ChangeMaterial>();
					    if(changeMaterial == null)
						    changeMaterial = renders.gameObject.AddComponent<ChangeMaterial>();
					    break;
				    }
			    }
		    }
		}
		
		
		if(changeMaterial == null)
		{
			Debug.LogError("changeMaterial   is  null  !!!!");
			return;
		}
		
		// Built once per component from ListShader[0] and reused by later hits.
		if(changeMaterial.Materials[eEffectShaderType.HitEffect] == null)
		{
			changeMaterial.Materials[eEffectShaderType.HitEffect] = new Material(Instance.ListShader[eEffectShaderType.HitEffect]);
			changeMaterial.Materials[eEffectShaderType.HitEffect].SetFloat("_Strength", Instance.hitStrenth);
			changeMaterial.Materials[eEffectShaderType.HitEffect].SetColor("_In", Instance.hitInColor);
			changeMaterial.Materials[eEffectShaderType.HitEffect].SetColor("_Outside", Instance.hitOutColor);
		}
		changeMaterial.Duration = duration;
		// The callback reads Instance each frame, so inspector changes apply to running effects.
		// Example: if hitAnimCurve gives 0.5 at progress t, every channel of hitOutColor, alpha
		// included, is halved for the outline.
		changeMaterial.ActionUpDateMaterial = (t) =>
		{
			if(changeMaterial != null && changeMaterial.Materials[eEffectShaderType.HitEffect] != null)
			{
				//_Strength,发光强度
				changeMaterial.Materials[eEffectShaderType.HitEffect].SetFloat("_Strength", Instance.hitStrenth);
				//变白部分颜色
				changeMaterial.Materials[eEffectShaderType.HitEffect].SetColor("_In", Instance.hitInColor);

				//边缘部分颜色
				float curValue = Instance.hitAnimCurve.Evaluate(t);
				changeMaterial.Materials[eEffectShaderType.HitEffect].SetColor("_Outside", Instance.hitOutColor*curValue);
			}
            
		};
		changeMaterial.AddHitMaterialEff();
		// Caching the component and type lets the next call take the refresh or block paths above.
		target.cacheModelInfo.changeMaterial = changeMaterial;
		target.lastEffectShaderType = changeMaterial.GetEffectShaderType();
	}

	public static void PlayGlowEffect(BaseController target, float duration)
	{
		if(target == null || target.cacheModelInfo == null)
			return;
		ChangeMaterial changeMaterial = target.cacheModelInfo.changeMaterial;
		if(changeMaterial != null)
		{
			// Only a running glow is refreshed; a running hit or die effect is replaced by
			// starting the glow.
			if(changeMaterial.isPlaying && target.lastEffectShaderType == eEffectShaderType.GlowEffect && changeMaterial.GetEffectShaderType() == target.lastEffectShaderType)
			{
				//refresh  start
				changeMaterial.RefreshMaterialEff();
				return;
			}
		}
		else
		{
			for(int i = target.cacheModelInfo.skinnedMeshRenders.Length-1; i>=0; i--)
			{
				var renders = target.cacheModelInfo.skinnedMeshRenders[i];
				if(renders != null && renders.enabled) {
					changeMaterial = renders.gameObject.GetComponent<ChangeMaterial>();
					if(changeMaterial == null)
						changeMaterial = renders.gameObject.AddComponent<ChangeMaterial>();
					break;
				}
			}
		}
		
		if(changeMaterial == null)
		{
			Debug.LogError("changeMaterial   is  null  !!!!");
			return;
		}
		
		if(changeMaterial.Materials[eEffectShaderType.GlowEffect] == null)
		{
			// Built from the hit shader with fixed strength 4.4 and a black outline until the
			// first update.
			changeMaterial.Materials[eEffectShaderType.GlowEffect] = new Material(Instance.ListShader[eEffectShaderType.HitEffect]);
			changeMaterial.Materials[eEffectShaderType.GlowEffect].SetFloat("_Strength", 4.4f);
			changeMaterial.Materials[eEffectShaderType.GlowEffect].SetColor("_In", Instance.glowColor);
			changeMaterial.Materials[eEffectShaderType.GlowEffect].SetColor("_Outside", Color.black);
		}
		changeMaterial.Duration = duration;
		changeMaterial.ActionUpDateMaterial = (t) =>
		{
			if(changeMaterial != null && changeMaterial.Materials[eEffectShaderType.GlowEffect] != null)
			{
				//_Strength,发光强度
				changeMaterial.Materials[eEffectShaderType.GlowEffect].SetFloat("_Strength", 4.4f);
				//变白部分颜色
				changeMaterial.Materials[eEffectShaderType.GlowEffect].SetColor("_In", Instance.glowColor);

				//边缘部分颜色
				float curValue = Instance.glowAnimCurve.Evaluate(t);
				// With the default curve, falling from 1 at t=0 to 0 at t=1, t=0.5 gives a
				// mid-grey outline.
				changeMaterial.Materials[eEffectShaderType.GlowEffect].SetColor("_Outside", new Color(curValue,curValue,curValue,1));
			}
            
		};
		changeMaterial.AddGlowMaterialEff();
		target.cacheModelInfo.changeMaterial = changeMaterial;
		target.lastEffectShaderType = changeMaterial.GetEffectShaderType();
	}

	public static void PlayDieEffect(BaseController target, float duration, Action effectChangeOver)
	{
		if(target == null || target.cacheModelInfo == null)
			return;

		ChangeMaterial changeMaterial = target.cacheModelInfo.changeMaterial;
		if(changeMaterial != null)
		{
			if(changeMaterial.isPlaying && target.lastEffectShaderType == eEffectShaderType.DieEffect && changeMaterial.GetEffectShaderType() == target.lastEffectShaderType)
			{
				//refresh  start
				changeMaterial.RefreshMaterialEff();
				return;
			}
		}
		// This scan runs even with a cached component and has no break, so it ends on the
		// lowest-index enabled renderer, replacing the cached one whenever any enabled renderer
		// exists. A renderer already using a shader whose name contains "Additive" or the die
		// shader's name makes the whole call return without starting anything or invoking
		// effectChangeOver.
		for(int j = target.cacheModelInfo.skinnedMeshRenders.Length-1; j>=0; j--)
		{
			var renders = target.cacheModelInfo.skinnedMeshRenders[j];
			if(renders != null && renders.enabled) {
				var i = renders.sharedMaterials.Length - 1;
				for(;i>=0;i--)
				{
					if(renders.sharedMaterials[i].shader.name.Contains("Additive") || renders.sharedMaterials[i].shader.name.Contains(Instance.ListShader[eEffectShaderType.DieEffect].name))
					{
						return;
					}
				}
				changeMaterial = renders.gameObject.GetComponent<ChangeMaterial>();
				if(changeMaterial == null)
					changeMaterial = renders.gameObject.AddComponent<ChangeMaterial>();
			}
		}
		if(changeMaterial == null)
		{
			Debug.LogError("changeMaterial   is  null  !!!!");
			return;
		}
		// No parameters are set here because _CutFactor is driven entirely by the update callback.
		if(changeMaterial.Materials[eEffectShaderType.DieEffect] == null)
		{
			changeMaterial.Materials[eEffectShaderType.DieEffect] = new Material(Instance.ListShader[eEffectShaderType.DieEffect]);
		}
		
		
		// The swap starts only after the FrameTimerHeap delay of 1500u; if the target or its model
		// is gone by then, effectChangeOver is invoked directly so the caller still learns the
		// effect is over.
		FrameTimerHeap.AddTimer(1500u,0,()=>
		{
			if (null == target || null==target.CoreModel)
			{
				if (null != effectChangeOver)
				{
					effectChangeOver();
				} 
				return;
			}
			changeMaterial.Duration = duration;
			changeMaterial.ActionUpDateMaterial = (t) =>
			{
				// The default curve takes _CutFactor from 1 down to 0 over Duration.
				float curValue = Instance.dieAnimCurve.Evaluate(t);
				if(changeMaterial != null)
					changeMaterial.Materials[eEffectShaderType.DieEffect].SetFloat("_CutFactor", curValue);

			};
			// The component calls this from Reset when the effect runs out or the component is
			// destroyed.
			changeMaterial.changeOver = effectChangeOver;
			changeMaterial.ReplaceMaterialEff();
			target.cacheModelInfo.changeMaterial = changeMaterial;
			target.lastEffectShaderType = changeMaterial.GetEffectShaderType();
		});

	}
	
    /// <summary>
    /// Tints each enabled renderer by dragon name; Renderer.material gives each renderer its own
    /// material instance, leaving the shared material unchanged. An unlisted name logs one error
    /// per enabled renderer.
    /// </summary>
    public static void ChangeBodyShaderColor(string monsterName,SkinnedMeshRenderer[] skinnedMeshs)
    {
        if (monsterName == null || skinnedMeshs.Length == 0)
            return;
			for (int i = 0; i < skinnedMeshs.Length; i++) {
				if(skinnedMeshs[i].enabled)
					switch (monsterName) {
						case "Dragon_golden":
							skinnedMeshs[i].material.SetColor("_Color",new Color(1f,0.6f,0f,1));
							break;
						case "Dragon_bronze":
							skinnedMeshs[i].material.SetColor("_Color",new Color(0.25f,0.78f,0.34f,1));
							break;
                        case "Dragon_silver":
  							skinnedMeshs[i].material.SetColor("_Color",new Color(0.5f,0.5f,0.5f,1));
							break;
                        case "Dragon_platnium":
							skinnedMeshs[i].material.SetColor("_Color",new Color(1f,1f,1f,1));
							break;
                        case "Dragon_diamond":
  							skinnedMeshs[i].material.SetColor("_Color",new Color(1f,1f,1f,1));
							break;
                        default:
  							Debug.LogError("there is no that kind of dragon"+monsterName);
							break;
					}
			}
        
       
    }
}
