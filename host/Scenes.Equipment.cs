// The equipment screens' prefabs (the forge): what the code looks up or binds beyond the engine's placeholder.
using System.Linq;
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterEquipment()
        {
            EngineHost.RegisterPrefab("Pad_Forge", ForgeScreen);
            EngineHost.RegisterPrefab("Pad_Compose", ComposeScreen);
            EngineHost.RegisterPrefab("Pad_GodFeather", GodFeatherScreen);
            EngineHost.RegisterPrefab("Pad_Sheild", ShieldScreen);
            EngineHost.RegisterPrefab("Pad_wuxun", NobilityScreen);
            EngineHost.RegisterPrefab("Pad_SuperForge", SuperForgeScreen);
            EngineHost.RegisterPrefab("Pad_CloakConvert", CloakConvertScreen);
            EngineHost.RegisterPrefab("Pad_Cloak", CloakScreen);
        }

        /// <summary>
        /// A cell of the bag's cell prefab under the parent.
        /// </summary>
        static GuiBagItem Cell(Transform parent, string name)
        {
            GuiBagItem cell = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), parent);
            cell.gameObject.name = name;
            return cell;
        }

        /// <summary>
        /// The corner notice of a better piece (or a stack to use): the power's caption on its Evaluate, the piece in a cell of
        /// the bag's cell prefab, the count box of a stack to use (its input and +/- buttons), its button (the caption takes
        /// the click) and its close button.
        /// </summary>
        static void RightBottomTip(UIToolRightBottonTip tip)
        {
            tip.Evaluate.AddComponent<UILabel>();
            UnityEngine.Object.DestroyImmediate(tip.GUI_Bagitem.gameObject);
            tip.GUI_Bagitem = Cell(tip.transform, "GUI_Bagitem");
            UnityEngine.Object.DestroyImmediate(tip.Num.gameObject);
            tip.Num = Input(tip.chouseNum, "Num");
            Button(tip.chouseNum, "btn_plus", tip.OnClickPlus);
            Button(tip.chouseNum, "btn_minus", tip.OnClickMinus);
            tip.BtnName.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(() => tip.OnClickBtn()));
            Button(tip.gameObject, "btn_close", tip.CLoseThis);
        }

        /// <summary>
        /// A strengthen page's 13 stars, four attribute labels and n material cells (the forge's and the legend forge's), each
        /// with its plus, whose click (the forge's OnClickStrengPlusToM, the cell its argument) shows where it is got.
        /// </summary>
        static void StrengthenParts(GameObject stars, GameObject atts, GameObject need, int n, MonoBehaviour forge)
        {
            for (int i = 0; i < 13; i++)
                Child(stars, "star_" + i).AddComponent<UISprite>();
            Labels(atts, "att", 4);
            for (int i = 0; i < n; i++)
            {
                GuiBagItem cell = Cell(need.transform, "need_" + i);
                Child(cell.gameObject, "plus").AddComponent<UIButton>().onClick.Add(Handler(forge, "OnClickStrengPlusToM", cell.gameObject));
            }
        }

        /// <summary>
        /// The world's equipment tip: the tip of where an item is got (a material's plus shows it): the item's cell, its
        /// background and five rows, each a source's text.
        /// </summary>
        static partial void TipsEquipment(UIToolTipManager tips)
        {
            ItemOrigion origin = tips.ToolItemOri;
            origin.BG.AddComponent<UISprite>();
            UnityEngine.Object.DestroyImmediate(origin.ShowItem.gameObject);
            origin.ShowItem = Cell(origin.transform, "ShowItem");
            for (int i = 0; i < 5; i++)
                Child(Child(origin.List.gameObject, "row_" + i), "text").AddComponent<RichText>();
            // The chain tip (the forges' chain buttons show it): the captions that it reads as it wakes and its close
            // button (its go button's click the tip sets).
            UIToolLinkBag chain = tips.ToollinkbagTip;
            chain.uilabels = Labels(chain.gameObject, "uilabel", 2);
            Button(chain.gameObject, "btn_close", chain.OnClickClose);
        }

        /// <summary>
        /// The forge's prefab: its pages' tabs (group 204), the cell template of its two lists (worn and carried
        /// equipment, made by the editor's "creatBag" menu, each in its holder under its title's toggle), the soul page's
        /// soul item buy, the strengthen page's piece (cell and name), level,
        /// stars, attributes, materials and button, the slot strengthen's rows (NewStrengthen, on its page, with its ten
        /// slots' toggles), the label rows that its Awake fills, and its chain, help and close buttons.
        /// </summary>
        static void ForgeScreen(GameObject prefab)
        {
            ForgePanel forge = prefab.GetComponent<ForgePanel>();
            GameObject tabs = Child(prefab, "tabs");
            forge.toggleBtnStrengthen = Toggle(tabs, "BtnNewStrengthen", 204, false, forge.SwitchToggle);
            forge.toggleBtnStars = Toggle(tabs, "BtnStars", 204, false, forge.SwitchToggle);
            Toggle(tabs, "BtnStarTrans", 204, false, forge.SwitchToggle);
            forge.toggleBtnInlay = Toggle(tabs, "BtnInlay", 204, false, forge.SwitchToggle);
            forge.toggleBtnAttached = Toggle(tabs, "BtnAttached", 204, false, forge.SwitchToggle);
            forge.toggleBtnPetChange = Toggle(tabs, "BtnPetChange", 204, false, forge.SwitchToggle);
            forge.toggleBtnEquipmentAttSoul = Toggle(tabs, "BtnEquipmentAttSoul", 204, false, forge.SwitchToggle);
            foreach (GameObject page in new[] { forge.PanelStrengthen, forge.PanelStars, forge.PanelStarTrans, forge.PanelInlay, forge.PanelAttached, forge.PanelPetChange, forge.PanelEquipmentAttSoul, forge.PanelEecoverySoul })
                page.SetActive(false);

            forge.templateBg = Cell(prefab.transform, "templateBg");
            forge.templateBg.gameObject.SetActive(false);
            forge.tfList1BagItems.gameObject.AddComponent<UIScrollView>();
            forge.creatBag();
            // The two lists' holders and their titles (group 21, named as ChangeToggle reads them: "body", the worn pieces,
            // "bag", the carried ones), whose change shows its list and hides the other; both show until one is chosen.
            forge.tfList1BagItems.parent = forge.TweenGo1.transform;
            forge.tfList3BagItems.parent = forge.TweenGo2.transform;
            string[] titles = { "body", "bag" };
            UIToggle[] titleTogs = { forge.titleTog1, forge.titleTog2 };
            for (int i = 0; i < titles.Length; i++)
            {
                titleTogs[i].name = titles[i];
                titleTogs[i].group = 21;
                titleTogs[i].onChange.Add(new EventDelegate(forge.ChangeToggle));
            }

            Cell(forge.strengItemTf, "item");
            Child(Label(forge.strengItemTf.gameObject, "name").gameObject, "bg").AddComponent<UISprite>();
            Labels(forge.goStrenLevelUp, "level", 2);
            StrengthenParts(forge.goStrenStars, forge.goStrenAttChange, forge.goStrenNeed, 3, forge);
            Button(forge.PanelStars, "btn_strengthen", forge.OnClickStrengthen);
            // Each page's parts that its own code fills, and the button's caption named for the page, under the page,
            // which its tab shows: here the strengthen page's piece, level, attributes, materials, cost and rate; below
            // the other pages'.
            foreach (Component part in new Component[] { forge.strengItemTf, forge.goStrenLevelUp.transform, forge.goStrenAttChange.transform, forge.goStrenNeed.transform, forge.labStrenCoinNum, forge.labStrenRate })
                part.transform.parent = forge.PanelStars.transform;

            // The inlay page: the piece's cell and name (over its background), its four gem slots (a row each, whose
            // click chooses it: the gem's cell, its attribute, the plus, a frame, the chosen mark, the lock), the
            // bag's gems and the button of the chosen slot's action.
            UnityEngine.Object.DestroyImmediate(forge.inlayItem.gameObject);
            forge.inlayItem = Cell(forge.PanelInlay.transform, "inlayItem");
            Child(forge.inlayItemName.gameObject, "bg").AddComponent<UISprite>();
            EventDelegate.Callback[] chooseSlot = { forge.OnClickStone0, forge.OnClickStone1, forge.OnClickStone2, forge.OnClickStone3 };
            for (int i = 0; i < 4; i++)
            {
                GameObject slot = Button(forge.tfStones.gameObject, "stone_" + i, chooseSlot[i]).gameObject;
                Cell(slot.transform, "gem");
                Label(slot, "att");
                // The plus of an open empty slot: the tip of where its gem is got.
                Button(slot, "plus", forge.OnClickInlayPlus);
                foreach (string part in new[] { "frame", "chosen", "lock" })
                    Child(slot, part);
            }
            forge.guiBagInlay = new GuiBagItem[30];
            for (int i = 0; i < 30; i++)
                forge.guiBagInlay[i] = Cell(forge.PanelInlay.transform, "gem_" + i);
            Button(forge.PanelInlay, "btn_change", forge.OnClickBtnChange);
            Button(forge.PanelInlay, "btn_debus", forge.OnClickBtnDebus);
            // The tip of where a gem is got (hidden until a plus shows it): the gem's cell and name, its compose and boss
            // links and its close button.
            UnityEngine.Object.DestroyImmediate(forge.SkillItem.gameObject);
            forge.SkillItem = Cell(forge.goToTips.transform, "SkillItem");
            forge.SkillItemName.transform.parent = forge.goToTips.transform;
            Button(forge.goToTips, "btn_compose", forge.OnClickHc);
            Button(forge.goToTips, "btn_boss", forge.OnClickDbBoss);
            Button(forge.goToTips, "btn_close", forge.CloseGotoTips);
            forge.goToTips.SetActive(false);
            foreach (Component part in new Component[] { forge.inlayItemName, forge.inlayNumber, forge.selegemName, forge.labOperate, forge.tfStones })
                part.transform.parent = forge.PanelInlay.transform;

            // The enchant page: the piece's cell and name (over its background), the material's row (its cell, name and
            // count) and the enchant and remove buttons.
            UnityEngine.Object.DestroyImmediate(forge.AttItem.gameObject);
            forge.AttItem = Cell(forge.PanelAttached.transform, "AttItem");
            Child(forge.AttItemName.gameObject, "bg").AddComponent<UISprite>();
            Cell(forge.goNeed.transform, "item");
            Label(forge.goNeed, "name");
            Label(forge.goNeed, "count");
            Button(forge.goNeed, "buy", forge.OnClickBuyAttachedNeedItem);
            Button(forge.PanelAttached, "btn_attach", forge.OnClickBtnAttached);
            Button(forge.PanelAttached, "btn_remove", forge.OnClickRemoveAttached);
            foreach (Component part in new Component[] { forge.AttItemName, forge.labLevelFrom, forge.labAttDes, forge.labAttDes1, forge.labCurAttribute, forge.labNetAttribute, forge.labAttFrom, forge.labAttTo, forge.goNeed.transform, forge.labCoinNum, forge.labRateNum, forge.PanelAttachedBtnlab })
                part.transform.parent = forge.PanelAttached.transform;

            // The soul page and the recovery page: the piece's cell and name (over its background) and the button each.
            Toggle(tabs, "BtnEecoverySoul", 204, false, forge.SwitchToggle);
            UnityEngine.Object.DestroyImmediate(forge.soulItem.gameObject);
            forge.soulItem = Cell(forge.PanelEquipmentAttSoul.transform, "soulItem");
            Child(forge.soulItemName.gameObject, "bg").AddComponent<UISprite>();
            Button(forge.PanelEquipmentAttSoul, "btn_soul", forge.OnClickBtnAttSoul);
            // The soul item's buy (the client table's fh_buyitem).
            Button(forge.PanelEquipmentAttSoul, "btn_fhitem", forge.OnClickFHItem);
            foreach (Component part in new Component[] { forge.soulItemName, forge.labAttSoulLevelFrom, forge.labSoulAttFrom, forge.labSoulAttTo, forge.labSoulCost, forge.labSoulOwn, forge.PanelEquipmentAttSoulBtnlab })
                part.transform.parent = forge.PanelEquipmentAttSoul.transform;
            UnityEngine.Object.DestroyImmediate(forge.recoveryItem.gameObject);
            forge.recoveryItem = Cell(forge.PanelEecoverySoul.transform, "recoveryItem");
            Child(forge.recoveryName.gameObject, "bg").AddComponent<UISprite>();
            Button(forge.PanelEecoverySoul, "btn_recover", forge.OnClickButtonRecoverySoul);
            foreach (Component part in new Component[] { forge.recoveryName, forge.labReSoulLevelFrom, forge.labReSoulAttFrom, forge.labReSoulAttTo, forge.labReSoulNum, forge.labReSoulOwn, forge.PanelRecoverySoulBtnlab })
                part.transform.parent = forge.PanelEecoverySoul.transform;

            // The pet page: the piece's cell and name (over its background), a label for each stage, the two material rows
            // (a cell, the buy button, the count) and the transfer button.
            UnityEngine.Object.DestroyImmediate(forge.petGuiBagItem.gameObject);
            forge.petGuiBagItem = Cell(forge.PanelPetChange.transform, "petItem");
            Child(forge.petName.gameObject, "bg").AddComponent<UISprite>();
            Labels(forge.tfPetAtts.gameObject, "stage", 2);
            for (int i = 0; i < 2; i++)
            {
                GameObject row = Child(forge.tfPetNeed.gameObject, "need_" + i);
                Cell(row.transform, "item");
                Child(row, "buy").AddComponent<UIButton>();
                Label(row, "count");
            }
            Button(forge.PanelPetChange, "btn_pet", forge.OnClickBtnPetChange);
            foreach (Component part in new Component[] { forge.petLvl, forge.petName, forge.tfPetAtts, forge.tfPetNeed, forge.labPetCoinNum, forge.labPetRateNum, forge.PanelPetChangeBtnlab })
                part.transform.parent = forge.PanelPetChange.transform;

            forge.uilabel = Labels(prefab, "uilabel", 2);
            forge.bagTitleLabel = Labels(prefab, "bagTitleLabel", 2);
            forge.Attachedlabel = Labels(prefab, "Attachedlabel", 10);
            forge.transItems = new[] { Cell(forge.PanelStarTrans.transform, "transItem_0"), Cell(forge.PanelStarTrans.transform, "transItem_1") };
            forge.transItemName = Labels(forge.PanelStarTrans, "transItemName", 2);
            foreach (UILabel name in forge.transItemName)
                Child(name.gameObject, "bg").AddComponent<UISprite>();
            Button(forge.PanelStarTrans, "btn_trans", forge.OnStarTransClick);
            forge.transAtt = Labels(forge.PanelStarTrans, "transAtt", 2);

            NewStrengthen slots = forge.newStrengthen;
            slots.transform.parent = forge.PanelStrengthen.transform;
            slots.arrows = Objects(slots.gameObject, "arrow", 10);
            slots.scores = Labels(slots.gameObject, "score", 10);
            // The chosen slot's side: its two cost cells (in a table) and counts, four attribute rows, the buttons.
            GameObject costs = Child(slots.gameObject, "costs");
            costs.AddComponent<UITable>();
            slots.costItems = new[] { Cell(costs.transform, "cost_0"), Cell(costs.transform, "cost_1") };
            slots.costNums = Labels(slots.gameObject, "costNum", 2);
            slots.attLab = Labels(slots.gameObject, "att", 4);
            Button(slots.gameObject, "btn_strengthen", slots.OnClickStrengthen);
            Button(slots.gameObject, "btn_onekey", slots.OnClickOnekey);
            // The ten slots' toggles (group 81), in the slots' order; the weapon's is on.
            string[] slotTabs = { "Weapon", "Cloth", "Hand", "Hand2", "Ring", "Ring2", "EarRing", "EarRing2", "Necklace", "Shoes" };
            GameObject equips = Child(slots.gameObject, "equips");
            for (int i = 0; i < slotTabs.Length; i++)
                Toggle(equips, slotTabs[i], 81, i == 0, slots.OnChangeEquipTog);
            // The chain buttons: the bag's chain tip of the role's totals (strengthen, gems, soul).
            Button(prefab, "btn_chainStrengthen", forge.OnClickChainStrengthen);
            Button(prefab, "btn_chainInlay", forge.OnClickChainInlay);
            Button(prefab, "btn_chainSoul", forge.OnClickChainSoul);
            Button(prefab, "btn_help", forge.OnClickBtnRemark);
            Button(prefab, "btn_close", forge.OnClickClose);
        }

        /// <summary>
        /// The wings screen's prefab: its six tab captions, its three tabs (group 150: the wing, the magic weapon, the
        /// guard) and their red points; each page's title and cost captions, button captions, three attribute rows (a
        /// name, the value, the gain), four cost cells, the ingots toggle's button, the toggle and its caption in the ingots
        /// option (shown where a level's cost names ingots in place of its items) and the captions of its wear and take off
        /// buttons on them; the help button (the shown tab's help).
        /// </summary>
        static void GodFeatherScreen(GameObject prefab)
        {
            GodFeatherPanel panel = prefab.GetComponent<GodFeatherPanel>();
            panel.LefTogUILabels = Labels(prefab, "LefTogUILabel", 6);
            string[] tabs = { "GodFeather", "MagicWeapon", "Guard" };
            panel.LeftToggles = new UIToggle[tabs.Length];
            for (int i = 0; i < tabs.Length; i++)
                panel.LeftToggles[i] = Toggle(panel.TogGrid.gameObject, tabs[i], 150, false, null);
            panel.Reds = Objects(prefab, "Red", 3);
            foreach (GodWingBase page in new GodWingBase[] { panel.GodWing, panel.MagicWeapon, panel.Guard })
            {
                page.RigthPanelSecondTitleLabels = Labels(page.gameObject, "secondTitle", 2);
                page.RightPanelCosLabels = Labels(page.gameObject, "costTitle", 3);
                page.ButonLabels = Labels(page.gameObject, "buttonLabel", 3);
                for (int i = 0; i < 3; i++)
                {
                    GameObject row = Child(page.AttParent.gameObject, "att_" + i);
                    foreach (string part in new[] { "name", "value", "add" })
                        Label(row, part);
                }
                for (int i = 0; i < 4; i++)
                    Cell(page.CostItemParent, "cost_" + i);
                page.InsteadOfYbTog.gameObject.AddComponent<UIButton>();
                page.InsteadOfYbTog.transform.parent = page.InsteadOfYb.transform;
                page.InsteadOfYbLabel.transform.parent = page.InsteadOfYb.transform;
                page.TakeOnBtnLabel.transform.parent = page.TakeOnButton.transform;
                page.TakeOffBtnLabel.transform.parent = page.TakeOffButton.transform;
            }
            panel.Guard.infoLabel = Labels(panel.Guard.gameObject, "info", 1);
            Button(prefab, "btn_help", panel.OnClickBtnRemark);
        }

        /// <summary>
        /// The compose screen's prefab: its eight left tabs (group 205: a caption under a holder, a red point, a
        /// caption), the templates of a recipe group (its title's two captions and opening, the holder of its recipes'
        /// table, a red point) and of a recipe row (its name, a frame, a red point; a click shows its recipe, a toggle), the
        /// made item's cell, five material rows (named by their index, which the picker reads: a cell, the empty mark, the
        /// link, buy and get captions), the compose button and the count of a several-fold compose (its label and its add, reduce and
        /// max buttons).
        /// </summary>
        static void ComposeScreen(GameObject prefab)
        {
            ComposePanel compose = prefab.GetComponent<ComposePanel>();
            string[] tabs = { "BtnStone", "BtnMount", "BtnArmor", "BtnInnerArmor", "BtnEquipmentUp", "BtnOther", "BtnHiddenWeapon", "BtnEquWuxun" };
            compose.TogglesObj = new GameObject[tabs.Length];
            for (int i = 0; i < tabs.Length; i++)
            {
                GameObject tab = Toggle(compose.tfLeftOption.gameObject, tabs[i], 205, false, compose.SwitchToggle).gameObject;
                Label(Child(tab, "holder"), "caption");
                Child(tab, "sign");
                Label(tab, "caption");
                compose.TogglesObj[i] = tab;
            }
            compose.tfListFather.gameObject.AddComponent<UITable>();

            // A group's title plays its list's opening (a scale tween), at whose end (the handler's argument: the group)
            // it shows its open caption and chooses its first recipe; the group starts closed.
            GameObject group = compose.goComps;
            GameObject title = Child(group, "Title");
            GameObject open = Child(title, "open");
            Label(open, "name");
            open.SetActive(false);
            Label(Child(title, "closed"), "name");
            GameObject list = Child(group, "list");
            TweenScale opening = list.AddComponent<TweenScale>();
            opening.from = list.transform.localScale = new Vector3(1f, 0f, 1f);
            opening.to = Vector3.one;
            opening.duration = 0.2f;
            opening.enabled = false;
            UIPlayTween play = title.AddComponent<UIPlayTween>();
            play.tweenTarget = list;
            play.onFinished.Add(Handler(compose, "OnTweenFinished", group));
            Child(list, "table").AddComponent<UITable>();
            Child(group, "sign");
            group.SetActive(false);
            UILabel name = Label(compose.goGoods, "name");
            Child(compose.goGoods, "frame");
            Child(compose.goGoods, "sign");
            // A recipe row's click shows its recipe (the row, named by its recipe, is the handler's argument); its toggle
            // (group 206: one row chosen) tells its change with the row's name and toggle.
            compose.goGoods.AddComponent<UIButton>().onClick.Add(Handler(compose, "OnClickComposeItem", compose.goGoods));
            UIToggle chosen = compose.goGoods.AddComponent<UIToggle>();
            chosen.group = 206;
            chosen.onChange.Add(Handler(compose, "OnComposeValueChange", name, chosen));
            compose.goGoods.SetActive(false);

            UnityEngine.Object.DestroyImmediate(compose.gbiProduceItem.gameObject);
            compose.gbiProduceItem = Cell(prefab.transform, "produce");
            // Each material row's link, buy and get captions (the client table's composeMaterial row of its item) take the
            // row's cell as their handler's argument.
            for (int i = 0; i < compose.gbisNeedMateria.Length; i++)
            {
                GameObject row = Child(compose.tfNeedMaterials.gameObject, i.ToString());
                GuiBagItem cell = compose.gbisNeedMateria[i] = Cell(row.transform, "item");
                Child(row, "empty");
                Child(row, "link").AddComponent<UIButton>().onClick.Add(Handler(compose, "OnClickFun", cell));
                Label(row, "buy").gameObject.AddComponent<UIButton>().onClick.Add(Handler(compose, "OnClickBuy", cell));
                Label(row, "get").gameObject.AddComponent<UIButton>().onClick.Add(Handler(compose, "OnClickFastGet", cell));
            }
            compose.buttonCompose.AddComponent<BoxCollider>();
            compose.buttonCompose.AddComponent<UIButton>().onClick.Add(new EventDelegate(compose.OnClickComp));
            compose.labCompNum.transform.parent = compose.goCompMul.transform;
            Button(compose.goCompMul, "btn_add", compose.OnClickAdd);
            Button(compose.goCompMul, "btn_reduce", compose.OnClickReduce);
            Button(compose.goCompMul, "btn_max", compose.OnClickMax);
            // The ingot boost of a recipe with one (its toggle, group 0, and its caption), the picker of a piece to
            // compose from (hidden until a piece's slot is clicked: the piece's name, its cells' holder, its close
            // button), the help and close buttons.
            compose.utAddRate.transform.parent = compose.goAddRate.transform;
            compose.utAddRate.onChange.Add(new EventDelegate(compose.OnClickCheckBox));
            compose.labAddRateDesc.transform.parent = compose.goAddRate.transform;
            foreach (Component part in new Component[] { compose.labSelectItemsName, compose.tfSelectTtems })
                part.transform.parent = compose.goDialogPanel.transform;
            Button(compose.goDialogPanel, "btn_close", compose.OnClickDialogClose);
            Button(prefab, "btn_help", compose.OnClickRemark);
            Button(prefab, "btn_close", compose.OnClickClose);
        }

        /// <summary>
        /// The shield screen's prefab: its two tabs (group 201: the shield, the iron shield), the captions that it fills,
        /// the rows of the current attributes (name, value, the next level's gain), the effect's animation, the
        /// buttons of a level (once, auto) and of the next line, and its help, get-more and close buttons.
        /// </summary>
        static void ShieldScreen(GameObject prefab)
        {
            Pad_Sheild shield = prefab.GetComponent<Pad_Sheild>();
            GameObject tabs = Child(prefab, "LeftTogs");
            shield.LeftTogs = new[] { Toggle(tabs, "BtnAttribut", 201, true, shield.LeftTogValueChange), Toggle(shield.IronTog, "IronTog", 201, false, shield.LeftTogValueChange) };
            shield.alllabs = Labels(prefab, "alllab", 6);
            shield.lab_labels = Labels(prefab, "lab_label", 5);
            shield.MyAttDescArr = Labels(prefab, "attName", 4);
            shield._MyshieldArr = Labels(prefab, "attValue", 4);
            shield._MyNextshieldArr = Labels(prefab, "attNext", 4);
            shield.eff.gameObject.AddComponent<UISpriteAnimation>();
            shield.shield_upgrade.AddComponent<UIButton>().onClick.Add(new EventDelegate(shield.OnClickLvlUp));
            shield.shield_auto_upgrade.AddComponent<UIButton>().onClick.Add(new EventDelegate(shield.OnClickAutoLvlUp));
            shield.shield_up_upgrade.AddComponent<UIButton>().onClick.Add(new EventDelegate(shield.OnClickUpgradeShield));
            Button(prefab, "btn_tips", shield.OnClickTips);
            Button(prefab, "btn_go", shield.OnClickGO);
            Button(prefab, "btn_close", shield.OnClickClose);
        }

        /// <summary>
        /// The main screen's equipment parts: the shield's bar, whose click opens the shield screen.
        /// </summary>
        static partial void MainScreenEquipment(GameObject prefab, Pad_MainGUI main)
        {
            main.sheildSlider.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(main.OnClickSheild));
        }

        /// <summary>
        /// The nobility screen's prefab: its two red points (upgrade, limit break), which every screen's red-point check
        /// reads; the two point captions, the buttons' captions (upgrade, grey, limit break) and the upgrade's click, the
        /// left tabs (group 152: the rank, the limit break) and the three lower ones (group 153: rise, skills, preview; their
        /// change turns the page), each with two captions;
        /// the attribute rows (a name, the value, the next rank's gain) and their strips, the worn pieces' lists under
        /// their holder, the skills page (five skill slots, each an icon and a lock, their frames, the chosen one's name and
        /// description), the preview's eight titan tiers (an icon, a name, a state), the buttons between the pages, the
        /// help and close buttons, and the limit break page's parts that its Awake captions, with its own lower tabs,
        /// skills page and preview.
        /// </summary>
        static void NobilityScreen(GameObject prefab)
        {
            pad_Wuxun wuxun = prefab.GetComponent<pad_Wuxun>();
            wuxun.WuXunRed = Objects(prefab, "WuXunRed", 2);
            wuxun.liftlabel = Labels(prefab, "liftlabel", 2);
            foreach (GameObject button in new[] { wuxun.btn_UpGrade, wuxun.btn_UpGradeGr, wuxun.btn_GoToBroken })
                Label(button, "Label");
            wuxun.btn_UpGrade.AddComponent<UIButton>().onClick.Add(new EventDelegate(wuxun.OnClick_btn));
            GameObject tabs = Child(prefab, "togs");
            wuxun.togs = new[] { Toggle(tabs, "BtnWuxun", 152, false, wuxun.LeftToggleValueChanege), Toggle(tabs, "Btnbroken", 152, false, wuxun.LeftToggleValueChanege) };
            GameObject lower = Child(prefab, "bottomTogs");
            wuxun.bottomTogs = new[] { "UpGradeBtn", "SkillBtn", "PreviewBtn" }.Select(name => Toggle(lower, name, 153, false, wuxun.ChangeBottomLeftTog)).ToArray();
            foreach (UIToggle tab in wuxun.bottomTogs)
                Labels(tab.gameObject, "Label", 2);
            for (int i = 0; i < 8; i++)
                Labels(Child(wuxun.AttList, "att_" + i), "lab", 3);
            Objects(wuxun.BgList, "bg", 4);
            GameObject pieces = Child(prefab, "equipments");
            wuxun.EqpLisLeft.transform.parent = pieces.transform;
            wuxun.EqpListRight.transform.parent = pieces.transform;
            SkillSlots(Wire(wuxun.SkillPage.AddComponent<TaitanSkillPage>()));
            wuxun.PreviewList.parent = wuxun.PreviewPage.transform;
            PreviewItems(wuxun.PreviewList, 8);
            // The preview's way back to the rise, the rise's buy button, the way to the limit break (at the last rank),
            // the help and close buttons.
            Button(wuxun.PreviewPage, "btn_upgrade", wuxun.OnClickGoToUpGrade);
            Button(wuxun.UpGradePage, "btn_buy", wuxun.OnBuyItem);
            wuxun.btn_GoToBroken.AddComponent<UIButton>().onClick.Add(new EventDelegate(wuxun.OnClickGoToBroken));
            Button(prefab, "btn_help", wuxun.OnClickBtnRemark);
            Button(prefab, "btn_close", wuxun.OnClickClose);
            // The rank tab's page holds what its refresh fills (the rise's needs and buttons, the role's name, the
            // attributes and the power); the limit break tab's page (hidden until its tab shows it) holds the limit break.
            foreach (Transform part in new[] { wuxun.NeedLvl.transform, wuxun.NeedNob.transform, wuxun.titleName3.transform, wuxun.btn_UpGrade.transform, wuxun.btn_UpGradeGr.transform, wuxun.btn_GoToBroken.transform, wuxun.labRoleName.transform, wuxun.AttList.transform, wuxun.Zdl.transform })
                part.parent = wuxun.Taitan.transform;
            wuxun.WuxunBroken.transform.parent = wuxun.TaitanBroken.transform;
            wuxun.TaitanBroken.SetActive(false);

            WuxunBroken broken = Wire(wuxun.WuxunBroken);
            broken.GradeMaxObj.AddComponent<UILabel>();
            GameObject breakButton = Child(broken.UpGradeObj, "button");
            Label(breakButton, "Label");
            breakButton.AddComponent<UIButton>().onClick.Add(new EventDelegate(broken.OnClickBroken));
            Child(broken.UpGradeObj, "cost");
            Label(broken.UpGradeObj, "need");
            // The limit break's five attributes (a lit mark, a label, a full mark and a chosen mark each) and the
            // raise's button.
            broken.BrightAttBG = Objects(broken.AttParent.gameObject, "bright", 5);
            broken.AttLab = Labels(broken.AttParent.gameObject, "att", 5);
            broken.AttEff = Objects(broken.AttParent.gameObject, "full", 5);
            broken.SelectEff = Objects(broken.AttParent.gameObject, "select", 5);
            Button(broken.UpLvlObj, "button", broken.OnClickUplvl);
            // The raise's and the break's labels under their parts (the one that the page's refresh shows), and those
            // parts, the attributes and the break's caption under the rise page, whose tab shows it.
            foreach (UILabel label in new[] { broken.UplvlNeedItem, broken.UplvlNeedItemCount, broken.UplvlNeedGold, broken.UplvlNeedRate, broken.UpLvlNeedLvlLab })
                label.transform.parent = broken.UpLvlObj.transform;
            foreach (UILabel label in new[] { broken.UpGradeNeedPt, broken.UpGradeNeedItem, broken.UpGradeNeedSoul, broken.UpGradeNeedLvlLab })
                label.transform.parent = broken.UpGradeObj.transform;
            foreach (Transform part in new[] { broken.AttParent, broken.UpLvlObj.transform, broken.UpGradeObj.transform, broken.FirstCanBreaklabl.transform })
                part.parent = broken.BrokenupGrade.transform;
            // The raise's item buy button and the help button; the page's three lower tabs (group 156: rise, skills,
            // preview; their change turns the page, the rise's shown first), the skills page (its skill slots) and the
            // preview (a titan tier and the way back to the rise).
            Button(broken.UpLvlObj, "btn_add", broken.OnClickAddUplvlItem);
            Button(broken.gameObject, "btn_rule", broken.OnClickRule);
            UIToggle[] brokenTabs = { broken.upGrade, broken.Skill, broken.Preview };
            string[] brokenNames = { "UpGradeBtn", "SkillBtn", "PreviewBtn" };
            for (int i = 0; i < brokenTabs.Length; i++)
            {
                brokenTabs[i].name = brokenNames[i];
                brokenTabs[i].group = 156;
                brokenTabs[i].onChange.Add(new EventDelegate(broken.ChangeBottomLeftTog));
            }
            broken.TaitanSkill.transform.parent = broken.BrokenSkill.transform;
            SkillSlots(Wire(broken.TaitanSkill));
            broken.PreviewList.parent = broken.BrokenPreview.transform;
            PreviewItems(broken.PreviewList, 1);
            Button(broken.BrokenPreview, "btn_upgrade", broken.OnClickWanaUpGrade);
        }

        /// <summary>
        /// A nobility skills page's five skill slots (named by their index: an icon and a lock; a click shows that
        /// skill) and their chosen marks.
        /// </summary>
        static void SkillSlots(TaitanSkillPage skills)
        {
            skills.Selects = Objects(skills.gameObject, "select", 5);
            for (int i = 0; i < 5; i++)
            {
                GameObject slot = Child(skills.SkillList.gameObject, i.ToString());
                Child(slot, "icon").AddComponent<UISprite>();
                Child(slot, "lock");
                slot.AddComponent<UIButton>().onClick.Add(Handler(skills, "OnClickSkill", slot));
            }
        }

        /// <summary>
        /// n titan tiers of a nobility preview (an icon, a name, a state; a toggle each).
        /// </summary>
        static void PreviewItems(Transform list, int n)
        {
            for (int i = 0; i < n; i++)
                Wire(Child(list.gameObject, "item_" + i).AddComponent<PreviewItem>()).gameObject.AddComponent<UIToggle>();
        }

        /// <summary>
        /// The legend forge's prefab: its two pages' tabs (group 204: strengthen, awaken), the cell template of its two
        /// lists (shown cells made by the editor's "creatBag" menu, the template then hidden; a row's name, level caption
        /// and power at the cell's children 9 to 11) in their holders under their titles' toggles, the strengthen page's level label, 13 stars, four attribute labels,
        /// four material cells and button, the x5 and x10 boost ticks (their clicks) and captions, the confirm's texts,
        /// send, shop, close buttons and tick (hidden until shown), the awaken page's level label, base and soul attribute
        /// labels, four material rows (a cell, the get, buy and use captions), button and soul item buy, the effect preview
        /// (its model parts and buttons), and the chain, help and close buttons.
        /// </summary>
        static void SuperForgeScreen(GameObject prefab)
        {
            Pad_SuperForge forge = prefab.GetComponent<Pad_SuperForge>();
            GameObject tabs = forge.ToggleGrid.gameObject;
            forge.toggleBtnStrengthen = Toggle(tabs, "BtnStrengthen", 204, false, forge.SwitchToggle);
            forge.toggleBtnAwaken = Toggle(tabs, "BtnAwaken", 204, false, forge.SwitchToggle);
            forge.TogglesObj = new[] { forge.toggleBtnStrengthen.gameObject, forge.toggleBtnAwaken.gameObject };
            forge.PanelStrengthen.SetActive(false);
            forge.PanelAwaken.SetActive(false);

            forge.templateBg = Cell(prefab.transform, "templateBg");
            while (forge.templateBg.transform.childCount < 12)
                Label(forge.templateBg.gameObject, "caption_" + forge.templateBg.transform.childCount);
            forge.creatBag();
            forge.templateBg.gameObject.SetActive(false);
            // The two lists' holders and their titles (group 22), whose change (the handler's argument: the title's value)
            // shows its list and hides the other.
            forge.tfList1BagItems.parent = forge.TweenGo1.transform;
            forge.tfList2BagItems.parent = forge.TweenGo2.transform;
            UIToggle[] titles = { forge.title1, forge.title2 };
            string[] shows = { "OnClick1Show", "OnClick2Show" };
            for (int i = 0; i < titles.Length; i++)
            {
                titles[i].group = 22;
                EventDelegate show = new EventDelegate(forge, shows[i]);
                show.parameters = new[] { new EventDelegate.Parameter { obj = titles[i], field = "value" } };
                titles[i].onChange.Add(show);
            }

            Label(forge.goStrenLevelUp, "level");
            StrengthenParts(forge.goStrenStars, forge.goStrenAttChange, forge.goStrenNeed, 4, forge);
            Button(forge.PanelStrengthen, "btn_strengthen", forge.OnClickStrengthen);
            Button(forge.CheckBoxTips, "btn_left", forge.ClickLeftBtn);
            Button(forge.CheckBoxTips, "btn_right", forge.ClickRightBtn);
            forge.CheckBoxTips.SetActive(false);
            forge.fiveToggle.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(forge.CheckSelectFive));
            forge.tenToggle.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(forge.CheckSelectTen));
            // The confirm's texts, its no-more-asking tick and close button; the boost ticks' captions (a click shows
            // the stone's tip).
            foreach (UILabel text in new[] { forge.tipsMsg, forge.leftBtnName, forge.rightBtnName })
                text.transform.parent = forge.CheckBoxTips.transform;
            Toggle(forge.CheckBoxTips, "noTips", 0, false, null).gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(forge.ClickCheckBox));
            Button(forge.CheckBoxTips, "btn_close", forge.TipsClose);
            forge.CheckLeftLab.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(forge.ClickfiveLab));
            forge.CheckRightLab.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(forge.ClickTenLab));
            // The strengthen page's parts that its own code fills (the piece and its name, level, materials, cost,
            // experience, the boost ticks' captions and the no-piece caption) under the page, which its tab shows.
            foreach (Component part in new Component[] { forge.strengItem, forge.strengName, forge.goStrenLevelUp.transform, forge.goStrenNeed.transform, forge.labStrenCoinNum, forge.progressNum, forge.CheckLeftLab, forge.CheckRightLab, forge.noEqpLab })
                part.transform.parent = forge.PanelStrengthen.transform;

            // The awaken page's four material rows: a cell, and the get, buy and use captions (the client table's
            // composeMaterial row of its item), which take the row's cell as their handler's argument.
            for (int i = 0; i < 4; i++)
            {
                GameObject row = Child(forge.goAwakenNeed, "need_" + i);
                GuiBagItem cell = Cell(row.transform, "item");
                Label(row, "get").gameObject.AddComponent<UIButton>().onClick.Add(Handler(forge, "OnClickFastGet", cell));
                Label(row, "buy").gameObject.AddComponent<UIButton>().onClick.Add(Handler(forge, "OnClickBuyb", cell));
                Label(row, "fun").gameObject.AddComponent<UIButton>().onClick.Add(Handler(forge, "OnClickFun", cell));
            }
            Label(forge.goAwakenLevelUp, "level");
            Labels(forge.goAwakenAttChange, "att", 4);
            Labels(forge.fhgoAwakenAttChange, "att", 2);
            Button(forge.PanelAwaken, "btn_awaken", forge.OnClickSendAwMsg);
            Button(forge.PanelAwaken, "btn_fhitem", forge.OnClickFHItem);
            // The awaken page's parts that its own code fills (the piece and its name, level, attributes, materials,
            // soul points and the no-piece caption) under the page, which its tab shows.
            foreach (Component part in new Component[] { forge.awakenItem, forge.awakenName, forge.goAwakenLevelUp.transform, forge.goAwakenAttChange.transform, forge.fhgoAwakenAttChange.transform, forge.goAwakenNeed.transform, forge.labSoulCost, forge.labSoulOwn, forge.AwakeChooseEqp })
                part.transform.parent = forge.PanelAwaken.transform;
            // The effect preview (hidden until its button shows it): the model with its level's caption, the arrows
            // between the levels and the close button; the help and close buttons.
            Wire(forge.forgTemps).transform.parent = forge.effGo.transform;
            Button(forge.PanelStrengthen, "btn_effect", forge.ShowEffPanle);
            Button(forge.effGo, "btn_left", forge.ClickLeftjt);
            Button(forge.effGo, "btn_right", forge.ClickRightjt);
            Button(forge.effGo, "btn_close", forge.CloseEffPanle);
            forge.effGo.SetActive(false);
            // The chain buttons (the bag's chain tip of the role's totals), the help and close buttons.
            Button(prefab, "btn_chainStrengthen", forge.OnClickChainStrengthen);
            Button(prefab, "btn_chainInlay", forge.OnClickChainInlay);
            Button(prefab, "btn_chainSoul", forge.OnClickChainSoul);
            Button(prefab, "btn_chainAwaken", forge.OnClickChainAwaken);
            Button(prefab, "btn_help", forge.OnClickBtnRemark);
            Button(prefab, "btn_close", forge.OnClickClose);
        }

        /// <summary>
        /// The cloak screen's prefab: one education item (its cell's holder, where it makes its cell, its status
        /// caption, frame and lock, on the screen).
        /// </summary>
        static void CloakScreen(GameObject prefab)
        {
            Pad_Cloak cloak = prefab.GetComponent<Pad_Cloak>();
            CloakItemScript item = Child(prefab, "CloakItem_0").AddComponent<CloakItemScript>();
            item.padCloak = cloak;
            item._cont = Child(item.gameObject, "_cont");
            item.Frame = Child(item.gameObject, "Frame");
            item.lockObj = Child(item.gameObject, "lockObj");
            item.itemStatus = Label(item.gameObject, "itemStatus");
            cloak.CloakItem = new[] { item };
        }

        /// <summary>
        /// The cloak exchange's prefab: its wardrobe page's first part (two children: the screen hides the second), the
        /// wardrobe's grid, the goods row template (the exchange's goods row), the close button and its tabs.
        /// </summary>
        static void CloakConvertScreen(GameObject prefab)
        {
            CloakConvert convert = prefab.GetComponent<CloakConvert>();
            GameObject first = Child(convert.CloakPage, "part");
            Child(first, "title");
            Child(first, "mark");
            convert.ClassicView.gameObject.AddComponent<UIGrid>();
            ExchangeRow(convert.ChildPrefab);
            convert.ChildPrefab.SetActive(false);
            Button(prefab, "btn_close", convert.Close);
            // The left tab of the wardrobe (group 60) and the wardrobe's pages (group 73: classic, suits, the points shop).
            convert.CloakTog.name = "cloakbtn";
            convert.CloakTog.group = 60;
            convert.CloakTog.onChange.Add(new EventDelegate(convert.LeftChangeTog));
            GameObject pages = Child(prefab, "pages");
            Toggle(pages, "ClassicTog", 73, false, convert.ChangeTog);
            Toggle(pages, "SuitTog", 73, false, convert.ChangeTog);
            convert.hexpShop.transform.parent = pages.transform;
            convert.hexpShop.group = 73;
            convert.hexpShop.onChange.Add(new EventDelegate(convert.ChangeTog));
            convert.HexpLab.transform.parent = convert.HexpShopParent;
        }
    }
}
