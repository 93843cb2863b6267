/*
 * When its animator state exits, it passes the animated GameObject to the CharacterBuilder
 * instance, if one exists.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class CharCreateYshowBehavior : StateMachineBehaviour
{

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
		if(CharacterBuilder.instance!=null)
		{
			CharacterBuilder.instance.onMovecomplete(animator.gameObject);
		}
    }

}
