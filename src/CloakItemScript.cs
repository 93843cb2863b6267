/*
 * Drives one entry in a cloak list: it builds a single bag slot under `_cont`, shows the entry's
 * status and lock, and on click previews the entry's model in the `padCloak` panel.
 * `InitCloakItem` must run before clicks take effect, since it wires the slot's click handler and
 * stores the id that clicking resolves. `ClickMethod` resets every sibling in
 * `padCloak.CloakItem`, records this entry's index, raises this entry, and asks `GetAvaID` for a
 * display id. `GetAvaID` also writes `educationPos`, which picks which of four preview parents is
 * shown. `InitModelPos` supplies the scale and offsets that only the pet preview reads.
 */
using UnityEngine;

public class CloakItemScript : MonoBehaviour {

    /// <summary>
    /// Slot created in Awake under `_cont`; its icon and click callback are set in InitCloakItem.
    /// </summary>
    public GuiBagItem item;
    public UILabel itemStatus;
    Transform thisTrs;
    /// <summary>
    /// Cached in Awake, which may give null; SetUicStatus can add or destroy it later.
    /// </summary>
    UICenterOnClick uic;

    public Pad_Cloak padCloak;
    public GameObject Frame;
    public GameObject lockObj;
    public GameObject _cont;

    /// <summary>
    /// Holds the `id` argument, not `itemID`; ClickMethod passes it to GetAvaID.
    /// </summary>
    private int _itemID;


    private float posX;
    private float posY;
    private float scale;
    /// <summary>
    /// Written only by GetAvaID when it finds a match, so a lookup that returns 0 leaves the
    /// previous value; while it is 0, ClickMethod shows no preview.
    /// </summary>
    private int educationPos;

    public void Awake()
    {
        // Asks for one slot and keeps element 0; `_cont` must be assigned before Awake runs.
        item = GuiBagItemTools.instance.CreateGuiBagItems(_cont.transform, 1, 85)[0];
        uic = this.gameObject.GetComponent<UICenterOnClick>();
    }

    public void InitCloakItem(int itemID, int id, bool itemState, bool isActive)
    {
        if (itemState == true)
        {
            // The entry counts as worn when `id` matches any of the six education slots that is
            // also active; otherwise an owned entry is only marked active.
            if ((PlayerManager.characterInfo.edu_equip.id == id && PlayerManager.characterInfo.edu_equip.is_active) ||
                (PlayerManager.characterInfo.edu_weapon.id == id && PlayerManager.characterInfo.edu_weapon.is_active) ||
                (PlayerManager.characterInfo.edu_monster.id == id && PlayerManager.characterInfo.edu_monster.is_active) ||
                (PlayerManager.characterInfo.edu_pet.id == id && PlayerManager.characterInfo.edu_pet.is_active) ||
                (PlayerManager.characterInfo.edu_baobao.id == id && PlayerManager.characterInfo.edu_baobao.is_active) ||
                (PlayerManager.characterInfo.edu_wing.id == id && PlayerManager.characterInfo.edu_wing.is_active))
            {
                this.itemStatus.text = "[fffa64]" + SystemManager.database.GetLanguagePark("newpanel", "isWears");
            }
            else
            {
                this.itemStatus.text = "[fffa64]" + SystemManager.database.GetLanguagePark("newpanel", "Active");
            }

            lockObj.SetActive(false);
        }
        else
        {
            this.itemStatus.text = "[9ca6b1]" + SystemManager.database.GetLanguagePark("newpanel", "inActive");
            // The loop does not break, and any match with `itemID` turns the label to the
            // can-activate text; with no match the inactive text stays.
            for (int i = 0; i < padCloak.CanActiveCloak.Count; i++)
            {
                if (itemID == padCloak.CanActiveCloak[i])
                {
                    this.itemStatus.text = "[00ff00]" + SystemManager.database.GetLanguagePark("newpanel", "canActive");
                }
            }
            lockObj.SetActive(true);
        }
        // The icon is driven by `itemID`, while the preview lookup later uses `id`.
        this.item.SetValue(itemID);
        _itemID = id;
        // Assigning, rather than adding, replaces any handler from an earlier init.
        this.item.ActionOnClick = ClickMethod;
    }

    public void SetUicStatus(bool status)
    {
        // True adds the centering component only if none is cached; false destroys the cached one.
        if (status)
        {
            if (uic == null)
            {
                uic = this.gameObject.AddComponent<UICenterOnClick>();
            }
        }
        else
        {
            if (uic != null)
            {
                Destroy(uic);
            }
        }
    }

    /// <summary>
    /// Stored for the pet preview only; `_poxY` feeds `posY`.
    /// </summary>
    public void InitModelPos(float _posX , float _poxY , float _scale)
    {
        posX = _posX;
        posY = _poxY;
        scale = _scale;
    }

