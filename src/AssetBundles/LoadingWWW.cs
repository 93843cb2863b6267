/*
 * Pairs an in-flight WWW download with a reference count that starts at 1.
 */
using UnityEngine;


namespace AssetBundles
{
	public class LoadingWWW
	{
		public WWW m_www;
		public int m_ReferencedCount;
		
		public LoadingWWW(WWW www)
		{
			m_www = www;
			m_ReferencedCount = 1;
		}
	}
}
