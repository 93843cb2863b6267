// What the prefabs of the role's own screens hold beyond the engine's placeholder (see Scenes.cs): the skill screen,
// and the parts of the other screens that their code looks up or binds; another player's info; the bag's attribute page.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterCharacter()
        {
            EngineHost.RegisterPrefab("Pad_Skills", SkillsScreen);
            EngineHost.RegisterPrefab("Pad_changeName", RenameScreen);
            EngineHost.RegisterPrefab("Pad_Xunshou", PetScreen);
            EngineHost.RegisterPrefab("RoleInfoScript", PlayerInfoScreen);
            EngineHost.RegisterPrefab("Pad_Transfer", TransferScreen);
            EngineHost.RegisterPrefab("pad_SkillBook", SkillBookScreen);
            EngineHost.RegisterPrefab("cutsce002", OldBattlefieldCutscene);
            EngineHost.RegisterPrefab("Pad_CutScene", CutsceneScreen);
            EngineHost.RegisterPrefab("Pad_ChoseCamp", CampScreen);
        }

        /// <summary>
        /// The bag's attribute page (BagPad.SetAttValues): its tab (BtnAttribut, of the page tabs' group 201), the
        /// attribute panel (fighting power; hit points and experience with their bars) and, under it, the attribute rows
        /// (two labels each; row 18 is not shown).
        /// </summary>
        static void BagAttributePage(GameObject prefab)
        {
            BagPad bag = prefab.GetComponent<BagPad>();
            // The tab is the screen's toggleAttribut, which its OnDisable lets go (so that a click shows the page again).
            bag.toggleAttribut = Toggle(prefab, "BtnAttribut", 201, false, bag.SwitchToggle);
            for (int i = 0; i < 3; i++)
            {
                GameObject row = Child(bag.goAttributePanel, "att_" + i);
                Label(row, "name");
                Label(row, "value");
                if (i > 0)
                    Child(row, "bar").AddComponent<UISlider>();
            }
            for (int i = 0; i < 23; i++)
            {
                GameObject row = Child(bag.goRoleAtt, "row_" + i);
                Label(row, "left");
                Label(row, "right");
            }
            // The rows are the attribute page's (after its panel's three), hidden with it on the other pages.
            bag.goRoleAtt.transform.parent = bag.goAttributePanel.transform;
        }

        /// <summary>
        /// The main screen's buttons of the role: the mount's (up or down); the skill bar's fourth button's cloak skill
        /// entry on its lock (its lock and lock label are the button's): its click shows the locked button's tip (its
        /// icon), whose close button hides it.
        /// </summary>
        static partial void MainScreenCharacter(GameObject prefab, Pad_MainGUI main)
        {
            Button(prefab, "btn_ride", main.OnClickRideUPorDown);
            SkillBtnContainer fourth = main.playerskillusec.skillbutton4;
            skillPiFengStr cloak = fourth.skillLock.AddComponent<skillPiFengStr>();
            cloak.lockImg = fourth.skillLock;
            cloak.lockLab = fourth.locklable;
            Wire(cloak);
            fourth.skillLock.AddComponent<UIButton>().onClick.Add(new EventDelegate(cloak.OnClickPanel));
            Button(cloak.TipPanel, "btn_close", cloak.OnClosePanel);
            cloak.TipPanel.SetActive(false);
        }

        /// <summary>
        /// The role's tips: the batch use's (the item's cell, its count and its buttons: less, more, all, use with its
        /// caption, close),
        /// the pack chooser's (the four packs' cells and names; its use button with its caption, its close button) and
        /// the skill tip's.
        /// </summary>
        static partial void TipsCharacter(UIToolTipManager tips)
        {
            UIToolBatchUseTip batch = tips.ToolBatchUse;
            batch.guiItem = BagCell(batch.guiItem);
            Button(batch.gameObject, "btn_minus", batch.OnClickMinus);
            Button(batch.gameObject, "btn_add", batch.OnClickAdd);
            Button(batch.gameObject, "btn_max", batch.OnClickAddMax);
            batch.btnLab.transform.parent = Button(batch.gameObject, "btn_use", batch.OnClickBatchUse).transform;
            Button(batch.gameObject, "btn_close", batch.OnCloseTip);
            UIToolUseRndTitem packs = tips.useRndItem;
            packs.Items = new GuiBagItem[4];
            packs.ItemsName = new UILabel[4];
            for (int i = 0; i < 4; i++)
            {
                GameObject pack = Child(packs.gameObject, "pack_" + i);
                packs.Items[i] = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), pack.transform);
                packs.ItemsName[i] = Label(pack, "name");
            }
            Label(packs.UseBtn.gameObject, "Label");
            packs.UseBtn.onClick.Add(new EventDelegate(packs.UseItemBtn));
            Button(packs.gameObject, "btn_close", packs.ClosePanel);
            // The skill tip fills its labels (its inspector's tick).
            tips.ToolTipSkill._isShow = true;
        }

        /// <summary>
        /// The bag's other pages: the bag page's own tab (BtnBag, the screen's toggleBag, which the main screen's bag button
        /// sets) and the sale page (its tab, BtnSale, of the page tabs' group 201; under it, the pick of the pieces
        /// that the put button puts up, PutEquipW or PutEquipR of group 203, with the put and sell buttons under the sale
        /// slots), the market's two buttons (the VIP gift's goods in the sale slots, and back) and the player shop's; the
        /// warehouse; the pet beside the role; the titles page (BagTitlesPage).
        /// </summary>
        static void BagPages(GameObject prefab)
        {
            BagPad bag = prefab.GetComponent<BagPad>();
            bag.toggleSale = Toggle(prefab, "BtnSale", 201, false, bag.SwitchToggle);
            bag.toggleBag = Toggle(prefab, "BtnBag", 201, false, bag.SwitchToggle);
            // The pick is the sale page's, hidden with it on the other pages.
            bag.goSaleItem.transform.parent = bag.goSalePanel.transform;
            Toggle(bag.goSaleItem, "PutEquipW", 203, true, bag.SwitchTogglePutEquip);
            Toggle(bag.goSaleItem, "PutEquipR", 203, false, bag.SwitchTogglePutEquip);
            Button(bag.goSaleItem, "btn_put", bag.OnClickBtnPut);
            Button(bag.goSaleItem, "btn_sale", bag.OnClickBtnSale);
            foreach (GameObject market in new[] { bag.BtnMarket, bag.BtnMarketYl })
                market.AddComponent<UIButton>().onClick.Add(new EventDelegate(bag.OnClickMarket));
            Button(bag.goSalePanel, "btn_shop", bag.OnClickShop);
            // The warehouse: its cells (the editor's "creatckbag" menu) and its count, its take-all and sort buttons, and
            // the store buttons that show it (btnStore, shown while it is open; btnNoStore while it is not, which offers
            // its entry item).
            bag.creatckbag();
            bag.tfWareHouseTtems.parent = bag.Warehouse.transform;
            bag.labWareCount.transform.parent = bag.Warehouse.transform;
            Button(bag.Warehouse, "btn_getall", bag.OnClickOneKeyGet);
            Button(bag.Warehouse, "btn_sort", bag.WareSort);
            bag.Warehouse.SetActive(false);
            foreach (GameObject store in new[] { bag.btnStore, bag.btnNoStore })
                store.AddComponent<UIButton>().onClick.Add(new EventDelegate(bag.OnClickStore));
            // The pet (baobao) beside the role's model: a click shows the piece's tip.
            bag.BaobaoParent.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(bag.OnClickBaobao));
            BagTitlesPage(prefab, bag);
        }

        /// <summary>
        /// The bag's titles page: its tab (Btnappellation); a title's row (the template, under a hidden holder so that its
        /// copies show: its two sprites; a click shows the title); the parts under the page: the two groups' lists (each
        /// a grid in a scroll view, closed by its tween, whose end stops its table's layout), their headers (a click lists
        /// the group; the other group's tween closes its list), the selected title's attribute rows, source, time left,
        /// wear and take-off buttons (with their captions), the role's name (shown as the page first shows), and the
        /// all-attributes page (its rows and fighting power) with its open and close buttons. The page is hidden until its
        /// tab shows it.
        /// </summary>
        static void BagTitlesPage(GameObject prefab, BagPad bag)
        {
            Toggle(prefab, "Btnappellation", 201, false, bag.SwitchToggle);
            GameObject templates = Child(prefab, "templates");
            templates.SetActive(false);
            bag.TitlePrefab.transform.parent = templates.transform;
            TitleItem title = Wire(bag.TitlePrefab.AddComponent<TitleItem>());
            bag.TitlePrefab.AddComponent<UIButton>().onClick.Add(new EventDelegate(title.OnClickTitleSprite));
            GameObject page = bag.Appellation;
            TweenScale[] lists = { bag._uitable, bag._uitable2 };
            UIPlayTween[] headers = { bag.Com, bag.Special };
            EventDelegate.Callback[] opens = { bag.OnClickTable, bag.OnClickTable2 };
            EventDelegate.Callback[] closes = { bag.OnClickCloseTable, bag.OnClickCloseTable2 };
            for (int i = 0; i < lists.Length; i++)
            {
                lists[i].transform.parent = page.transform;
                lists[i].gameObject.AddComponent<UIScrollView>();
                lists[i].gameObject.AddComponent<UIGrid>();
                lists[i].from = new Vector3(1f, 0f, 1f);
                lists[i].to = Vector3.one;
                lists[i].enabled = false;
                lists[i].onFinished.Add(new EventDelegate(closes[i]));
                headers[i].transform.parent = page.transform;
                headers[i].tweenTarget = lists[i].gameObject;
                headers[i].gameObject.AddComponent<UISprite>();
                headers[i].gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(opens[i]));
            }
            foreach (Component part in new Component[] { bag.AchiveAttList, bag.AchiveFrom, bag.Timer, bag.WearBtn.transform, bag.TakeOfBtn.transform,
                bag.AllAttPage.transform, bag.Allpowervalue, bag.HeadTitleSprite, bag.HeadTitleName, bag.RoleName })
                part.transform.parent = page.transform;
            Labels(bag.AchiveAttList.gameObject, "att", 3);
            Label(bag.WearBtn, "Label").text = "Wear";
            bag.WearBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(bag.onClkTitleBtn));
            Label(bag.TakeOfBtn, "Label").text = "Take off";
            bag.TakeOfBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(bag.onGetDownTitle));
            bag.AchiveAllAttList.parent = bag.AllAttPage.transform;
            bag.Allpowervalue2.transform.parent = bag.AllAttPage.transform;
            Labels(bag.AchiveAllAttList.gameObject, "att", 3);
            Button(page, "btn_allatt", bag.OnClickOpenAllAttPage);
            Button(bag.AllAttPage, "btn_close", bag.OnClickCloseAllAttPage);
            page.SetActive(false);
        }

        /// <summary>
        /// The camp screen: the two camps and the random pick (each told by its name, OnClickChoseCamp), the sure button;
        /// the two camps' pictures, each of which chooses its camp at once.
        /// </summary>
        static void CampScreen(GameObject prefab)
        {
            Pad_ChoseCamp camps = prefab.GetComponent<Pad_ChoseCamp>();
            foreach (string name in new[] { "good", "evil", "btn_random" })
                Button(prefab, name, camps.OnClickChoseCamp);
            Button(prefab, "btn_sure", camps.OnSure);
            camps.goodTexture.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(camps.OnClickZheng));
            camps.evilTexture.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(camps.OnClickXie));
        }

        /// <summary>
        /// The cutscene's screen: the guide's talk panel holds its words, the NPC's picture and the skip button.
        /// </summary>
        static void CutsceneScreen(GameObject prefab)
        {
            Pad_cutscene pad = prefab.GetComponent<Pad_cutscene>();
            foreach (Component part in new Component[] { pad.talkWords, pad.npcTexture, pad.skipBtn.transform })
                part.transform.parent = pad.talkPanel.transform;
        }

        /// <summary>
        /// The Old Battlefield's cutscene (map 62, CutSceneManager.CheckCutsceneCondition): its timeline, which its
        /// trigger plays. The Village Elder speaks, and the scene waits until the talk is read; the joystick is given
        /// back; the Elder speaks again, and the scene ends.
        /// </summary>
        static void OldBattlefieldCutscene(GameObject prefab)
        {
            ElderCutscene(prefab, "Our fathers held this field against the wolves. Remember it.", "The way home lies to the west.");
        }

        /// <summary>
        /// A cutscene's timeline: the Village Elder says the first words, the joystick is given back, the Elder says the
        /// last words, and the scene ends.
        /// </summary>
        static void ElderCutscene(GameObject prefab, string first, string last)
        {
            CinemaDirector.Cutscene cutscene = prefab.AddComponent<CinemaDirector.Cutscene>();
            cutscene.Duration = 2f;
            prefab.AddComponent<CinemaDirector.CutsceneTrigger>().Cutscene = cutscene;
            ElderTalk(prefab, cutscene, 0.5f, first);
            CinemaDirector.GameobjectActiveSet joystick = Child(prefab, "joystick").AddComponent<CinemaDirector.GameobjectActiveSet>();
            joystick.Firetime = 1f;
            joystick.Type = goType.toggle;
            joystick.active = ActiveType.enable;
            ElderTalk(prefab, cutscene, 1.5f, last);
        }

        static void ElderTalk(GameObject prefab, CinemaDirector.Cutscene cutscene, float at, string words)
        {
            CinemaDirector.ShowGuildNpcTalk talk = Child(prefab, "talk_" + at).AddComponent<CinemaDirector.ShowGuildNpcTalk>();
            talk.Firetime = at;
            talk.cutscene = cutscene;
            talk.npcId = 101;
            talk.canSkip = true;
            talk.showTime = 10f;
            talk.showWords = words;
        }

        /// <summary>
        /// The skill screen: its tabs (inner force, attack manuals, assist manuals, cloak skills: a click shows the page,
        /// with its sound), its sub-panels' own parts, the inner-force page's rows (one a class level of
        /// PlayerSkills.curCarrLVL, three skills each, a skill's click opening its upgrade panel, its plus raising it), its
        /// class name and inner force points (SetQIskILL, RefreshQiDate) and the upgrade panel's buttons; the reset item's
        /// go-to tip; the attack manuals' page (SkillManualPages); the assist manuals' tip panel, under its page; the cloak
        /// page's button to the cloak screen; the help button (the shown page's rules).
        /// </summary>
        static void SkillsScreen(GameObject prefab)
        {
            PlayerSkills skills = prefab.GetComponent<PlayerSkills>();
            Label(skills.unRepair.gameObject, "Label");
            skills.CloakBagItem = BagCell(skills.CloakBagItem);
            skills.Item = BagCell(skills.Item);
            skills.leftLabel = Labels(skills.LeftToggles.gameObject, "leftLabel", 8);
            Wire(skills.tips).guiBagItem = BagCell(skills.tips.guiBagItem);
            foreach (PlayerSkillsIntro intro in new[] { skills.ShowATTTipPanel, skills.ShowASSTipPanel })
                Wire(intro).SkillItem = BagCell(intro.SkillItem);
            skillprefabpanel panel = Wire(skills._skillprefabpanel);
            panel.gameObject.SetActive(false);
            panel.upgradeBtn.AddComponent<UISprite>();
            panel.upgradeBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(panel.btn_QiSkill));
            panel.btnName.transform.parent = panel.upgradeBtn.transform;
            Button(panel.gameObject, "btn_close", panel.CloseThisPanel);
            Button(prefab, "closebtn", skills.closebtn);
            Button(prefab, "btn_rule", skills.ShowRule);
            UIToggle[] tabs = { skills.LeftTog1, skills.LeftTog2, skills.LeftTog3, skills.LeftTog4 };
            string[] pages = { "showTog1", "showTog2", "showTog3", "showTog4" };
            for (int i = 0; i < tabs.Length; i++)
            {
                tabs[i].group = 41;
                UIButton tab = tabs[i].gameObject.AddComponent<UIButton>();
                tab.onClick.Add(new EventDelegate(skills.OnClikToggle));
                tab.onClick.Add(new EventDelegate(skills, pages[i]));
            }
            // The reset item's go-to tip: the shop, the other route, close.
            GoToTip(skills.goToTips, skills.jiahao, skills.buyRepairItem, new Component[] { skills.PopWindowlab0, skills.PopWindowlab1,
                skills.PopWindowlab2, skills.Item, skills.ItemName }, ("btn_shop", skills.BuyRepairItemFirst),
                ("btn_level", skills.BuyRepairItemarrivelevel), ("btn_close", skills.CloseGotoTips));
            SkillManualPages(prefab, skills);
            skills.ShowASSTipPanel.transform.parent = skills.rightList3.transform;
            Button(skills.rightList4, "btn_cloak", skills.OnClickOpenCloak);
            foreach (UILabel part in new[] { skills.QiSkillPageCarrName, skills.QiSkillQexp })
                part.transform.parent = skills.rightList.transform;
            for (int i = 0; i < 13; i++)
            {
                QiskillPrefab row = Wire(Child(skills.tfLeftList.gameObject, "qi_" + i).AddComponent<QiskillPrefab>());
                foreach (skillprefab skill in new[] { row.template1, row.template2, row.template3 })
                {
                    Wire(skill);
                    skill.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(skill.ShowSkillInfo));
                    skill.Mlus.AddComponent<UIButton>().onClick.Add(new EventDelegate(skill.OnClickMlus));
                }
                skills.qiSkill.Add(row);
            }
        }

        /// <summary>
        /// The attack manuals' page: a manual's row (the template, kept under a hidden holder so that its copies show; a
        /// click selects the manual), the selected manual's three skills (a click shows the skill's tip), the tip panel
        /// with its buttons (the plus of the item that a raise needs, jiahao, and the experience's; the item's go-to tip
        /// with its title and the item: first top-up, shop, VIP, treasure, close), and the raise button, each under the
        /// page. (The assist page's tip panel is the same screen's; the client's bookList names no assist manual, so it
        /// has none to show.)
        /// </summary>
        static void SkillManualPages(GameObject prefab, PlayerSkills skills)
        {
            GameObject templates = Child(prefab, "templates");
            templates.SetActive(false);
            skills.AttSkillPrefab.transform.parent = templates.transform;
            GuiSkillTemple manual = Wire(skills.AttSkillPrefab.AddComponent<GuiSkillTemple>(), 2);
            manual.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(manual.OnClickBook));
            skills.AttChildList.parent = skills.rightList2.transform;
            for (int i = 0; i < 3; i++)
            {
                actskillprefab skill = Wire(Child(skills.AttChildList.gameObject, "skill_" + i).AddComponent<actskillprefab>());
                skill.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(skill.OnClickSkill));
            }
            PlayerSkillsIntro intro = skills.ShowATTTipPanel;
            intro.transform.parent = skills.rightList2.transform;
            GoToTip(intro.goToTips, intro.jiahao, intro.OnClickBuySkillitem, new Component[] { intro.PopWindowlab0, intro.PopWindowlab1,
                intro.PopWindowlab2, intro.PopWindowlab3, intro.SkillItem, intro.SkillItemName }, ("btn_first", intro.OnClickBuySkillFirst),
                ("btn_shop", intro.OnClickBuySkillShop), ("btn_vip", intro.OnClickBuySkillVip), ("btn_treasure", intro.OnClickBuySkillAtk),
                ("btn_close", intro.CloseGotoTips));
            Button(intro.gameObject, "btn_exp", intro.OnClickBuyEXE);
            Button(skills.rightList2, "btn_up", skills.btn_UPbook);
        }

        /// <summary>
        /// The rename screen: the new name's input, its OK and close buttons.
        /// </summary>
        static void RenameScreen(GameObject prefab)
        {
            Pad_changeName rename = prefab.GetComponent<Pad_changeName>();
            rename.LbNewName.label = Label(rename.LbNewName.gameObject, "Label");
            Button(prefab, "btn_yes", rename.OnClickYes);
            Button(prefab, "btn_close", rename.closeChangeName);
        }

        /// <summary>
        /// The pet screen: its tab names, the preview's caption, the attribute rows (name, value, next value), the
        /// grade's five stars, the pet's item cells, its advance, award claim and close buttons; the grade award's place
        /// (NoPet: the award's pet, curPet, shows over it; a click while none shows says so); the next grade's preview
        /// (the preview's click opens it: the next pet's model with its caption and its left arrow, the right arrow and the
        /// close button), the help buttons, and the plus of the item that breeding asks (jiahao), which opens its go-to
        /// tip (its title and the item; shop, treasure, the other route, close).
        /// </summary>
        static void PetScreen(GameObject prefab)
        {
            XunshouScript pets = prefab.GetComponent<XunshouScript>();
            pets.leftLab = new[] { Label(prefab, "leftLab_0"), Label(prefab, "leftLab_1") };
            Label(pets.previewGo, "Label");
            for (int i = 0; i < 6; i++)
            {
                GameObject row = Child(pets.attrlist.gameObject, "attr_" + i);
                foreach (string part in new[] { "name", "value", "next" })
                    Label(row, part);
            }
            for (int i = 0; i < 5; i++)
                Child(pets.StarList.gameObject, "star_" + i).AddComponent<UISprite>();
            pets.Curorb = BagCell(pets.Curorb);
            pets.Item = BagCell(pets.Item);
            Button(prefab, "btn_up", pets.UpPetBreederLevel);
            pets.ReceiveBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(pets.GetPet));
            pets.curPet.transform.parent = Button(prefab, "NoPet", pets.GetNoPet).transform;
            Button(prefab, "btn_close", pets.ClosePanel);
            pets.previewGo.AddComponent<UIButton>().onClick.Add(new EventDelegate(pets.OpenNextPetModel));
            pets.Modelpos2.transform.parent = pets.nextmodel.transform;
            pets.nextmodelpanel.transform.parent = pets.Modelpos2.transform;
            Button(pets.Modelpos2.gameObject, "btn_left", pets.OnclickModelleft);
            Button(pets.nextmodel, "btn_right", pets.OnclickModelRight);
            Button(pets.nextmodel, "btn_close", pets.CloseNextPetModel);
            Button(prefab, "btn_help", pets.OnClickHelp);
            Button(prefab, "btn_tip", pets.OpenXunShouTip);
            GoToTip(pets.goToTips, pets.jiahao, pets.BuyItem, new Component[] { pets.PopWindowlab0, pets.PopWindowlab1, pets.PopWindowlab2,
                pets.Item, pets.ItemName }, ("btn_shop", pets.BuyItemFirst), ("btn_treasure", pets.Goto), ("btn_atk", pets.BuyItemAtk),
                ("btn_close", pets.CloseGotoTips));
            pets.nextmodel.SetActive(false);
        }

        /// <summary>
        /// The class transfer screen: the three steps' texts and the parents of their buttons (the button template: a
        /// label whose link, UrlTrigger, goes about the step's mission), the attribute rows (icon, name, value), the
        /// transfer and close buttons.
        /// </summary>
        static void TransferScreen(GameObject prefab)
        {
            Pad_Transfer transfer = prefab.GetComponent<Pad_Transfer>();
            transfer.FirstTaskArray = new[] { Label(prefab, "FirstTask") };
            transfer.SecondTaskArray = new[] { Label(prefab, "SecondTask") };
            transfer.ThirdTaskArray = new[] { Label(prefab, "ThirdTask") };
            transfer.TaskBtnParent = Objects(prefab, "TaskBtnParent", 3);
            Label(transfer.TaskBtn, "Label").gameObject.AddComponent<UrlTrigger>();
            transfer.Property = new UILabel[6];
            transfer.PropertyValue = new UILabel[6];
            transfer.PropertyIcon = new UISprite[6];
            for (int i = 0; i < 6; i++)
            {
                GameObject row = Child(prefab, "att_" + i);
                transfer.PropertyIcon[i] = Child(row, "icon").AddComponent<UISprite>();
                transfer.Property[i] = Label(row, "name");
                transfer.PropertyValue[i] = Label(row, "value");
            }
            Button(prefab, "btn_transfer", transfer.TransferButton);
            Button(prefab, "btn_close", transfer.ClosePad);
        }

        /// <summary>
        /// The manual exchange: its title, two book rows (name, the book's cell, its fragment price; a click asks for
        /// the exchange), the close and help buttons.
        /// </summary>
        static void SkillBookScreen(GameObject prefab)
        {
            pad_SkillBook books = prefab.GetComponent<pad_SkillBook>();
            Set(books, "labels", new[] { Label(prefab, "title") });
            skillBookChild[] rows = new skillBookChild[2];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = Child(prefab, "book_" + i).AddComponent<skillBookChild>();
                Set(rows[i], "guibagitem", BagCell(Child(rows[i].gameObject, "guibagitem").AddComponent<GuiBagItem>()));
                Wire(rows[i]);
            }
            Set(books, "bookChild", rows);
            Button(prefab, "btn_close", books.OnClose);
            Button(prefab, "btn_help", books.OpenTips);
        }

        /// <summary>
        /// The player actions' tip (UIToolCheckInfoTip): the prefab of its buttons, each a button with its label; the item
        /// tip's description, whose links go where they say.
        /// </summary>
        static void PlayerTips(UIToolTipManager tips)
        {
            GameObject button = tips.ToolCheckInfoTip.BtnPrefab;
            button.AddComponent<UIButton>();
            Label(button, "Label");
            // An item's description may carry a link (the manual fragment's opens the manual exchange).
            tips.ToolTipItem.uiLabExplanDescribe.gameObject.AddComponent<UrlTrigger>();
        }

        /// <summary>
        /// Another player's info: the equipment rows' grids and cell, the attribute panel (fighting power; hit points
        /// with their bar) and the attribute rows (two labels each), the name and the close button.
        /// </summary>
        static void PlayerInfoScreen(GameObject prefab)
        {
            RoleInfoScript info = prefab.GetComponent<RoleInfoScript>();
            foreach (Transform row in new[] { info.tfEquipmentLeft, info.tfEquipmentRight, info.tfEquipmentBottom })
                row.gameObject.AddComponent<UIGrid>();
            info.templateBg = BagCell(info.templateBg);
            for (int i = 0; i < 2; i++)
            {
                GameObject row = Child(info.goAttributePanel, "att_" + i);
                Label(row, "name");
                Label(row, "value");
                if (i == 1)
                    Child(row, "bar").AddComponent<UISlider>();
            }
            for (int i = 0; i < 24; i++)
            {
                GameObject row = Child(info.goRoleAtt, "row_" + i);
                Label(row, "left");
                Label(row, "right");
            }
            Button(prefab, "btn_close", info.Close);
        }

        /// <summary>
        /// A go-to tip (where to get an item), hidden until its plus (jiahao) opens it: its parts that show in it (its
        /// title, the item's cell and name) and its buttons, each a name and its handler.
        /// </summary>
        static void GoToTip(GameObject tip, GameObject plus, EventDelegate.Callback open, Component[] parts,
            params (string, EventDelegate.Callback)[] buttons)
        {
            plus.AddComponent<UIButton>().onClick.Add(new EventDelegate(open));
            foreach (Component part in parts)
                part.transform.parent = tip.transform;
            foreach ((string name, EventDelegate.Callback onClick) in buttons)
                Button(tip, name, onClick);
            tip.SetActive(false);
        }

        /// <summary>
        /// An item cell of a screen, a copy of the bag's cell prefab in place of the placeholder's blank one.
        /// </summary>
        static GuiBagItem BagCell(GuiBagItem blank)
        {
            Transform parent = blank.transform.parent;
            string name = blank.name;
            Object.DestroyImmediate(blank.gameObject);
            GuiBagItem cell = Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), parent);
            cell.name = name;
            return cell;
        }
    }
}
