/*
 * Manages one rideable mount per controller. GetOnMount either shows the hidden mount of the same
 * model id or spawns a new MountController object. When that object is ready, MountInitReady
 * parents the rider's transform to the mount's bind point, points the camera at the mount for the
 * major character and sets riding state. HideMount deactivates the mount but keeps it, ShowMount
 * reactivates it and reruns the ready step, and GetDownMount releases it. mountInst,
 * currentmountid and IsHideMount are the state every method reads.
 */
using UnityEngine;

namespace Nordarix
{
	public class Mount
	{
		public BaseController inst;

		public MountController mountInst;

		public int currentmountid;

		public bool IsHideMount = true;

		public Transform addon_lefthand_child;

		public Transform addon_lefthand;

		public Transform addon_lefthand_back;

		public Transform characterRoot;

		public Transform TargetCamera;

		private float cameraHight = 1.5f;

		public Mount(BaseController es)
		{
			inst = es;
		}

		private void OnDestroy()
		{
			addon_lefthand = null;
			addon_lefthand_back = null;
			addon_lefthand_child = null;
			characterRoot = null;
			inst = null;
			TargetCamera = null;
		}

		public bool HasMunt()
		{
			if (mountInst == null)
			{
				return false;
			}
			return true;
		}

		public void GetOnMount(int modelId)
		{
			// Same model already spawned: it is only shown, not spawned again, and a mount that is
			// already visible is left as is.
			if (mountInst != null && currentmountid == modelId)
			{
				if (IsHideMount)
				{
					ShowMount();
				}
			}
			else
			{
				currentmountid = modelId;
				_spawnMount(currentmountid, inst, inst.CacheTrans.position, inst.CacheTrans.localEulerAngles.y);
			}
		}

		private void _spawnMount(int modelId, BaseController master, Vector3 pos, float rotation)
		{
			GameObject gameObject = null;
			if (gameObject == null)
			{
				gameObject = new GameObject();
			}
			gameObject.SetActive(true);
			gameObject.name = string.Format("{0}{1}", "mount", inst.GUID);
			gameObject.transform.position = pos;
			gameObject.transform.localEulerAngles = new Vector3(0f, rotation, 0f);
			gameObject.transform.parent = PlayerManager.Instance.mountParent.transform;
			MountController mountController = gameObject.AddComponent<MountController>();
			if (mountController == null)
			{
				Object.Destroy(gameObject);
			}
			CheckEnvironment.SetLayer(gameObject, SceneLayer.Npc);
			NGUITools.SetChildLayer(gameObject.transform, LayerMask.NameToLayer("npc"));
			mountInst = mountController;
			// mountInst is assigned before SpawnMount, so the ready callback sees the new
			// controller even if it fires during that call.
			mountInst.BcInitialReady = MountInitReady;
			mountController.SpawnMount(master, modelId);
		}

		private void MountInitReady()
		{
			// If the rider or the mount became unusable while loading, the mount is released
			// instead of being attached.
			if (inst == null || !inst.IsValid() || mountInst == null || mountInst.CacheTrans == null)
			{
				if (mountInst != null)
				{
					mountInst.OnLeave();
				}
				return;
			}
			// Captured only when still unset, so HideMount and GetDownMount put the rider back
			// under the parent it had before its first ride.
			if (characterRoot == null)
			{
				characterRoot = inst.CacheTrans.parent;
			}
			IsHideMount = false;
			if (mountInst != null)
			{
				mountInst.SetEntityPosition(inst.CacheTrans.position);
				mountInst.SetRotation(inst.CacheTrans.localEulerAngles.y);
			}
			// Makes the rider a child of the mount's bind transform with zero local position and
			// rotation, so the rider moves with the mount.
			TransferPosition(inst.CacheTrans, mountInst.cacheModelInfo.mountBindTrans);
			inst.CacheTrans.localPosition = Vector3.zero;
			if (inst.ObType == ObjectType.MajorCharacter)
			{
				CameraController.Instance.TargetTransform = mountInst.CacheTrans;
			}
			inst.AnimState.SetAction(90);
			inst.UpDownNameTrans(true);
			inst.readyState = eReadyState.Mount;
			// A running rider plays the move animation and a standing one plays idle; in any other
			// state the mount is hidden again straight away.
			if (inst.AnimState != null)
			{
				if (inst.ObState == ObjectState.Run)
				{
					inst.AnimState.PlayMoveAnim();
				}
				else if (inst.ObState == ObjectState.Stand)
				{
					inst.AnimState.PlayIdelAnim();
				}
				else
				{
					inst.HideMount();
				}
			}
			// On maps that hide pets, the mount is hidden even though it was just attached.
			if (MapManager.Instance != null && MapManager.Instance.IsCurMapHidePets())
			{
				inst.HideMount();
			}
		}

		public void ChangeLeftHandEquipToBack()
		{
			inst.AnimState.ChangeLeftHandEquip(true);
		}

		public void GetDownMount()
		{
			if (!(mountInst == null))
			{
				// With resetpos false the rider keeps its world position and rotation, because
				// assigning Transform.parent preserves world space.
				TransferPosition(inst.CacheTrans, characterRoot, 0f, false);
				if (inst.ObType == ObjectType.MajorCharacter)
				{
					CameraController.Instance.TargetTransform = inst.CacheTrans;
				}
				mountInst.OnLeave();
				mountInst = null;
				// An id of 0 marks no mount; ShowMount and IsHidingMount both test for it.
				currentmountid = 0;
			}
		}

		public void ShowMount()
		{
			if (!(mountInst == null))
			{
				// Acts only on a hidden mount with a known id, moving it to the rider before
				// MountInitReady reattaches the rider.
				if (currentmountid != 0 && IsHideMount)
				{
					mountInst.SetEntityPosition(inst.CacheTrans.position);
					mountInst.SetRotation(inst.CacheTrans.localEulerAngles.y);
					mountInst.gameObject.SetActive(true);
					MountInitReady();
				}
			}
		}

		public void HideMount()
		{
			if (mountInst == null)
			{
				Debug.LogWarning("mount is not ride.");
				return;
			}
			// The mount object is kept alive, so a later GetOnMount with the same id shows it
			// instead of spawning a new one.
			IsHideMount = true;
			TransferPosition(inst.CacheTrans, characterRoot, 0f, false);
			if (inst.ObType == ObjectType.MajorCharacter)
			{
				CameraController.Instance.TargetTransform = inst.CacheTrans;
			}
			mountInst.gameObject.SetActive(false);
		}

		public bool NeedGetDownMount(int newMountId)
		{
			// Example: riding mount 5 with newMountId 5 gives false; newMountId 7, or no mount at
			// all, gives true.
			if (mountInst != null && currentmountid == newMountId)
			{
				return false;
			}
			return true;
		}

		public bool IsHidingMount()
		{
			if (mountInst != null && currentmountid != 0 && IsHideMount)
			{
				return true;
			}
			return false;
		}

		private void TransferPosition(Transform start, Transform end, float positiony = 0f, bool resetpos = true)
		{
			// A null start or end makes the call do nothing; positiony is applied only when
			// resetpos is true.
			if (!(start == null) && !(end == null))
			{
				start.parent = end;
				if (resetpos)
				{
					start.localPosition = new Vector3(0f, positiony, 0f);
					start.localEulerAngles = Vector3.zero;
				}
			}
		}
	}
}
