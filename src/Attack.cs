/*
 * Picks one of six fixed skill ids at random and has the controller's skill manager use it with no
 * explicit target. Nothing is tried while an attack animation plays. Init must run first, because
 * it stores the controller that Update reads and sets when the checks may begin.
 */
using UnityEngine;

public class Attack : MonoBehaviour
{
	private int[] OwnedSkills = new int[6] { 100, 110, 120, 101, 102, 103 };

	private BaseController bc;

	public float UpdateTick = 0.2f;

	private float timer;

	public void Init(BaseController controller)
	{
		bc = controller;
		timer = Time.time + UpdateTick;
	}

	private void Update()
	{
		if (!(timer > Time.time) && bc.IsValid())
		{
			AttackAI();
		}
	}

	private void AttackAI()
	{
		if (bc.AnimState == null)
		{
			Debug.LogError("animstate is null");
		}
		else if (bc.components == null || bc.components.skillmgr == null)
		{
			Debug.LogError("skillmgr is null");
		}
		else
		{
			if (bc.AnimState.IsInAttacking())
			{
				return;
			}
			// Integer Random.Range excludes its upper bound, so the index is 0 to 5 and stays
			// inside the six-entry array.
			int skillId = OwnedSkills[Random.Range(0, 6)];
			SkillTemplate skill = SystemManager.database.GetSkill(skillId);
			bc.components.skillmgr.AttackTarget(null, skill, null);
		}
	}
}
