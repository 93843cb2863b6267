/*
 * Shows a combo counter as one NGUI label that pops in, moves along curves and fades out after its
 * stay time, while two sprites follow its scale and visibility. Add either starts a new count or,
 * when called within combclickinterval seconds of the previous call, adds to the shown value, and
 * reports the result through triggerAction. Shown entries live in mList, and Delete moves them to
 * the mUnused pool so that Create can reactivate their labels instead of adding widgets. Each
 * frame Update drives every shown entry from its elapsed time and deletes it once that time passes
 * its stay.
 */
using UnityEngine;
using System.Collections.Generic;



[AddComponentMenu("NGUI/Examples/Combo HUDText")]
[ExecuteInEditMode]
public class ComboHudText : MonoBehaviour
{
    [SerializeField]
    private GameObject comboWordSpriteObj;

    [SerializeField]
    private GameObject comboLightSpriteObj;

    /// <summary>
    /// Add calls this with the value it shows, except that when mList is empty it passes 1 whatever
    /// value it shows.
    /// </summary>
    public System.Action<int> triggerAction;

    /// <summary>
    /// One shown number: time is when Create handed it out, stay is how many seconds Update keeps
    /// it before Delete, and val is the number on the label.
    /// </summary>
    protected class Entry1
    {
        public float time;
        public float stay;
        public float offset_x;
        public float offset_y;

        public int val;
        public UILabel label;

        public float movementStart { get { return time + stay; } }
    }

    [SerializeField][HideInInspector] private UIFont font;

    public UIFont bitmapFont;

    public int fonts = 24;

    public FontStyle fontStyle;

    public bool applyGradient;

    public Color gradientTop = Color.white;
    public Color gradienBottom = new Color(0.7f, 0.7f, 0.7f);

    public UILabel.Effect effect;
    public Color effectColor = Color.black;

    private List<Entry1> mList = new List<Entry1>();
    private List<Entry1> mUnused = new List<Entry1>();