    public void ClickMethod(GuiBagItem bagitem)
    {
        // Every entry, this one included, is moved back to zero and has its frame hidden; the
        // index of the entry equal to this becomes the pad's current index.
        for (int i = 0; i < padCloak.CloakItem.Length; i++)
        {
            padCloak.CloakItem[i].ResetPosition();
            this.Frame.SetActive(false);
            if (padCloak.CloakItem[i] == this)
            {
                padCloak.CurrentItemIndex = i;
            }
        }
        // Raises the selected entry by 20 units on local y; ResetPosition puts it back at zero.
        _cont.transform.localPosition = new Vector3(0, 20, 0);
        this.Frame.SetActive(true);
        padCloak.InitCloakContent();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");


        // Must run before `educationPos` is read, because the lookup updates it.
        var avaID = GetAvaID((uint)_itemID);

        // Each branch shows one preview parent and hides the other three; the wing branch reuses
        // the model parent, like clothing.
        if (educationPos > 0)
        {
            if (educationPos == (int)edu_pos.model)
            {
                GUIManager.PadCloak.ModelParent.gameObject.SetActive(true);
                GUIManager.PadCloak.WeapenParent.gameObject.SetActive(false);
                GUIManager.PadCloak.RideParent.gameObject.SetActive(false);
                GUIManager.PadCloak.PetParent.gameObject.SetActive(false);

                GUIManager.PadCloak.GetModelBag().ChangeCloth(avaID);
            }
            else if (educationPos == (int)edu_pos.weapon)
            {
                GUIManager.PadCloak.ModelParent.gameObject.SetActive(false);
                GUIManager.PadCloak.WeapenParent.gameObject.SetActive(true);
                GUIManager.PadCloak.RideParent.gameObject.SetActive(false);
                GUIManager.PadCloak.PetParent.gameObject.SetActive(false);
               
                // The weapon model is spawned again only when the id differs from `currClothI`, so
                // clicking the same weapon twice does not rebuild it.
                if (GUIManager.PadCloak.currClothI != avaID)
                {
                    GUIManager.PadCloak.currClothI = avaID;
                    GUIManager.PadCloak.GetWeapenBag().SpawnNuiModel(GUIManager.PadCloak.WeapenParent, avaID,120, 0, null,150);
                }
            }
            else if (educationPos == (int)edu_pos.vehicle)
            {
                GUIManager.PadCloak.ModelParent.gameObject.SetActive(false);
                GUIManager.PadCloak.WeapenParent.gameObject.SetActive(false);
                GUIManager.PadCloak.RideParent.gameObject.SetActive(true);
                GUIManager.PadCloak.PetParent.gameObject.SetActive(false);

                GUIManager.PadCloak.GetRideBag().SpawnNuiModel(GUIManager.PadCloak.RideParent, avaID, 120, 0);
            }
            else if (educationPos == (int)edu_pos.wing)
            {
                GUIManager.PadCloak.ModelParent.gameObject.SetActive(true);
                GUIManager.PadCloak.WeapenParent.gameObject.SetActive(false);
                GUIManager.PadCloak.RideParent.gameObject.SetActive(false);
                GUIManager.PadCloak.PetParent.gameObject.SetActive(false);

                GUIManager.PadCloak.GetModelBag().ChangeWing(avaID);
            }
            else if (educationPos == (int)edu_pos.pet)
            {
                GUIManager.PadCloak.ModelParent.gameObject.SetActive(false);
                GUIManager.PadCloak.WeapenParent.gameObject.SetActive(false);
                GUIManager.PadCloak.RideParent.gameObject.SetActive(false);
                GUIManager.PadCloak.PetParent.gameObject.SetActive(true);

                // The pet preview takes the stored scale and then `posY` before `posX`, as set by
                // InitModelPos.
                GUIManager.PadCloak.GetPetBag().SpawnNuiModel(GUIManager.PadCloak.PetParent, avaID, scale, 0, null, posY, posX);
            }


        }
        
        
        
        // Runs whether or not a preview was shown.
        GUIManager.PadCloak.RefreshCurTransCost();
     

        if (uic != null)
        {
            uic.OnClick();
        }
    }


    /// <summary>
    /// 获取avaid
    /// </summary>
    private int GetAvaID(uint educationId)
    {
        var eduConf = CfgDatabase.clientGeneralConfig.GetEduConfByIdAndLine(educationId, 1);
        if (eduConf == null)
        {
            return 0;
        }

        // With `cha` entries, the first entry whose first check passes, or that has no checks, and
        // that has an `ava` wins. Example: `cha[0]` fails its check and `cha[1]` has no checks and
        // one `ava`, so `cha[1].ava[0]` gives pos and id. If no entry qualifies, the top-level
        // `ava` is never consulted.
        if (eduConf.cha.Count > 0)
        {
            for (int i = 0; i < eduConf.cha.Count; i++)
            {
                var chaConf = eduConf.cha[i];
                if (chaConf.attchk.Count > 0)
                {
                    if (PlayerManager.chks.attchk(PlayerManager.characterInfo, chaConf.attchk[0]))
                    {
                        if (chaConf.ava.Count > 0)
                        {
                            educationPos = chaConf.ava[0].pos;
                            return chaConf.ava[0].id;
                        }
                    }
                }
                else
                {
                    if (chaConf.ava.Count > 0)
                    {
                        educationPos = chaConf.ava[0].pos;
                        return chaConf.ava[0].id;
                    }
                }
            }
        }
        else
        {
            if (eduConf.ava.Count>0)
            {
                educationPos = eduConf.ava[0].pos;
                return eduConf.ava[0].id;
            }
        }

        return 0;
    }
    
    
    /// <summary>
    /// Called on every sibling by ClickMethod before the clicked entry is raised again.
    /// </summary>
    public void ResetPosition()
    {
        _cont.transform.localPosition = Vector3.zero;
        this.Frame.SetActive(false);
    }

}
