using System.Collections;
using UnityEngine;

public partial class GUIManager
{
	partial void StartCreating(string name)
	{
		StartCoroutine(CreateScreen(name));
	}

	/// <summary>
	/// The prefab comes from its UI bundle, named after the screen in lower case as the game's
	/// panels name theirs (LuaPanelManager), and must carry the screen's script; it is copied while
	/// it is inactive, so the screen wakes (Awake, OnEnable) on its first ShowPad(true), as a
	/// screen kept hidden does. A screen that has no ShowPad (the head display; nothing shows it)
	/// is copied as its prefab is, shown or hidden.
	/// </summary>
	private IEnumerator CreateScreen(string name)
	{
		GameObject uiRoot = GameObject.Find("UI Root/Camera");
		if (uiRoot == null || GameManager.assetBundleNew == null)
		{
			Debug.LogError("cannot load " + name + ": UI Root/Camera or the bundle manager is missing");
			loading.Remove(name);
			yield break;
		}
		AssetBundles.ABLoadInfo abinfo = GameManager.assetBundleNew.CreatUIAB(name.ToLower(), true);
		while (!abinfo.IsDone)
		{
			yield return null;
		}
		loading.Remove(name);
		GameObject prefab = abinfo.objInst as GameObject;
		if (prefab == null)
		{
			Debug.LogError("abinfo.objInst is null  assetBundle path is " + abinfo.AssetbundleName);
			yield break;
		}
		if (prefab.GetComponent(screenScripts[name]) == null)
		{
			Debug.LogError(abinfo.AssetbundleName + " does not carry " + screenScripts[name].Name);
			yield break;
		}
		bool active = prefab.activeSelf;
		prefab.SetActive(active && screenScripts[name].GetMethod("ShowPad", new[] { typeof(bool) }) == null);
		GameObject go = Instantiate(prefab);
		prefab.SetActive(active);
		go.name = name;
		Vector3 scale = go.transform.localScale;
		Vector3 position = go.transform.localPosition;
		go.transform.parent = uiRoot.transform;
		go.transform.localScale = scale;
		go.transform.localPosition = position;
		screens[name] = go;
	}
}