    /// <summary>
    /// Stay time in seconds that ShowAttackCombo passes to Add.
    /// </summary>
    public float combstaytime = 2f;
    private int islabel;
    public AnimationCurve offsetCurve_x = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f), new Keyframe(3f, 0f) });
    public AnimationCurve offsetCurve_y = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f), new Keyframe(3f, 0f) });
    public AnimationCurve alphaCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 1f), new Keyframe(2.5f, 1f) });
    /// <summary>
    /// The default curve jumps to 1.5 within 0.01 s and settles at 1 by 0.2 s, which gives the
    /// pop-in.
    /// </summary>
    public AnimationCurve scaleCurve = new AnimationCurve(new Keyframe[] { new Keyframe(0f, 0f), new Keyframe(0.01f, 1.5f), new Keyframe(0.2f, 1f) });
    private int counter;
    private float timelast;
    /// <summary>
    /// Window in seconds after the last Add within which the next Add adds to the shown value.
    /// </summary>
    public float combclickinterval = 2f;

    public string fontname;

    /// <summary>
    /// Whether the hud text is visible right now.
    /// </summary>

    public bool isVisible { get { return mList.Count != 0; } }


    /// <summary>
    /// Takes the last pooled entry if there is one and gives it a new time, a new depth and zeroed
    /// offsets; stay, val and colour are left for Add to set.
    /// </summary>
    Entry1 Create()
    {
        if (mUnused.Count > 0)
        {
            Entry1 ne = mUnused[mUnused.Count - 1];
            mUnused.RemoveAt(mUnused.Count - 1);
            ne.time = Time.time;
            ne.label.depth = NGUITools.CalculateNextDepth(gameObject);
            NGUITools.SetActive(ne.label.gameObject, true);
            ne.offset_x = 0f;
            ne.offset_y = 0f;
            mList.Add(ne);
            
            return ne;
        }
        Entry1 ent = new Entry1();
        ent.time = Time.time;
        ent.label = NGUITools.AddWidget<UILabel>(gameObject);

        ent.label.name = counter.ToString();
        ent.label.bitmapFont = bitmapFont;
		ent.label.fontSize = fonts;
        ent.label.fontStyle = fontStyle;
        ent.label.applyGradient = applyGradient;
        ent.label.gradientTop = gradientTop;
        ent.label.gradientBottom = gradienBottom;
        ent.label.effectStyle = effect;
        ent.label.effectColor = effectColor;
        ent.label.overflowMethod = UILabel.Overflow.ResizeFreely;
        // Starts at 0.001, the same floor that Update clamps to, until the first Update applies
        // scaleCurve.
        ent.label.cachedTransform.localScale = new Vector3(0.001f, 0.001f, 0.001f);
        mList.Add(ent);
        counter++;
        return ent;
    }
    /// <summary>
    /// Keeps the label but deactivates it, so Create can reuse the entry.
    /// </summary>
    void Delete(Entry1 ent)
    {
        mList.Remove(ent);
        mUnused.Add(ent);
        NGUITools.SetActive(ent.label.gameObject, false);


    }

    /// <summary>
    /// Wraps each character in brackets after the prefix; for example, temp "12" with prefix "c"
    /// gives "[c1][c2]".
    /// </summary>
    public string ConvertToSpecNum(string temp, string prefix)
    {
        string result = string.Empty;
        for (int i = 0, max = temp.Length; i < max; i++)
        {
            result += string.Format("[{0}{1}]", prefix, temp[i]);
        }

        return result;
    }

    public void ShowAttackCombo(int num)
    {
        Add(num, Color.red, combstaytime);
    }

    public void Add(int obj, Color c, float stayDuration)
    {
        if (!enabled)
        {
            return;
        }
        float now = Time.time;

		// Value passed to triggerAction when a combo starts fresh.
		int temp = 1;

        // An empty list means no combo is shown, which includes the case where Update deleted the
        // last entry after its stay ran out, so the count restarts at obj.
        if (mList.Count == 0)
        {
            Entry1 entry = Create();
            entry.stay = stayDuration;
            entry.label.color = c;
		

            entry.val = obj;

            entry.label.text =ConvertToSpecNum(entry.val.ToString(), fontname);

            timelast = entry.time;
            if (triggerAction != null)
            {
                triggerAction(temp);
            }
        }
        else
        {
            Entry1 old_entry = mList[0];
            float delta_time = now - timelast;

			int process = temp;

            // For example, with the last Add at 10 s showing 3 and an interval of 2: Add(1) at
            // 11.5 s gives 4, and at 12.5 s it gives 1.
            if (delta_time < combclickinterval)
            {
				process = old_entry.val + obj;
			}
			else
			{
				process = obj;
			}

            if (triggerAction != null)
            {
                triggerAction(process);
            }

            // Create runs before Delete so the old entry, once pooled, cannot be handed back as
            // the new one; the list count stays the same.
            Entry1 entry = Create();
            Delete(old_entry);
            entry.stay = stayDuration;
            entry.label.color = c;

            entry.val = process;
			
			entry.label.text = ConvertToSpecNum(entry.val.ToString(), fontname);

            timelast = entry.time;
        }
        
    }
    /// <summary>
    /// Walks backward so that RemoveAt, used for entries whose label was destroyed, does not shift
    /// entries not yet visited; other labels are only hidden and stay in mList.
    /// </summary>
    private void OnDisable()
    {
        int f = mList.Count;

        while (f > 0)
        {
            Entry1 ent = mList[--f];

            if (ent.label != null)
            {
                ent.label.enabled = false;
            }
            else
            {
                mList.RemoveAt(f);
            }
        }
    }


    private void Update()
    {

        float realTime = Time.time;
       
        int i = mList.Count;

        // Walks backward because Delete can remove the current entry from mList.
        while (i > 0)
        {
            Entry1 e = mList[--i];
            // Despite its name, this is the seconds since the entry was created, used as the time
            // input for every curve.
            float alpha = (realTime - e.time);

            // The curves add to a fixed base offset of 40 to the right and 5 down in local space.
            e.offset_x = offsetCurve_x.Evaluate(alpha) + 40;
            e.offset_y = offsetCurve_y.Evaluate(alpha) - 5;

            e.label.alpha = alphaCurve.Evaluate(alpha);
            e.label.cachedTransform.localPosition = new Vector3(e.offset_x, e.offset_y, 0.0f);

            float sclee = scaleCurve.Evaluate(Time.time-e.time);

            // The clamp keeps the scale from reaching zero or going negative when the curve dips.
            if (sclee < 0.001f)
            {
                sclee = 0.001f;
            }
            e.label.cachedTransform.localScale = new Vector3(sclee, sclee, sclee);

            // Both sprites take the same scale as the label.
            comboWordSpriteObj.gameObject.transform.localScale = new Vector3(sclee, sclee, sclee);

            comboLightSpriteObj.gameObject.transform.localScale = new Vector3(sclee, sclee, sclee);

            // Overrides, every frame, the depth that Create computed.
            e.label.depth = 10;

            e.label.spacingX = -5;

            e.label.pivot = UIWidget.Pivot.BottomLeft;

            // Once the elapsed time passes stay, the entry goes back to the pool; otherwise its
            // label is re-enabled, which undoes OnDisable hiding it.
            if (alpha > e.stay)
            {
                Delete(e);
            }
            else
            {
                e.label.enabled = true;
            }

            // This check sits inside the loop, so the sprites change only on frames with at least
            // one entry; the frame that deletes the last entry turns them off.
            islabel = mList.Count;
            if (islabel > 0)
            {
                comboWordSpriteObj.gameObject.SetActive(true);

                comboLightSpriteObj.gameObject.SetActive(true);
            }
            else
            {
                comboWordSpriteObj.gameObject.SetActive(false);

                comboLightSpriteObj.gameObject.SetActive(false);
            }
        }
    }
}
