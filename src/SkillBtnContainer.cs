using UnityEngine;
using UnityEngine.Events;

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

	public SkillBtn skillbtn;

	public UISprite skillicon;

	public UISprite lockbg;

	public UILabel locklable;

	public UISprite canunlockAnimation;

	/// <summary>
	/// The touch of a skill button: pressed, released, clicked, or swiped off sideways (1 to the
	/// left, 2 to the right) when the finger is let go after a drag wider than swipeWidth.
	/// </summary>
	public class SkillBtn : MonoBehaviour
	{
		public float swipeWidth = 40f;

		public UnityEvent OnBtnPressed = new UnityEvent();

		public UnityEvent OnBtnUp = new UnityEvent();

		public UnityEvent OnBtnClick = new UnityEvent();

		public UnityEvent<int> OnSwipeOut = new UnityEvent<int>();

		private float dragX;

		private void OnPress(bool pressed)
		{
			if (pressed)
			{
				dragX = 0f;
				OnBtnPressed.Invoke();
			}
			else if (Mathf.Abs(dragX) > swipeWidth)
			{
				OnSwipeOut.Invoke((dragX < 0f) ? 1 : 2);
			}
			else
			{
				OnBtnUp.Invoke();
			}
		}

		private void OnDrag(Vector2 delta)
		{
			dragX += delta.x;
		}

		private void OnClick()
		{
			if (Mathf.Abs(dragX) <= swipeWidth)
			{
				OnBtnClick.Invoke();
			}
		}
	}
}
