/*
 * Loads an AssetBundleManifest like a full asset load. Once the request finishes, it hands the
 * manifest to AssetBundleManagerNew together with the asset type given at construction.
 */
using UnityEngine;

namespace AssetBundles
{
	public class AssetBundleLoadManifestOperation : AssetBundleLoadAssetOperationFull
	{
		private AssetType currentAssettype;
		private bool isUIManifest;
		public AssetBundleLoadManifestOperation (string bundleName, string assetName, System.Type type, AssetType assettype = AssetType.Normal) : base (bundleName, assetName, type)
		{
			currentAssettype = assettype;
		}

		public override bool Update ()
		{
			base.Update ();

			if (m_Request != null && m_Request.isDone) {
				AssetBundleManagerNew.SetManifest (GetAsset<AssetBundleManifest> (),currentAssettype);
				// Returning false marks the operation as finished; returning true keeps it being
				// updated.
				return false;
			} else {
				return true;
			}
		}
	}
}
