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
        /// attribute panel (fighting power; hit points and experience with their bars) and the attribute rows (two
        /// labels each; row 18 is not shown).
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
        }

        /// <summary>
        /// The camp screen: the two camps and the random pick (each told by its name, OnClickChoseCamp), the sure button.
        /// </summary>
        static void CampScreen(GameObject prefab)
        {
            Pad_ChoseCamp camps = prefab.GetComponent<Pad_ChoseCamp>();
            foreach (string name in new[] { "good", "evil", "btn_random" })
                Button(prefab, name, camps.OnClickChoseCamp);
            Button(prefab, "btn_sure", camps.OnSure);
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
        /// The skill screen: its tab names, its sub-panels' own parts, the inner-force page's rows (one a class level
        /// of PlayerSkills.curCarrLVL, three skills each, a skill's click opening its upgrade panel) and the upgrade
        /// panel's button.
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
            Button(prefab, "closebtn", skills.closebtn);
            for (int i = 0; i < 13; i++)
            {
                QiskillPrefab row = Wire(Child(skills.tfLeftList.gameObject, "qi_" + i).AddComponent<QiskillPrefab>());
                foreach (skillprefab skill in new[] { row.template1, row.template2, row.template3 })
                {
                    Wire(skill);
                    skill.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(skill.ShowSkillInfo));
                }
                skills.qiSkill.Add(row);
            }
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
        /// grade's five stars, the pet's item cells, its advance, award claim and close buttons.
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
            Button(prefab, "btn_close", pets.ClosePanel);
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
        /// the exchange) and the close button.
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
