/*
 * Defines loads that yield a typed asset, plus a simulated variant that wraps an object which
 * already exists.
 */
using UnityEngine;


namespace AssetBundles
{
	public abstract class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
	{
		public abstract T GetAsset<T>() where T : UnityEngine.Object;
	}
	public class AssetBundleLoadAssetOperationSimulation : AssetBundleLoadAssetOperation
	{
		Object m_SimulatedObject;

		public AssetBundleLoadAssetOperationSimulation (Object simulatedObject) 
		{
			m_SimulatedObject = simulatedObject;
		}

		public override T GetAsset<T>()
		{
			// Returns null when the wrapped object is not a T.
			return m_SimulatedObject as T;
		}
		
		public override bool Update ()
		{
			// Needs no updating and reports done at once, so waiting on it finishes immediately.
			return false;
		}
		
		public override bool IsDone ()
		{
			return true;
		}
	}
}
