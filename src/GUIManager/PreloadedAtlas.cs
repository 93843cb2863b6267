public partial class GUIManager
{
	public UIAtlas GetPreloadedAtlas(string name)
	{
		return PreLoadUIManager.Instance.GetPreloadedAtlas(name);
	}

	/// <summary>
	/// Shows an icon of the preloaded icon atlas on the sprite (the atlas is set only when it has
	/// none).
	/// </summary>
	public void _LoadTexture(string iconName, UISprite sprite)
	{
		if (sprite.atlas == null)
		{
			sprite.atlas = GetPreloadedAtlas("AllIcon_Atlas");
		}
		sprite.spriteName = iconName;
	}
}
