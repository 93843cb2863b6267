/*
 * Drives one NPC in the scene. Spawn runs a coroutine on the asset-bundle manager that looks up
 * the NPC template, waits for its model to load, and places it on the terrain. For non-fake NPCs
 * it also adds a shadow, attributes, a recipient entry and a head display, then fires the spawn
 * callbacks. After spawning, Update hides the model when it is far from the player, plays random
 * idle animations, and removes the NPC once its lifetime has elapsed.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using XLua;

[Hotfix]
public class NPCController : BaseController {
	/// <summary>
	/// Awake overwrites this, so Instance points at the most recently awakened NPC.
	/// </summary>
	private static NPCController _instance;

	/// <summary>
	/// 获取NpcController的静态实例
	/// </summary>
	public static NPCController Instance {
		get {
			return _instance;
		}
	}

	/// <summary>
	/// npc模板信息
	/// </summary>
	private	NpcData npcTemplate;

	/// <summary>
	/// 角色创建时间
	/// </summary>
	public double ctm = 0.0;
	
	/// <summary>
	/// 角色创建后经过此时间则删除
	/// </summary>
	public double dis_tm = 0.0;

	public bool IsFakeNpc = false;

	System.Action DoneAction;


	public NPCController()
		: base() {
		updateTick = 0.6f;
		// Default idle interval in seconds; Awake replaces it only when the config value parses as
		// a float.
		playfunnytick = 10;
	}

	void Awake() {
		ObType = ObjectType.Npc;
		_instance = this;

		float cfgTick;
		if(float.TryParse(CfgDatabase.clientGeneralConfig.GetCommonConf("npcplayfunnyIdleTick"), out cfgTick)) {
			playfunnytick = cfgTick;
		}
	}
	
	/// <summary>
	/// 返回npc对应的NpcData信息
	/// </summary>
	/// <returns></returns>
	public NpcData getData() {
		return npcTemplate;
	}

	public void Spawn(NPCInfo info, System.Action<NPCController> doneaction, bool isFake)
	{
		// The coroutine runs on the asset-bundle manager rather than on this component.
		GameManager.assetBundleNew.StartCoroutine(_Spawn(info, doneaction, isFake));
	}

	IEnumerator _Spawn(NPCInfo info, System.Action<NPCController> doneaction, bool isfake) {

		// For example, nid 25 gives IID 100000025.
		IID = info.nid + 100000000;
		ctm = info.ctm;
		dis_tm = info.dis_tm;

		// The rest of the spawn runs one frame later at the earliest.
		yield return null;

		// An unknown nid ends the spawn silently, so neither callback runs.
		if(!SystemManager.database.npcIndexs.TryGetValue((int)info.nid, out npcTemplate)) {
			yield break;
		}

		int modelId = npcTemplate.modelId;
		ABLoadInfo req = GameManager.assetBundleNew.CreateModelAB(modelId, false, false, true, false);
		if(req == null) {
			UnityEngine.Debug.LogError(" npc modelid" + modelId + " not exist");
			yield break;
		}
		while(!req.IsDone) {
			yield return null;
		}
		if(req.objInst == null) {
			yield break;
		}

		MainObject = this.gameObject;
		CoreModel = req.objInst as GameObject;
		// The NPC may have been removed while the model loaded; in that case both objects are
		// destroyed instead of being set up.
		if(IsRemoved) {
			Destroy(this.gameObject);
			Destroy(CoreModel);
			yield break;
		}
		isModelSpawnedOver = true;

		Collider[] cols = MainObject.GetComponentsInChildren<Collider>();
		foreach(Collider co in cols) {
			CheckEnvironment.SetLayer(co.gameObject, SceneLayer.Npc);
			co.isTrigger = true;
		}

		Transform[] ts = MainObject.GetComponentsInChildren<Transform>();
		foreach(Transform t in ts) {
			CheckEnvironment.SetLayer(t.gameObject, SceneLayer.Npc);
		}
		if(CoreModel == null) {
			Debug.Log("generate npc model " + modelId + " error");
			yield break;
		}

		CacheTrans = MainObject.transform;
		CoreModel.transform.SetParent(this.transform);
		CoreModel.transform.localPosition = Vector3.zero;
		CoreModel.transform.localEulerAngles = Vector3.zero;
		CoreModel.transform.localScale = npcTemplate.modelscale * Vector3.one;
		MainObject.transform.position = TerrainWorldManager.RaycastPos(info.pos);
		// nr counts 45-degree steps, so nr 2 faces 90 degrees.
		MainObject.transform.localRotation = Quaternion.Euler(0, 45 * info.nr, 0);
		IsInitial = true;
		ModelReadyInit(false , false);
		// These two lines move the root and all its children to layer 21, after the Npc layer was
		// set above.
		MainObject.layer = 21;
		NGUITools.SetChildLayer(MainObject.transform,21);

		//生成shadow
		if(!isfake) {
			SkillManager.CreateShadow(CoreModel, npcTemplate.radius,
				(GameObject go) => {
					shadow = go.transform;
				});

			components.attr = new Nordarix.AttributeInfo(this);
			components.attr.npcTemplate = this.npcTemplate;

			PlayerManager.Instance.Recipients[IID] = this;

			if(GUIManager.headsDisplay) {
				mHeadInfoIndex = GUIManager.headsDisplay.AddHeadInfo(CoreModel, (int)ObType, npcTemplate.name, null, false, 0, null, null, null, 0);
				GUIManager.headsDisplay.UpdateHeadDisplay(this, false, 0);
			}
		}

		if(info.doAction != null) {
			info.doAction();
		}

		if(isfake) {
			IsFakeNpc = true;
		}

		
		if(doneaction != null) {
			doneaction(this);
		}

		// Fires at most once and is then cleared; a callback registered after the spawn finishes
		// is never invoked.
		if(DoneAction != null)
		{
			DoneAction();
			DoneAction = null;
		}
	}

	public void WhenSpawnDone(System.Action act)
	{
		// Replaces any callback already waiting.
		DoneAction = act;
	}

	private float updateTick;
	private float timer = 0;

	private float playfunnytick;
	private float playfunnyidletmer;



	void Update() {
		if(IsFakeNpc)
			return;

		// The distance check runs every updateTick seconds (0.6 by default) rather than every
		// frame.
		if(timer < UnityEngine.Time.time) {
			timer = UnityEngine.Time.time + updateTick;

			//模型移动隐藏
			if(CoreModel != null && PlayController.Instance != null && PlayController.Instance.CoreModel != null)
			{
				if(Vector3.Distance(CoreModel.transform.position , PlayController.Instance.CoreModel.transform.position) > 10)
				{
					if(CoreModel.activeSelf)
					{
						CoreModel.SetActive(false);
					}
				}
				else
				{
					if(CoreModel.activeSelf == false)
					{
						CoreModel.SetActive(true);
					}
				}
			}
		}

		if(playfunnyidletmer < UnityEngine.Time.time)
		{
			// With playfunnytick 10, the next idle plays 10 to 15 seconds later.
			playfunnyidletmer = UnityEngine.Time.time + playfunnytick + 5 * UnityEngine.Random.value;

			if(AnimState != null && CoreModel.activeSelf)
			{
				AnimState.NpcFunnyIdle();
			}
		}

		// Expiry applies only when both times are set. With ctm 1000 and dis_tm 60, the NPC is
		// removed once the timer reaches 1060. Zeroing both afterwards stops RemoveNpc from being
		// called again.
		if(ctm > 0.0 && dis_tm > 0.0) {
			if(dis_tm <= APP.Instance.timer.getTimer() - ctm) {
				NpcManager.Instance.RemoveNpc(this.IID);
				ctm = 0;
				dis_tm = 0;
			}
		}
	}
}
