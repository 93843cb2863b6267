/*
 * Drives the first-recharge reward pad. When opened, it spawns two display models. If the
 * first-recharge gift hasn't been claimed, it shows the pad, fills six reward slots from the
 * client reward config for the player's camp, career and sex, and labels the button as claim or
 * recharge. OnEnable loads the background, title and sex-specific model textures through LuaHelper
 * callbacks, and OnDisable unloads the same names, so the two must stay in step. The button either
 * claims the gift or opens the shop with a callback that reopens this pad.
 */
using System.Collections.Generic;
using Cross;
using UnityEngine;
using XLua;

[Hotfix(null, GenAttributes.Inherit)]
public class FirstRecharge : PadBase
{
    public UITexture FirstBG;

    public UITexture renyichongzhi;
    public UITexture shouchongzi;

    public UITexture model_Texture;

    public Transform ShowItems;//物品展示

    public Transform ModelTrans;//模型展示

    public Transform modelWorld;

    public Transform daoModael;
    public UILabel BtnText;

    public GuiModelBag guiModelNpc;

    private GuiBagItem[] FirstGifts;

    public UISprite UpTitleBtn;
    public UISprite BottomTitleBtn;

    public UILabel UpLable;
    public UILabel BottomLable;

    public UILabel modelName;

    public GuiBagItem[] Items_;

    Transform coreModel;

    /// <summary>
    /// True until the reward slots are first filled. It stays true if the player has no camp yet,
    /// so filling is retried on the next show.
    /// </summary>
    bool _isfst;

    public FirstRecharge()
    {
        _isfst = true;
    }

    protected override void Awake()
    {
        modelName.text = SystemManager.database.GetLanguagePark("pifeng", "show");
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Textures arrive through callbacks, so each widget keeps its previous texture until its
        // own load completes.
        LuaHelper.LoadTexture("scbg", _setBG);
        LuaHelper.LoadTexture("renyichongzhi", (Texture2D obj) => {

            renyichongzhi.mainTexture = obj;
        });
        LuaHelper.LoadTexture("shouchongzi", (Texture2D obj) => {

            shouchongzi.mainTexture = obj;
        });

        // Only sex 0 and 1 get a model image; any other value leaves model_Texture unchanged.
        if(PlayerManager.characterInfo.sex == 0)
        {
            LuaHelper.LoadTexture("shouchong_nan", (Texture2D obj) => {
                model_Texture.mainTexture = obj;
                model_Texture.MakePixelPerfect();
            });
        }
        else if(PlayerManager.characterInfo.sex == 1)
        {
            LuaHelper.LoadTexture("shouchong_nv", (Texture2D obj) => {
                model_Texture.mainTexture = obj;
                model_Texture.MakePixelPerfect();
            });
        }

    }

    protected override void OnDisable()
    {
        base.OnDisable();
        LuaHelper.UnloadObject("scbg", false);
        LuaHelper.UnloadObject("shouchongzi", false);
        LuaHelper.UnloadObject("renyichongzhi", false);

        // Unloads the model texture with the same sex check OnEnable used; if sex changed in
        // between, the other name is unloaded.
        if(PlayerManager.characterInfo.sex == 0)
            LuaHelper.UnloadObject("shouchong_nan", false);
        else if (PlayerManager.characterInfo.sex == 1)
            LuaHelper.UnloadObject("shouchong_nv", false);
    }

    protected void _setBG(Texture2D txt)
    {
        if (txt != null)
        {
            FirstBG.mainTexture = txt;
            FirstBG.MakePixelPerfect();
        }
    }

    public override void ShowPad(bool isShow)
    {
        if (isShow)
        {
            // Models are spawned before the claim check, so they are rebuilt even when the pad
            // then stays hidden.
            CreatModelNpc();

            if (!GameDataManager.cardData.IsFirstChargeGet())
            {
                base.ShowPad(isShow);
                opFstCharge();
            }
            else
            {
                // Already claimed: base.ShowPad is skipped, so the pad stays closed and only a
                // quick tip appears.
                UIToolTipManager.Instance.ShowQuickTip(SystemManager.database.GetLanguagePark("newpanel", "hasGetFirst"), 5);
            }
        }
        else
        {
            base.ShowPad(isShow);
        }
    }

