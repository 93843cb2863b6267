/*
 * Loads a mount model for a master controller and attaches it once the master is ready. SpawnMount
 * sets the type and a new GUID, positions the mount at the master and returns the GUID before any
 * model exists. _SpawnMount waits for the master's components, loads the model from the cache or
 * an asset bundle, and discards everything if the mount or master was removed or the master
 * changed mount meanwhile. Otherwise it parents the model, initialises it and swaps shaders by
 * master kind. OnLeave returns the model to the cache pool.
 */
using System.Collections;
using System.Collections.Generic;
using Nordarix;
using UnityEngine;

public class MountController : BaseController
{
	#region  变量

	/// <summary>
	/// Set in OnDestroy and polled by _SpawnMount; that coroutine runs on the asset bundle manager,
	/// so StopAllCoroutines here does not stop it.
	/// </summary>
	public bool isDestroy = false;
	private int modelId;
	private GameObject mountModelObj;
	#endregion


	private void OnDestroy()
	{
		isDestroy = true;
		StopAllCoroutines();
		mountModelObj = null;
	}

	private void DestroyAction()
	{
		GameObject.Destroy(this);
	}

	public uint SpawnMount(BaseController master, int modelID)
	{
		ObType = ObjectType.Mount;
		GUID = BaseController.GetGUID();
		this.modelId = modelID;


		transform.position = master.CacheTrans.position;

		components.master = master;
		GameManager.assetBundleNew.StartCoroutine(_SpawnMount(modelID));
		// The GUID is returned immediately, while the model is still loading in the coroutine.
		return GUID;
	}


	IEnumerator _SpawnMount(int thismodelid)
	{
		yield return null;

		// Polls every frame until the master's components are initialised, destroying this object
		// if it or its master is removed first.
		while(true)
		{
			if (isDestroy)
			{
				yield break;
			}
			if (IsRemoved || components == null || components.master == null || components.master.isRemoved)
			{
				GameObject.Destroy(gameObject);
				yield break;
			}
			if (components != null && components.master != null && components.master.IsCompInitialed_get == true)
			{
				break;
			}
			yield return null;
		}



		if (isDestroy || IsRemoved)
		{
			GameObject.Destroy(gameObject);
			yield break;
		}

		// Cache first, then asset bundle; a null load info ends the coroutine without destroying
		// this object.
		mountModelObj = GameManager.objectCacheMgr.SpawnByModelID(CacheType.ResName_Model, thismodelid, true);



		if (mountModelObj == null)
		{
			AssetBundles.AssetBundleManagerNew assetBundle = GameManager.assetBundleNew;

			AssetBundles.ABLoadInfo loadInfo = assetBundle.CreateModelAB(thismodelid, false, true, true, false);
			if(loadInfo == null)
			{
				yield break;
			}

			while (!loadInfo.IsDone)
			{
				yield return null;
			}

			mountModelObj = loadInfo.GetObinstGo(true);
		}
		if (mountModelObj == null)
		{
			GameObject.Destroy(gameObject);
			yield break;
		}

		//---防止regen
		if (isDestroy || IsRemoved || components.master == null || !components.master.IsValid() || components.master.isRemoved)
		{
			GameObject.Destroy(gameObject);
			GameObject.Destroy(mountModelObj);
			yield break;
		}
		// A master that switched to another mount id during loading makes this model stale, so
		// both it and this object are destroyed.
		if (components != null && components.master != null && components.master.components != null && components.master.components.mount != null)
		{
			if (components.master.components.mount.currentmountid != modelId)
			{
				GameObject.Destroy(gameObject);
				GameObject.Destroy(mountModelObj);
				yield break;
			}
		}
		isModelSpawnedOver = true;

		mountModelObj.name = "mount";
		mountModelObj.transform.parent = transform;
		mountModelObj.transform.localPosition = Vector3.zero;
		mountModelObj.transform.localEulerAngles = Vector3.zero;

		MainObject = gameObject;
		CoreModel = mountModelObj;
		CacheTrans = MainObject.transform;
		MainObject.tag = "Untagged";
		// The mount root is untagged and placed on the npc layer.
		MainObject.layer = LayerMask.NameToLayer("npc");

		IsInitial = true;

		this.ModelReadyInit(false, false);

		ChangeMountShader();
		// Re-enters the master's shield state so the newly attached mount gets the shield look
		// too.
		if (components.master.IsShield())
		{
			components.master.OnShiedStateEnter();      //如果坐骑在盾状态下
		}

	}


	/// <summary>
	/// 坐骑离开屏幕
	/// </summary>
	public void OnLeave()
	{

		if (AnimState != null)
		{
			Destroy(AnimState);
		}
		if (animevents != null)
		{
			Destroy(animevents);
		}

		if (components != null)
		{
			if (components.locomotor != null)
			{
				Destroy(components.locomotor);
			}
		}
		// If the cache does not take the model back, it is pooled directly under its model id.
		if (GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Model, CoreModel) == false)
		{
			GameManager.objectCacheMgr.CacheExsistGOToCachePool(10, modelId, string.Empty, CoreModel);
		}
		RemoveFromScene();
	}

	/// <summary>
	/// 换上与主角相同的坐骑shader
	/// </summary>
	private void ChangeMountShader()
	{
		BaseController master = null;
		if (components != null && components.master != null)
		{
			master = components.master;
		}
		if (master == null || cacheModelInfo == null)
			return;
		// For the main character, every material whose shader name lacks "mount" gets the main
		// role's mount shader; materials are walked per skinned renderer.
		if (master.ObType == ObjectType.MajorCharacter)
		{
			foreach (SkinnedMeshRenderer r in cacheModelInfo.skinnedMeshRenders)
			{
				if (r != null)
				{
					for (int i = r.materials.Length - 1; i >= 0; i--)
					{
						string shaderName = r.materials[i].shader.name;
						if (shaderName.IndexOf("mount") < 0)
						{
							r.materials[i].shader = PlayerManager.Instance.mainRoleMountShader;
						}
					}
				}
			}
		}
		else if (master.ObType == ObjectType.RemoteCharacter)
		{
			foreach (SkinnedMeshRenderer r in cacheModelInfo.skinnedMeshRenders)
			{
				if (r != null)
				{
					for (int i = r.materials.Length - 1; i >= 0; i--)
					{
						string shaderName = r.materials[i].shader.name;
						if (shaderName.IndexOf("mount") > 0)
						{
							r.materials[i].shader = PlayerManager.Instance.remotePlayerMountShader;
						}
					}
				}
			}
		}
	}

}
