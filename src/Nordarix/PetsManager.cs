/*
 * Keeps at most one elf and one baobao companion for a master controller. Each one is an
 * ElfController on a new object under the player manager's pet parent, and a model id field
 * records which model it uses, with 0 meaning none. SpawnElf and SpawnBB replace the current
 * companion, ForceRemovePets and HideShowPets act on whichever ones exist, and Destroy only clears
 * the fields and references without calling OnLeave.
 */
using UnityEngine;

namespace Nordarix
{
	public class PetsManager
	{
		private BaseController master;

		public ElfController elfcontroller;

		public ElfController baobaocontroller;

		public int currentElfModelId;

		public int currentBaobaoModelId;

		public PetsManager(BaseController es)
		{
			master = es;
		}

		public void Destroy()
		{
			currentElfModelId = 0;
			currentBaobaoModelId = 0;
			elfcontroller = null;
			baobaocontroller = null;
			master = null;
		}

		public void ForceRemovePets(bool isRemoveElf, bool isRemoveBaobao)
		{
			// Each pet is released only when its flag is set, its id is above 0 and its controller
			// exists, and its id is reset to 0.
			if (currentElfModelId > 0 && isRemoveElf && elfcontroller != null)
			{
				currentElfModelId = 0;
				elfcontroller.OnLeave();
				elfcontroller = null;
			}
			if (currentBaobaoModelId > 0 && isRemoveBaobao && baobaocontroller != null)
			{
				currentBaobaoModelId = 0;
				baobaocontroller.OnLeave();
				baobaocontroller = null;
			}
		}

		public void HideShowPets(bool isshow)
		{
			// Toggles visibility only; the controllers and ids are kept, so the pets can be shown
			// again without respawning.
			if (currentElfModelId > 0 && elfcontroller != null)
			{
				elfcontroller.ShowHide(isshow);
			}
			if (currentBaobaoModelId > 0 && baobaocontroller != null)
			{
				baobaocontroller.ShowHide(isshow);
			}
		}

		public int SpawnElf(BaseController owner, int modelId)
		{
			// Returns 0 both for "already active" and for "none spawned". Example: current 12,
			// request 12 gives 0 and the elf is untouched; request 0 with none active also gives
			// 0.
			if (currentElfModelId == modelId)
			{
				return 0;
			}
			if (elfcontroller != null)
			{
				elfcontroller.OnLeave();
				elfcontroller = null;
			}
			currentElfModelId = 0;
			// With modelId 0 or less the old elf is released and currentElfModelId and the
			// reference are cleared.
			if (modelId > 0)
			{
				GameObject gameObject = new GameObject();
				gameObject.name = "elf" + master.GUID;
				gameObject.SetActive(true);
				// The new pet takes the owner's rotation; the object name uses the master's GUID,
				// not the owner's.
				gameObject.transform.rotation = owner.CacheTrans.rotation;
				gameObject.transform.parent = PlayerManager.Instance.petParent.transform;
				elfcontroller = gameObject.AddComponent<ElfController>();
				if (elfcontroller == null)
				{
					Object.Destroy(gameObject);
					return 0;
				}
				CheckEnvironment.SetLayer(gameObject, SceneLayer.Npc);
				currentElfModelId = modelId;
				elfcontroller.SpawnElf(ObjectType.Elf, owner, modelId, ElfController.ElfType.Elf);
				elfcontroller.SetMaster(owner);
			}
			return currentElfModelId;
		}

		public int SpawnBB(BaseController owner, int bbmodelID)
		{
			// Same rules as SpawnElf: asking for the active id returns 0 and changes nothing.
			if (currentBaobaoModelId == bbmodelID)
			{
				return 0;
			}
			if (baobaocontroller != null)
			{
				baobaocontroller.OnLeave();
				baobaocontroller = null;
			}
			currentBaobaoModelId = 0;
			if (bbmodelID > 0)
			{
				GameObject gameObject = new GameObject();
				gameObject.name = "baobao" + master.GUID;
				gameObject.SetActive(true);
				gameObject.transform.rotation = owner.CacheTrans.rotation;
				gameObject.transform.parent = PlayerManager.Instance.petParent.transform;
				baobaocontroller = gameObject.AddComponent<ElfController>();
				if (baobaocontroller == null)
				{
					Object.Destroy(gameObject);
					return 0;
				}
				CheckEnvironment.SetLayer(gameObject, SceneLayer.Npc);
				// Unlike the elf, the baobao also moves its child objects to the npc layer.
				NGUITools.SetChildLayer(gameObject.transform, LayerMask.NameToLayer("npc"));
				currentBaobaoModelId = bbmodelID;
				baobaocontroller.SpawnElf(ObjectType.Baobao, owner, bbmodelID, ElfController.ElfType.BaoBao);
				baobaocontroller.SetMaster(owner);
			}
			return currentBaobaoModelId;
		}

		public void ModelInitialReady()
		{
		}
	}
}
