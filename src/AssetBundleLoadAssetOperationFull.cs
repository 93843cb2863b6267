using UnityEngine;

namespace AssetBundles
{
	/// <summary>
	/// Loads one asset out of an asset bundle: it waits until AssetBundleManagerNew has the bundle
	/// (or an error for it), then asks the bundle for the asset asynchronously.
	/// </summary>
	public class AssetBundleLoadAssetOperationFull : AssetBundleLoadAssetOperation
	{
		protected string m_AssetBundleName;
		protected string m_AssetName;
		protected string m_DownloadingError;
		protected System.Type m_Type;
		protected AssetBundleRequest m_Request = null;

		public AssetBundleLoadAssetOperationFull (string bundleName, string assetName, System.Type type)
		{
			m_AssetBundleName = bundleName;
			m_AssetName = assetName;
			m_Type = type;
		}

		public override string ABName ()
		{
			return m_AssetBundleName;
		}

		public override T GetAsset<T> ()
		{
			if (m_Request != null && m_Request.isDone)
				return m_Request.asset as T;
			return null;
		}

		/// <summary>
		/// Returns true while the operation still has to be updated.
		/// </summary>
		public override bool Update ()
		{
			if (m_Request != null)
				return false;

			LoadedAssetBundle bundle = AssetBundleManagerNew.GetLoadedAssetBundle (m_AssetBundleName, false, out m_DownloadingError);
			if (bundle != null)
			{
				m_Request = bundle.m_AssetBundle.LoadAssetAsync (m_AssetName, m_Type);
				return false;
			}
			return true;
		}

		public override bool IsDone ()
		{
			// A failed download ends the operation without an asset.
			if (m_Request == null && m_DownloadingError != null)
			{
				Debug.LogError (m_DownloadingError);
				return true;
			}
			return m_Request != null && m_Request.isDone;
		}
	}
}