    protected void CreatModel(BaseController role)
    {
        // Acts only for the local player's own controller. It clones the first child of modelWorld
        // under ModelTrans at z -55, scale 185, turned 180 degrees about Y, and moves it and all
        // its children to layer 23.
        if (role != null && role.IID == PlayerManager.characterInfo.iid)
        {
            NGUITools.DestroyChildren(ModelTrans);
            Transform transform = modelWorld.GetChild(0);
            coreModel = Instantiate(transform);
            coreModel.parent = ModelTrans;
            coreModel.localPosition = new Vector3(0,0,-55);
            coreModel.localScale = Vector3.one * 185;
            coreModel.localRotation = Quaternion.Euler(0, 180, 0);
            NGUITools.SetLayer(coreModel.gameObject, 23);
            NGUITools.SetChildLayer(coreModel, 23);
        }
    }

    protected void CreatModelNpc()
    {
        // Spawns model 7108 under ModelTrans and model 8101 under daoModael, each with its own
        // size and scale arguments.
        guiModelNpc.SpawnNuiModel(ModelTrans, 7108, 200, 150f);
        guiModelNpc.SpawnNuiModel(daoModael, 8101, 150, 0.1f);
    }

    private void SetItems(List<Variant> items)
    {
        if (items != null && items.Count > 0)
        {
            // Reads entries 0 through 5 into the six Items_ slots; a null or empty list leaves the
            // slots as they were.
            for (int i = 0; i < 6; i++)
            {
                Items_[i].SetValue((int)items[i]["tpid"]);
                Items_[i].eff.SetActive(true);
            }
        }
    }

    private void SetItems(List<cfg_client_general_awd_item> items)
    {
        if (items != null && items.Count > 0)
        {
            for (int i = 0; i < 6; i++)
            {
                Items_[i].SetValue(items[i].tpid);

            }
        }
    }

    public void Close()
    {
        ShowPad(false);
    }

    public void OnClickReceive()
    {
        if (GameDataManager.cardData.getTcyb() > 0)
        {
            GameDataManager.cardData.eventFstChargeCB("getgift");
        }
        else
        {
            // With no currency for the claim yet, the pad registers a callback that reopens it
            // with ShowPad(true), then opens the shop on toggle 2. Coming back through that
            // callback re-runs the claim check.
            cachePb = null;
            callback = null;
            needCallBack = true;
            callback = () =>
            {
                ShowPad(true);
            };
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1"); GUIManager.PadShop.SetCurrentToggle(2);
            GUIManager.OpenWindow(open_window_type.ShopPanel, true);
        }

        // Logged for both branches, keyed by this GameObject's name.
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + this.name + "_OnClickReceive");
    }

    protected List<cfg_client_general_awd_item> getFirstChargeAwdItems()
    {
        RoleInfo roleInfo = PlayerManager.characterInfo;
        return CfgDatabase.clientGeneralConfig.GetFirstChargeAwdItems(roleInfo.camp, roleInfo.carr, roleInfo.sex);
    }

    private void opFstCharge()
    {
        if (_isfst)
        {
            // Without a camp, the method returns before the button text is set and before _isfst
            // is cleared.
            if (PlayerManager.characterInfo.camp == 0)
            {
                return;
            }
            if (ShowItems.childCount >= 0)
            {
                List<cfg_client_general_awd_item> items = getFirstChargeAwdItems();
                SetItems(items);
            }
            _isfst = false;
        }
        else
        {
            List<cfg_client_general_awd_item> items = getFirstChargeAwdItems();
            SetItems(items);
        }
       
        _setRechargeBtn();
    }

    private void _setRechargeBtn()
    {
        // Uses the same positive getTcyb test as OnClickReceive, so the label matches what a click
        // does.
        if (GameDataManager.cardData.getTcyb() > 0)
        {
            if (BtnText != null)
            {
                BtnText.text = SystemManager.database.GetLanguagePark("newpanel", "get");
            }
        }
        else
        {
            if (BtnText != null)
            {
                BtnText.text = SystemManager.database.GetLanguagePark("newpanel", "recharge");
            }
        }
    }
}
