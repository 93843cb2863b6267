/*
 * Shows a rotatable 3D preview and a coloured name for an item in a tooltip. ShowModel reads the
 * item's config, poses modelParent by equipment slot, sets the label, activates the tooltip and
 * spawns either a character model or a plain model. Once spawning finishes, setDrag stores a
 * UIDragRotation, and from then on OnDrag passes drags on bg to it.
 */
using System;
using UnityEngine;

public class UIToolTipEquipShow : MonoBehaviour
{
    public GuiModelBag modelParent;

    public UILabel itemName;

    private UIDragRotation drag;

    public GameObject bg;

    private void Awake()
    {
        UIEventListener.Get(this.bg).onDrag = new UIEventListener.VectorDelegate(this.OnDrag);
    }

    private void OnDrag(GameObject go, Vector2 ro)
    {
        // drag stays null until the spawn callback runs setDrag, so drags before that are dropped.
        if (this.drag != null)
        {
            this.drag.OnDragObject(ro);
        }
    }

    public void ShowModel(uint tpid)
    {
        cfg_var_base configData = CfgDatabase.svrItemConfig.get_item_conf(tpid);
        // Items with no config, or with no "modelid" key, leave the tooltip as it was: no pose, no
        // label change and no activation.
        if (configData != null && configData.ContainsKey("modelid"))
        {
            Vector3 angles = new Vector3(90f, 0f, 0f);
            Vector3 position = new Vector3(0f, -36f, -150f);
            float scale = 1f;
            int modelId = configData.GetInt("modelid");
            string itemColorbyQual = UIUtility.GetItemColorbyQual(configData.GetInt("qual"), false);
            // The slot is looked up from tpid. Slots 3, 6, 10 and 11 get
            // their own pose; any other slot keeps the defaults above.
            int eqpPosByTpid = CfgDatabase.svrItemConfig.getEqpPosByTpid(tpid);
            if (eqpPosByTpid == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_COAT)
            {
                position = new Vector3(0f, -139f, -500f);
                angles = Vector3.zero;
                scale = 1f;
            }
            else if (eqpPosByTpid == (int)Nordarix.Protobuf.EQUIP_POSITION.EQU_POS_WPNR)
            {
                position = new Vector3(0f, 3f, -500f);
                if (PlayerManager.characterInfo != null)
                {
                    if (PlayerManager.characterInfo.carr == 1 || PlayerManager.characterInfo.carr == 2)
                    {
                        position = new Vector3(0f, 3f, -500f);
                    }
                    if (PlayerManager.characterInfo.carr == 3)
                    {
                        position = new Vector3(0f, 3f, -500f);
                    }
                }
                angles = new Vector3(90f, 0f, 0f);
                scale = 0.8f;
            }
            else if (eqpPosByTpid == 10)
            {
                position = new Vector3(1.6f, -68f, -407f);
                angles = new Vector3(0f, 52f, 0f);
                scale = 0.8f;
            }
            else if (eqpPosByTpid == 11)
            {
                position = new Vector3(0f, 100f, -407f);
                angles = new Vector3(0f, 90f, 90f);
                scale = 0.8f;
            }
            this.modelParent.transform.localEulerAngles = angles;
            this.modelParent.transform.localPosition = position;
            // The scale applies evenly to every axis, so 0.8 gives each axis 80% of its size.
            this.modelParent.transform.localScale = Vector3.one * scale;
            // The name is the quality colour prefix followed by the localized item name, with
            // every match of the "newpanel"/"tool43" text removed.
            this.itemName.text = itemColorbyQual + SystemManager.database.GetLanguagePark("itemname", tpid.ToString()).Replace(SystemManager.database.GetLanguagePark("newpanel", "tool43"), string.Empty);
            NGUITools.SetActive(base.gameObject, true);
            if (configData.ContainsKey("needModel"))
            {
                // These default to the local player's job and sex. The item's "job" and "sex" keys
                // override them, so an item with only "sex" set still uses the player's own job.
                int carr = PlayerManager.characterInfo.carr;
                uint sex = PlayerManager.characterInfo.sex;
                if (configData.ContainsKey("job"))
                {
                    carr = configData.GetInt("job");
                }
                if (configData.ContainsKey("sex"))
                {
                    sex = (uint)configData.GetInt("sex");
                }
                // setDrag is passed as the callback, so the drag target is looked up only after
                // the model exists.
                this.modelParent.SpawnGuiCharModel(this.modelParent.transform, carr, (int)sex, modelId, 0, 150f, false, false, new Action(this.setDrag), 150, false, false);
            }
            else
            {
                this.modelParent.SpawnNuiModel(this.modelParent.transform, modelId, 150f, 0f, new Action(this.setDrag), 0f, 0f, false, false);
            }
        }
    }

    private void setDrag()
    {
        // A UIDragRotation already under modelParent is reused. Otherwise one is added to
        // modelParent's first child.
        this.drag = this.modelParent.GetComponentInChildren<UIDragRotation>();
        if (this.drag == null)
        {
            Transform child = this.modelParent.transform.GetChild(0);
            if (child != null)
            {
                this.drag = child.gameObject.AddComponent<UIDragRotation>();
            }
        }
    }

    public void Hide()
    {
        // Only the tooltip object is deactivated; the spawned model and the stored drag reference
        // are kept.
        NGUITools.SetActive(base.gameObject, false);
    }
}
