using UnityEngine;
using UnityEngine.SceneManagement;

namespace AssetBundles
{
	/// <summary>
	/// Loads a scene out of an asset bundle: once AssetBundleManagerNew has the bundle, the scene is
	/// loaded by name, additively or alone. When the scene need not be loaded (sceneNeedLoad false),
	/// the operation only waits for the bundle.
	/// </summary>
	public class AssetBundleLoadLevelOperation : AssetBundleLoadOperation
	{
		protected string m_AssetBundleName;
		protected string m_LevelName;
		protected bool m_IsAdditive;
		protected bool m_SceneNeedLoad;
		protected string m_DownloadingError;
		protected AsyncOperation m_Request;
		protected bool m_BundleReady;

		public AssetBundleLoadLevelOperation (string assetbundleName, string levelName, bool isAdditive, bool sceneNeedLoad)
		{
			m_AssetBundleName = assetbundleName;
			m_LevelName = levelName;
			m_IsAdditive = isAdditive;
			m_SceneNeedLoad = sceneNeedLoad;
		}

		public override string ABName ()
		{
			return m_AssetBundleName;
		}

		public override bool Update ()
		{
			if (m_Request != null || m_BundleReady)
				return false;

			LoadedAssetBundle bundle = AssetBundleManagerNew.GetLoadedAssetBundle (m_AssetBundleName, false, out m_DownloadingError);
			if (bundle != null)
			{
				m_BundleReady = true;
				if (m_SceneNeedLoad)
					m_Request = SceneManager.LoadSceneAsync (m_LevelName, m_IsAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single);
				return false;
			}
			return true;
		}

		public override bool IsDone ()
		{
			if (m_Request == null && m_DownloadingError != null)
			{
				Debug.LogError (m_DownloadingError);
				return true;
			}
			if (!m_SceneNeedLoad)
				return m_BundleReady;
			return m_Request != null && m_Request.isDone;
		}
	}
}
