/*
 * Builds and drives an NGUI drop-down list under a panel. Show lays out one label per entry in
 * items, with either per-row background sprites or one shared background when onceBackground is
 * set; it then picks above or below and optionally fades and slides the rows in. Pressing a row
 * calls Select, which reports its index to onItemSelect and then closes; losing UI selection can
 * also close it. Close destroys the popup, destroys only its widgets, or, with hide set,
 * deactivates mChild so that the pooled widgets are reused by index on the next Show.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Helper class that makes it easy to create custom pop-up menus.
/// </summary>

public class CustomPopupList : MonoBehaviour
{

/// <summary>
/// Auto opens above when the popup sits in the lower half of its UI camera's viewport, and below
/// otherwise.
/// </summary>
public enum Position
{
    Auto,
    Above,
    Below
}

// animation
public Position position;
public bool isAnimated = true;
public float animSpeed = 0.15f;

/// <summary>
/// Sprites created by Show. With hide set they persist across Close and are reused by index;
/// otherwise Close clears the list.
/// </summary>
public List<UISprite> mSpriteList = new List<UISprite>();
public List<UILabel> mLabelList = new List<UILabel>();
public UIPanel mPanel;
public GameObject mChild;
public Transform mChildTransform;
/// <summary>
/// Optional padding for the list.
/// </summary>
public Vector2 padding = new Vector2(0f, 0f);
/// <summary>
/// Optional padding for the content in every item list.
/// </summary>
public Vector2 everyItemPadding = new Vector2(0f, 0f);
/// <summary>
/// List of items shown in the popup list.
/// </summary>

public List<string> items = new List<string>();

/// <summary>
/// When set, one sliced background spans all rows, and each label carries its own collider instead
/// of a per-row sprite.
/// </summary>
public bool onceBackground;
/// <summary>
/// Simple graphical background behind the pop-up.
/// </summary>

public string backgroundSpriteName = string.Empty;

public UIAtlas backgroundAtlas;
/// <summary>
/// The font to be used by the labels.
/// </summary>

public UIFont font;
/// <summary>
/// The size of the labels, useful when trying to pair the list with some arbitrary UI.
/// </summary>

public int fontSize;
/// <summary>
/// The perfect height of a single background item.
/// </summary>
public Vector2 itemRect = new Vector2(0f, 0f);
/// <summary>
/// The use of gradient color changes, according to the background.
/// </summary>
public bool useGradient;

/// <summary>
/// Indexed by item position in Show, so with useGradient on this array, like itemsColorBottom,
/// needs at least items.Count entries.
/// </summary>
public Color[] itemsColorTop;

public Color[] itemsColorBottom;

// <summary>
// Background border thickness.
// </summary>
private float mBgBorder;
/// <summary>
/// Whether the pop-up list will destroy its game object when the selection gets made.
/// </summary>

public bool autoDestroy = true;

/// <summary>
/// Keeps widgets between showings: Close deactivates mChild instead of destroying it, and isOpen
/// then also checks that mChild is active.
/// </summary>
public bool hide;
/// <summary>
/// Depth used for the Panel and the Sprite values.
/// </summary>

public int depth;
/// <summary>
/// Callback triggered when the selection changes.
/// </summary>

public Action<CustomPopupList, int, object> onItemSelect;
/// <summary>
/// Custom parameter.
/// </summary>

public object customParameter;

/// <summary>
/// Builds a popup object under parent and fills in its settings without showing it. When no UIPanel
/// is found from the new transform, it destroys the object and returns null. Show must be called
/// afterwards to build the rows.
/// </summary>
public static CustomPopupList Create(UIAtlas atlas, string backgroundSpriteName, int depth, UIFont font, int fontSize, List<string> items, Transform parent, Vector3 pos, Action<CustomPopupList, int, object> onItemSelect, object customParameter = null)
{
    GameObject go = new GameObject("Drop-down List");

    CustomPopupList list = go.AddComponent<CustomPopupList>();
    list.mChild = go;

    Transform t = list.mChild.transform;

    list.mChildTransform = t;
    t.parent = parent;

    t.localPosition = pos;
    t.localRotation = Quaternion.identity;
    t.localScale = Vector3.one;

    go.layer = parent.gameObject.layer;

    if (list.mPanel == null)
    {
        list.mPanel = UIPanel.Find(t);

        if (list.mPanel == null)
        {
            Destroy(go);
            return null;
        }
    }

    // Register the listener
    list.depth = depth;
    list.onItemSelect = onItemSelect;
    list.customParameter = customParameter;

    // Custom properties
    list.items = items;
    list.backgroundAtlas = atlas;
    list.font = font;
    list.fontSize = fontSize;
    list.backgroundSpriteName = backgroundSpriteName;
    return list;
}

/// <summary>
/// Reconfigures an existing popup for reuse. mChild must already be set, as the static Create does.
/// </summary>
public void Create(string[] _items, Vector3 _pos, Action<CustomPopupList, int, object> _onItemSelect, object _customParameter)
{
    items = _items.ToList();

    customParameter = _customParameter;
    onItemSelect = _onItemSelect;
    mChild.transform.localPosition = _pos;
}

/// <summary>
/// The colour arrays are replaced only when gradients are on; with gradients off, the old arrays
/// stay but Show ignores them.
/// </summary>
public void SetStyle(bool _useGradient, Color[] _itemsColorTop, Color[] _itemsColorBottom)
{
    useGradient = _useGradient;

    if (useGradient)
    {
        itemsColorTop = _itemsColorTop;
        itemsColorBottom = _itemsColorBottom;
    }
}

/// <summary>
/// Without hide, Close clears the label list, so a non-empty list means open. With hide, labels
/// survive Close, so the active state of mChild decides.
/// </summary>
public bool isOpen
{
    get
    {
        if (!hide)
        {
            return mLabelList.Count > 0;
        }
        else
        {
            return mChild.activeSelf && mLabelList.Count > 0;
        }
    }
}

/// <summary>
/// Acts on press-down, so the selection happens before release.
/// </summary>
void OnItemPress(GameObject go, bool isPressed)
{
    if (isPressed)
    {
        Select(go, true);
    }
}

/// <summary>
/// NGUI calls this when selection leaves the object that Show made selected. With per-row sprites,
/// a press that lands on one of them is left to OnItemPress instead of closing here.
/// </summary>
void OnSelect(bool isSelected)
{
    if (!isSelected)
    {
        bool are = true;

        if (!onceBackground)
        {
            are = mSpriteList.Find(obj => obj.GetComponent<Collider>() == UICamera.lastHit.collider) == null;
        }

        if (are) Close();
    }
}

/// <summary>
/// Fades in by dropping alpha to zero and then tweening back to the widget's current colour.
/// </summary>
void AnimateColor(UIWidget widget)
{
    Color c = widget.color;
    widget.color = new Color(c.r, c.g, c.b, 0f);
    TweenColor.Begin(widget.gameObject, animSpeed, c).method = UITweener.Method.EaseOut;
}

/// <summary>
/// Starts the widget at y 0, or at bottom when opening above, then slides it to its laid-out
/// position.
/// </summary>
void AnimatePosition(UIWidget widget, bool placeAbove, float bottom)
{
    Vector3 pos = widget.cachedTransform.localPosition;
    Vector3 published = placeAbove ? new Vector3(pos.x, bottom, pos.z) : new Vector3(pos.x, 0f, pos.z);

    widget.cachedTransform.localPosition = published;
    GameObject go = widget.gameObject;

    TweenPosition.Begin(go, animSpeed, pos).method = UITweener.Method.EaseOut;
}

/// <summary>
/// Squashes the height to twice mBgBorder, then tweens back to full scale; when opening above, it
/// also starts lower by the height minus that amount. For example, height 100 with mBgBorder 5
/// gives a scale of 0.1 and a 90-unit drop.
/// </summary>
void AnimateScale(UIWidget widget, bool placeAbove, float bottom)
{
    GameObject go = widget.gameObject;
    Transform t = widget.cachedTransform;

    float s = mBgBorder * 2f;
    t.localScale = new Vector3(1f, s / widget.height, 1f);

    TweenScale.Begin(go, animSpeed, Vector3.one).method = UITweener.Method.EaseOut;

    if (placeAbove)
    {
        Vector3 pos = t.localPosition;
        t.localPosition = new Vector3(pos.x, pos.y - widget.height + s, pos.z);

        TweenPosition.Begin(go, animSpeed, pos).method = UITweener.Method.EaseOut;
    }
}

void Animate(UIWidget widget, bool placeAbove, float bottom)
{
    AnimateColor(widget);
    AnimatePosition(widget, placeAbove, bottom);
}

public void Close()
{
    if (!mChild.activeSelf) return;

    // Without hide, the widgets are destroyed below, so the pools are emptied; with hide, they are
    // kept for the next Show.
    if (!hide)
    {
        mSpriteList.Clear();
        mLabelList.Clear();
    }

    float delay = 0f;
    // Disables every collider under mChild so that no row can be pressed while closing; Show
    // re-enables them.
    Collider[] coliders = mChild.GetComponentsInChildren<Collider>();
    for (int i = 0, length = coliders.Length; i < length; i++)
    {
        coliders [i].enabled = false;
    }

    if (hide)
    {
        // Started by name so that Show can cancel it with StopCoroutine("Hide").
        StartCoroutine("Hide", delay);
    }
    else if (!autoDestroy)
    {
        Transform t = mChild.transform;

        // Unity destroys objects at frame end, so indexing by j stays valid while the children are
        // queued; the popup object itself survives.
        for (int i = t.childCount, j = 0; j < i; j++)
        {
            Destroy(t.GetChild(j).gameObject, delay);
        }
    }
    else
    {
        Destroy(this.gameObject, delay);
    }
}

/// <summary>
/// With no positive delay, mChild is deactivated within the StartCoroutine call itself, since no
/// yield comes first.
/// </summary>
IEnumerator Hide(float delayTime)
{
    if (delayTime > 0f)
    {
        yield return new WaitForSeconds(delayTime);
    }

    mChild.SetActive(false);
}

/// <summary>
/// The index comes from the listener parameter that Show set to the row number. The callback runs
/// before the click sounds and the close.
/// </summary>
void Select(GameObject go, bool instant)
{
    UIEventListener ul = go.GetComponent<UIEventListener>();
    int selection = Convert.ToInt32(ul.parameter);

    if (onItemSelect != null) onItemSelect(this, selection, customParameter);

    UIPlaySound[] sounds = GetComponents<UIPlaySound>();
    
    for (int i = 0, length = sounds.Length; i < length; i++)
    {
        UIPlaySound s = sounds[i];
        
        if (s.trigger == UIPlaySound.Trigger.OnClick)
        {
            NGUITools.PlaySound(s.audioClip, s.volume, 1f);
        }
    }

    // Guarded because the callback may already have closed the popup.
    if (isOpen) Close();
}

/// <summary>
/// Does nothing when disabled, when there is no atlas, when there are no items, or when already
/// open. The counters s and l track how many pooled sprites and labels this showing uses.
/// </summary>
public void Show()
{
    if (this.enabled && backgroundAtlas != null && items.Count > 0 && !isOpen)
    {
        StopCoroutine("Hide");

        int s = 0;
        int l = 0;

        // Without hide, each showing starts with fresh widgets; with hide, the old ones stay
        // pooled and mChild is reactivated.
        if (!hide)
        {
            mSpriteList.Clear();
            mLabelList.Clear();
        }
        else
        {
            mChild.SetActive(true);
        }

        Transform t = mChild.transform;

        float frayWidth = 0f;

        // frayWidth is the row height: itemRect.y, or the atlas sprite height when per-row
        // backgrounds have a zero itemRect.y.
        if (!onceBackground)
        {
            if (itemRect.y == 0f)
            {
                frayWidth = backgroundAtlas.GetSprite(backgroundSpriteName).height;
            }
            else
            {
                frayWidth = itemRect.y;
            }
        }
        else
        {
            frayWidth = itemRect.y;

            if (!hide || mSpriteList.Count == 0)
            {
                UISprite bg = NGUITools.AddWidget<UISprite>(mChild, int.MaxValue);
                bg.pivot = UIWidget.Pivot.TopLeft;
                bg.atlas = backgroundAtlas;
                bg.spriteName = backgroundSpriteName;
                bg.MakePixelPerfect();
                bg.type = UIBasicSprite.Type.Sliced;
                bg.cachedTransform.localPosition = new Vector3(padding.x, -padding.y, 0f);
                // The height covers all rows plus the gaps between them: rows of 40, three items
                // and a gap of 5 give 130. A depth one below the rows keeps it behind them.
                bg.SetDimensions(Mathf.CeilToInt(itemRect.x), Mathf.CeilToInt(itemRect.y * items.Count + (items.Count - 1) * everyItemPadding.y));
                bg.depth = depth - 1;
                mSpriteList.Add(bg);

                s++;
            }
            else
            {
                UISprite bg = mSpriteList[s];
                bg.pivot = UIWidget.Pivot.TopLeft;
                bg.atlas = backgroundAtlas;
                bg.spriteName = backgroundSpriteName;
                bg.MakePixelPerfect();
                bg.type = UIBasicSprite.Type.Sliced;
                bg.cachedTransform.localPosition = new Vector3(padding.x, -padding.y, 0f);
                bg.SetDimensions(Mathf.CeilToInt(itemRect.x), Mathf.CeilToInt(itemRect.y * items.Count + (items.Count - 1) * everyItemPadding.y));
                bg.depth = depth - 1;
                bg.cachedGameObject.SetActive(true);
                bg.color = Color.white;

                s++;
            }
        }

        // Rows use Left or Center pivots, so top marks the centre of the current row: padding.y 10
        // with rows of 40 starts it at -30.
        float top = -padding.y - frayWidth * 0.5f;
        List<UISprite> miniBgs = new List<UISprite>();
        List<UILabel> miniBgs_2 = new List<UILabel>();
        int total = items.Count - 1;

        for (int i = 0, count = items.Count; i < count; i++)
        {
            string text = items[i];
            Vector3 pos = new Vector3(padding.x, top, -1f);

            if (!onceBackground)
            {
                // Creates a sprite when not pooling or when the pool has no entry at s; otherwise
                // reuses mSpriteList[s].
                if (!hide || mSpriteList.Count <= s)
                {
                    UISprite bg = NGUITools.AddWidget<UISprite>(mChild, int.MaxValue);
                    bg.pivot = UIWidget.Pivot.Left;
                    bg.atlas = backgroundAtlas;
                    bg.spriteName = backgroundSpriteName;
                    bg.MakePixelPerfect();
                    bg.cachedTransform.localPosition = pos;

                    // A zero itemRect.x adopts the first sprite's pixel-perfect size as the row
                    // size, so later rows and later showings take the sliced branch at that size.
                    if (itemRect.x == 0f)
                    {
                        itemRect = new Vector2(bg.width, bg.height);
                        
                        if (bg.type != UIBasicSprite.Type.Simple)
                        {
                            bg.type = UIBasicSprite.Type.Simple;
                            bg.SetDimensions(bg.width, bg.height);
                        }
                    }
                    else if (bg.type != UIBasicSprite.Type.Sliced)
                    {
                        bg.type = UIBasicSprite.Type.Sliced;
                        bg.SetDimensions((int)itemRect.x, (int)itemRect.y);
                    }

                    UIEventListener ul = UIEventListener.Get(bg.gameObject);
                    ul.onPress = OnItemPress;
                    ul.parameter = i;

                    NGUITools.AddWidgetCollider(bg.gameObject);

                    bg.depth = depth;

                    miniBgs.Add(bg);
                    mSpriteList.Add(bg);

                    s++;
                }
                else
                {
                    UISprite bg = mSpriteList[s];
                    bg.pivot = UIWidget.Pivot.Left;
                    bg.atlas = backgroundAtlas;
                    bg.spriteName = backgroundSpriteName;
                    bg.MakePixelPerfect();
                    bg.cachedTransform.localPosition = pos;

                    if (itemRect.x == 0f)
                    {
                        itemRect = new Vector2(bg.width, bg.height);

                        if (bg.type != UIBasicSprite.Type.Simple)
                        {
                            bg.type = UIBasicSprite.Type.Simple;
                            bg.SetDimensions(bg.width, bg.height);
                        }
                    }
                    else if (bg.type != UIBasicSprite.Type.Sliced)
                    {
                        bg.type = UIBasicSprite.Type.Sliced;
                        bg.SetDimensions((int)itemRect.x, (int)itemRect.y);
                    }

                    UIEventListener ul = UIEventListener.Get(bg.gameObject);
                    ul.onPress = OnItemPress;
                    ul.parameter = i;

                    NGUITools.AddWidgetCollider(bg.gameObject);

                    bg.depth = depth;
                    // Reset to white so that the fade-in targets full white instead of whatever
                    // colour the last showing left.
                    bg.cachedGameObject.SetActive(true);
                    bg.color = Color.white;

                    miniBgs.Add(bg);
                    s++;
                }
            }

            UILabel lbl = null;

            if (!hide || mLabelList.Count <= l)
            {
                lbl = NGUITools.AddWidget<UILabel>(mChild, int.MaxValue);
                mLabelList.Add(lbl);

                l++;
            }
            else
            {
                lbl = mLabelList[l];
                lbl.cachedGameObject.SetActive(true);
                lbl.color = Color.white;

                l++;
            }

            lbl.pivot = UIWidget.Pivot.Center;
            lbl.bitmapFont = font;
            lbl.fontSize = fontSize;
            // Centred across the row width at z -2: itemRect.x 200 with padding.x 10 puts the
            // label at x 110.
            lbl.cachedTransform.localPosition = pos + new Vector3(itemRect.x * 0.5f, 0f, -1f);
            lbl.text = text;

            if (useGradient)
            {
                lbl.applyGradient = useGradient;
                lbl.gradientTop = itemsColorTop[i];
                lbl.gradientBottom = itemsColorBottom[i];
            }

            // With a shared background, the label itself is the press target, and its box is sized
            // to a full row and centred on it.
            if (onceBackground)
            {
                UIEventListener ul = UIEventListener.Get(lbl.gameObject);
                ul.onPress = OnItemPress;
                ul.parameter = i;

                NGUITools.AddWidgetCollider(lbl.gameObject);

                BoxCollider box = lbl.GetComponent<Collider>() as BoxCollider;
                box.center = new Vector3(0f, 0f, 0f);
                box.size = new Vector3(itemRect.x, itemRect.y, 0f);
            }

            // Steps top for every row but the last, leaving it at the last row's centre: starting
            // at -30, with rows of 40, a gap of 5 and three items, it goes to -75 and then -120.
            if (total > 0)
            {
                total--;
                top -= itemRect.y + everyItemPadding.y;
            }

            miniBgs_2.Add(lbl);
        }

        bool placeAbove = (position == Position.Above);

        // Viewport y runs from 0 at the bottom, so a popup below mid-screen opens upward. With no
        // camera for the layer, it stays below.
        if (position == Position.Auto)
        {
            UICamera cm = UICamera.FindCameraForLayer(gameObject.layer);

            if (cm != null)
            {
                Vector3 vie = cm.cachedCamera.WorldToViewportPoint(transform.position);
                placeAbove = (vie.y < 0.5f);
            }
        }

        if (isAnimated)
        {
            // When opening above, rows slide from the last row's centre, otherwise from y 0. The
            // shared background only fades, and miniBgs is empty in that case.
            float et = top;

            if (onceBackground && mSpriteList.Count > 0) AnimateColor(mSpriteList[0]);

            for (int i = 0; i < miniBgs_2.Count; i++)
            {
                if (i < miniBgs.Count) Animate(miniBgs[i], placeAbove, et);
                Animate(miniBgs_2[i], placeAbove, et);
            }
        }

        if (placeAbove)
        {
            // Lifts the list so that its last row ends padding.y above the anchor. With the
            // figures above, 120 + 20 + 10 = 150, while the list spans 140.
            t.localPosition = new Vector3(t.localPosition.x, t.localPosition.y - top + frayWidth * 0.5f + padding.y, t.localPosition.z);
        }

        // Making the popup the selected object means that a later press elsewhere sends
        // OnSelect(false).
        UICamera.selectedObject = gameObject;

        // Hides pooled widgets left over from a longer list.
        for (int i = s; i < mSpriteList.Count; i++)
        {
            mSpriteList[i].cachedGameObject.SetActive(false);
        }

        for (int i = l; i < mLabelList.Count; i++)
        {
            mLabelList[i].cachedGameObject.SetActive(false);
        }

        Collider[] coliders = mChild.GetComponentsInChildren<Collider>();
        for (int i = 0, length = coliders.Length; i < length; i++)
        {
            coliders [i].enabled = true;
        }
    }
}
}
