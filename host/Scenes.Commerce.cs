// The commerce screens' prefabs (the shop, the player shop, the lottery and destiny, the gift bag and its exchange, the
// reward popup, the payment screens): what the code looks up or binds beyond the engine's placeholder.
using UnityEngine;

namespace Host
{
    public partial class Scenes
    {
        partial void RegisterCommerce()
        {
            EngineHost.RegisterPrefab("Pad_OnlineShop", ShopScreen);
            EngineHost.RegisterPrefab("Pad_Lottery", LotteryScreen);
            EngineHost.RegisterPrefab("Pad_GiftPad", GiftScreen);
            EngineHost.RegisterPrefab("FirstRecharge", FirstRechargeScreen);
            EngineHost.RegisterPrefab("Pad_PlayerShop", PlayerShopScreen);
            EngineHost.RegisterPrefab("Pad_ActiveConvert", ExchangeScreen);
            EngineHost.RegisterPrefab("Pad_Destiny", DestinyScreen);
            EngineHost.RegisterPrefab("Pad_DestinyExchange", DestinyExchangeScreen);
        }

        /// <summary>
        /// The main screen's commerce parts: the feature preview's detail (an AdController on the preview tip's
        /// background, whose click shows or hides it: its content, with the tip's icon and its two texts, which
        /// ShowAdTips fills, copied into it).
        /// </summary>
        static partial void MainScreenCommerce(GameObject prefab, Pad_MainGUI main)
        {
            AdController ad = main.AdBg.AddComponent<AdController>();
            ad.IconSprite = main.AdSprite;
            ad.txt1 = main.AdTxtLabel;
            ad.txt2 = main.AdTxt1Label;
            Wire(ad);
            foreach (Component part in new Component[] { ad.Icon, ad.Content1, ad.Content2 })
                part.transform.parent = ad.AdContent.transform;
            ad.AdContent.SetActive(false);
            main.AdBg.AddComponent<UIButton>().onClick.Add(new EventDelegate(ad.ShowAdContent));
        }

        /// <summary>
        /// A page of goods: a grid in a scroll view of three to a row.
        /// </summary>
        static void GoodsPage(GameObject page)
        {
            page.AddComponent<UIPanel>();
            page.AddComponent<UIGrid>();
            page.AddComponent<UIScrollView>();
            page.AddComponent<ScrollViewLimitControl>().ColumnLimit = 3;
        }

