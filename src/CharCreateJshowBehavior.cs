/*
 * When its animator state exits, it tells the CharacterBuilder instance, if one exists, that the
 * show completed.
 */
using UnityEngine;
using XLua;

[Hotfix]

public class CharCreateJshowBehavior : StateMachineBehaviour
{

    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (CharacterBuilder.instance != null)
        {
            CharacterBuilder.instance.OnJshowComplate2();
        }
    }

}
