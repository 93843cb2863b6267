/*
 * Shows a character sheet for another player from a query response: equipment slots, a 3D
 * character model with an optional companion model, name and spouse, and a long list of formatted
 * stats. setVlaue stores the response and opens the pad through ShowPad, which builds the slot
 * grids once, clears them, then fills slots and model through OpenRoleEquip and writes texts
 * through SetName and SetAttValues. Which slot an item lands in depends on curIndex, which ShowPad
 * sets before any item is added. Close runs the reverse path, emptying slots through DelEquipments
 * before dropping the response. Update drives an idle loop for the companion model: pause, one
 * full spin, pause again.
 */
using NetSocket.Request;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RoleInfoScript : PadBase
{
    public UITexture MainBg;
    public Transform tfEquipmentLeft;
    public Transform tfEquipmentRight;
    public Transform tfEquipmentBottom;
    public GuiBagItem templateBg;
    public GameObject goAttributePanel;
    public GameObject goRoleAtt;
    /// <summary>
    /// NGUI color tags set in the constructor: charColor1 colors stat captions, charColor2 the four
    /// base attributes, charColor3 the other values; each is closed later by a "[-]" tag.
    /// </summary>
    private string charColor1;
    private string charColor2;
    private string charColor3;
    /// <summary>
    /// Five slots per row, built once by SetEquipments and reused on every later open;
    /// AddEquipments and DelEquipments index into them directly, so all three arrays must hold five
    /// entries.
    /// </summary>
    private GuiBagItem[] gbisEquipmentItemsLeft;
    private GuiBagItem[] gbisEquipmentItemsRight;
    private GuiBagItem[] gbisEquipmentItemsBottom;
    public UIAtlas roleAltas;
    public UILabel RoleName;
    public GuiModelBag modelParent;
    public GuiModelBag BaobaoParent;
    /// <summary>
    /// The response currently shown; SetName, SetAttValues and OpenRoleEquip all read from it, so
    /// it must be set before ShowPad(true) is called.
    /// </summary>
    private s2c_query_ply_info_res plyInfo;
    private CharacterGene characterGene;
    public PartBindTransform equipBindTransform;
    /// <summary>
    /// Cached after the first drag that finds one under modelParent, because the rotation component
    /// only exists once a character model has been spawned.
    /// </summary>
    private UIDragRotation _dragRotate;
    /// <summary>
    /// One-shot callback: OnDisable invokes it once and then clears it, so a caller has to set it
    /// again before each opening.
    /// </summary>
    public Action OnCloseDo;
    public GameObject MarryObg;
    public UILabel MarryName;
    public UILabel hplab;
    public UILabel titlelab;
    /// <summary>
    /// Selects the slot mapping in AddEquipments and DelEquipments: 0 uses item positions 1–14
    /// across all three rows, 1 uses positions 16–22 on the left and right rows only.
    /// </summary>
    private int curIndex;
    /// <summary>
    /// Equipment list of the last response; kept as is when a response arrives with a null equip
    /// list.
    /// </summary>
    public List<EquipInfo> Tempequip = new List<EquipInfo>();
    /// <summary>
    /// Animator of the spawned companion model, taken in the spawn callback; while it is null
    /// Update does nothing.
    /// </summary>
    private Animator PandaAni;
    public Transform AroundParent;
    /// <summary>
    /// True while Update may schedule the next resume; cleared right after scheduling so the delay
    /// is not queued again every frame during the pause.
    /// </summary>
    private bool _playAni = true;
    /// <summary>
    /// Either 0 (paused) or 1 (spinning); Update compares it to these exact values and writes it to
    /// the animator's speed parameter.
    /// </summary>
    private float speed;
    /// <summary>
    /// Delay before the companion resumes spinning, passed unchanged to DelayAction.
    /// </summary>
    private int _waittime = 1500;

    public RoleInfoScript()
    {
        this.charColor1 = "[FBCD69FF]";
        this.charColor2 = "[18FF00FF]";
        this.charColor3 = "[DEF8EFFF]";
    }

    protected override void OnEnable()
    {
        // Static flag held true for as long as this pad is enabled and reset in OnDisable, so it
        // affects every GuiBagItem during that time.
        GuiBagItem.NoCheckCarr = true;
        base.OnEnable();
        this.hplab.text = SystemManager.database.GetLanguagePark("bagpanel", "bagpanellab10");
        this.titlelab.text = SystemManager.database.GetLanguagePark("roleinfo", "roleinfolab0");
        // The background texture is loaded asynchronously and assigned in the callback; OnDisable
        // unloads the same "bg1" key, so the two calls stay paired.
        LuaHelper.LoadTexture("bg1", tex =>
        {
            this.MainBg.mainTexture = tex;
        });
    }

    protected override void OnDisable()
    {
        GuiBagItem.NoCheckCarr = false;
        base.OnDisable();
        // The callback is cleared after it runs so a later disable cannot fire it twice.
        if (this.OnCloseDo != null)
        {
            this.OnCloseDo();
            this.OnCloseDo = null;
        }
        LuaHelper.UnloadObject("bg1", false);
    }

    private void Awake()
    {
        // Drags on the model area are forwarded by hand, since the rotation component sits on a
        // model spawned later and cannot be wired up in advance.
        UIEventListener.Get(this.modelParent.gameObject).onDrag += new UIEventListener.VectorDelegate(this.OnDragObject);
    }

    private void OnDragObject(GameObject go, Vector2 deltaPos)
    {
        if (this._dragRotate == null)
        {
            // The search includes inactive children; when nothing is found the field stays null
            // and the lookup is retried on the next drag.
            this._dragRotate = this.modelParent.GetComponentInChildren<UIDragRotation>(true);
        }
        if (this._dragRotate != null)
        {
            this._dragRotate.OnDragObject(deltaPos);
        }
    }

    public override void ShowPad(bool isShow, int index = 0)
    {
        // For indexes other than 0 or 1 only the base call runs, and when hiding nothing else
        // happens.
        base.ShowPad(isShow);
        if (isShow)
        {
            // Slots are built on the first call only; openData then empties every slot so items
            // from the previous player do not remain on screen.
            this.SetEquipments();
            this.openData();
            if (index == 0)
            {
                // curIndex is set before OpenRoleEquip because AddEquipments picks its slot
                // mapping from it; index 1 also hides the bottom row, which that mapping never
                // fills.
                this.curIndex = 0;
                this.tfEquipmentBottom.gameObject.SetActive(true);
                this.OpenRoleEquip(this.plyInfo);
                this.SetName();
                this.SetAttValues();
            }
            else if (index == 1)
            {
                this.curIndex = 1;
                this.tfEquipmentBottom.gameObject.SetActive(false);
                this.SetName();
                this.SetAttValues();
                this.OpenRoleEquip(this.plyInfo);
            }
        }
    }

    public void Close()
    {
        // removeData reads the slots and their items, so it runs before plyInfo is dropped and the
        // pad is hidden.
        this.removeData();
        this.plyInfo = null;
        this.ShowPad(false);
    }

    /// <summary>
    /// cid is used only to remove a pending entry from backActlist after the pad is shown; data
    /// becomes the shown response.
    /// </summary>
    public void setVlaue(uint cid, s2c_query_ply_info_res data)
    {
        if (this.plyInfo == null)
        {
            this.plyInfo = new s2c_query_ply_info_res();
        }
        this.plyInfo = data;
        // Index 1 is used only when the rank pad is open with rank type 3 selected; every other
        // case opens with index 0.
        if (GUIManager.PadRank.gameObject.activeSelf && GUIManager.PadRank.GetCurSelectedRankTypeIndex() == 3u)
        {
            this.ShowPad(true, 1);
        }
        else
        {
            this.ShowPad(true, 0);
        }
        if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid))
        {
            RemotePlayerManager.Instance.backActlist.Remove(cid);
        }
    }

    /// <summary>
    /// Clones templateBg once per column under tf, placing clone i at x = width * i; for example,
    /// width 80 and five columns give x = 0, 80, 160, 240, 320. Each clone starts with an empty
    /// icon.
    /// </summary>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        GuiBagItem[] items = new GuiBagItem[column];
        Vector3 position = Vector3.zero;
        for (int i = 0; i < column; i++)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.templateBg.gameObject);
            gameObject.transform.parent = tf;
            position.x = width * i;
            gameObject.transform.localPosition = position;
            gameObject.transform.localScale = Vector3.one;
            gameObject.transform.GetComponent<GuiBagItem>().Maincreat();
            gameObject.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            items[i] = gameObject.transform.GetComponent<GuiBagItem>();
        }
        return items;
    }

    public void SetEquipments()
    {
        // Returns with no slots built while the pack indexes are null.
        if (PlayerManager.bagPacks.EquipmentPackIndexs == null)
        {
            return;
        }
        if (this.gbisEquipmentItemsLeft == null)
        {
            this.gbisEquipmentItemsLeft = this.CreateGuiBagItems(this.tfEquipmentLeft, 5, 80f);
            // The UIGrid is enabled only once its children exist, so it lays out the freshly
            // cloned slots.
            this.tfEquipmentLeft.GetComponent<UIGrid>().enabled = true;
        }
        if (this.gbisEquipmentItemsRight == null)
        {
            this.gbisEquipmentItemsRight = this.CreateGuiBagItems(this.tfEquipmentRight, 5, 80f);
            this.tfEquipmentRight.GetComponent<UIGrid>().enabled = true;
        }
        if (this.gbisEquipmentItemsBottom == null)
        {
            // The bottom row uses 99 units of spacing, giving x = 0 to 396 across its five slots,
            // against 80 for the side rows.
            this.gbisEquipmentItemsBottom = this.CreateGuiBagItems(this.tfEquipmentBottom, 5, 99f);
            this.tfEquipmentBottom.GetComponent<UIGrid>().enabled = true;
        }
    }

    public void SetName()
    {
        this.RoleName.text = this.plyInfo.name;
        // With a spouse id the spouse label is filled asynchronously by _setMarryName once that
        // player's info arrives; with zero or less the spouse line is hidden at once.
        if (this.plyInfo.mate_cid > 0)
        {
            RemotePlayerManager.Instance.GetPlayerInfoByCid((uint)this.plyInfo.mate_cid, new Action<uint, s2c_query_ply_info_res>(this._setMarryName), -1, false, false);
        }
        else
        {
            this.MarryObg.SetActive(false);
        }
    }

    private void _setMarryName(uint cid, s2c_query_ply_info_res res)
    {
        this.MarryObg.SetActive(true);
        // Shows the spouse line and appends the spouse's name to the localized prefix.
        this.MarryName.text = SystemManager.database.GetLanguagePark("lan_panel", "role1") + res.name;
    }

    private void OpenRoleEquip(s2c_query_ply_info_res data)
    {
        // A null equip list leaves the previous Tempequip in place, so earlier items are shown
        // again.
        if (data.equip != null)
        {
            this.Tempequip = data.equip;
        }
        uint weaponTpid = 0u;
        bool isEduWeapon = false;
        uint clothesTpid = 0u;
        bool isEduClothes = false;
        uint petTpid = 0u;
        // Each item is wrapped in a BagItem, placed in a slot, and checked for position: 6
        // supplies the weapon model, 3 the clothes model, 12 the companion model. When two items
        // share a position, the later one in the list wins.
        for (int i = 0; i < this.Tempequip.Count; i++)
        {
            BagItem bagItem = BagItem.Create(BagItemType.Equement);
            bagItem.Init(this.Tempequip[i]);
            this.AddEquipments(bagItem);
            int baseItemTempValueInt = bagItem.GetBaseItemTempValueInt("pos");
            if (baseItemTempValueInt == 6)
            {
                weaponTpid = this.Tempequip[i].tpid;
            }
            else if (baseItemTempValueInt == 3)
            {
                clothesTpid = this.Tempequip[i].tpid;
            }
            else if (baseItemTempValueInt == 12)
            {
                petTpid = this.Tempequip[i].tpid;
            }
        }
        // An active entry here replaces the clothes id from the list with a config-resolved id,
        // and the flag tells the model spawner which kind of id it received; the weapon block
        // below does the same.
        if (data.edu_equip != null && data.edu_equip.is_active)
        {
            clothesTpid = CfgDatabase.clientGeneralConfig.GetEduTpid(data.edu_equip.id, data.edu_equip.line);
            isEduClothes = true;
        }
        if (data.edu_weapon != null && data.edu_weapon.is_active)
        {
            weaponTpid = CfgDatabase.clientGeneralConfig.GetEduTpid(data.edu_weapon.id, data.edu_weapon.line);
            isEduWeapon = true;
        }
        // Ids left at 0 mean no item of that kind was found, and they are passed to the spawner
        // unchanged.
        this.modelParent.SpawnGuiCharModel(this.modelParent.transform, (int)data.carr, (int)data.sex, (int)clothesTpid, (int)weaponTpid, 150f, isEduClothes, isEduWeapon, null, 150, false, false);
        if (petTpid != 0u)
        {
            // The companion's Animator is taken from the first child in the spawn callback; from
            // then on Update drives its idle loop.
            this.BaobaoParent.SpawnNuiModel(this.BaobaoParent.transform, (int)petTpid, 0f, 0f, delegate
            {
                this.PandaAni = this.BaobaoParent.transform.GetChild(0).GetComponent<Animator>();
            }, 0f, 0f, false, false);
        }
        else
        {
            // With no position 12 item, any companion model from a previous player is destroyed.
            NGUITools.DestroyChildren(this.BaobaoParent.transform);
        }
        GameManager.particle.PlayParticleWithName("js_jm_tx", this.modelParent.transform, 0, null);
    }

    private void Update()
    {
        if (this.PandaAni != null)
        {
            // Paused phase: holds the animator at speed 0 and queues a single resume after
            // _waittime, which sets speed back to 1.
            if (this.speed == 0f)
            {
                if (this.PandaAni.isInitialized)
                {
                    this.PandaAni.SetFloat(Const.ParamHash_Speed, this.speed);
                }
                if (this._playAni)
                {
                    // _playAni is cleared right after this call, so only one resume is queued per
                    // pause however many frames pass.
                    base.DelayAction(this._waittime, delegate
                    {
                        this.speed = 1f;
                        this._playAni = true;
                    });
                    this._playAni = false;
                }
            }
            // Spinning phase: turns AroundParent 1.8 degrees per frame, so a full turn takes 200
            // frames. The rotation happens before the check below, so a spin that starts at 0
            // degrees moves off 0 before it can stop.
            if (this.speed == 1f)
            {
                if (this.PandaAni.isInitialized)
                {
                    this.PandaAni.SetFloat(Const.ParamHash_Speed, this.speed);
                }
                this.AroundParent.Rotate(new Vector3(0f, -this.AroundParent.position.y, 0f), 1.8f);
                // Once the yaw is back within 0.02 of zero the spin stops; setting _playAni lets
                // the next paused frame queue another resume, which repeats the cycle.
                if (this.AroundParent.rotation.eulerAngles.y < 0.02)
                {
                    if (this.AroundParent.rotation.eulerAngles.y > -0.02)
                    {
                        this.speed = 0f;
                        this._playAni = true;
                    }
                }
            }
        }
    }

    private void openData()
    {
        // Empties every slot in all three rows; the null checks skip any entry that was never
        // filled.
        for (int i = 0; i < this.gbisEquipmentItemsRight.Length; i++)
        {
            if (this.gbisEquipmentItemsRight[i] != null)
            {
                this.gbisEquipmentItemsRight[i].SetValue(null);
            }
        }
        for (int j = 0; j < this.gbisEquipmentItemsLeft.Length; j++)
        {
            if (this.gbisEquipmentItemsLeft[j] != null)
            {
                this.gbisEquipmentItemsLeft[j].SetValue(null);
            }
        }
        for (int k = 0; k < this.gbisEquipmentItemsBottom.Length; k++)
        {
            if (this.gbisEquipmentItemsBottom[k] != null)
            {
                this.gbisEquipmentItemsBottom[k].SetValue(null);
            }
        }
    }

    /// <summary>
    /// Passes each slot's current item to DelEquipments, which uses curIndex to find its slot
    /// again, so curIndex must still match the mapping the items were added with.
    /// </summary>
    private void removeData()
    {
        for (int i = 0; i < this.gbisEquipmentItemsRight.Length; i++)
        {
            if (this.gbisEquipmentItemsRight[i].bagItem != null)
            {
                this.DelEquipments(this.gbisEquipmentItemsRight[i].bagItem);
            }
        }
        for (int j = 0; j < this.gbisEquipmentItemsLeft.Length; j++)
        {
            if (this.gbisEquipmentItemsLeft[j].bagItem != null)
            {
                this.DelEquipments(this.gbisEquipmentItemsLeft[j].bagItem);
            }
        }
        for (int k = 0; k < this.gbisEquipmentItemsBottom.Length; k++)
        {
            if (this.gbisEquipmentItemsBottom[k].bagItem != null)
            {
                this.DelEquipments(this.gbisEquipmentItemsBottom[k].bagItem);
            }
        }
    }

    public void AddEquipments(BagItem equip)
    {
        // Returns without changes while any row is missing, since the slot indexes below assume
        // all three arrays exist.
        if (this.gbisEquipmentItemsRight == null || this.gbisEquipmentItemsLeft == null || this.gbisEquipmentItemsBottom == null)
        {
            return;
        }
        int baseItemTempValueInt = equip.GetBaseItemTempValueInt("pos");
        if (this.curIndex == 0)
        {
            switch (baseItemTempValueInt)
            {
                // Positions with two slots fill the first empty one. When both are taken, the item
                // replaces the first slot's item only if their ids match; otherwise it is not
                // shown. Positions 7 and 9 below work the same way.
                case 1:
                    if (this.gbisEquipmentItemsRight[1].bagItem == null)
                    {
                        this.gbisEquipmentItemsRight[1].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsRight[2].bagItem == null)
                    {
                        this.gbisEquipmentItemsRight[2].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsRight[1].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsRight[1].SetValue(equip);
                        }
                    }
                    else if (this.gbisEquipmentItemsRight[2].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsRight[2].SetValue(equip);
                        }
                    }
                    break;
                case 2:
                    this.gbisEquipmentItemsRight[0].SetValue(equip);
                    break;
                case 3:
                    this.gbisEquipmentItemsLeft[1].SetValue(equip);
                    break;
                case 4:
                    this.gbisEquipmentItemsBottom[0].SetValue(equip);
                    break;
                case 5:
                    this.gbisEquipmentItemsLeft[4].SetValue(equip);
                    break;
                case 6:
                    this.gbisEquipmentItemsLeft[0].SetValue(equip);
                    break;
                case 7:
                    if (this.gbisEquipmentItemsLeft[2].bagItem == null)
                    {
                        this.gbisEquipmentItemsLeft[2].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsLeft[3].bagItem == null)
                    {
                        this.gbisEquipmentItemsLeft[3].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsLeft[2].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsLeft[2].SetValue(equip);
                        }
                    }
                    else if (this.gbisEquipmentItemsLeft[3].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsLeft[3].SetValue(equip);
                        }
                    }
                    break;
                case 8:
                    this.gbisEquipmentItemsBottom[1].SetValue(equip);
                    break;
                case 9:
                    if (this.gbisEquipmentItemsRight[3].bagItem == null)
                    {
                        this.gbisEquipmentItemsRight[3].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsRight[4].bagItem == null)
                    {
                        this.gbisEquipmentItemsRight[4].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsRight[3].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsRight[3].SetValue(equip);
                        }
                    }
                    else if (this.gbisEquipmentItemsRight[4].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsRight[4].SetValue(equip);
                        }
                    }
                    break;
                case 10:
                    this.gbisEquipmentItemsBottom[3].SetValue(equip);
                    break;
                // Position 12 has no case here, so that item appears only as the companion model
                // spawned in OpenRoleEquip.
                case 13:
                    this.gbisEquipmentItemsBottom[2].SetValue(equip);
                    break;
                case 14:
                    this.gbisEquipmentItemsBottom[4].SetValue(equip);
                    break;
            }
        }
        else if (this.curIndex == 1)
        {
            // Mapping for index 1: positions 18, 21 and 22 use the same pairing rule as above, and
            // the bottom row is not used.
            switch (baseItemTempValueInt)
            {
                case 16:
                    this.gbisEquipmentItemsLeft[0].SetValue(equip);
                    break;
                case 17:
                    this.gbisEquipmentItemsLeft[1].SetValue(equip);
                    break;
                case 18:
                    if (this.gbisEquipmentItemsLeft[2].bagItem == null)
                    {
                        this.gbisEquipmentItemsLeft[2].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsLeft[3].bagItem == null)
                    {
                        this.gbisEquipmentItemsLeft[3].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsLeft[2].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsLeft[2].SetValue(equip);
                        }
                    }
                    else if (this.gbisEquipmentItemsLeft[3].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsLeft[3].SetValue(equip);
                        }
                    }
                    break;
                case 19:
                    this.gbisEquipmentItemsLeft[4].SetValue(equip);
                    break;
                case 20:
                    this.gbisEquipmentItemsRight[0].SetValue(equip);
                    break;
                case 21:
                    if (this.gbisEquipmentItemsRight[1].bagItem == null)
                    {
                        this.gbisEquipmentItemsRight[1].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsRight[2].bagItem == null)
                    {
                        this.gbisEquipmentItemsRight[2].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsRight[1].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsRight[1].SetValue(equip);
                        }
                    }
                    else if (this.gbisEquipmentItemsRight[2].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsRight[2].SetValue(equip);
                        }
                    }
                    break;
                case 22:
                    if (this.gbisEquipmentItemsRight[3].bagItem == null)
                    {
                        this.gbisEquipmentItemsRight[3].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsRight[4].bagItem == null)
                    {
                        this.gbisEquipmentItemsRight[4].SetValue(equip);
                    }
                    else if (this.gbisEquipmentItemsRight[3].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsRight[3].SetValue(equip);
                        }
                    }
                    else if (this.gbisEquipmentItemsRight[4].bagItem != null)
                    {
                        if (this.gbisEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                        {
                            this.gbisEquipmentItemsRight[4].SetValue(equip);
                        }
                    }
                    break;
            }
        }
        // Every slot gets its fixed background sprite from roleAltas after each added item,
        // whether or not the item found a slot.
        this.gbisEquipmentItemsLeft[0].SetBackground("武器", this.roleAltas);
        this.gbisEquipmentItemsLeft[1].SetBackground("衣服", this.roleAltas);
        this.gbisEquipmentItemsLeft[2].SetBackground("护手", this.roleAltas);
        this.gbisEquipmentItemsLeft[3].SetBackground("护手", this.roleAltas);
        this.gbisEquipmentItemsLeft[4].SetBackground("鞋子", this.roleAltas);
        this.gbisEquipmentItemsRight[0].SetBackground("项链", this.roleAltas);
        this.gbisEquipmentItemsRight[1].SetBackground("耳环", this.roleAltas);
        this.gbisEquipmentItemsRight[2].SetBackground("耳环", this.roleAltas);
        this.gbisEquipmentItemsRight[3].SetBackground("戒子", this.roleAltas);
        this.gbisEquipmentItemsRight[4].SetBackground("戒子", this.roleAltas);
        this.gbisEquipmentItemsBottom[0].SetBackground("内甲", this.roleAltas);
        this.gbisEquipmentItemsBottom[1].SetBackground("外甲", this.roleAltas);
        this.gbisEquipmentItemsBottom[2].SetBackground("宠物", this.roleAltas);
        this.gbisEquipmentItemsBottom[3].SetBackground("坐骑", this.roleAltas);
        this.gbisEquipmentItemsBottom[4].SetBackground("暗器", this.roleAltas);
    }

    public void DelEquipments(BagItem equip)
    {
        // Same guard as AddEquipments: nothing is cleared until all three rows exist.
        if (this.gbisEquipmentItemsRight == null || this.gbisEquipmentItemsLeft == null || this.gbisEquipmentItemsBottom == null)
        {
            return;
        }
        int baseItemTempValueInt = equip.GetBaseItemTempValueInt("pos");
        if (this.curIndex == 0)
        {
            switch (baseItemTempValueInt)
            {
                // Paired slots are cleared only when they hold an item with the same id, and both
                // are checked, so matching items in both slots are both removed. Single slots are
                // cleared whatever they hold.
                case 1:
                    if (this.gbisEquipmentItemsRight[1].bagItem != null && this.gbisEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsRight[1].SetValue(null);
                    }
                    if (this.gbisEquipmentItemsRight[2].bagItem != null && this.gbisEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsRight[2].SetValue(null);
                    }
                    break;
                case 2:
                    this.gbisEquipmentItemsRight[0].SetValue(null);
                    break;
                case 3:
                    this.gbisEquipmentItemsLeft[1].SetValue(null);
                    break;
                case 4:
                    this.gbisEquipmentItemsBottom[0].SetValue(null);
                    break;
                case 5:
                    this.gbisEquipmentItemsLeft[4].SetValue(null);
                    break;
                case 6:
                    this.gbisEquipmentItemsLeft[0].SetValue(null);
                    break;
                case 7:
                    if (this.gbisEquipmentItemsLeft[2].bagItem != null && this.gbisEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsLeft[2].SetValue(null);
                    }
                    if (this.gbisEquipmentItemsLeft[3].bagItem != null && this.gbisEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsLeft[3].SetValue(null);
                    }
                    break;
                case 8:
                    this.gbisEquipmentItemsBottom[1].SetValue(null);
                    break;
                case 9:
                    if (this.gbisEquipmentItemsRight[3].bagItem != null && this.gbisEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsRight[3].SetValue(null);
                    }
                    if (this.gbisEquipmentItemsRight[4].bagItem != null && this.gbisEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsRight[4].SetValue(null);
                    }
                    break;
                case 10:
                    this.gbisEquipmentItemsBottom[3].SetValue(null);
                    break;
                case 13:
                    this.gbisEquipmentItemsBottom[2].SetValue(null);
                    break;
                case 14:
                    this.gbisEquipmentItemsBottom[4].SetValue(null);
                    break;
            }
        }
        else if (this.curIndex == 1)
        {
            // Mirrors the index 1 mapping in AddEquipments; a position missing from the active
            // mapping is ignored.
            switch (baseItemTempValueInt)
            {
                case 16:
                    this.gbisEquipmentItemsLeft[0].SetValue(null);
                    break;
                case 17:
                    this.gbisEquipmentItemsLeft[1].SetValue(null);
                    break;
                case 18:
                    if (this.gbisEquipmentItemsLeft[2].bagItem != null && this.gbisEquipmentItemsLeft[2].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsLeft[2].SetValue(null);
                    }
                    if (this.gbisEquipmentItemsLeft[3].bagItem != null && this.gbisEquipmentItemsLeft[3].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsLeft[3].SetValue(null);
                    }
                    break;
                case 19:
                    this.gbisEquipmentItemsLeft[4].SetValue(null);
                    break;
                case 20:
                    this.gbisEquipmentItemsRight[0].SetValue(null);
                    break;
                case 21:
                    if (this.gbisEquipmentItemsRight[1].bagItem != null && this.gbisEquipmentItemsRight[1].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsRight[1].SetValue(null);
                    }
                    if (this.gbisEquipmentItemsRight[2].bagItem != null && this.gbisEquipmentItemsRight[2].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsRight[2].SetValue(null);
                    }
                    break;
                case 22:
                    if (this.gbisEquipmentItemsRight[3].bagItem != null && this.gbisEquipmentItemsRight[3].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsRight[3].SetValue(null);
                    }
                    if (this.gbisEquipmentItemsRight[4].bagItem != null && this.gbisEquipmentItemsRight[4].bagItem.info.id == equip.info.id)
                    {
                        this.gbisEquipmentItemsRight[4].SetValue(null);
                    }
                    break;
            }
        }
    }

    public void SetAttValues()
    {
        // The attribute panel is reached by fixed child indexes, so reordering its children in the
        // scene would send values to the wrong labels.
        this.goAttributePanel.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(this.plyInfo.combpt.ToString(), "z");
        this.goAttributePanel.transform.GetChild(1).GetChild(1).GetComponent<UILabel>().text = this.plyInfo.hp + "/" + this.plyInfo.max_hp;
        // The slider shows hp as a fraction of max_hp in float; for example 300 of 1200 gives
        // 0.25.
        this.goAttributePanel.transform.GetChild(1).GetChild(2).GetComponent<UISlider>().value = plyInfo.hp / (float)this.plyInfo.max_hp;
        // Rows 0 to 7 put caption and value into one label, using a ": " separator and the NGUI
        // tags "[-]" to close each color.
        this.goRoleAtt.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role2"),
            ":  [-]",
            this.charColor3,
            this.plyInfo.level,
            "  [FFD400](",
            SystemManager.database.GetLanguagePark("skill_carrlvl", "carrlvl_" + this.plyInfo.carrlvl),
            ")[-]"
        });
        this.goRoleAtt.transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = string.Concat(new string[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role3"),
            ":  [-]",
            this.charColor3,
            PlayerManager.characterInfo.GetCarrName(this.plyInfo.camp, this.plyInfo.carr, this.plyInfo.carrlvl),
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role4"),
            ":  [-]",
            this.charColor2,
            this.plyInfo.str,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(1).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role5"),
            ":  [-]",
            this.charColor2,
            this.plyInfo.agi,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(2).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role6"),
            ":  [-]",
            this.charColor2,
            this.plyInfo.inte,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(2).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role7"),
            ":  [-]",
            this.charColor2,
            this.plyInfo.con,
            "[-]"
        });
        // Shows attack as a range: atk + atk_add + atk_min up to atk + atk_add + atk_max. For
        // example 100, 20, 5 and 15 give "125-135".
        this.goRoleAtt.transform.GetChild(3).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role8"),
            ":  [-]",
            this.charColor3,
            this.plyInfo.atk + this.plyInfo.atk_add + this.plyInfo.atk_min,
            "-",
            this.plyInfo.atk + this.plyInfo.atk_add + this.plyInfo.atk_max,
            "[-]"
        });
        // The second label in this row and in row 7 is always emptied.
        this.goRoleAtt.transform.GetChild(3).GetChild(1).GetComponent<UILabel>().text = string.Empty;
        this.goRoleAtt.transform.GetChild(4).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role9"),
            ":  [-]",
            this.charColor3,
            this.plyInfo.def,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(4).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role10"),
            ":  [-]",
            this.charColor3,
            this.plyInfo.mp,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(5).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role11"),
            ":  [-]",
            this.charColor3,
            this.plyInfo.matk,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(5).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role12"),
            ":  [-]",
            this.charColor3,
            this.plyInfo.mdef,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(6).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role13"),
            ":  [-]",
            this.charColor3,
            this.plyInfo.atk_rate,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(6).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role14"),
            ":  [-]",
            this.charColor3,
            this.plyInfo.miss_rate,
            "[-]"
        });
        this.goRoleAtt.transform.GetChild(7).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "role15");
        this.goRoleAtt.transform.GetChild(7).GetChild(1).GetComponent<UILabel>().text = string.Empty;
        // From row 8 onward the caption goes to child 0 and the value to child 1, and the caption
        // ends with a full-width colon.
        this.goRoleAtt.transform.GetChild(8).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role16"),
            "：[-]"
        });
        // Stored in tenths of a percent and divided with unsigned integer math, so the fraction is
        // dropped: 125 shows as "12%".
        this.goRoleAtt.transform.GetChild(8).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            this.plyInfo.exatk / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(9).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role17"),
            "：[-]"
        });
        this.goRoleAtt.transform.GetChild(9).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            this.plyInfo.mexatk / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(10).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role18"),
            "：[-]"
        });
        // Shows the sum of the base and added value with no percent sign.
        this.goRoleAtt.transform.GetChild(10).GetChild(1).GetComponent<UILabel>().text = this.charColor3 + (this.plyInfo.matk_rate + this.plyInfo.matk_rate_add).ToString() + "[-]";
        this.goRoleAtt.transform.GetChild(11).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role19"),
            "：[-]"
        });
        this.goRoleAtt.transform.GetChild(11).GetChild(1).GetComponent<UILabel>().text = this.charColor3 + (this.plyInfo.mmiss_rate + this.plyInfo.mmiss_rate_add).ToString() + "[-]";
        this.goRoleAtt.transform.GetChild(12).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role20"),
            "：[-]"
        });
        // A stored 1000 counts as zero here, so a multiplier is shown as its excess over 1000 in
        // tenths of a percent: 1150 gives (1150 - 1000) / 10 = 15%. Rows 15 and 16 do the same
        // with integer division.
        this.goRoleAtt.transform.GetChild(12).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            (this.plyInfo.atk_mul - 1000u) / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(13).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role21"),
            "：[-]"
        });
        // Divides by 10f rather than 10u, so tenths are kept: 1155 shows as 15.5%. The def_mul row
        // below does the same.
        this.goRoleAtt.transform.GetChild(13).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            (this.plyInfo.matk_mul - 1000u) / 10f,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(14).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role22"),
            "：[-]"
        });
        this.goRoleAtt.transform.GetChild(14).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            (this.plyInfo.def_mul - 1000u) / 10f,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(15).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role23"),
            "：[-]"
        });
        this.goRoleAtt.transform.GetChild(15).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            (this.plyInfo.mdef_mul - 1000u) / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(16).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role24"),
            "：[-]"
        });
        this.goRoleAtt.transform.GetChild(16).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            (this.plyInfo.hp_mul - 1000u) / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(17).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role25"),
            "：[-]"
        });
        // Plain tenths of a percent with integer division, with no 1000 baseline subtracted.
        this.goRoleAtt.transform.GetChild(17).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            this.plyInfo.extra_add_all_atk_val / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(18).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role26"),
            "：[-]"
        });
        // Shown as the distance below 1000 in tenths of a percent: 800 gives (1000 - 800) / 10 =
        // 20%. The next row reads its field the same way.
        this.goRoleAtt.transform.GetChild(18).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            (1000u - this.plyInfo.direct_add_all_atk) / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(19).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role27"),
            "：[-]"
        });
        this.goRoleAtt.transform.GetChild(19).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            (1000u - this.plyInfo.direct_sub_all_atk_bak) / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(20).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role28"),
            "：[-]"
        });
        // Tenths of a percent with integer division, like the row that follows.
        this.goRoleAtt.transform.GetChild(20).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            this.plyInfo.direct_sub_def / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(21).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role29"),
            "：[-]"
        });
        this.goRoleAtt.transform.GetChild(21).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            this.plyInfo.direct_sub_atker_atk / 10u,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(22).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role30"),
            "：[-]"
        });
        // Float division keeps one decimal place: 55 shows as 5.5%. The last row formats its field
        // the same way.
        this.goRoleAtt.transform.GetChild(22).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            plyInfo.exper_add / 10f,
            "%[-]"
        });
        this.goRoleAtt.transform.GetChild(23).GetChild(0).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor1,
            SystemManager.database.GetLanguagePark("lan_panel", "role31"),
            "：[-]"
        });
        this.goRoleAtt.transform.GetChild(23).GetChild(1).GetComponent<UILabel>().text = string.Concat(new object[]
        {
            this.charColor3,
            plyInfo.mexper_add / 10f,
            "%[-]"
        });
    }
}
