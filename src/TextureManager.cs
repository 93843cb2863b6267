using UnityEngine;

/// <summary>
/// Shows a named texture on its UITexture: LoadTextureNow loads it (or TextureName's texture when
/// no name is given) and sets it as currentTex's texture.
/// </summary>
public class TextureManager : MonoBehaviour
{
	public string TextureName = string.Empty;

	public UITexture currentTex;

	public void LoadTextureNow(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			name = TextureName;
		}
		if (string.IsNullOrEmpty(name))
		{
			return;
		}
		if (currentTex == null)
		{
			currentTex = GetComponent<UITexture>();
		}
		LuaHelper.LoadTexture(name, delegate(Texture2D tex)
		{
			if (currentTex != null)
			{
				currentTex.mainTexture = tex;
			}
		});
	}
}
