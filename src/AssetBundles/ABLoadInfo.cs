/*
 * Holds per-load state for an asset bundle request, plus a pooled wrapper that pairs such a load
 * with a map-related flag. GetObinstGo can first register the load for map-related dynamic
 * unloading, then returns the object as a GameObject. LoadedGoInfo instances are taken from and
 * returned to a shared static pool.
 */
using UnityEngine;

namespace AssetBundles
{
	public class ABLoadInfo
	{
		public string AssetbundleName = string.Empty;
		
		public AssetBundleLoadOperation opration;
		
		public bool sceneneedLoad = true;

		public bool isAdditiveScene;

		public bool IsPublic = true;
		
		private bool done;
		
		public Object objInst;

		public bool DisableInstantiate;

		public AssetType assettype;
		
		public bool IsDone
		{
			get {
				return done;
			}
		}
		
		public void SetDone()
		{
			done = true;
		}

		public GameObject GetObinstGo(bool isMapRelevant = false)
		{
			if (isMapRelevant)
			{
				AssetBundleManagerNew.AddToMapRelDyUnloadAbInfos(this, true);
			}

            // Returns null when objInst is null or is not a GameObject.
            return objInst as GameObject;
		}
	}

	/// <summary>
	/// 装载的GameObject信息
	/// </summary>
	public class LoadedGoInfo
	{
		private static com.ootii.Collections.ObjectPool<LoadedGoInfo> sPool = new com.ootii.Collections.ObjectPool<LoadedGoInfo>(300, 100);

		public static LoadedGoInfo Allocate(ABLoadInfo info, bool isMapRel)
		{
			// When fewer than 50 pooled objects remain, map cache memory is released first, but
			// only if a GameManager instance exists.
			if(sPool.Available < 50)
			{
				Mogo.Util.LoggerHelper.Info("LoadedGoInfo ReleaseMapCacheMemory", true);

				if(GameManager.Instance != null)
					GameManager.Instance.ReleaseMapCacheMemory();
			}

			LoadedGoInfo result = sPool.Allocate();
			if (result == null)
			{
				result = new LoadedGoInfo();
			}

			result.ABLoadInfo = info;

			result.IsMapRel = isMapRel;

			return result;
		}

		public static void Release(LoadedGoInfo rInstance)
		{
			if (rInstance == null)
			{
				return;
			}
			rInstance.ABLoadInfo = null;
			rInstance.ABLoadInfo = null;
			rInstance.IsMapRel = false;
			sPool.Release(rInstance);
		}

		public ABLoadInfo ABLoadInfo;
		public bool IsMapRel;
	}
}
