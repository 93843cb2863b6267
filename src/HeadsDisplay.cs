/*
 * Keeps fixed pools of overhead labels (HeadTexInfo) for characters and monsters, dropped items,
 * delivery points and boss graves, plus one pet speech label built on first use, and moves them
 * over their owners every frame. InitialHeadInfos must run first: it clones the prefabs under
 * mRootObj and creates the in-use index lists that LateUpdate walks. Each AddHeadInfo variant
 * claims the first slot whose mOwner is null and returns its index. Callers keep that index
 * (controllers hold it in mHeadInfoIndex) and pass it back to the Update and Remove calls, and
 * removal frees the slot by nulling mOwner. LateUpdate projects each owner's world position
 * through the game camera into NGUI space.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Mogo.Util;

public class HeadsDisplay : MonoBehaviour
{
    /// <summary>
    /// Kinds of floating combat and reward numbers. Each member has an explicit value, so any code
    /// that stores or compares these as ints depends on the numbers staying as written.
    /// </summary>
    public enum eNumType
    {
        normal = 0,		//普通数字
        critical = 1,	//暴击数字
        bindCoin = 2,
        experience = 3,
        bindGoldCoin = 4,
        magic = 5,
        absorb_blood = 6,
        shellReduceDamage = 7,//盾承受伤害
        Life = 8,//重生
        mianyi = 9,//法术免疫
        miss = 10,//miss
        shanbi = 11,//闪避
        wugongmianyi = 12,//无弓免疫
        wudimianyi = 13,//无敌免疫
        zhimingyiji = 14,//致命一击
        lianji = 15,//连击
        wugongzhiming = 16,//无弓致命
        yihuajiemu = 17,//移花接木
        siliangqianjin = 18,//四两千斤
        zhenwujueji = 19,//真武绝技
        anyingjuesha = 20,//暗影绝杀
        baqihujia = 21,//霸气护甲
        hushengangqi = 22,//虎身罡气
        wujianbucui = 23,//武健不摧
        wuzhongshengyou = 24,//物种生猷
        zhuanshouweigong = 25,//转守为攻
        nuhaikuanglan = 26,//怒海狂澜
        dunchunijing = 27,//盾纯霓靖
        pojiacihun = 28,//破家刺魂
        shieldDmg = 29,//吸收伤害
    }

    /// <summary>
    /// Sprites grouped by an owner's name, each group ordered by an int key. RemoveHeadInfo_item is
    /// the only shown code that reads it.
    /// </summary>
    private Dictionary<string, SortedList<int, UISprite>> mIconList = new Dictionary<string, SortedList<int, UISprite>>();
    public Dictionary<string, List<int>> mTitleName = new Dictionary<string, List<int>>();
    /// <summary>
    /// Size of the character and monster pool built by InitialHeadInfos. Once all 100 slots have an
    /// owner, AddHeadInfo returns -1 and the new owner gets no label.
    /// </summary>
    public static readonly int mMaxHeadInfos = 100;
    public UILabel EffSpeak;

    private UIPanel _panel;
    /// <summary>
    /// Looked up on mRootObj on first read and cached. If mRootObj has no UIPanel the field stays
    /// null, so every read searches again.
    /// </summary>
    public UIPanel panel
    {
        get
        {
            if (_panel == null)
            {
                _panel = mRootObj.GetComponent<UIPanel>();
            }
            return _panel;
        }
    }

    public UIFont mFont;
    public GameObject mRootObj;

    /// <summary>
    /// Character and monster pool. The index into it is the value held in
    /// BaseController.mHeadInfoIndex.
    /// </summary>
    public HeadTexInfo[] mHeadInfos;
    public GameObject cloneBody;//头顶字体(人物)
    public GameObject cloneBodyName;//头顶字体（非人物）
    public GameObject cloneEffName;//战宠
    public GameObject cloneBodyDelyvery;


    /// <summary>
    /// Shared title atlas, set by the LoadTitleAtlas callback. It is null until that async load
    /// finishes or if the load fails, and RefeshTitle then skips the child sprite setup.
    /// </summary>
    private UIAtlas TitleAtlas;

    private string titleAtlasName = "TitleAll_atlas";

    /// <summary>
    /// This and the other pool sizes are read only when InitialHeadInfos runs, so changing them
    /// later has no effect until it runs again.
    /// </summary>
    public int m_itemCacheCount = 40;               //固定消耗开销
    public HeadTexInfo[] m_itemInfo;                        //放在道具上的头顶文字
    /// <summary>
    /// Indices of item slots in use, in the order they were claimed. LateUpdate walks this list
    /// rather than the whole array.
    /// </summary>
    public List<int> m_list;                                         //正在使用中的头顶文字数据
    public int m_deliveryCount = 10;               //固定消耗开销
    public HeadTexInfo[] m_deliveryheadinfo;
    public List<int> m_deliveryList;                                         //正在使用中的dlivery头顶文字数据
    public GameObject cloneBodyGrave;

    public int m_bossgraveCount = 10;               //固定消耗开销
    public HeadTexInfo[] m_bossgraveheadinfo;
    public List<int> m_bossgraveyList; 

    /// <summary>
    /// Starts the shared title atlas load as soon as the component wakes, before any title can be
    /// shown.
    /// </summary>
    void Awake()
    {
        LoadTitleAtlas();
    }

    void OnDestroy()
    {
        mHeadInfos = null;
        m_itemInfo = null;
        m_deliveryheadinfo = null;
    }

    /// <summary>
    /// Can be run from the Inspector context menu as well as from code. Children of mRootObj are
    /// destroyed first, so a second run replaces the pools instead of stacking clones. If cloneBody
    /// is unassigned it logs and returns before any pool or list is made.
    /// </summary>
    [ContextMenu("InitialHeadInfos")]
    public void InitialHeadInfos()
    {
        NGUITools.DestroyChildren(mRootObj.transform);

        if (cloneBody == null)
        {
            Debug.LogError(" The cloneBody is null");
            return;
        }

        // Character clones keep the prefab's own layer. The other three pools below copy
        // mRootObj's layer.
        mHeadInfos = new HeadTexInfo[mMaxHeadInfos];

        for (int i = 0; i < mHeadInfos.Length; i++)
        {
            GameObject go = GameObject.Instantiate(cloneBody);

            mHeadInfos[i] = go.GetComponent<HeadTexInfo>();

            go.name = "headtext " + i;
            go.transform.parent = mRootObj.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = new Vector3(1, 1, 1);

            // Only character slots record their generated object name in SaveName.
            mHeadInfos[i].SaveName = go.name;
        }
        m_itemInfo = new HeadTexInfo[m_itemCacheCount];
        m_list = new List<int>();
        for (int i = 0; i < m_itemInfo.Length; i++)
        {
            GameObject go = GameObject.Instantiate(cloneBodyName);
            m_itemInfo[i] = go.GetComponent<HeadTexInfo>();

            go.layer = mRootObj.layer;
			go.name = "itemtext " + i;
            go.transform.parent = mRootObj.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        m_deliveryheadinfo = new HeadTexInfo[m_deliveryCount];
        m_deliveryList = new List<int>();
        for (int i = 0; i < m_deliveryheadinfo.Length; i++)
        {
            GameObject go = GameObject.Instantiate(cloneBodyDelyvery);
            m_deliveryheadinfo[i] = go.GetComponent<HeadTexInfo>();

            go.layer = mRootObj.layer;
			go.name = "delivery " + i;
            go.transform.parent = mRootObj.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        m_bossgraveheadinfo = new HeadTexInfo[m_bossgraveCount];
        m_bossgraveyList = new List<int>();
        for (int i = 0; i < m_bossgraveheadinfo.Length; i++)
        {
            GameObject go = GameObject.Instantiate(cloneBodyGrave);
            m_bossgraveheadinfo[i] = go.GetComponent<HeadTexInfo>();

            go.layer = mRootObj.layer;
            go.name = "bossgrave " + i;
            go.transform.parent = mRootObj.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    #region 道具头顶(用法通用)
    /// <summary>
    /// Claims a free item slot, points it at the owner's transform, shows the name and records the
    /// index so LateUpdate keeps placing it. Returns -1 when the owner is missing or the pool is
    /// full.
    /// </summary>
    public int AddHeadInfo_item(GameObject owner, string name, string colorstr = "")
    {
        if (owner == null || owner.transform == null) return -1;

        int index = FindEmptyHeadInfo_item();

        if (index < 0)
        {
            return index;
        }

        string str = string.Empty;

        str = name;

        m_itemInfo[index].mOwner = owner.transform;
        m_itemInfo[index].mName = name;
        m_itemInfo[index].mLabelName.text = str;
        m_itemInfo[index].Show(true);
        Vector3 pt = m_itemInfo[index].mLabelName.transform.localPosition;
        pt.x -= (m_itemInfo[index].mLabelName.width / 2 + 10);

        m_list.Add(index);

        return index;
    }

    /// <summary>
    /// 查找空的头顶信息
    /// </summary>
    /// <returns></returns>
    int FindEmptyHeadInfo_item()
    {
        // Linear scan for the first slot without an owner. A slot is free exactly when mOwner is
        // null, which the Remove method sets. Returns -1 when all m_itemCacheCount slots are
        // taken.
        for (int i = 0; i < m_itemInfo.Length; i++)
        {
            if (m_itemInfo[i].mOwner == null)
                return i;
        }

        return -1;

    }

    /// <summary>
    /// Ignores out-of-range indices, including the -1 returned by a failed add. Clearing mOwner
    /// returns the slot to the pool, and removing the index from m_list stops LateUpdate placing
    /// it.
    /// </summary>
    public void RemoveHeadInfo_item(int index)
    {
        if (index < 0 || index >= m_itemInfo.Length)
        {
            return;
        }
        m_itemInfo[index].mLabelName.text = string.Empty;
        m_itemInfo[index].mName = string.Empty;
        m_itemInfo[index].mOwner = null;
        m_itemInfo[index].Show(false);


        if (!string.IsNullOrEmpty(m_itemInfo[index].mName))
        {
            if (mIconList.ContainsKey(m_itemInfo[index].mName))
            {
                foreach (KeyValuePair<int, UISprite> kvp in mIconList[m_itemInfo[index].mName])
                {
                    GameObject.Destroy(kvp.Value.gameObject);
                }

                mIconList.Remove(m_itemInfo[index].mName);
            }
            if (mTitleName.ContainsKey(m_itemInfo[index].mName))
            {
                mTitleName.Remove(m_itemInfo[index].mName);
            }
        }
        m_list.Remove(index);
    }

    /// <summary>
    /// Moves the item label's sub-object over pos. With an NGUI UI camera, the point goes from
    /// world to screen through the game camera, then from screen to world through the UI camera,
    /// keeping the label's own z. Without one, it falls back to pixel offsets from the screen
    /// centre: on a 1280x720 screen a point at (1000, 500) becomes local (360, 140), truncated to
    /// whole pixels. index must be a claimed slot, because it is not range-checked here.
    /// </summary>
    public void UpdateHeadInfoPos_item(GameObject owner, int index, Vector3 pos)
    {
        if (PlayerManager.Instance == null) return;
        if (UICamera.currentCamera != null)
        {
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);
            Vector3 nguiPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
            nguiPos.z = m_itemInfo[index].mSubObjTransform.localPosition.z;

            m_itemInfo[index].mSubObjTransform.position = nguiPos;
        }
        else
        {
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);

            screenPos.x -= Screen.width / 2;
            screenPos.y -= Screen.height / 2;

            Transform trans = m_itemInfo[index].mSubObjTransform;

            trans.localPosition = new Vector3((int)screenPos.x, (int)screenPos.y, trans.localPosition.z);
        }
    }

    #endregion

    #region 传送点头顶(用法通用)
    /// <summary>
    /// Same claim-and-show steps as the item pool, applied to the delivery pool and m_deliveryList.
    /// </summary>
    public int AddHeadInfo_delivery(GameObject owner, string name, string colorstr = "")
    {
        if (owner == null || owner.transform == null) return -1;

        int index = FindEmptyHeadInfo_delivery();

        if (index < 0)
        {
            return index;
        }

        string str = string.Empty;

        str = name;

        m_deliveryheadinfo[index].mOwner = owner.transform;
        m_deliveryheadinfo[index].mName = name;
        m_deliveryheadinfo[index].mLabelName.text = str;
        m_deliveryheadinfo[index].Show(true);
        Vector3 pt = m_deliveryheadinfo[index].mLabelName.transform.localPosition;
        pt.x -= (m_deliveryheadinfo[index].mLabelName.width / 2 + 10);

        m_deliveryList.Add(index);

        return index;
    }
    /// <summary>
    /// 查找空的头顶信息
    /// </summary>
    /// <returns></returns>
    int FindEmptyHeadInfo_delivery()
    {
        // Returns the first ownerless delivery slot, or -1 when all m_deliveryCount slots are in
        // use.
        for (int i = 0; i < m_deliveryheadinfo.Length; i++)
        {
            if (m_deliveryheadinfo[i].mOwner == null)
                return i;
        }

        return -1;

    }



    /// <summary>
    /// Frees a delivery slot. Clearing mOwner lets FindEmptyHeadInfo_delivery hand it out again,
    /// and dropping the index stops LateUpdate positioning it.
    /// </summary>
    public void RemoveHeadInfo_delivery(int index)
    {
        if (index < 0 || index >= m_deliveryheadinfo.Length)
        {
            return;
        }
        m_deliveryheadinfo[index].mLabelName.text = string.Empty;
        m_deliveryheadinfo[index].mName = string.Empty;
        m_deliveryheadinfo[index].mOwner = null;
        m_deliveryheadinfo[index].Show(false);
        m_deliveryList.Remove(index);
    }

    /// <summary>
    /// Same two projection paths as UpdateHeadInfoPos_item, applied to a delivery slot. index must
    /// be in range.
    /// </summary>
    public void UpdateHeadInfoPos_delivery(GameObject owner, int index, Vector3 pos)
    {
        if (PlayerManager.Instance == null) return;
        if (UICamera.currentCamera != null)
        {
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);
            Vector3 nguiPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
            nguiPos.z = m_deliveryheadinfo[index].mSubObjTransform.localPosition.z;

            m_deliveryheadinfo[index].mSubObjTransform.position = nguiPos;
        }
        else
        {
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);

            screenPos.x -= Screen.width / 2;
            screenPos.y -= Screen.height / 2;

            Transform trans = m_deliveryheadinfo[index].mSubObjTransform;

            trans.localPosition = new Vector3((int)screenPos.x, (int)screenPos.y, trans.localPosition.z);
        }
    }
    #endregion

    #region bossgrave头顶(用法通用)
    /// <summary>
    /// Boss grave labels follow the item pattern, but colorstr has no default here, so callers must
    /// pass it.
    /// </summary>
    public int AddHeadInfo_bossgrave(GameObject owner, string name, string colorstr)
    {
        if (owner == null || owner.transform == null) return -1;

        int index = FindEmptyHeadInfo_bossgrave();

        if (index < 0)
        {
            return index;
        }

        string str = string.Empty;

        str = name;

        m_bossgraveheadinfo[index].mOwner = owner.transform;
        m_bossgraveheadinfo[index].mName = name;
        m_bossgraveheadinfo[index].mLabelName.text = str;
        m_bossgraveheadinfo[index].Show(true);
        Vector3 pt = m_bossgraveheadinfo[index].mLabelName.transform.localPosition;
        pt.x -= (m_bossgraveheadinfo[index].mLabelName.width / 2 + 10);

        m_bossgraveyList.Add(index);

        return index;
    }
    /// <summary>
    /// 查找空的头顶信息
    /// </summary>
    /// <returns></returns>
    int FindEmptyHeadInfo_bossgrave()
    {
        // Returns the first ownerless boss grave slot, or -1 when all m_bossgraveCount slots are
        // in use.
        for (int i = 0; i < m_bossgraveheadinfo.Length; i++)
        {
            if (m_bossgraveheadinfo[i].mOwner == null)
                return i;
        }

        return -1;

    }



    /// <summary>
    /// Frees a boss grave slot for reuse and removes it from the list LateUpdate walks.
    /// </summary>
    public void RemoveHeadInfo_bossgrave(int index)
    {
        if (index < 0 || index >= m_bossgraveheadinfo.Length)
        {
            return;
        }
        m_bossgraveheadinfo[index].mLabelName.text = string.Empty;
        m_bossgraveheadinfo[index].mName = string.Empty;
        m_bossgraveheadinfo[index].mOwner = null;
        m_bossgraveheadinfo[index].Show(false);
        m_bossgraveyList.Remove(index);
    }

    /// <summary>
    /// Writes content into the slot's second label (mLabelWuxun). Only indices currently in
    /// m_bossgraveyList are updated, so text sent to a freed or never-claimed slot is dropped. The
    /// range check after it guards the array access. Logs and returns if the prefab has no such
    /// label.
    /// </summary>
    public void UpdateHeadinfoContent_bossgrave(int index , string content)
    {
        if (!m_bossgraveyList.Contains(index))
        {
            return;
        }


        if (index < 0 || index >= m_bossgraveheadinfo.Length)
        {
            return;
        }
        var info = m_bossgraveheadinfo[index];
        if (info.mLabelWuxun == null)
        {
            Debug.LogError("bossgrave contentlable is null");
            return;
        }
        info.mLabelWuxun.text = content;
    }

    /// <summary>
    /// Same two projection paths as UpdateHeadInfoPos_item, applied to a boss grave slot. index
    /// must be in range.
    /// </summary>
    public void UpdateHeadInfoPos_bossgrave(GameObject owner, int index, Vector3 pos)
    {
        if (PlayerManager.Instance == null) return;
        if (UICamera.currentCamera != null)
        {
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);
            Vector3 nguiPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
            nguiPos.z = m_bossgraveheadinfo[index].mSubObjTransform.localPosition.z;

            m_bossgraveheadinfo[index].mSubObjTransform.position = nguiPos;
        }
        else
        {
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);

            screenPos.x -= Screen.width / 2;
            screenPos.y -= Screen.height / 2;

            Transform trans = m_bossgraveheadinfo[index].mSubObjTransform;

            trans.localPosition = new Vector3((int)screenPos.x, (int)screenPos.y, trans.localPosition.z);
        }
    }
    #endregion
    /// <summary>
    /// 查找空的头顶信息
    /// </summary>
    /// <returns></returns>
    int FindEmptyHeadInfo()
    {
        // Returns -1 if InitialHeadInfos has not built the pool yet, so AddHeadInfo fails without
        // throwing.
        if (mHeadInfos == null) return -1;

        for (int i = 0; i < mHeadInfos.Length; i++)
        {
            if (mHeadInfos[i].mOwner == null)
                return i;
        }

        return -1;

    }

    /// <summary>
    /// Entry point that takes raw ids. For the player's own character and for remote characters,
    /// the force id becomes a sprite name through GetForceName and is passed on with the vip,
    /// school, wuxun and clan data. Every other owner type gets a name-only label.
    /// </summary>
    public int AddHeadInfo(GameObject owner, int ownerType, string name, uint forceid = 0, bool vip = false, int vipKind = -1, int viplevel = 0, string school = null
        , string wuxun = null, List<int> titleids = null, uint clanId = 0)
    {
        if (ownerType == (int)ObjectType.MajorCharacter || ownerType == (int)ObjectType.RemoteCharacter)
        {
            List<string> titleString = new List<string>();

            string force = GetForceName(forceid);

            return AddHeadInfo(owner, ownerType, name, force, vip, viplevel, school, wuxun, titleString, clanId);
        }
        else
        {
            return AddHeadInfo(owner, ownerType, name, null);
        }
    }

    /// <summary>
    /// Claims a character slot and resets what the previous owner may have left, since slots are
    /// reused. Each optional part is shown only when its value is non-empty, and the Has* flags
    /// record this so later mode and side switches can restore it. Returns the slot index, or -1.
    /// </summary>
    public int AddHeadInfo(GameObject owner, int ownerType, string name, string force = null, bool isVip = false, 
        int viplevel = 0, string school = null, string wuxun = null, List<string> titleidstrings = null, uint clanId = 0)
    {
        if (owner == null || owner.transform == null) return -1;

        int index = FindEmptyHeadInfo();
        if (index < 0)
        {

            return index;
        }

        mHeadInfos[index].mOwner = owner.transform;
        mHeadInfos[index].mName = name;
        mHeadInfos[index].mSubObj.name = name;

        mHeadInfos[index].clanid = clanId;

        // A reused slot may still be in name-only mode from its last owner.
        mHeadInfos[index].OnlyNameMode = false;

        mHeadInfos[index].ownedtitles.Clear();

        bool hasForce = !string.IsNullOrEmpty(force);
        if (hasForce)
        {
            // HasForce is set here only when a force is given. A freed slot already has it false
            // from RemoveHeadInfo.
            mHeadInfos[index].HasForce = true;
            mHeadInfos[index].mForceIcon.spriteName = force;
        }
        mHeadInfos[index].mForceIcon.enabled = hasForce;

        if (isVip)
        {
            mHeadInfos[index].HasVipIcon = true;
            mHeadInfos[index].mVipIcon.enabled = true;
        }
        else
        {
            mHeadInfos[index].HasVipIcon = false;
            mHeadInfos[index].mVipIcon.enabled = false;
        }

        // VIP level starts hidden, and UpdateVipLevel controls it afterwards.
        mHeadInfos[index].HasVipLevel = false;
        mHeadInfos[index].mVipLevel.enabled = false;

        bool hasSchool = !string.IsNullOrEmpty(school);
        // Called for both outcomes so the layout matches whether or not a school line is present.
        mHeadInfos[index].SetSchoolPosition(hasSchool);
        if (hasSchool)
        {
            mHeadInfos[index].HasSchool = true;
            mHeadInfos[index].mSchool = school;
            mHeadInfos[index].mLabelSchool.text = school;
        }
        mHeadInfos[index].mLabelSchool.enabled = hasSchool;

        // When wuxun is empty the label is left as it is, relying on RemoveHeadInfo having
        // disabled it for a reused slot.
        if (!string.IsNullOrEmpty(wuxun))
        {
            mHeadInfos[index].mwuxun = wuxun;
            mHeadInfos[index].mLabelWuxun.text = wuxun;
            mHeadInfos[index].haswuxun = true;
            mHeadInfos[index].mLabelWuxun.enabled = true;
        }

        if (titleidstrings != null && titleidstrings.Count > 0)
        {
            // TitleNum counts the shown titles. UpdateTitles later sets and decrements it.
            mHeadInfos[index].TitleNum++;
            RefeshTitle(mHeadInfos[index], titleidstrings);
        }

        // Hides any speech bubble and cancels its hide timer, so a timer started for the slot's
        // previous owner cannot fire on the new one.
        mHeadInfos[index].mLableSpeak.enabled = false;
        mHeadInfos[index].mSpriteSpeak.enabled = false;
        if (mHeadInfos[index].disableTalkTimer != 0)
        {
            FrameTimerHeap.DelTimer(mHeadInfos[index].disableTalkTimer);
            mHeadInfos[index].disableTalkTimer = 0;
        }
        mHeadInfos[index].UpdateAnchors();

        return index;
    }

    /// <summary>
    /// Repoints the label at the controller's CoreModel transform. UpdateHeadInfoPos draws only
    /// when the GameObject it receives has exactly this transform, so mOwner must match what
    /// LateUpdate passes, which is CoreModel.
    /// </summary>
    public void UpdateHeadinfoOwner(BaseController ownerController)
    {
        if (ownerController == null) return;

        int index = ownerController.mHeadInfoIndex;

        if (index < 0 || index >= mHeadInfos.Length) return;

        if (ownerController.CoreModel != null)
            mHeadInfos[index].mOwner = ownerController.CoreModel.transform;
    }

    /// <summary>
    /// Repoints the label at the controller's CacheTrans instead, but only while a CoreModel
    /// exists. Null controllers and out-of-range indices are ignored.
    /// </summary>
    public void SetHeadinfoOwnerMainObject(BaseController ownerController)
    {
        if (ownerController == null) return;

        int index = ownerController.mHeadInfoIndex;

        if (index < 0 || index >= mHeadInfos.Length) return;

        if (ownerController.CoreModel != null)
            mHeadInfos[index].mOwner = ownerController.CacheTrans;
    }

    /// <summary>
    /// Rewrites the name label with the owner's alliance colour and, for characters, rebuilds the
    /// school line. Drop items and controllers without a valid slot are skipped.
    /// </summary>
    public void UpdateHeadDisplay(BaseController owner, bool isCamp = false, int mid = 0)
    {
        if (owner == null) return;

        int index = owner.mHeadInfoIndex;

        if (index < 0 || index >= mHeadInfos.Length) return;

        if (owner.ObType == ObjectType.DropItem) return;

        string nameString;

        // The literal name "randpname" is replaced by the local player's own name. In name-only
        // mode a stored mName takes priority over the controller's name.
        if (owner.Name.Equals("randpname"))
        {
            nameString = PlayerManager.Instance.getPlayerName();
        }
        else if (mHeadInfos[index].OnlyNameMode && !string.IsNullOrEmpty(mHeadInfos[index].mName))
        {
            nameString = mHeadInfos[index].mName;
        }
        else
        {
            nameString = owner.Name;
        }

        // Produces NGUI colour markup: the colour tag, then the name, then [-] to close it, for
        // example "[ffffff]name[-]".
        mHeadInfos[index].mLabelName.text = string.Format("{0}{1}[-]", GetAllianceColor(owner, mid), nameString);

        if (owner.ObType == ObjectType.MajorCharacter || owner.ObType == ObjectType.RemoteCharacter)
        {
            UpdateSchool(owner, mHeadInfos[index].mSchool, mHeadInfos[index].clanid, isCamp);
        }
    }

    /// <summary>
    /// Switches the slot between full and name-only display and stores nameString as mName, which
    /// UpdateHeadDisplay then prefers while name-only mode is on. It reads the slot through
    /// GUIManager.headsDisplay rather than this instance, and the colour lookup uses mid 0.
    /// </summary>
    public void HeadInfoShowModeChange(BaseController bc, bool onlyName, string nameString)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];

        headInfo.HeadInfoShowModeChange(onlyName);

        headInfo.mLabelName.text = string.Format("{0}{1}[-]", GetAllianceColor(bc), nameString);
        headInfo.mName = nameString;
    }

    /// <summary>
    /// Sets the name without colour markup, unlike UpdateHeadDisplay. A later UpdateHeadDisplay
    /// call adds the colour again.
    /// </summary>
    public void UpdateName(BaseController bc, string name)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];

        headInfo.mName = name;
        headInfo.mLabelName.text = name;

        headInfo.UpdateAnchors();
    }

    /// <summary>
    /// Maps the force id to a sprite name and records HasForce. In name-only mode the icon stays
    /// hidden, but the flag lets it return when the mode changes.
    /// </summary>
    public void UpdateForce(BaseController bc, uint force = 0)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];
        string forcestring = GetForceName(force);
        bool hasForce = !string.IsNullOrEmpty(forcestring);
        if (!headInfo.OnlyNameMode)
        {
            headInfo.mForceIcon.enabled = hasForce;
        }
        headInfo.HasForce = hasForce;
        headInfo.mForceIcon.spriteName = forcestring;

        headInfo.UpdateAnchors();
    }


    /// <summary>
    /// Force ids 1 and 2 each give a sprite name. Id 0 and every other value give null, which
    /// callers treat as no force and hide the icon.
    /// </summary>
    public string GetForceName(uint forceid)
    {
        switch (forceid)
        {
            case 0:
                return null;
            case 1:
                return "正";
            case 2:
                return "邪";
            default:
                return null;
        }
    }        



    /// <summary>
    /// The VIP icon shows only when vip is true and viplevel is above zero. viplevel is unsigned,
    /// so the &lt;= 0 test means exactly zero; for example, vip true with level 0 leaves HasVipIcon
    /// false. Name-only mode keeps the icon hidden while still recording the flag.
    /// </summary>
    public void UpdateVip(BaseController bc, bool vip, uint viplevel)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];

        bool hasVip = viplevel <= 0 ? false : vip;

        headInfo.HasVipIcon = hasVip;
        if(!vip)
        {
            headInfo.mVipIcon.enabled = false;
        }
        if (!headInfo.OnlyNameMode)
        {
            headInfo.mVipIcon.enabled = hasVip;
        }

        headInfo.UpdateAnchors();
    }

    public void UpdateVipLevel(BaseController bc, int viplevel, int vipkind)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];
        string viplevelstring = null;
        bool hasVipLevel = !string.IsNullOrEmpty(viplevelstring);
        headInfo.HasVipLevel = hasVipLevel;
        headInfo.mVipLevel.spriteName = viplevelstring;
        if (!headInfo.OnlyNameMode)
        {
            headInfo.mVipLevel.enabled = hasVipLevel;
        }

        headInfo.UpdateAnchors();
    }

    /// <summary>
    /// Builds the coloured school line. When school contains the separator character, the text
    /// before it is wrapped in angle brackets and the rest follows, so "A倪B" gives
    /// "[colour]&lt;A&gt;B[-]". Without the separator the whole string is bracketed. An empty
    /// school hides the line and collapses its space through SetSchoolPosition(false).
    /// </summary>
    public void UpdateSchool(BaseController bc, string school, uint clanid, bool isCamp = false)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];
        if (!string.IsNullOrEmpty(school))
        {

            string sss = string.Empty;
            string[] strarray = school.split("倪");
            if (strarray.Length > 1)
            {
                sss = string.Format("{0}<{1}>{2}[-]", GetClanColor(bc, clanid, isCamp), strarray[0], strarray[1]);
            }
            else
            {
                sss = string.Format("{0}<{1}>[-]", GetClanColor(bc, clanid, isCamp), school);
            }
            headInfo.mLabelSchool.text = sss;
            headInfo.mSchool = school;
            headInfo.HasSchool = true;
            headInfo.SetSchoolPosition(true);
            if (!headInfo.OnlyNameMode)
            {
                headInfo.mLabelSchool.enabled = true;
            }
            headInfo.clanid = clanid;
        }
        else
        {
            headInfo.mLabelSchool.enabled = false;
            headInfo.mSchool = null;
            headInfo.HasSchool = false;
            headInfo.SetSchoolPosition(false);
            headInfo.mSchool = school;
            headInfo.clanid = clanid;
        }

        // A zero clan id hides the line even when school text exists, while HasSchool keeps the
        // value set above.
        if (clanid <= 0)
        {
            headInfo.mLabelSchool.enabled = false;
        }
        headInfo.UpdateAnchors();
    }

    /// <summary>
    /// Shows the wuxun text when it is non-empty. The flag and text are stored even in name-only
    /// mode, so they can be restored later.
    /// </summary>
    public void UpdateWuxun(BaseController bc, string wuxun, bool show = false)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];
        bool hasWuxun = !string.IsNullOrEmpty(wuxun);
        if (!headInfo.OnlyNameMode)
        {
            headInfo.mLabelWuxun.enabled = hasWuxun;
        }
        headInfo.haswuxun = hasWuxun;
        headInfo.mwuxun = wuxun;
        headInfo.mLabelWuxun.text = wuxun;

        headInfo.UpdateAnchors();
    }

    /// <summary>
    /// Adding first clears ownedtitles, so the character ends up with just the new title and
    /// TitleNum is reset to 1. Removing drops a title only if it is present. If the prefab has no
    /// title icons, the add path logs and returns before refreshing. An empty titleName only logs.
    /// </summary>
    public void UpdateTitles(BaseController bc, bool Add, string titleName)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];
        if (!string.IsNullOrEmpty(titleName))
        {
            if (Add)
            {
                headInfo.ownedtitles.Clear();
                if (!headInfo.ownedtitles.Contains(titleName))
                {
                    headInfo.ownedtitles.Add(titleName);

                    headInfo.TitleNum = 1;
                    if (headInfo.TitleNum > headInfo.mTitleIcons.Count)
                    {
                        Debug.LogError("title num is larger than design");
                        return;
                    }
                }
            }
            else
            {
                if (headInfo.ownedtitles.Contains(titleName))
                {
                    headInfo.ownedtitles.Remove(titleName);
                    headInfo.TitleNum--;
                }
            }

            RefeshTitle(headInfo, headInfo.ownedtitles);
        }
        else
        {

            Debug.LogError("what do you want to change?");
        }
    }

    /// <summary>
    /// Fills title icon slots in order: slot i shows titles[i], and slots beyond the list are
    /// hidden and disabled. For each shown title, an atlas named "&lt;title&gt;_atlas" (lowercased)
    /// is loaded asynchronously for the icon's animation. A child sprite on layer 23 is created
    /// once, and it is drawn from the shared TitleAtlas at depth -1 when that atlas is loaded. An
    /// empty entry is logged and its slot is left untouched.
    /// </summary>
    private void RefeshTitle(HeadTexInfo headinfo, List<string> titles)
    {
        if (headinfo == null || titles == null)
        {
            Debug.LogError("error refesh titles");
            return;
        }

        for (int i = 0; i < headinfo.mTitleIcons.Count; i++)
        {
            if (i < titles.Count)
            {
                if (string.IsNullOrEmpty(titles[i]))
                {
                    Debug.LogError("input title is null or empty");
                    continue;
                }
                // Runs on SystemManager.instance, so the load is not tied to this component. The
                // atlas is assigned only when the load completes, after the sprite name below has
                // already been set.
                SystemManager.instance.StartCoroutine(GetTitleAtlas(titles[i] + "_atlas", headinfo.mTitleIcons[i]));
                headinfo.mTitleIcons[i].transform.GetComponent<UISprite>().spriteName = titles[i];
                headinfo.mTitleIcons[i].transform.gameObject.SetActive(true);

                // The child sprite is created only the first time a slot is used and is reused
                // afterwards.
                if (headinfo.mTitleIcons[i].transform.childCount <= 0)
                {

                    GameObject go = new GameObject();
                    NGUITools.SetLayer(go, 23);
                    go.transform.parent = headinfo.mTitleIcons[i].transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    UISprite um = go.AddComponent<UISprite>();
                    go.name = "head" + i;
                }

                UISprite sp = headinfo.mTitleIcons[i].transform.GetChild(0).GetComponent<UISprite>();



                if (TitleAtlas != null)
                {
                    sp.atlas = TitleAtlas;
                    sp.spriteName = titles[i];
                    sp.MakePixelPerfect();
					sp.depth = -1;
                }


                headinfo.mTitleIcons[i].enabled = true;
                headinfo.mTitleIcons[i].gameObject.SetActive(true);
            }
            else
            {
                headinfo.mTitleIcons[i].gameObject.SetActive(false);
                headinfo.mTitleIcons[i].enabled = false;
            }
        }

        headinfo.UpdateAnchors();

    }

    /// <summary>
    /// Loads the shared title atlas through LuaPanelManager. The callback logs a failure but
    /// assigns TitleAtlas even when the result is null.
    /// </summary>
    private void LoadTitleAtlas()
    {
        StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(titleAtlasName.ToLower(),
            (obj) => {
                if (obj == null)
                    Debug.LogError("xiazai shibai===" + titleAtlasName.ToLower());
                LoggerHelper.Info("   download TitleAll_atlas over ", true);
                TitleAtlas = obj;
            }));
    }

    /// <summary>
    /// Releases the sprite's current atlas by name, waits for the new one to load, then assigns it
    /// and rebuilds and restarts the sprite's UISpriteAnimation from its first frame. The item must
    /// carry a UISpriteAnimation. If LuaPanelManager has no instance, the old atlas is still
    /// released and nothing is loaded.
    /// </summary>
    IEnumerator GetTitleAtlas(string titleAtlasName, UISprite item)
    {
        UISpriteAnimation anim;
        UIAtlas titleAtlas = null;

        if (item.atlas != null)
        {
            LuaHelper.UnloadObject(item.atlas.name, false);
            item.atlas = null;
        }
        
        if (LuaPanelManager.Instance != null)
        {
             yield return LuaPanelManager.Instance.StartCoroutine(LuaPanelManager.Instance.LoadAtlas<UIAtlas>(titleAtlasName.ToLower(),
                (obj) =>
                {
                    if (obj == null)
                        Debug.LogError("Download title name failed  !!!  ===  " + titleAtlasName.ToLower());
                    titleAtlas = obj;
                }));
            item.atlas = titleAtlas;
            anim = item.gameObject.GetComponent<UISpriteAnimation>();
            anim.RebuildSpriteList();
            anim.ResetToBeginning();
            anim.Play();
        }
        yield break;
    }


    #region 获取描边颜色
    /// <summary>
    /// 获取家族填入字符串
    /// </summary>
    /// <param name="bs"></param>
    /// <returns></returns>
    private string GetClanColor(BaseController bs, uint clanid, bool isCamp)
    {
        // Colours are checked in order. A clan id equal to the local player's gives green.
        // Otherwise, local pk_state 1 to 3 gives red, and pk_state 4 gives red when isCamp is true
        // and green when it is false. Anything else is white.
        string color = "[ffffff]";

        if (clanid == PlayerManager.characterInfo._clanid)
        {
            return "[00ff00]";
        }

        if (PlayerManager.characterInfo.pk_state > 0 && PlayerManager.characterInfo.pk_state < 4)
        {
            return "[ff0000]";

        }

        if (PlayerManager.characterInfo.pk_state == 4)
        {
            if (isCamp)
            {
                return "[ff0000]";
            }
            else
            {
                return "[00ff00]";
            }
        }
        return color;

    }

    /// <summary>
    /// Chooses the name colour tag by owner type. Monsters and bosses first check for a per-monster
    /// special colour by mid; with none, friendly monsters use database colour 0 and all others a
    /// fixed red tag. Characters and NPCs use database colour slots by relation, and the remaining
    /// types fall back to white.
    /// </summary>
    private string GetAllianceColor(BaseController owner, int mid = 0)
    {
        string color = "[ffffff]";
        DataBase db = SystemManager.database;

        switch (owner.ObType)
        {
            case ObjectType.Monster:
            case ObjectType.Boss:
                if (MonsterManager.Instance != null)
                {
                    SpecialNameColorType specialtype = MonsterManager.Instance.CheckMonNameColorSpecial(mid);

                    switch (specialtype)
                    {
                        case SpecialNameColorType.yellow:
                            return "[E0FF56FF]";
                        case SpecialNameColorType.blue:
                            return "[44E3F6FF]";
                        case SpecialNameColorType.none:
                            break;
                    }
                }

                if ((int)(owner.allianceType) == (int)AllianceType.FriendMonster)
                {
                    return db.GetNameColor(0);
                }
                else
                {
                    return "[E40E04FF]";
                }
            case ObjectType.MajorCharacter:
                {
                    return db.GetNameColor(0);
                }
            case ObjectType.RemoteCharacter:
                {
                    // For remote players, an enemy uses colour slot 3, a teammate slot 2, and
                    // anyone else slot 1.
                    if ((int)(owner.allianceType) == (int)AllianceType.EnemyCharacter)
                    {
                        return db.GetNameColor(3);
                    }
                    else if ((int)(owner.allianceType) == (int)AllianceType.TeammateCharacter)
                    {
                        return db.GetNameColor(2);
                    }
                    else
                    {
                        return db.GetNameColor(1);
                    }
                }
            case ObjectType.Npc:
                return db.GetNameColor(4);
            case ObjectType.Assistant:
            case ObjectType.DropItem:
            case ObjectType.Trap:
            case ObjectType.ParticleTrigger:
            default:
                return color;
        }
    }

    #endregion

    /// <summary>
    /// Resets every field that AddHeadInfo and the Update methods write, so the next owner of this
    /// slot starts clean. Clearing mOwner is what frees the slot for FindEmptyHeadInfo. Any pending
    /// speech timer is cancelled.
    /// </summary>
    public void RemoveHeadInfo(int index)
    {
        if (index < 0 || index >= mHeadInfos.Length)
        {
            return;
        }
        mHeadInfos[index].mLabelName.text = string.Empty;
        mHeadInfos[index].mName = null;
        mHeadInfos[index].mForceIcon.enabled = false;
        mHeadInfos[index].HasForce = false;
        mHeadInfos[index].mLabelSchool.enabled = false;
        mHeadInfos[index].HasSchool = false;
        mHeadInfos[index].mSchool = null;
        mHeadInfos[index].mLabelWuxun.enabled = false;
        mHeadInfos[index].haswuxun = false;
        mHeadInfos[index].mwuxun = null;
        mHeadInfos[index].mVipIcon.enabled = false;
        mHeadInfos[index].HasVipIcon = false;
        mHeadInfos[index].mVipLevel.enabled = false;
        mHeadInfos[index].HasVipLevel = false;
        for (int i = 0; i < mHeadInfos[index].mTitleIcons.Count; i++)
        {
            mHeadInfos[index].mTitleIcons[i].enabled = false;
        }
        mHeadInfos[index].TitleNum = 0;
        mHeadInfos[index].mOwner = null;
        mHeadInfos[index].Show(false);
        mHeadInfos[index].OnlyNameMode = false;
        mHeadInfos[index].ownedtitles.Clear();

        mHeadInfos[index].mLableSpeak.enabled = false;
        mHeadInfos[index].mSpriteSpeak.enabled = false;
        if (mHeadInfos[index].disableTalkTimer != 0)
        {
            FrameTimerHeap.DelTimer(mHeadInfos[index].disableTalkTimer);
            mHeadInfos[index].disableTalkTimer = 0;
        }
    }

    private Transform GetHeadInfoOwner(int index)
    {
        if (index < 0 || index >= mHeadInfos.Length)
            return null;

        return mHeadInfos[index].mOwner.transform;

    }
    
	/// <summary>
	/// Places a character slot each frame. It returns early for a bad index or a null owner, and
	/// when the owner's transform is not the slot's mOwner, so a stale index from another owner
	/// never moves this label. With isShield true, the label is still placed and shown even if the
	/// owner is inactive or canshow is false.
	/// </summary>
	public void UpdateHeadInfoPos(GameObject owner, int index, Vector3 pos, bool canshow = true, bool isShield = false, BaseController rr = null)
	{
		if (index < 0 || index >= mHeadInfos.Length || owner == null)
			return;
		if (mHeadInfos[index].mOwner != owner.transform)
			return;

        // Handles a remote player who has left the screen bounds. If that player is the current
        // trade partner and the other-player head panel is open, the panel is hidden and
        // RemoveSelectRoot(1) is called.
        if (rr != null && rr.ObType == ObjectType.RemoteCharacter && rr != null)
        {
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);
            if (screenPos.x < 0 || screenPos.y < 0 || screenPos.x > Screen.width || screenPos.y > Screen.height)
            {
                if (RemotePlayerManager.Instance.RemotePlayerInfos.ContainsKey(rr.IID))
                {
                    var rri = RemotePlayerManager.Instance.RemotePlayerInfos[rr.IID];
                    if (rri.cid == GUIManager.TradPanel.TradePid && GUIManager.MainGUIPanel.otherPlayerHead.activeInHierarchy)
                    {
                        GUIManager.MainGUIPanel.ShowOtherPlayerHead(false, null);
                        PlayerManager.Instance.RemoveSelectRoot(1);
                    }
                }
            }
        }

		if (!owner.activeInHierarchy && !isShield)
		{
			mHeadInfos[index].Show(false);
			return;
		}
		
		if (!canshow && !isShield)
		{
			mHeadInfos[index].Show(false);
			return;
		}
		
		// Same two projection paths as the pool-specific methods, but each also shows the label
		// again, undoing a hide from an earlier frame.
		if (UICamera.currentCamera != null)
		{
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);
			Vector3 nguiPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
			nguiPos.z = mHeadInfos[index].mSubObjTransform.localPosition.z;
			{
				mHeadInfos[index].mSubObjTransform.position = nguiPos;
				mHeadInfos[index].Show(true);
			}
		}
		else
		{
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);
			screenPos.x -= Screen.width / 2;
			screenPos.y -= Screen.height / 2;
			Transform trans = mHeadInfos[index].mSubObjTransform;
			trans.localPosition = new Vector3((int)screenPos.x, (int)screenPos.y, trans.localPosition.z);

			mHeadInfos[index].Show(true);
		}

	}

    /// <summary>
    /// Picks a name colour by raw owner type: the own character uses database slot 0, remote
    /// characters a fixed red tag, NPCs slot 4, and everything else white.
    /// </summary>
    private string GetObjNameColor(GameObject owner, int ownerType)
    {
        string color = "[ffffff]";
        DataBase db = SystemManager.database;

        if (ownerType == (int)ObjectType.MajorCharacter)
        {
            return db.GetNameColor(0);
        }
        else if (ownerType == (int)ObjectType.RemoteCharacter)
        {
            return "[FF0000]";
        }
        else if (ownerType == (int)ObjectType.Monster || ownerType == (int)ObjectType.Assistant)
        {
            return color;
        }
        else if (ownerType == (int)ObjectType.Npc)
        {
            return db.GetNameColor(4);
        }
        else
        {
            return color;
        }
    }

    /// <summary>
    /// Picks a title colour: monsters use database slot 6, NPCs slot 5, and others white.
    /// </summary>
    private string GetObjTitleColor(int ownerType)
    {
        string color = "[ffffff]";
        DataBase db = SystemManager.database;
        if (ownerType == (int)ObjectType.Monster)
        {
            return db.GetNameColor(6);
        }
        else if (ownerType == (int)ObjectType.Npc)
        {
            return db.GetNameColor(5);
        }
        else
        {
            return color;
        }
    }




    public void OnSelfPlayerLevelChanged()
    {
    }


    /// <summary>
    /// Runs after movement, so labels track the final positions for the frame. Recipients are
    /// placed 0.5 units above their nameTrans, items 0.5 above the owner, and delivery and grave
    /// labels 2 above. Slots whose owner has become null are freed. It ends by following or hiding
    /// the pet speech label.
    /// </summary>
    void LateUpdate()
    {
        #region 人物
        if (PlayerManager.Instance == null)
        {
            return;
        }

        foreach (KeyValuePair<uint,BaseController> kvp in PlayerManager.Instance.Recipients)
        {
            // A recipient is placed only when it has a claimed slot, components, a CoreModel and a
            // cached name transform. The minimap update below runs whenever a CoreModel exists.
            if (kvp.Value.mHeadInfoIndex != -1 && kvp.Value.components != null &&
                kvp.Value.CoreModel != null && kvp.Value.cacheModelInfo != null &&
                kvp.Value.cacheModelInfo.nameTrans != null)
            {
                //名称是否显示
                bool isShowName = true;
                //判断怪物名称是否显示
                if (kvp.Value.ObType == ObjectType.Monster ||
                    kvp.Value.ObType == ObjectType.Boss)
                {
                    // Only monsters and bosses can hide their name. Other types always pass
                    // canshow as true.
                    isShowName = kvp.Value.CanShowName;
                }

                bool isShield = false;


                if (kvp.Value.ObType == ObjectType.Monster ||
                    kvp.Value.ObType == ObjectType.Boss ||
                    kvp.Value.ObType == ObjectType.RemoteCharacter)
                {
                    // isShield is queried only for monsters, bosses and remote players. When true,
                    // it keeps the label visible in UpdateHeadInfoPos.
                    isShield = kvp.Value.IsShield();
                }

                Transform nameposistion = kvp.Value.cacheModelInfo.nameTrans;

                if (nameposistion != null)
                {
                    Vector3 npos = nameposistion.position;
                    npos.y += 0.5f;
                    // CoreModel is passed as the owner, so the slot's mOwner must be CoreModel's
                    // transform for the label to move.
                    UpdateHeadInfoPos(kvp.Value.CoreModel, kvp.Value.mHeadInfoIndex, npos, isShowName, isShield, kvp.Value);
                }
                else
                {
                    Vector3 npos = kvp.Value.gameObject.transform.position;
                    npos.y += 2.2f;
                    UpdateHeadInfoPos(kvp.Value.gameObject, kvp.Value.mHeadInfoIndex, npos, isShowName, isShield, kvp.Value);
                }
            }
            //小地图系统
            if (MiniMap.instance != null && kvp.Value.CoreModel != null)
            {
                MiniMap.instance.UpdatePos((int)kvp.Value.IID, kvp.Value.ObType, kvp.Value.CoreModel.transform.position);
            }
        }
        #endregion
        #region item
        // m_list holds slot indices, and a slot whose owner is gone is released here.
        for (int i = 0; i < m_list.Count; ++i)
        {
            HeadTexInfo headInfo = m_itemInfo[m_list[i]];

            if (headInfo.mOwner != null)
            {
                Vector3 pos = headInfo.mOwner.position;
                pos.y += 0.5f;
                UpdateHeadInfoPos_item(headInfo.mOwner.gameObject, m_list[i], pos);
            }
            else
            {
                RemoveHeadInfo_item(m_list[i]);
            }
        }
        #endregion
        #region delivery
        for (int i = 0; i < m_deliveryList.Count; ++i)
        {
            HeadTexInfo headInfo = m_deliveryheadinfo[m_deliveryList[i]];

            if (headInfo.mOwner != null)
            {
                Vector3 pos = headInfo.mOwner.position;
                pos.y += 2f;
                UpdateHeadInfoPos_delivery(headInfo.mOwner.gameObject, m_deliveryList[i], pos);
            }
            else
            {
                RemoveHeadInfo_delivery(m_deliveryList[i]);
            }
        }
        #endregion
        #region bossgrave

        for (int i = 0; i < m_bossgraveyList.Count; ++i)
        {
            HeadTexInfo headInfo = m_bossgraveheadinfo[m_bossgraveyList[i]];

            if (headInfo.mOwner != null)
            {
                Vector3 pos = headInfo.mOwner.position;
                pos.y += 2f;
                UpdateHeadInfoPos_bossgrave(headInfo.mOwner.gameObject, m_bossgraveyList[i], pos);
            }
            else
            {
                RemoveHeadInfo_bossgrave(m_bossgraveyList[i]);
            }
        }

        #endregion
        // The speech label follows the local player's pet while both the player model and the pet
        // exist. Otherwise the label is hidden.
        if (PlayController.Instance.CoreModel != null && PlayController.Instance.components.petMgr.baobaocontroller != null)
        {
            UpdateEffPos(PlayController.Instance.components.petMgr.baobaocontroller.transform.position, PlayController.Instance.components.petMgr.baobaocontroller != null);
        }
        else
        {
            if (EffSpeak != null)
            {
                NGUITools.SetActive(EffSpeak.gameObject, false);
            }
        }
    }
    /// <summary>
    /// Root of the pet speech label, built on first use by UpdateEffPos. EffSpeak points at its
    /// child label.
    /// </summary>
    private GameObject _petObj;

    /// <summary>
    /// Creates the pet label the first time EffSpeak is null. It is cloned from cloneEffName under
    /// mRootObj, given its own UIPanel at depth 10, moved with its children to layer 23, and left
    /// inactive until ElfSpeak turns it on. It is positioned only when a UI camera exists, slightly
    /// right of and above the projected point and at mRootObj's z.
    /// </summary>
    public void UpdateEffPos(Vector3 pos, bool canshow = true)
    {
        if (EffSpeak == null)
        {
            _petObj = GameObject.Instantiate(cloneEffName);

            _petObj.transform.parent = mRootObj.transform;
            _petObj.transform.localPosition = Vector3.zero;
            _petObj.transform.localScale = Vector3.one;

            _petObj.name = "eff";

            EffSpeak = _petObj.FindByTrans("name").GetComponent<UILabel>();


            UIPanel panel = _petObj.AddComponent<UIPanel>();
            panel.depth = 10;

            NGUITools.SetLayer(_petObj, 23);
            NGUITools.SetChildLayer(_petObj.transform, 23);


            NGUITools.SetActive(_petObj, false);
        }
        if (UICamera.currentCamera != null)
        {
            Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(pos);
            Vector3 nguiPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
            nguiPos.x += 0.2f;
            nguiPos.y += 0.1f;
            nguiPos.z = mRootObj.transform.position.z;
            _petObj.transform.position = nguiPos;
        }
    }

    /// <summary>
    /// With CanSpeak, places the label at the elf, picks a random tip for the local player's level
    /// and shows it. Random.Range with int bounds excludes the upper bound, so ids run from 0 to
    /// Count-1. A null tip list or empty text leaves the label as it was. Without CanSpeak the
    /// label is hidden.
    /// </summary>
    public void ElfSpeak(BaseController elf, bool CanSpeak)
    {
        if (CanSpeak)
        {
            if (elf.IsValid() && elf.CacheTrans != null)
            {
                UpdateEffPos(elf.CacheTrans.position, true);
                List<LoadingTips> tips = SystemManager.database.PandaTalkTips((int)PlayerManager.characterInfo.level);
                if (tips == null)
                {
                    return;
                }
                int id = UnityEngine.Random.Range(0, tips.Count);
                string tipcontent = tips[id].str;
                if (!string.IsNullOrEmpty(tipcontent))
                {
                    EffSpeak.text = tipcontent;
                    if (!EffSpeak.gameObject.activeInHierarchy)
                    {
                        EffSpeak.gameObject.SetActive(true);
                    }
                    _petObj.SetActive(true);
                }
            }
        }
        else
        {
            if (_petObj != null)
            {
                _petObj.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Looks up the talk entry by key and shows its text in the slot's bubble. Any running hide
    /// timer is cancelled first, so only the latest message controls the timing. speakTime is in
    /// seconds, so 2.5 becomes 2500 for the timer. The callback hides the bubble and zeroes the
    /// handle, so later calls do not try to delete a finished timer.
    /// </summary>
    public void HeadSpeak(BaseController bc, string speakInfo)
    {
        TalkWordsConfig talkWordsConfig = SystemManager.database.GetTalkWords(speakInfo);
        if (talkWordsConfig == null)
        {
            return;
        }

        if (bc.mHeadInfoIndex == -1) return;

        //上层传来的是k5mo_guai-1_talk_1_1
        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];

        headInfo.mLableSpeak.text = talkWordsConfig.speakWords;
        headInfo.mSpriteSpeak.enabled = true;
        headInfo.mLableSpeak.enabled = true;

        if (headInfo.disableTalkTimer != 0)
        {
            FrameTimerHeap.DelTimer(headInfo.disableTalkTimer);
            headInfo.disableTalkTimer = 0;
        }

        headInfo.disableTalkTimer = FrameTimerHeap.AddTimer((uint)(talkWordsConfig.speakTime * 1000), 0, () =>
        {
            if (headInfo != null)
            {
                headInfo.mSpriteSpeak.enabled = false;
                headInfo.mLableSpeak.enabled = false;
                headInfo.disableTalkTimer = 0;
            }
        });

    }

    /// <summary>
    /// Translates words through the "cutscene" language table before showing them for staytime
    /// seconds.
    /// </summary>
    public void HeadSpeakByParam(BaseController bc, string words, float staytime)
    {
        if (bc == null || bc.mHeadInfoIndex == -1) return;

        words = SystemManager.database.GetLanguagePark("cutscene", words);

        ShowHeadSpeak(bc.mHeadInfoIndex, words, staytime);
    }

    /// <summary>
    /// Cancels any pending hide timer and hides the bubble at once.
    /// </summary>
    public void StopHeadSpeak(BaseController bc)
    {
        if (bc.mHeadInfoIndex == -1) return;
        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];

        if (headInfo.disableTalkTimer != 0)
        {
            FrameTimerHeap.DelTimer(headInfo.disableTalkTimer);
            headInfo.disableTalkTimer = 0;
        }

        if (headInfo != null)
        {
            headInfo.mSpriteSpeak.enabled = false;
            headInfo.mLableSpeak.enabled = false;
            headInfo.disableTalkTimer = 0;
        }
    }

    /// <summary>
    /// There is no index check here, so callers must pass a claimed slot index. Timing works as in
    /// HeadSpeak: staytime in seconds is multiplied by 1000 for the timer.
    /// </summary>
    void ShowHeadSpeak(int headindex, string words, float staytime)
    {
        //上层传来的是k5mo_guai-1_talk_1_1
        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[headindex];

        headInfo.mLableSpeak.text = words;
        headInfo.mLableSpeak.enabled = true;
        headInfo.mSpriteSpeak.enabled = true;

        if (headInfo.disableTalkTimer != 0)
        {
            FrameTimerHeap.DelTimer(headInfo.disableTalkTimer);
            headInfo.disableTalkTimer = 0;
        }

        headInfo.disableTalkTimer = FrameTimerHeap.AddTimer((uint)(staytime * 1000), 0, () =>
        {
            if (headInfo != null)
            {
                headInfo.mSpriteSpeak.enabled = false;
                headInfo.mLableSpeak.enabled = false;
                headInfo.disableTalkTimer = 0;
            }
        });
    }

    //帮派战
    public void CheckSwapForceName(BaseController bc, uint side)
    {
        // Side markers replace the normal head label only for characters, only inside a level, and
        // only when the current level id equals the "span3" common config value. Elsewhere the
        // call does nothing.
        if (bc.ObType == ObjectType.RemoteCharacter || bc.ObType == ObjectType.MajorCharacter)
        {
            if (GameDataManager.levelData.in_level)
            {
                if (GameDataManager.levelData.Curltpid.ToString() == CfgDatabase.clientGeneralConfig.GetCommonConf("span3"))
                {
                    SwapForceName(bc, side);
                }
            }
        }

    }

    /// <summary>
    /// Side 1 or 2 shows the matching side sprite and hides the name plus every part whose Has*
    /// flag is set. Side 0, or any other value, hides the sprite and shows those parts again. Parts
    /// whose flag is false are left untouched, so a hidden part is not brought back.
    /// </summary>
    public void SwapForceName(BaseController bc, uint side)
    {
        if (bc.mHeadInfoIndex == -1) return;

        HeadTexInfo headInfo = GUIManager.headsDisplay.mHeadInfos[bc.mHeadInfoIndex];
        string forcestring = GetKfForceName(side);
        bool hasForce = !string.IsNullOrEmpty(forcestring);
        headInfo.mSideSp.gameObject.SetActive( hasForce);
        headInfo.mSideSp.spriteName = forcestring;
        headInfo.mLabelName.gameObject.SetActive(!hasForce);

        if(headInfo.HasVipIcon)
        {
            headInfo.mVipIcon.gameObject.SetActive(!hasForce);
        }
        if (headInfo.HasForce)
        {
            headInfo.mForceIcon.gameObject.SetActive(!hasForce);
        }
        if (headInfo.HasVipLevel)
        {
            headInfo.mVipLevel.gameObject.SetActive(!hasForce);
        }
        if (headInfo.HasSchool)
        {
            headInfo.mLabelSchool.gameObject.SetActive(!hasForce);
        }
        if (headInfo.haswuxun)
        {
            headInfo.mLabelWuxun.gameObject.SetActive(!hasForce);
        }


    }

    /// <summary>
    /// Side ids 1 and 2 map to the "blue" and "red" sprite names. Other ids give null, which means
    /// no side marker.
    /// </summary>
    public string GetKfForceName(uint forceid)
    {
        switch (forceid)
        {
            case 0:
                return null;

            case 1:
                return "blue";
            case 2:
                return "red";
            default:
                return null;

        }

    }

}
