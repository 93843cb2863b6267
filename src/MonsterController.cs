/*
 * Builds and manages a monster's scene representation from a server info record. Spawn runs _Spawn
 * as a coroutine on the asset bundle manager's object. _Spawn looks up the template, builds a
 * model either through character generation or from the model cache or an asset bundle, then
 * parents, scales, faces and places it on the terrain and registers HUD and head display.
 * UpdateMonster refreshes attributes when the monster is met again, WhenMonsterReSpawn revives it
 * in place, and OnLeave returns the model to the cache, restoring any scale _Spawn changed. Update
 * snaps a running monster to the terrain and processes active states.
 */
using UnityEngine;
using System.Collections;
using Nordarix;

public class MonsterController : MovCharacterController
{
	#region 
	private bool ScaleChanged;
	private float InitialScale = 1.0f;
	public int mid;
	/// <summary>
	/// Each Awake overwrites this, so Instance points to the most recently awakened monster rather
	/// than a unique one.
	/// </summary>
	private static MonsterController _instance;
	public static MonsterController Instance
	{
		get { return _instance; }
	}

	public MonsterInfo _info;



	void Awake()
	{
		_instance = this;

	}

	/// <summary>
	/// 实例化、加载模型（或者精灵模型）、还有装备的武器并显示在npc身上
	/// </summary>
	/// <param name="info">Info.</param>
	public void Spawn(MonsterInfo info)
	{
		// The coroutine belongs to the asset bundle manager, not to this object, so _Spawn checks
		// IsRemoved itself after its waits.
		GameManager.assetBundleNew.StartCoroutine(_Spawn(info));
	}
	IEnumerator _Spawn(MonsterInfo info)
	{
		IID = info.iid;
		_info = info;
		mid = (int)info.mid;
		// For an unknown template id, it logs and stops before any model is loaded, leaving the
		// controller uninitialised.
		if (!SystemManager.database.monsterIndexs.ContainsKey(mid))
		{
			Debug.LogError("monster " + mid + " not exist");
			yield break;
		}

		Monster mmm = SystemManager.database.monsterIndexs[mid];


		this.modelId = mmm.modelId;
		this.isTreasureBox = CfgDatabase.clientGeneralConfig.GetTreasureBoxModelIDs(this.modelId);

		// A template of type 3 is treated as a boss; every other type is a plain monster.
		if (mmm.type == 3)
		{
			ObType = ObjectType.Boss;
		}
		else
		{
			ObType = ObjectType.Monster;
		}

		MainObject = this.gameObject;
		InitConf(info.mid);
		yield return null;

		// needEquip builds a show info from the template (weapon id, then cloth id), replacing any
		// show info the server sent, so the character-generation branch below is taken.
		if (mmm.needEquip == 1)
		{
			msg_showinfo showinfo = new msg_showinfo();
			showinfo.name = mmm.name;
			showinfo.carr = (uint)mmm.monCarr;
			showinfo.sex = (uint)mmm.monSex;
			showinfo.eqp = new System.Collections.Generic.List<uint>();
			showinfo.eqp.Add((uint)mmm.weaponTpid);
			showinfo.eqp.Add((uint)mmm.clothTpid);
			info.showinfo = showinfo;
		}

		if (info.showinfo != null)
		{

			// An existing generator is reused; the coroutine polls it every frame until its model
			// is done.
			if (this.characterGene == null)
			{
				this.characterGene = new CharacterGene(ObjectType.Monster);
				this.characterGene.CreateCharByJobAndSex((int)info.showinfo.carr, (int)info.showinfo.sex, false);
			}
			while (!this.characterGene.isDone)
			{
				yield return null;
			}
			this.CoreModel = this.characterGene.normalRoot;
		}
		else
		{
			// The cache is tried first; on a miss the asset bundle is loaded and awaited. A null
			// load info or null instance ends the spawn without a model.
			this.CoreModel = GameManager.objectCacheMgr.SpawnByModelID(CacheType.ResName_Model, modelId, true);
			if (this.CoreModel == null)
			{
				AssetBundles.AssetBundleManagerNew assetBundle = GameManager.assetBundleNew;
				AssetBundles.ABLoadInfo loadInfo = assetBundle.CreateModelAB(modelId, false, true, true, false);
				if (loadInfo == null)
				{
					yield break;
				}
				while (!loadInfo.IsDone)
				{
					yield return null;
				}
				GameObject g = loadInfo.GetObinstGo(true);
				if (g != null)
				{
					this.CoreModel = g;
				}
			}
		}

		if (this.CoreModel == null)
		{
			yield break;
		}

		// If the monster was removed during the waits above, the root and the model are destroyed
		// instead of shown.
		if (IsRemoved)
		{
			Destroy(this.gameObject);
			Destroy(this.CoreModel);
			characterGene = null;
			yield break;
		}
		isModelSpawnedOver = true;

		// The model stays hidden until WhenSpawned decides whether a cutscene hides it.
		CoreModel.SetActive(false);
		CacheTrans = MainObject.transform;

		components.attr = new Nordarix.AttributeInfo(this);
		components.attr.SetMonsterTemplate(SystemManager.database.GetMonster(mid), info);



		CoreModel.transform.parent = transform;
		CoreModel.transform.localPosition = Vector3.zero;
		CoreModel.transform.localEulerAngles = Vector3.zero;
		// The original x scale is saved so OnLeave can restore a uniform scale before pooling;
		// e.g. 1.0 becomes scaleSize 1.5 here and returns to 1.0 on leave.
		if (mmm.ChangeScale == 1)
		{
			ScaleChanged = true;
			InitialScale = CoreModel.transform.localScale.x;
			CoreModel.transform.localScale = Vector3.one * mmm.scaleSize;
		}
		cfg_client_general_mon monOriConf = CfgDatabase.clientGeneralConfig.GetMonOriConf((uint)mid);
		if (monOriConf != null)
		{
			// Facing uses 45-degree steps, and per-template orientation config takes priority over
			// the server's face; e.g. octOri 3 gives yaw 135.
			MainObject.transform.localEulerAngles = new Vector3(0, 45 * monOriConf.octOri, 0);
		}
		else
		{
			MainObject.transform.localEulerAngles = new Vector3(0, 45 * info.face, 0);
		}
		MainObject.transform.position = TerrainWorldManager.RaycastPos(APP.GetGamePos(info.pos));

		IsInitial = true;


		if (info.showinfo != null)
		{
			ModelReadyInit(true, false);
		}
		else
		{
			ModelReadyInit(false, false);
		}

		// Friendly only when the side id is nonzero and equals the local player's; a zero side id
		// is always enemy.
		if (info.lvlsideid != 0 && (long)info.lvlsideid == PlayerManager.characterInfo.lvlsideid)
		{
			allianceType = AllianceType.FriendMonster;
		}
		else
		{
			allianceType = AllianceType.EnemyMonster;
		}

		SkillManager.CreateShadow(CoreModel, 1, go => { shadow = go.transform; });

		PlayerManager.Instance.AddHeadHudText(GUID);
		PlayerManager.Instance.InitialHudtext(this);


		// Starts false; the born rule here or the cutscene-map check in WhenSpawned can turn it
		// on.
		CanShowName = false;
		if (MonsterManager.Instance.CanShowNameOnBorn(info.mid))
			CanShowName = true;


		WhenSpawned(modelId);



		if (GUIManager.headsDisplay)
		{
			string HeadName;
			// The template name "randpname" makes the label take PlayerManager's getPlayerName
			// result instead.
			if (mmm.name.Equals("randpname"))
			{
				HeadName = PlayerManager.Instance.getPlayerName();
			}
			else
			{
				HeadName = mmm.name;
			}
			if (info.showinfo != null)//这是一个玩家采集怪
			{
				mHeadInfoIndex = GUIManager.headsDisplay.AddHeadInfo(CoreModel, (int)ObType, info.showinfo.name, info.showinfo.camp);
			}
			else//正常怪物头顶显示
			{
				mHeadInfoIndex = GUIManager.headsDisplay.AddHeadInfo(CoreModel, (int)ObType, HeadName, null);
			}
			GUIManager.headsDisplay.UpdateHeadDisplay(this, false, mid);
		}





		IsLeaveHide = false;

		// A monster already dead when loading finishes is hidden and runs death handling rather
		// than the born animation.
		if (IsDead)
		{
			MainObject.SetActive(false);
			OnDeath();
		}
		else
		{

			RefreshShiedShow();
			OnBorn(mmm.playBornAnim, info.mid);
			if (mmm.wuxunLevel > 0)
			{
				PlayerManager.Instance.SetnNobName(this, mmm.wuxunLevel, mmm.camp, true);
			}
		}


	}