        /// <summary>
        /// The shop's prefab: its left tabs (the shop, recharge, VIP, month card: BtnOnline.. in group 51), the shop's
        /// pages (hot.. in group 52) with their goods pages (under the shop tab's page, as the recharge page's packages
        /// are under its own), the goods cell template (whose click opens the buy tip),
        /// the labels that its Awake fills (each page's under it), the recharge page's first recharge button, the VIP
        /// and month card pages' buttons and its close button.
        /// </summary>
        static void ShopScreen(GameObject prefab)
        {
            OnlineShop shop = prefab.GetComponent<OnlineShop>();
            GameObject tabs = Child(prefab, "TogglesObj");
            shop.TogglesObj = new GameObject[4];
            string[] tabNames = { "BtnOnline", "Btnschool", "BtnOnVip", "BtnMonthCard" };
            for (int i = 0; i < 4; i++)
                shop.TogglesObj[i] = Toggle(tabs, tabNames[i], 51, false, shop.ToggleValueChanged).gameObject;
            shop.ShopToggle = shop.TogglesObj[0].GetComponent<UIToggle>();
            shop.RecToggle = shop.TogglesObj[1].GetComponent<UIToggle>();
            shop.VipToggle = shop.TogglesObj[2].GetComponent<UIToggle>();
            shop.MonthToggle = shop.TogglesObj[3].GetComponent<UIToggle>();
            foreach (string page in new[] { "hot", "grow", "consumables", "BndSell", "needBnd", "limitBnd" })
                Toggle(shop.toggleParent, page, 52, false, shop.ShopValueChanged);
            shop.hometog = shop.toggleParent.transform.GetChild(0).GetComponent<UIToggle>();
            shop.titleLeftlab = Labels(prefab, "titleLeftlab", 8);

            GameObject cellObj = Child(prefab, "ItemPrefab");
            shopItem cell = Wire(cellObj.AddComponent<shopItem>());
            UnityEngine.Object.DestroyImmediate(cell.item.gameObject);
            cell.item = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), cellObj.transform);
            cellObj.AddComponent<UIButton>().onClick.Add(new EventDelegate(cell.OpenShopitem));
            cellObj.SetActive(false);
            shop.ItemPrefab = cellObj;
            // The recharge page: a package cell template (its click pays for it) and the package's five item cells.
            GameObject package = Child(prefab, "YBPrefab");
            Toggle(package, "select", 0, false, null);
            Ybprefab packageCell = package.AddComponent<Ybprefab>();
            packageCell.giftPackageItem = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), package.transform);
            // The first-recharge bonus, shown (with its holder) only when there is one.
            packageCell.GiftYbLabel = Label(Child(package, "GiftYb"), "GiftYbLabel");
            Wire(packageCell);
            package.AddComponent<UIButton>().onClick.Add(new EventDelegate(packageCell.OnClickThis));
            package.SetActive(false);
            shop.YBPrefab = package;
            shop.Items = new GuiBagItem[5];
            for (int i = 0; i < 5; i++)
                shop.Items[i] = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), prefab.transform);
            Wire(shop);
            // Each page's captions, under it: the shop page's (its ingot and bound-ingot goods), the recharge page's, the
            // VIP page's (with its buy or claim caption) and the month card page's.
            shop.otherLab = Labels(shop.BtnOnline, "otherLab", 4);
            shop.rechargeLab = Labels(shop.Btnschool, "rechargeLab", 2);
            shop.vipInfoLab = Labels(shop.BtnOnVip, "vipInfoLab", 3);
            shop.btn_get_buy.transform.parent = shop.BtnOnVip.transform;
            shop.monthCardLab = Labels(shop.BtnMonthCard, "monthCardLab", 5);
            // The recharge page's first recharge: the platform's payment page, with no package chosen.
            Button(shop.Btnschool, "btn_webpay", shop.ShowfirstRecharge);
            // Its link to the New Server screen's bargain gifts (the shop closes; it does not come back as that screen
            // closes: GoActive asks for the callback after the shop has closed, so the New Server screen records itself).
            Button(shop.Btnschool, "btn_active", shop.GoActive);
            // The month card page's buy button (the card is bought with ingots, as a shop item) and, while a card runs,
            // its claim of today's award.
            shop.BuyMonthBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(shop.OnBuyMonthCard));
            shop.GetMonthBtn.AddComponent<BoxCollider>();
            shop.GetMonthBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(shop.OnClickGetMonthAwd));
            // Its day awards' buttons, each named by its place (which onClkRadioBtn parses): a click claims its award
            // once it can be taken (OnClickGetMonthCardAwd with its day), else shows what it gives; each with its day's
            // label and its claimable effect.
            GameObject days = Child(prefab, "mcard_awds");
            shop.mcard_awdsObj = new UIButton[2];
            shop.mcard_awdsDayCount = new UILabel[2];
            shop.mcard_awdsObjEffs = new GameObject[2];
            for (int i = 0; i < 2; i++)
            {
                GameObject day = Child(days, i.ToString());
                shop.mcard_awdsObj[i] = day.AddComponent<UIButton>();
                UIButtonMessage claim = day.AddComponent<UIButtonMessage>();
                claim.target = prefab;
                claim.functionName = "onClkRadioBtn";
                shop.mcard_awdsDayCount[i] = Label(day, "day");
                shop.mcard_awdsObjEffs[i] = Child(day, "effect");
            }
            // The VIP page: its award cells, its buy button (the VIP card, a shop item) and its claim button.
            shop.awardItems = new GuiBagItem[5];
            for (int i = 0; i < 5; i++)
                shop.awardItems[i] = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), shop.itemParent.transform);
            shop.onvipBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(shop.OnClickBuy));
            shop.bottom.onClick.Add(new EventDelegate(shop.GetVipProp));
            foreach (GameObject page in new[] { shop.Hot_panel, shop.Grow_panel, shop.consumables_panel, shop.BndSell_panel, shop.needBnd_panel, shop.limitBnd_panel })
            {
                GoodsPage(page);
                page.transform.parent = shop.BtnOnline.transform;
            }
            shop.bg.AddComponent<UIDragScrollView>();
            // Each tab's page holds its own rows, which ToggleValueChanged shows and hides with it: the shop page its
            // goods pages and their tabs, the recharge page its packages and their item cells, the VIP page its award
            // cells, the month card page its day awards.
            shop.toggleParent.transform.parent = shop.BtnOnline.transform;
            foreach (GuiBagItem packageItem in shop.Items)
                packageItem.transform.parent = shop.ItemsList;
            shop.PrefabList.parent = shop.Btnschool.transform;
            shop.ItemsList.parent = shop.Btnschool.transform;
            shop.itemParent.transform.parent = shop.BtnOnVip.transform;
            days.transform.parent = shop.BtnMonthCard.transform;
            // Its buttons: the VIP page's buy and claim, the month card page's buy and claim.
            shop.onvipBtn.transform.parent = shop.BtnOnVip.transform;
            shop.bottom.transform.parent = shop.BtnOnVip.transform;
            shop.BuyMonthBtn.transform.parent = shop.BtnMonthCard.transform;
            shop.GetMonthBtn.transform.parent = shop.BtnMonthCard.transform;
            // Their captions: the VIP page's first purchase, the month card's buy and claim.
            shop.viptitle.transform.parent = shop.BtnOnVip.transform;
            shop.buylabel.transform.parent = shop.BuyMonthBtn.transform;
            shop.getlabel.transform.parent = shop.GetMonthBtn.transform;
            // The VIP page's two views that UpdateVip switches (a VIP's own, the card's award) and the VIP's name and days.
            foreach (Component part in new Component[] { shop.openVi.transform, shop.downObg.transform, shop.lableName, shop.day })
                part.transform.parent = shop.BtnOnVip.transform;
            Button(prefab, "btn_close", shop.closePanel);
        }

        /// <summary>
        /// The lottery's prefab: its tabs in their grid (the low, senior and ultimate draws and the exchange: lotty,
        /// seniorlotty, ultimate and exchange in group 56, each with its two captions), the draws' page (its costs,
        /// prize cells, points and draw buttons: one, ten and twenty), the exchange page (the points, the goods rows'
        /// view and row template, a shown one: the screen does not show its copies; its link back to the draws), the
        /// prize tip (hidden until a draw's prizes show: its cells, its close caption and button), its temporary store
        /// (shown beside it: its labels, its grid, its take-all, sort (with its caption) and close buttons, its
        /// background, whose click hides it too) and the button that opens it again (with the ingots held), the prize
        /// preview (hidden until its button opens it: its caption and its close button), the points' help button and
        /// the close button.
        /// </summary>
        static void LotteryScreen(GameObject prefab)
        {
            LotteryPanel lottery = prefab.GetComponent<LotteryPanel>();
            UnityEngine.Object.DestroyImmediate(lottery.firsttog.gameObject);
            string[] tabNames = { "lotty", "seniorlotty", "ultimate", "exchange" };
            lottery.TogglesObj = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                UIToggle tab = Toggle(lottery.ToggleGrid.gameObject, tabNames[i], 56, false, lottery.LeftOptionValueChanged);
                Label(Child(tab.gameObject, "Background"), "Label");
                Label(tab.gameObject, "Label");
                lottery.TogglesObj[i] = tab.gameObject;
            }
            lottery.firsttog = lottery.TogglesObj[0].GetComponent<UIToggle>();
            foreach (Component part in new Component[] { lottery.cost1, lottery.cost2, lottery.cost3, lottery.itemlist, lottery.LuckyItem, lottery.lottyEXPinFindPanel, lottery.roundEff })
                part.transform.parent = lottery.LottyPage.transform;
            Button(lottery.LottyPage, "btn_one", lottery.getOneBack);
            Button(lottery.LottyPage, "btn_ten", lottery.getTenBack);
            Button(lottery.LottyPage, "btn_twenty", lottery.getTwentyBack);
            ExchangeRow(lottery.ChildPrefab);
            Button(lottery.LottyExchangePage, "btn_gotolotty", lottery.GotoLotty);
            foreach (Component part in new Component[] { lottery.Lottyexpt, lottery.LottyView, lottery.ChildPrefab.transform })
                part.transform.parent = lottery.LottyExchangePage.transform;
            for (int i = 0; i < 20; i++)
                UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), lottery.tipItemsParent);
            foreach (Component part in new Component[] { lottery.tipItemsParent, lottery.closeTimeLabel })
                part.transform.parent = lottery.tipPanel.transform;
            Button(lottery.tipPanel, "btn_close", lottery.OnCloseGetTip);
            lottery.tipPanel.SetActive(false);
            UIToolWareHouse store = Wire(lottery.ToolWareHouse);
            Button(store.gameObject, "btn_takeall", store.RemoveAlltoBagItem);
            store.btnname2.transform.parent = Button(store.gameObject, "btn_sort", store.sortTempWarehouse).transform;
            Button(store.gameObject, "btn_close", store.close);
            Button(store.gameObject, "bg", store.OnClickBackground);
            Button(prefab, "btn_store", lottery.onOpenLotteryBack);
            // The preview, whose content no code fills: its caption.
            Button(prefab, "btn_preview", lottery.OnOpenPreview);
            Label(lottery.previewPanel, "title").text = "Prize preview";
            Button(lottery.previewPanel, "btn_close", lottery.OnClosePreview);
            lottery.previewPanel.SetActive(false);
            Button(prefab, "btn_scorehelp", lottery.OnClickScoreHelp);
            Button(prefab, "btn_close", lottery.ClosePanel);
        }

        /// <summary>
        /// The gift bag's prefab: its left tabs (Login, Active, GetBack, ActiveItem, Q&A in group 311), the sign-in
        /// page (a cell for each day of a month, today's "sign in" label under its cell's background, the six boxes of
        /// signed-day awards, each claimed by a click), the gift-code page (its code input and its exchange button),
        /// the daily activity page, the offline experience page (its award cells, claim choices and claim button; the
        /// buttons to the shop for the experience elixir and the training doll, shown while none was used; the VIP
        /// button, which opens the shop's VIP page and comes back here as the shop closes; the mask over it for a role
        /// that is no VIP, whose click says so; the link to the system screen's offline settings), the missed experience
        /// page (its rows, its claim-all and its help) and the close button.
        /// </summary>
        static void GiftScreen(GameObject prefab)
        {
            Pad_GiftBag gift = prefab.GetComponent<Pad_GiftBag>();
            GameObject tabs = Child(prefab, "Toggles");
            string[] tabNames = { "Login", "Active", "GetBack", "ActiveItem", "Q&A" };
            gift.Toggles = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                UnityEngine.Object.DestroyImmediate(prefab.transform.Find(i == 4 ? "QuestionToggle" : tabNames[i]).gameObject);
                gift.Toggles[i] = Toggle(tabs, tabNames[i], 311, false, gift.LeftOptionValueChanged).gameObject;
            }
            gift.Login = gift.Toggles[0].GetComponent<UIToggle>();
            gift.Active = gift.Toggles[1].GetComponent<UIToggle>();
            gift.GetBack = gift.Toggles[2].GetComponent<UIToggle>();
            gift.ActiveItem = gift.Toggles[3].GetComponent<UIToggle>();
            gift.QuestionToggle = gift.Toggles[4].GetComponent<UIToggle>();
            gift.leftTitle = Labels(prefab, "leftTitle", 10);
            gift.dayCount = Labels(gift.LoginContent, "dayCount", 6);
            gift.TipsRed = Objects(prefab, "TipsRed", 6);
            gift.BoxEffect = Objects(prefab, "BoxEffect", 6);
            gift.LoginItems = new UIButton[6];
            for (int i = 0; i < 6; i++)
            {
                // A box is named by its index (the screen parses it); a click on one that can be taken claims it.
                GameObject box = Child(gift.LoginContent, i.ToString());
                gift.LoginItems[i] = box.AddComponent<UIButton>();
                UIButtonMessage claim = box.AddComponent<UIButtonMessage>();
                claim.target = prefab;
                claim.functionName = "onClkRadioBtn";
            }
            UILabel signLabel = Label(gift._signInButton, "Label");
            gift.GiftChilds = new GiftChildCtr[31];
            SignIn sign = gift._signInButton.AddComponent<SignIn>();
            sign._numLabel = new UILabel[31];
            for (int i = 0; i < 31; i++)
            {
                GameObject day = Child(gift.LoginContent, "day_" + i);
                GiftChildCtr cell = day.AddComponent<GiftChildCtr>();
                cell.LoginItem = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), day.transform);
                cell._signIn = sign;
                Wire(cell);
                sign._numLabel[i] = cell.buqian = Label(cell.labbg, "buqian");
                UIButtonMessage click = day.AddComponent<UIButtonMessage>();
                click.functionName = "ClickMessage";
                gift.GiftChilds[i] = cell;
            }
            sign._butLabel = signLabel;
            gift._signInButton.AddComponent<UIButton>().onClick.Add(new EventDelegate(sign.Sign));
            UnityEngine.Object.DestroyImmediate(gift.ActivationCode.gameObject);
            gift.ActivationCode = Input(gift.ActiveItemPage, "ActivationCode");
            Button(gift.ActiveItemPage, "btn_exchange", gift.onExBtnClk);
            // The exchange's button, with its caption (the label of its red point's parent, which Start names) and red point.
            UIButton exchange = Button(prefab, "btn_activeShop", gift.ShowActiveShop);
            Label(exchange.gameObject, "Label");
            gift.ActiveShopRed.transform.parent = exchange.transform;
            ActivityPage(gift);
            gift.OffLineItems = new GuiBagItem[4];
            for (int i = 0; i < 4; i++)
                gift.OffLineItems[i] = Cell(gift.OfflineContent.transform, "OffLineItem_" + i);
            // The offline experience's claim: its three choices (once, twice, thrice) and its claim button.
            foreach (string choice in new[] { "getback1", "getback2", "getback3" })
                Toggle(gift.OfflineContent, choice, 110, false, gift.GetBackValueChanged);
            Button(gift.OfflineContent, "btn_get", gift.GetOutlineExp);
            // The link to the system screen's offline settings (the offline robot's page).
            Button(gift.OfflineContent, "btn_settings", gift.gotoOfflineSettings);
            // The shop's buttons of the offline page, and the mask over its VIP's claims.
            gift.BuyJYJBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(gift.BuyJYJ));
            gift.BuyBBBtn.AddComponent<UIButton>().onClick.Add(new EventDelegate(gift.BuyBB));
            gift.VipBtnLabel.transform.parent = Button(gift.OfflineContent, "btn_vip", gift.VipBuy).transform;
            gift.NotOpen.AddComponent<UIButton>().onClick.Add(new EventDelegate(gift.NotOpenTips));
            foreach (GameObject part in new[] { gift.BuyJYJBtn, gift.BuyBBBtn, gift.NotOpen })
                part.transform.parent = gift.OfflineContent.transform;
            Button(prefab, "btn_close", gift.Closed);
            SurveyPage(gift);
            // The missed experience page (the offline page's right tab): its six rows (an activity's name and
            // experience, its free and paid claims) and its note when none is left.
            gift.RightButton.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(gift.GetBackRes));
            gift.NoTipsLabel.transform.parent = gift.NoTips.transform;
            gift.GetBackChilds = new GetBackChild[6];
            for (int i = 0; i < 6; i++)
            {
                GameObject row = Child(gift.GetBackResContent, "GetBackChild_" + i);
                GetBackChild missed = gift.GetBackChilds[i] = Wire(row.AddComponent<GetBackChild>());
                Button(row, "btn_free", missed.FreeGetBack);
                Button(row, "btn_yb", missed.MoneyGetBack);
            }
            // Its claim-all (a dialog: all free, or all with ingots), under its caption, and its help.
            gift.btnname1.transform.parent = Button(gift.GetBackResContent, "btn_getall", gift.FreeGetAll).transform;
            Button(gift.GetBackResContent, "btn_help", gift.ShowGetBackInfo);
            // Each page's own parts, under it (LeftOptionValueChanged shows one page a tab): the sign-in page's button, month,
            // count and help; the activity page's points and tip; the gift code's button caption; the survey's submit caption;
            // the offline page's two views (OfflineRes and GetBackRes switch them) and their tabs' captions; the offline
            // experience's time, experience and claim captions; the missed experience's tips and note.
            foreach (Component part in new Component[] { gift._signInButton.transform, gift.MonthLabel, gift.SignCount, gift.helplabel })
                part.transform.parent = gift.LoginContent.transform;
            foreach (Component part in new Component[] { gift.AcitveNumber, gift.ActiveTips })
                part.transform.parent = gift.ActiveContent.transform;
            gift.ActiveBtnName.transform.parent = gift.ActiveItemPage.transform;
            gift.QuestionLable.transform.parent = gift.QuestionContent.transform;
            foreach (Component part in new Component[] { gift.OfflineContent.transform, gift.GetBackResContent.transform, gift.tabname, gift.tabname1 })
                part.transform.parent = gift.GetBackContent.transform;
            foreach (Component part in new Component[] { gift.OffLineTime, gift.VIPLabel, gift.expLabel1, gift.expLabel2, gift.expLabel3,
                gift.getExpLabel1, gift.getExpLabel2, gift.getExpLabel10, gift.btnname, gift.AutoGetlab1, gift.AutoGetlab2,
                gift.AutoGetlab3, gift.AutoGetlab4, gift.AutoGetlab5, gift.AutoGetlab6, gift.AutoGetlab7 })
                part.transform.parent = gift.OfflineContent.transform;
            foreach (Component part in new Component[] { gift.GetBackTips1, gift.GetBackTips2, gift.NoTips.transform })
                part.transform.parent = gift.GetBackResContent.transform;
        }

        /// <summary>
        /// The gift bag's Q&A page: its four questions (each its title and four answers: a button named by its place,
        /// whose click marks it, with its text and mark) and its submit button.
        /// </summary>
        static void SurveyPage(Pad_GiftBag gift)
        {
            gift.questionChildren = new QuestionChildCtr[4];
            for (int i = 0; i < 4; i++)
            {
                GameObject row = Child(gift.questionGrid.gameObject, "Question_" + i);
                QuestionChildCtr question = gift.questionChildren[i] = row.AddComponent<QuestionChildCtr>();
                question.Question = Label(row, "Question");
                question.AnswerDatas = new AnswerData[4];
                for (int j = 0; j < 4; j++)
                {
                    AnswerData answer = question.AnswerDatas[j] = new AnswerData();
                    answer.Obj = Child(row, (j + 1).ToString());
                    answer.Obj.AddComponent<UIButton>().onClick.Add(Handler(question, "AnswerClick", answer.Obj));
                    answer.answer = Label(answer.Obj, "answer");
                    answer.Mark = Child(answer.Obj, "Mark");
                }
            }
            foreach (Component part in new Component[] { gift.questionGrid, gift.QuestionButton, gift.ItemParent })
                part.transform.parent = gift.QuestionContent.transform;
            gift.QuestionButton.onClick.Add(new EventDelegate(gift.QuestionClick));
        }

        /// <summary>
        /// The gift bag's daily activity page: its rows (an activity's name, count and points, its finished mark and
        /// level mask, its go button) and its five award boxes (each a button that claims it, its points, its item's
        /// cell, its taken and claimable marks).
        /// </summary>
        static void ActivityPage(Pad_GiftBag gift)
        {
            GameObject page = gift.ActiveContent;
            gift.ActiveChilds = new ActiveChild[4];
            for (int i = 0; i < 4; i++)
            {
                GameObject row = Child(page, "ActiveChild_" + i);
                ActiveChild activity = gift.ActiveChilds[i] = Wire(row.AddComponent<ActiveChild>());
                Label(activity.Mask, "level");
                Label(Button(row, "Goto", activity.ClickMessage).gameObject, "Label");
                Child(row, "ad").AddComponent<TextureManager>();
                row.SetActive(false);
            }
            EventDelegate.Callback[] claims = { gift.GetItem1, gift.GetItem2, gift.GetItem3, gift.GetItem4, gift.GetItem5 };
            gift.BingYBtn = new UIButton[5];
            gift.ActiveBoxItem = new GuiBagItem[5];
            for (int i = 0; i < 5; i++)
            {
                gift.BingYBtn[i] = Button(page, "GetItem" + (i + 1), claims[i]);
                gift.ActiveBoxItem[i] = Cell(page.transform, "ActiveBoxItem_" + i);
                if (gift.ActiveBoxItem[i].GetComponent<BoxCollider>() == null)
                    gift.ActiveBoxItem[i].gameObject.AddComponent<BoxCollider>();
            }
            gift.ActiveValue = Labels(page, "ActiveValue", 5);
            gift.ActiveEarned = Objects(page, "ActiveEarned", 5);
            gift.ActiveEarnedEffect = Objects(page, "ActiveEarnedEffect", 5);
        }

        /// <summary>
        /// The charge-back screen's rebate rows (under its rebates page's list): each row's title, condition and amount
        /// labels, its four award cells and its claim button (grey while nothing can be claimed).
        /// </summary>
        static void RebateRows(ChargeBackModel1 rebates)
        {
            for (int i = 0; i < 3; i++)
            {
                GameObject row = Child(rebates.ChildList.gameObject, "row");
                DailyChargeAwdModel model = row.AddComponent<DailyChargeAwdModel>();
                model.Items = new GuiBagItem[4];
                for (int j = 0; j < 4; j++)
                    model.Items[j] = Cell(row.transform, "Item_" + j);
                Wire(model);
            }
        }

        /// <summary>
        /// The New Server screen's level fund page (of Scenes.Activities' prefab): the investment button opens the window
        /// of the amounts (OnClickGive), whose four amounts' labels it reads.
        /// </summary>
        static void LevelFundPage(Pad_NewServerActive events)
        {
            Arrays(events, 4, "ChargeBackContent4_PopWindow_Label");
            events.ChargeBackContent4_GiveBtn.onClick.Add(new EventDelegate(events, "OnClickGive"));
        }

        /// <summary>
        /// The first-recharge gift's prefab: its receive button (which claims the gift once paid, else opens the shop's
        /// recharge page) and its close button.
        /// </summary>
        static void FirstRechargeScreen(GameObject prefab)
        {
            FirstRecharge first = prefab.GetComponent<FirstRecharge>();
            Button(prefab, "btn_receive", first.OnClickReceive);
            Button(prefab, "btn_close", first.Close);
        }

        /// <summary>
        /// A button of a list row's template whose click calls the screen's handler with the row (named after its
        /// stack's id once filled).
        /// </summary>
        static void RowButton(GameObject row, string name, MonoBehaviour screen, string handler)
        {
            GameObject button = Child(row, name);
            button.AddComponent<UIButton>().onClick.Add(Handler(screen, handler, row));
            Child(button, "bg");
            Label(button, "Label");
        }

        /// <summary>
        /// The player shop's prefab: its three tabs (the market, my shop, the log: BtnShop.. in group 207); the
        /// market's page of rows (the row template: the stack's cell, its name, unit price and total with their money
        /// icons, its buy button) under its scroll view, its price and total sorts, its categories (their templates, of
        /// which the screen makes general.xml's market groups as it opens: a group's title, with its tween and open and
        /// closed marks, over its list; a category's row, its name, whose click asks for the stacks of that category,
        /// named by its id) and its search (the name typed, the names offered as it is typed, the search button); my
        /// shop's page (its own stacks' rows: name, price, the take-down button and the cell at 7; the income, its fetch
        /// button, the button to the sale page and the gold's sale), and the sale page (the bag's cells and their filter
        /// tabs in group 202, the stack chosen, its count with its hold-down add and reduce buttons, its unit price with
        /// the price's raise, lower and highest buttons, the sale button); the close button.
        /// </summary>
        static void PlayerShopScreen(GameObject prefab)
        {
            PlayerShopPanel shop = prefab.GetComponent<PlayerShopPanel>();
            GameObject tabs = Child(prefab, "Tabs");
            string[] tabNames = { "BtnShop", "BtnMyShop", "BtnLog" };
            UIToggle[] toggles = new UIToggle[3];
            for (int i = 0; i < 3; i++)
                toggles[i] = Toggle(tabs, tabNames[i], 207, false, shop.SwitchToggle);
            foreach (UIToggle t in new[] { shop.toggleShop, shop.toggleMyShop, shop.toggleLog })
                UnityEngine.Object.DestroyImmediate(t.gameObject);
            shop.toggleShop = toggles[0];
            shop.toggleMyShop = toggles[1];
            shop.toggleLog = toggles[2];

            shop.SaleListScrollView.transform.parent = shop.PanelShop.transform;
            shop.tfSaleListFather.parent = shop.SaleListScrollView.transform;
            Button(shop.PanelShop, "btn_price", shop.OnClickUpOdr);
            GameObject sale = shop.goSale;
            UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), sale.transform);
            Label(sale, "name");
            Child(Label(sale, "price").gameObject, "icon").AddComponent<UISprite>();
            Child(Label(sale, "total").gameObject, "icon").AddComponent<UISprite>();
            RowButton(sale, "btn_buy", shop, "OnClickBuyAucItm");
            sale.SetActive(false);
            Button(shop.PanelShop, "btn_total", shop.OnClickUpTotal);
            // The categories' templates (a group: its title over its list; a category, whose click names it) and the
            // search.
            shop.tfTypeListFather.parent = shop.PanelShop.transform;
            // A group's title plays its list's opening or folding (a scale tween; the list shown as it opens, hidden once
            // folded), at whose end (the handler's argument: the group) it shows its open or closed mark; it starts folded.
            GameObject title = Child(shop.goType, "title");
            Label(title, "Label");
            UILabel open = Label(title, "open");
            open.text = "-";
            open.gameObject.SetActive(false);
            Label(title, "closed").text = "+";
            GameObject list = Child(shop.goType, "list");
            Child(list, "items");
            TweenScale opening = list.AddComponent<TweenScale>();
            opening.from = list.transform.localScale = new Vector3(1f, 0f, 1f);
            opening.to = Vector3.one;
            opening.duration = 0.2f;
            opening.enabled = false;
            list.SetActive(false);
            UIPlayTween play = title.AddComponent<UIPlayTween>();
            play.tweenTarget = list;
            play.onFinished.Add(Handler(shop, "OnTweenFinished", shop.goType));
            title.AddComponent<PlayTweenOnClick>();
            shop.goType.SetActive(false);
            Label(shop.goItem, "Label");
            shop.goItem.AddComponent<UIButton>().onClick.Add(Handler(shop, "OnClickCate", shop.goItem));
            shop.goItem.SetActive(false);
            UnityEngine.Object.DestroyImmediate(shop.inputSearch.gameObject);
            shop.inputSearch = Input(shop.PanelShop, "inputSearch");
            Button(shop.PanelShop, "btn_search", shop.OnClickBtnSearch);
            // The search's names: the input (of both fields) offers, as a name is typed, the items' names that begin
            // with it in the drop-down list under it (OnInputChange); a name picked there is written in (OnSeachChange).
            UnityEngine.Object.DestroyImmediate(shop.inputSeach.gameObject);
            shop.inputSeach = shop.inputSearch;
            shop.inputSearch.onChange.Add(new EventDelegate(shop.OnInputChange));
            shop.pouplist.transform.parent = shop.PanelShop.transform;
            shop.pouplist.onChange.Add(new EventDelegate(shop.OnSeachChange));

            GameObject mine = Child(shop.PanelMyShop, "MyGoods");
            GameObject salePage = Child(shop.PanelMyShop, "Sale");
            shop.tfMyGoodsListFather.parent = mine.transform;
            shop.labInCome.transform.parent = mine.transform;
            shop.Effect.transform.parent = mine.transform;
            Button(mine, "btn_fetch", shop.OnClickFetchAucMoney);
            Button(mine, "btn_sell", shop.OnCLickShowMySaleOperate);
            Button(mine, "btn_coin", shop.OnClickSaleCoin);
            GameObject goods = shop.goMyGoods;
            Label(goods, "name");
            Label(goods, "price");
            RowButton(goods, "btn_remove", shop, "OnClickRmvAucItm");
            RowButton(goods, "btn_peddle", shop, "OnClickPeddleItem");
            Child(goods, "mark");
            Child(goods, "bg");
            RowButton(goods, "btn_readd", shop, "OnClickBtnUpAueItm");
            UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), goods.transform);
            Child(goods, "expired");
            Child(goods, "tip");
            goods.SetActive(false);

            foreach (string name in new[] { "BtnAll", "BtnEquipment", "BtnMaterial", "BtnGoods" })
                Toggle(salePage, name, 202, false, shop.SwitchToggleShowItemByType);
            shop.tfBagTtems.parent = salePage.transform;
            shop.guiSaleItem = BagCell(shop.guiSaleItem);
            foreach (Component part in new Component[] { shop.guiSaleItem, shop.labSaleName, shop.labCurrentSalePrice, shop.labHighSalePrice, shop.labSaleAllPrice, shop.labSaleRemark, shop.clearBtn.transform })
                part.transform.parent = salePage.transform;
            UnityEngine.Object.DestroyImmediate(shop.inputSaleNum.gameObject);
            UnityEngine.Object.DestroyImmediate(shop.inputSalePrice.gameObject);
            shop.inputSaleNum = Input(salePage, "inputSaleNum");
            shop.inputSaleNum.onChange.Add(new EventDelegate(shop.OnSaleNumChange));
            shop.inputSalePrice = Input(salePage, "inputSalePrice");
            shop.inputSalePrice.onChange.Add(new EventDelegate(shop.OnSalePriceChange));
            // The count's hold-down buttons: each, let go, adds one to the count or takes one off (OnPress_Add, OnPress_Red).
            PressBinding.Bind(Child(salePage, "btn_numadd"), shop, nameof(shop.OnPress_Add));
            PressBinding.Bind(Child(salePage, "btn_numred"), shop, nameof(shop.OnPress_Red));
            Button(salePage, "btn_priceadd", shop.OnClickAddSalePrice);
            Button(salePage, "btn_pricered", shop.OnClickRedSalePrice);
            Button(salePage, "btn_pricemax", shop.OnClickMax);
            Button(salePage, "btn_sale", shop.OnClickBtnSale);
            Button(salePage, "btn_back", shop.OnClickShowMySaleList);
            Button(prefab, "btn_close", shop.OnClickClose);
        }

        /// <summary>
        /// The exchange's prefab (the gift bag's activity exchange): its grid of goods, the goods row's template (its
        /// item's cell, name, the points held and needed, each under its caption, and the exchange button of each of
        /// its two pages) and its close button.
        /// </summary>
        static void ExchangeScreen(GameObject prefab)
        {
            Pad_ActiveConvert exchange = prefab.GetComponent<Pad_ActiveConvert>();
            exchange.itemParent.gameObject.AddComponent<UIGrid>();
            ExchangeRow(exchange.ItemPrefab);
            exchange.ItemPrefab.SetActive(false);
            Button(prefab, "btn_close", exchange.Close);
        }

        /// <summary>
        /// An exchange's goods row template: its item's cell, name, the points held and needed (each under its
        /// caption) and the exchange button of each of its two pages.
        /// </summary>
        static void ExchangeRow(GameObject template)
        {
            CloakChildShop row = template.AddComponent<CloakChildShop>();
            row.NeedLevel = Label(Label(template, "NeedCaption").gameObject, "NeedLevel");
            row.ItemNum = Label(Label(template, "HeldCaption").gameObject, "ItemNum");
            Wire(row);
            row.guibagitem = BagCell(row.guibagitem);
            foreach (GameObject page in new[] { row.Cloakpage, row.Lottypage })
                Label(Button(page, "exchangeBtn", row.onMouseClkBuy).gameObject, "Label");
        }

        /// <summary>
        /// Destiny's prefab (the dungeons screen's destiny button): five cards, each a face-down card (its move and
        /// turn, each tween's end starting the next step) over its prize card (CardAwdItem: the item's cell, its change
        /// button); the draw, take and change-all buttons, the skip-the-turn box, the exchange and close buttons; the
        /// change panel (its view of the three change items' cells, its close button), the log's twenty rows and the
        /// rules' button.
        /// </summary>
        static void DestinyScreen(GameObject prefab)
        {
            Pad_Destiny destiny = prefab.GetComponent<Pad_Destiny>();
            destiny.effCard = Objects(destiny.CardEffList, "effCard", 5);
            destiny.CardItem = Objects(destiny.CardItemList, "CardItem", 5);
            for (int i = 0; i < 5; i++)
            {
                TweenPosition move = destiny.effCard[i].AddComponent<TweenPosition>();
                move.duration = 0.1f;
                move.onFinished.Add(new EventDelegate(destiny.OnNextCardMove));
                TweenRotation turn = destiny.effCard[i].AddComponent<TweenRotation>();
                turn.duration = 0.2f;
                turn.onFinished.Add(new EventDelegate(destiny.OnNextCardRotOver));
                CardAwdItem card = Wire(destiny.CardItem[i].AddComponent<CardAwdItem>());
                card.bagItem = BagCell(card.bagItem);
                destiny.CardItem[i].SetActive(false);
            }
            Button(destiny.StartBtn, "btn", destiny.OnClickStart);
            Button(destiny.GetAwdBtn, "btn", destiny.GetAwd);
            destiny.GetAwdBtn.SetActive(false);
            destiny.ChangeAwdBtn.SetActive(false);
            Toggle(prefab, "noEffect", 0, false, destiny.ClickCheckBox);
            Button(prefab, "btn_exchange", destiny.OnClickExchange);
            Button(prefab, "btn_close", destiny.OnClose);
            destiny.changeItemScroll.transform.parent = destiny.ChangeitemPanel.transform;
            destiny.changeItem = new GuiBagItem[3];
            for (int i = 0; i < 3; i++)
                destiny.changeItem[i] = Cell(destiny.changeItemScroll.transform, "changeItem_" + i);
            Button(destiny.ChangeitemPanel, "btn_close", destiny.OnCloseChangeItem);
            destiny.ChangeitemPanel.SetActive(false);
            Labels(destiny.AllTog.gameObject, "log", 20);
            Button(prefab, "btn_remark", destiny.OnClickBtnRemark);
        }

        /// <summary>
        /// Destiny's exchange prefab: its two captions, the destiny points, its tab (exchange, in the lottery's group 56,
        /// on from the start), whose turning on shows its page: the goods rows' view and row template (a shown one: its
        /// copies are not shown by the screen); its close button and the points' help button.
        /// </summary>
        static void DestinyExchangeScreen(GameObject prefab)
        {
            Pad_DestinyExchange exchange = prefab.GetComponent<Pad_DestinyExchange>();
            exchange.languageLabel = Labels(prefab, "languageLabel", 2);
            exchange.TogglesObj = new[] { Toggle(prefab, "exchange", 56, true, exchange.LeftOptionValueChanged).gameObject };
            ExchangeRow(exchange.ChildPrefab);
            foreach (Component part in new Component[] { exchange.LottyView, exchange.ChildPrefab.transform })
                part.transform.parent = exchange.LottyExchangePage.transform;
            exchange.LottyExchangePage.SetActive(false);
            Button(prefab, "btn_close", exchange.ClosePanel);
            Button(prefab, "btn_scorehelp", exchange.OnClickScoreHelp);
        }

        /// <summary>
        /// The tips' panel's parts that the shop uses: the buy tip (UIToolTipShop: its item's cell of the bag's cell
        /// prefab, its count buttons, its buy and close buttons and its typed count, whose change and submit it takes),
        /// the exchange tip (its count, with its lower, raise and highest buttons, its exchange and close buttons), the
        /// player shop's buy tip (its buy and close buttons), the text tip of an award (the month card's day awards, the
        /// sign-in boxes: its four cells, each with its count) and the pop tip's three rows of notices and money gains.
        /// </summary>
        static void ShopTips(UIToolTipManager tips)
        {
            UIToolTipShop tip = tips.ToolTipShop;
            UnityEngine.Object.DestroyImmediate(tip.item.gameObject);
            tip.item = UnityEngine.Object.Instantiate(Resources.Load<GuiBagItem>("GuiBagItem"), tip.transform);
            Button(tip.gameObject, "btn_add", tip.OnClickAdd);
            Button(tip.gameObject, "btn_max", tip.OnClickAddMax);
            Button(tip.gameObject, "btn_minus", tip.OnClickMinus);
            Button(tip.gameObject, "btn_buy", tip.OnClickBuy);
            Button(tip.gameObject, "btn_close", tip.closeBuyitem);
            tip.num.onChange.Add(new EventDelegate(tip.OnInputChange));
            tip.num.onSubmit.Add(new EventDelegate(tip.Submit));
            Cloakexchange exchange = tips.ToolExchangePane;
            exchange.guibagitem = BagCell(exchange.guibagitem);
            Button(exchange.gameObject, "btn_exchange", exchange.ExchangeItem);
            UnityEngine.Object.DestroyImmediate(exchange.ItemCnt.gameObject);
            exchange.ItemCnt = Input(exchange.gameObject, "ItemCnt");
            Button(exchange.gameObject, "btn_minus", exchange.minus);
            Button(exchange.gameObject, "btn_plus", exchange.plus);
            Button(exchange.gameObject, "btn_max", exchange.plusToMax);
            Button(exchange.gameObject, "btn_close", exchange.Close);
            exchange.gameObject.SetActive(false);
            UIToolMarketBuy marketBuy = tips.ToolTipMarketBuy;
            marketBuy.gbi = BagCell(marketBuy.gbi);
            Button(marketBuy.gameObject, "btn_buy", marketBuy.OnClickBuy);
            Button(marketBuy.gameObject, "btn_close", marketBuy.OnClickClose);
            UIToolTextTip text = tips.ToolTextTip;
            text.AccumulativeAwards = new GuiBagItem[4];
            text.AccumulativeAwardsnum = new UILabel[4];
            for (int i = 0; i < 4; i++)
            {
                text.AccumulativeAwards[i] = Cell(text.transform, "AccumulativeAwards_" + i);
                text.AccumulativeAwardsnum[i] = Label(text.AccumulativeAwards[i].gameObject, "num");
            }
            UIToolPopTip pop = tips.ToolPopTip;
            pop.bg = Objects(pop.gameObject, "bg", 3);
            pop.expAdd = Objects(pop.gameObject, "expAdd", 3);
            pop.expAddSp = Labels(pop.gameObject, "expAddSp", 3);
            pop.Icon = new UISprite[3];
            for (int i = 0; i < 3; i++)
                pop.Icon[i] = Child(pop.gameObject, "Icon_" + i).AddComponent<UISprite>();
        }
    }

    /// <summary>
    /// A UIPlayTween's click trigger as a prefab's inspector sets it (the UI kit's stand-in has none): a click plays its
    /// target's tweens forward when the target is hidden (shown first), else in reverse, and hides the target once folded.
    /// </summary>
    public class PlayTweenOnClick : MonoBehaviour
    {
        void Awake()
        {
            GameObject target = GetComponent<UIPlayTween>().tweenTarget;
            target.GetComponent<UITweener>().onFinished.Add(new EventDelegate(() =>
            {
                if (target.transform.localScale.y < 0.5f)
                    target.SetActive(false);
            }));
        }

        void OnClick()
        {
            UIPlayTween play = GetComponent<UIPlayTween>();
            bool open = !play.tweenTarget.activeSelf;
            play.tweenTarget.SetActive(true);
            play.Play(open);
        }
    }

    /// <summary>
    /// A button's hold-down binding as a prefab's inspector sets it: the button's press and its release (the UI kit's
    /// OnPress) call the screen's handler of one bool with the press's state (a click binding takes no value).
    /// </summary>
    public class PressBinding : MonoBehaviour
    {
        public MonoBehaviour target;
        public string method;

        public static void Bind(GameObject button, MonoBehaviour target, string method)
        {
            PressBinding binding = button.AddComponent<PressBinding>();
            binding.target = target;
            binding.method = method;
        }

        void OnPress(bool pressed)
        {
            target.GetType().GetMethod(method).Invoke(target, new object[] { pressed });
        }
    }
}
