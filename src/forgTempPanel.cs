/*
 * Shows the player's character model with a level-dependent forge effect and a level label.
 * AddModeToPanel, also reached through SetValue, sets the label first. It then respawns the model
 * only when clothing, right weapon or the weapon and cloth flags differ from the values cached on
 * the previous call. Next it reapplies the forge effect and turns the first child to face
 * backwards. Drags on the model parent are passed to the first UIDragRotation found under it.
 */
using XLua;
using UnityEngine;

public class forgTempPanel : MonoBehaviour
{
	public GuiModelBag modelParent;

	public UILabel efflvlLab;

	/// <summary>
	/// The -9999 start value forces a respawn on the first call unless the real values happen to
	/// match it.
	/// </summary>
	private int oldclothing = -9999;

	private int oldweapon_right_ = -9999;

	private bool oldisEduWeapon;

	private bool oldidEduWing;

	private bool oldisEduCloth;

	private UIDragRotation _dragRotate;

	private void Awake()
	{
		UIEventListener.Get(modelParent.gameObject).onDrag += this.OnDragObject;
	}

	private void OnDragObject(GameObject go, Vector2 deltaPos)
	{
		// Looked up lazily, including inactive children, because the model may not exist yet;
		// drags before then do nothing.
		if (this._dragRotate == null && modelParent.GetComponentsInChildren<UIDragRotation>(true).Length > 0)
		{
			this._dragRotate = modelParent.GetComponentsInChildren<UIDragRotation>(true)[0];
		}
		if (this._dragRotate != null)
		{
			this._dragRotate.OnDragObject(deltaPos);
		}
	}

	public void SetValue(int level)
	{
		this.AddModeToPanel(level);
	}

	public void AddModeToPanel(int level)
	{
		this.efflvlLab.text = SystemManager.database.GetLanguagePark("wxshow", level + string.Empty);
		if (PlayerManager.characterInfo == null)
		{
			return;
		}
		if (this.oldclothing != PlayerManager.characterInfo.clothing || this.oldweapon_right_ != PlayerManager.characterInfo.weapon_right_ || this.oldisEduWeapon != PlayerManager.characterInfo.isEduWeapon || this.oldisEduCloth != PlayerManager.characterInfo.isEduCloth)
		{
			this.modelParent.SpawnGuiCharModel(this.modelParent.transform, PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.sex, PlayerManager.characterInfo.clothing, PlayerManager.characterInfo.weapon_right_, 0f, PlayerManager.characterInfo.isEduCloth, PlayerManager.characterInfo.isEduWeapon, null, 150, true, true);
		}
		this.oldclothing = PlayerManager.characterInfo.clothing;
		this.oldweapon_right_ = PlayerManager.characterInfo.weapon_right_;
		this.oldisEduWeapon = PlayerManager.characterInfo.isEduWeapon;
		this.oldidEduWing = PlayerManager.characterInfo.isEduWing;
		this.oldisEduCloth = PlayerManager.characterInfo.isEduCloth;
		// Runs on every call that has character info, even when the model was kept.
		this.modelParent.AddForgeEffectToModel(level, (int)PlayerManager.characterInfo.camp);
		if (this.modelParent.transform.childCount == 0)
		{
			return;
		}
		Transform child = this.modelParent.transform.GetChild(0);
		if (child != null)
		{
			child.localRotation = Quaternion.Euler(0f, 180f, 0f);
		}
	}
}