	/// <summary>
	/// Cutscenes can hide monsters by model id; otherwise the model is shown, with the fade-in
	/// skipped for collectable monsters.
	/// </summary>
	void WhenSpawned(int mmodelid)
	{
		if (GameManager.Cutscenemgr.CheckMonsterHide(mmodelid))
		{
			IsCutsceneHide = true;
			CoreModel.SetActive(false);
		}
		else
		{
			IsCutsceneHide = false;
			if (!IsCollect)
			{
				ShaderEfectManagerN.PlayMonsterFadeShaderEffect(this, eShaderEffectType.MonsterFadeIn);
			}
			CoreModel.SetActive(true);
		}

		if (MapManager.Instance.IsCurmapCutSceneMap(true))
		{
			CanShowName = true;
		}

		if (_info.showinfo != null)
		{
			// Education visuals are copied only if the equip or weapon part is active; the wing
			// part is copied along with them.
			if ((_info.showinfo.edu_equip != null && _info.showinfo.edu_equip.is_active) ||
                (_info.showinfo.edu_weapon != null && _info.showinfo.edu_weapon.is_active))
			{
				BaseAttrInfo attr = components.attr.mBaseAttrib;
				attr.edu_weapon = _info.showinfo.edu_weapon;
				attr.edu_equip = _info.showinfo.edu_equip;
				attr.edu_wing = _info.showinfo.edu_wing;
				UpdateEduShow();
			}
		}
	}

