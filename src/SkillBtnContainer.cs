using UnityEngine;

/// <summary>
/// One skill button of the main screen's skill bar: the skill it holds, its place on the bar, its
/// state and the widgets that show them.
/// </summary>
public class SkillBtnContainer : MonoBehaviour
{
	public int skillId;

	public int skillPos;

	public SKillBtnState skillbtnState;

	public bool isFlying;

	public GameObject skillGo;

	public GameObject skillLock;

	public UIButton skillbtn;

	public UISprite skillicon;

	public UISprite lockbg;

	public UILabel locklable;

	public UISprite canunlockAnimation;
}
