/*
 * Shows floating NGUI labels that animate from a world position and vanish after a set time. Add
 * takes an entry from a per-usage free list or instantiates the usage's prefab, sets its text and
 * timing, and re-sorts every active list. Update samples the entry's curve set, projects the point
 * from the game camera to the UI camera, and hands expired entries to Delete. Delete hides those
 * entries and moves them to the free list. OnDisable recycles all active entries.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Examples/HUD Text")]
public class HUDText : MonoBehaviour
{
	/// <summary>
	/// One animated label: time is when it started, delay postpones movement, stay is its lifetime
	/// after movementStart, and curveFlag picks the curve set.
	/// </summary>
	protected class Entry
	{
		public HeadWordsUsage Usage;
		public float time;
		public float delay;
		public float offset_x;
		public float offset_y;
		public float offset_z;
		public float val;
		public UILabel label;
		public float stay;
		public Vector3 dir_x;
		public Vector3 dir_y;
		public Vector3 dir_z;
		public Camera gameCamera;
		public Camera uiCamera;
		public int curveFlag = 1;
		public Vector3 startPos = Vector3.zero;

		public float movementStart
		{
			get {
				return time + delay;
			}
		}
	}

	public List<HeadWordsCurve> CurveList;
	public List<GameObject> HeadwordPrefabs;

	private int counter;
	/// <summary>
	/// Active entries per usage. Delete moves entries from here to allUnusedEntryLis, and Create
	/// moves them back.
	/// </summary>
	private Dictionary<HeadWordsUsage, List<Entry>> allEntryLis = new Dictionary<HeadWordsUsage, List<Entry>>();
	private Dictionary<HeadWordsUsage, List<Entry>> allUnusedEntryLis = new Dictionary<HeadWordsUsage, List<Entry>>();
	private float totalEnd = 1f;

	private static int Comparison(Entry a, Entry b)
	{
		if (a.movementStart < b.movementStart) return -1;
		if (a.movementStart > b.movementStart) return 1;
		return 0;
	}

	public bool isVisible
	{
		get {
			foreach (KeyValuePair<HeadWordsUsage, List<Entry>> pair in allEntryLis)
			{
				if (pair.Value.Count > 0)
				{
					return true;
				}
			}
			return false;
		}
	}

	private Entry Create(HeadWordsUsage usage)
	{
		List<Entry> unused;
		// A reused entry keeps its label object, text and Usage; only time, depth and offsets are
		// reset. Update makes the hidden label visible again.
		if (allUnusedEntryLis.TryGetValue(usage, out unused) && unused.Count > 0)
		{
			Entry reused = unused[unused.Count - 1];
			unused.RemoveAt(unused.Count - 1);
			reused.time = Time.time;
			reused.label.depth = NGUITools.CalculateNextDepth(gameObject);
			reused.offset_x = 0f;
			reused.offset_y = 0f;
			reused.offset_z = 0f;

			List<Entry> used;
			if (allEntryLis.TryGetValue(usage, out used))
			{
				used.Add(reused);
			}
			else
			{
				Debug.LogError("it ca not happen!");
			}
			return reused;
		}

		Entry created = new Entry();
		created.Usage = usage;
		created.time = Time.time;

		// The usage's numeric value indexes HeadwordPrefabs, so the list order must match the
		// enum.
		GameObject go = Instantiate<GameObject>(HeadwordPrefabs[(int)usage]);
		go.transform.SetParent(transform);
		go.SetActive(true);

		created.label = go.GetComponent<UILabel>();
		created.label.name = counter.ToString();
		created.label.cachedTransform.localScale = new Vector3(0.01f, 0.01f, 0.01f);

		List<Entry> list;
		if (allEntryLis.TryGetValue(usage, out list))
		{
			list.Add(created);
		}
		else
		{
			allEntryLis[usage] = new List<Entry> { created };
		}

		counter++;
		return created;
	}

	private void Delete(Entry ent)
	{
		List<Entry> used;
		if (allEntryLis.TryGetValue(ent.Usage, out used))
		{
			used.Remove(ent);

			List<Entry> unused;
			if (allUnusedEntryLis.TryGetValue(ent.Usage, out unused))
			{
				unused.Add(ent);
			}
			else
			{
				allUnusedEntryLis[ent.Usage] = new List<Entry> { ent };
			}
		}
		else
		{
			Debug.LogError(" in can not happened! ");
		}
		ent.label.gameObject.SetActive(false);
	}

	public void Add(HeadWordsUsage usage, object obj, float delay, float stayDuration, Vector3 dir_x, Vector3 dir_y, Vector3 dir_z, Camera gameCamera, Camera uiCamera, Vector3 vec_start, int curveFlag = 1)
	{
		if (!enabled) return;

		bool isNumeric = false;
		float value = 0f;
		if (obj is float)
		{
			isNumeric = true;
			value = (float)obj;
		}
		else if (obj is int)
		{
			isNumeric = true;
			value = (int)obj;
		}

		Entry ent = Create(usage);
		ent.stay = stayDuration;
		ent.delay = delay;
		ent.val = value;
		ent.curveFlag = curveFlag;

		if (isNumeric)
		{
			int rounded = Mathf.RoundToInt(ent.val);
			// Numbers are rounded and get a plus sign unless negative: 12.6 shows +13, -3.2 shows
			// -3, and 0 shows +0.
			ent.label.text = value < 0f ? rounded.ToString() : "+" + rounded;
		}
		else
		{
			ent.label.text = obj.ToString();
		}

		ent.dir_x = dir_x;
		ent.dir_y = dir_y;
		ent.dir_z = dir_z;
		ent.gameCamera = gameCamera;
		ent.uiCamera = uiCamera;
		ent.startPos = vec_start;

		// Keeps each list ordered by movementStart, so entries that start moving later sit at the
		// end.
		foreach (KeyValuePair<HeadWordsUsage, List<Entry>> pair in allEntryLis)
		{
			if (pair.Value != null)
			{
				pair.Value.Sort(Comparison);
			}
		}
	}

	private void OnDisable()
	{
		foreach (KeyValuePair<HeadWordsUsage, List<Entry>> pair in allEntryLis)
		{
			if (pair.Value == null) continue;

			// Counts down because Delete removes the entry from this same list.
			for (int i = pair.Value.Count; i > 0; )
			{
				Delete(pair.Value[--i]);
			}
		}
	}

	private void OnDestroy()
	{
		allEntryLis.Clear();
		allUnusedEntryLis.Clear();
	}

	private void Update()
	{
		float now = Time.time;

		foreach (KeyValuePair<HeadWordsUsage, List<Entry>> pair in allEntryLis)
		{
			if (pair.Value == null) continue;

			for (int i = pair.Value.Count; i > 0; )
			{
				Entry ent = pair.Value[--i];
				float elapsed = now - ent.movementStart;
				// Example: with delay 0.5 and stay 2, 1.5 s after creation elapsed is 1 and
				// progress is 0.5. Before the delay ends, elapsed is negative.
				float progress = elapsed * totalEnd / ent.stay;

				// Entries whose curveFlag has no matching curve set are not animated but still
				// expire on time.
				if (ent.curveFlag < CurveList.Count)
				{
					HeadWordsCurve curve = CurveList[ent.curveFlag];
					ent.label.alpha = curve.alphaCurve.Evaluate(progress);
					ent.offset_x = curve.offsetCurve_x.Evaluate(progress);
					ent.offset_y = curve.offsetCurve_y.Evaluate(progress);
					ent.offset_z = curve.offsetCurve_z.Evaluate(progress);

					// Curve offsets are in tenths of a unit along each direction: offset_y 5 moves
					// the label 0.5 along dir_y.
					Vector3 offset = ent.offset_x / 10f * ent.dir_x + ent.offset_y / 10f * ent.dir_y + ent.offset_z / 10f * ent.dir_z;
					Vector3 viewport = ent.gameCamera.WorldToViewportPoint(ent.startPos + offset);
					Vector3 world = ent.uiCamera.ViewportToWorldPoint(viewport);
					ent.label.cachedTransform.position = new Vector3(world.x, world.y, 0f);

					float scale = curve.scaleCurve.Evaluate(progress);
					// Clamped so the label never shrinks to zero scale.
					if (scale < 0.001f)
					{
						scale = 0.001f;
					}
					ent.label.cachedTransform.localScale = new Vector3(scale, scale, scale);
				}

				// An entry expires once elapsed passes stay, that is, after time + delay + stay.
				if (elapsed > ent.stay)
				{
					Delete(ent);
				}
				else
				{
					if (!ent.label.gameObject.activeSelf)
					{
						NGUITools.SetActive(ent.label.gameObject, true);
					}
					if (!ent.label.enabled)
					{
						ent.label.enabled = true;
					}
				}
			}
		}
	}
}