	void Update()
	{
		if (ObState == ObjectState.Run)
		{
			if (Time.time > raycastPosTime)
			{
				MainObject.transform.position = TerrainWorldManager.RaycastPos(MainObject.transform.position);
				// The threshold advances 0.3 s from its own previous value, not from Time.time, so
				// while it lags it fires on consecutive frames.
				raycastPosTime += 0.3f;
			}
		}
		// States are processed only after _Spawn has created the attributes.
		if (components != null && components.attr != null && components.attr.mBaseAttrib != null)
			if (components.attr.mBaseAttrib._selfStates.Count > 0)
			{
				UpdateStates();
			}
	}
	/// <summary>
	/// Uses MainObject, so it must run after MainObject is set, as _Spawn does. A positive collect
	/// target puts the monster on the Plant layer.
	/// </summary>
	public void InitConf(uint mid)
	{
		cfg_monster_mon mon = CfgDatabase.svrMonsterConfig.get_monster_data(mid);
		if (mon.collect_tar > 0)
		{
			is_collect = mon.collect_tar > 0;
			if (is_collect)
			{
				MainObject.layer = LayerMask.NameToLayer("Plant");
			}
			else
			{
				MainObject.layer = LayerMask.NameToLayer("Monster");
			}
		}
	}
	public bool IsCollect
	{
		get
		{
			return is_collect;
		}
	}

	#endregion

	/// <summary>
    /// 遇怪刷新怪物属性
	/// </summary>
	/// <param name="info">Info.</param>
	public void UpdateMonster(MonsterInfo info)
	{
		// EnterShow runs before the validity check, so it applies even when the rest of the
		// refresh is skipped.
		EnterShow(info.x, info.y);
		if (!IsValid())
		{
			return;
		}

		if (components == null || components.attr == null)
		{
			Debug.LogError("  monster = null " + info.mid);
			return;
		}

		components.attr.SetMonsterTemplate(SystemManager.database.GetMonster((int)info.mid), info);


		if (MonsterManager.Instance.CanShowNameOnBorn(info.mid))
			CanShowName = true;

		if (MapManager.Instance.IsCurmapCutSceneMap(true))
		{
			CanShowName = true;
		}
		// Clearing this lets a treasure box pass ChekIsCloseTreasureBox again.
		IsBoxdie = false;


	}
	public bool IsBoxdie;

	public void WhenMonsterReSpawn(MonsterRespawnInfo mr)
	{
		On_Off_Shadow(true);
		BaseRelive();
		if (MainObject != null)
		{
			ShaderEfectManagerN.PlayMonsterFadeShaderEffect(this, eShaderEffectType.MonsterFadeIn);
			MainObject.SetActive(true);
			// Respawn position is the server x/y at a fixed height of 20, then snapped to terrain;
			// hp and speed are overwritten from the record.
			MainObject.transform.position = TerrainWorldManager.RaycastPos(APP.GetGamePos(new Vector3(mr.x, 20, mr.y)));
		}
		if (components != null)
		{
			if (components.health != null)
			{
				components.health.currenthp = (int)mr.hp;
				components.health.maxHp = (int)mr.max_hp;
				components.health.UpdateUI();
			}
			if (components.attr != null)
			{
				components.attr.mBaseAttrib._speed = mr.speed;
			}
		}
        RefreshShiedShow();
    }

	/// <summary>
	/// Closeness is a square test of under 2 units on both x and z, not a radius; e.g. an offset of
	/// (1.5, 1.9) is close, (2.0, 0) is not.
	/// </summary>
	public bool ChekIsCloseTreasureBox()
	{
		if (isTreasureBox && PlayerManager.Instance != null && CacheTrans != null)
		{
			Vector3 mainpos;
			mainpos = PlayerManager.Instance.PlayerController.CacheTrans.position;
			Vector3 this_pos = CacheTrans.position;
			if (System.Math.Abs(this_pos.x - mainpos.x) < 2f)
			{
				if (System.Math.Abs(CacheTrans.position.z - mainpos.z) < 2f)
				{
					if (IsValid() && !IsBoxdie)
						return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// 怪物离开屏幕
	/// </summary>
	public void OnLeave()
	{

		// Animation and locomotion components are removed before the model is released.
		if (AnimState != null)
		{
			Destroy(AnimState);
		}
		if (animevents != null)
		{
			Destroy(animevents);
		}

		if (components.locomotor != null)
		{
			Destroy(components.locomotor);
		}

		if (ScaleChanged)
		{
			CoreModel.transform.localScale = Vector3.one * InitialScale;
		}
		// If the cache does not take the model back, it is pushed into the pool directly under its
		// model id.
		if (GameManager.objectCacheMgr.DeSpawnGameobject(CacheType.ResName_Model, CoreModel) == false)
		{
			GameManager.objectCacheMgr.CacheExsistGOToCachePool(5, modelId, string.Empty, CoreModel);
		}

		RemoveFromScene();
	}


}
