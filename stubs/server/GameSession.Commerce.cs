// Stands in for the game's server: the commerce requests (the shop, the player shop, the lottery, the gift bag, the
// awards, the rebates, the month card, the investments, the survey), answered from the role's state, the shipped tables and the server's settings.
using System.Collections.Generic;
using System.Linq;
using Cross;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        partial void OnCommerce(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_buy_item m:
                    OnBuy(m);
                    break;
                case c2s_get_dbmkt_itm m:
                    // The discounted goods: the market table has none.
                    Send(new s2c_get_dbmkt_itm_res { itms = new List<ShopItmsInfo>() });
                    break;
                case c2s_lottery m:
                    OnDraw(m);
                    break;
                case c2s_get_lottery_log m:
                    OnLotteryLog(m);
                    break;
                case c2s_trans_repo_itm m:
                    OnTakeFromTempStore(m);
                    break;
                case c2s_award m when m.tp == 1 || m.tp == 16:
                    OnAward(m);
                    break;
                case c2s_dmis m:
                    OnDaily(m);
                    break;
                case c2s_get_ol_tm m:
                    OnOffline(m);
                    break;
                case c2s_fetch_itm_card m:
                    OnGiftCode(m);
                    break;
                case c2s_get_itmcards m when m.awdtps == null || m.awdtps.Count == 0:
                    // The gift cards (asked at each world entry): the role holds none and fetched none (a card comes
                    // with a recharge, and nothing is paid here); the kinds are the settings' bargain gifts.
                    Send(new s2c_item_card_res { cards = new List<msg_cards>(), fetched_cards = new List<msg_fetched_cards>(), tpawds = _world.GiftCardKinds() });
                    break;
                case c2s_get_itmcards m:
                    // A kind's award claimed: the role holds no card of it.
                    Error(World.ERR_REFUSED);
                    break;
                case c2s_ply_msg m when m.tp == 28 && m.subtp == 7:
                    // The goods' daily counts left: of the market table's goods, the clan shop's have a daily limit.
                    Send(new s2c_ply_msg { tp = 28, subtp = 7, clan = _world.ClanShopLeft(_role) });
                    break;
                case c2s_ply_msg m when m.tp == 13 && (m.subtp == 1 || m.subtp == 10):
                    // The month's and the week's investments: none is bought (each a purchase, and nothing is paid
                    // here), so each stands at 0.
                    Send(new s2c_ply_msg { tp = 13, subtp = m.subtp });
                    break;
                case c2s_ply_msg m when m.tp == 13 && m.subtp == 4:
                    // The level fund: the ingots invested, its returns with what each still owes.
                    Send(new s2c_ply_msg { tp = 13, subtp = 4, uplvl_invest_yb = _world.FundOf(_role).invested, noretbndyb = _world.LevelFund(_role) });
                    break;
                case c2s_ply_msg m when m.tp == 13 && m.subtp == 5:
                    // Ingots invested in the level fund: the ingots paid, or refused.
                    if (_world.InvestInFund(_role, m.costyb))
                        Send(new s2c_ply_msg { tp = 13, subtp = 5, res = 1, yb = (int)m.costyb });
                    else
                        Send(new s2c_ply_msg { tp = 13, subtp = 5, res = World.ERR_REFUSED });
                    break;
                case c2s_ply_msg m when m.tp == 13 && m.subtp == 6:
                    OnFundReturn(m);
                    break;
                case c2s_ply_msg m when m.tp == 72:
                    OnSurvey(m);
                    break;
                case c2s_ply_msg m when m.tp == 108:
                    // The recharge amounts whose first-recharge gift was had: no payment was ever made.
                    Send(new s2c_ply_msg { tp = 108, first_recharge_infos = new List<first_recharge>() });
                    break;
                case c2s_ply_msg m when m.tp == 78 && m.subtp == 6:
                    // The charge-back periods (the main screen shows the charge-back icon during one).
                    Send(new s2c_ply_msg { tp = 78, subtp = 6, app_chargeback_data = _world.ChargeBackPeriods() });
                    break;
                case c2s_ply_msg m when m.tp == 109:
                    // The recharge gift packs' counts left: none of a limit.
                    Send(new s2c_ply_msg { tp = 109, yb_change_items = new List<yb_change_item>() });
                    break;
                case c2s_ply_msg m when m.tp == 40:
                    // The missed activities' experience to get back: one list, of today.
                    Send(new s2c_ply_msg { tp = 40, data_lst = new List<msg_data_lst> { new msg_data_lst { day = System.DateTime.Now.ToString("yyyy-MM-dd"), can_get_lst = _world.MissedActivities(_role) } } });
                    break;
                case c2s_ply_msg m when m.tp == 41:
                    OnGetBack(m);
                    break;
                case c2s_itm_msg m when m.tp == 20:
                    SendMonthCard();
                    break;
                case c2s_itm_msg m when m.tp == 18:
                    // Today's award of the month card: its bound ingots, then the card's state; refused without a card
                    // or once taken today.
                    uint award = _world.ClaimMonthCardAward(_role);
                    if (award == 0)
                    {
                        Error(World.ERR_REFUSED);
                        break;
                    }
                    Send(new s2c_item_change { bndyb = (int)award });
                    SendMonthCard();
                    break;
                case c2s_itm_msg m when m.tp == 19:
                    OnMonthCardDayAward(m.day);
                    break;
                case c2s_ply_msg m when m.tp == 89 && m.subtp == 1:
                    // The charge-back period's rebates.
                    Send(new s2c_ply_msg { tp = 89, subtp = 1, recharge_info = _world.Rebates() });
                    break;
                case c2s_ply_msg m when m.tp == 89 && m.subtp == 3:
                    // The role's recharges of the period and its rebates claimed: nothing was ever paid, so none.
                    Send(new s2c_ply_msg { tp = 89, subtp = 3, recharge_infos = new List<msg_recharge_info>() });
                    break;
                case c2s_ply_msg m when m.tp == 89:
                    // A rebate's claim: none is claimable without a recharge.
                    Error(World.ERR_REFUSED);
                    break;
                case c2s_get_vip m:
                    // The role's VIP level and its end, if it has one (no award of it is taken here).
                    Send(new s2c_get_vip_res { vip = (int)_world.Vip(_role), vip_data = _world.VipEnd(_role) > 0 ? new vip_data { expire = _world.VipEnd(_role) } : null });
                    break;
                case c2s_ply_msg m when m.tp == 39 && m.subtp == 1:
                    // The player shop's suggested price of the item to put up.
                    Send(new s2c_ply_msg { tp = 39, subtp = 1, tpid = (uint)m.tpid, limit_price = _world.SuggestedPrice((uint)m.tpid) });
                    break;
                case c2s_get_ply_auc_list m:
                    OnMarketList(m);
                    break;
                case c2s_add_auc_itm m:
                    OnPutUp(m);
                    break;
                case c2s_rmv_auc_itm m:
                    if (_world.TakeDown(_role, m.itmid))
                        Send(new s2c_rmv_auc_itm_res { itmid = m.itmid });
                    else
                        Error(World.ERR_REFUSED);
                    break;
                case c2s_buy_auc_itm m:
                    OnBuyListing(m);
                    break;
                case c2s_fetch_auc_money m:
                    Send(new s2c_fetch_auc_money_res { yb_add = (int)_world.FetchIncome(_role) });
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// The gift bag's survey (the settings' current one): asked (subtp 1: its questions, whether the role answered,
        /// its items; subtp 4 when none is set), answered (subtp 2: its items into the bag, then the answer taken; refused
        /// once answered or when an answer is missing), its shares (subtp 3: each answer's share of the roles that
        /// answered).
        /// </summary>
        void OnSurvey(c2s_ply_msg m)
        {
            Settings.SurveyConf survey = _world.settings.survey;
            if (m.subtp == 2)
            {
                Dictionary<uint, uint> counts = World.Counts(_role);
                if (_world.AnswerSurvey(_role, m.id, m.ques) == null)
                {
                    Error(World.ERR_REFUSED);
                    return;
                }
                Send(BagChange(counts));
                Send(new s2c_ply_msg { tp = 72, subtp = 2 });
            }
            else if (survey == null)
                Send(new s2c_ply_msg { tp = 72, subtp = 4 });
            else if (m.subtp == 1 || m.subtp == 3)
                Send(new s2c_ply_msg
                {
                    tp = 72,
                    subtp = m.subtp,
                    id = survey.id,
                    isgot = _world.Surveyed(_role),
                    ques = _world.SurveyQuestions(),
                    ques_itm = survey.items.ConvertAll(i => new msg_itm { id = i.tpid, cnt = i.cnt })
                });
            else
                Error(World.ERR_REFUSED);
        }

        /// <summary>
        /// The month card's state: its days left, today's award claimable or not, and its day awards (general mcard_awd)
        /// each waiting, claimable or taken.
        /// </summary>
        void SendMonthCard()
        {
            Send(new s2c_self_attchange { month_card = _world.MonthCardOf(_role), mcard_awds = _world.MonthCardDayAwards(_role) });
        }

        /// <summary>
        /// A day's award of the month card claimed: its items into the bag, then the card's state; refused without a
        /// card, before its day or once taken.
        /// </summary>
        void OnMonthCardDayAward(uint day)
        {
            Dictionary<uint, uint> counts = World.Counts(_role);
            if (_world.ClaimMonthCardDayAward(_role, day) == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(BagChange(counts));
            SendMonthCard();
        }

        /// <summary>
        /// A stack used (GameSession.OnUse) of a card: the VIP card's new VIP level (as the VIP data's answer), or the
        /// month card's bound ingots given at once and its state.
        /// </summary>
        void OnCardUsed(uint tpid)
        {
            if (tpid == _world.VipCard())
                Send(new s2c_get_vip_res { vip = (int)_world.Vip(_role) });
            if (tpid != World.MONTH_CARD)
                return;
            Send(new s2c_item_change { bndyb = (int)_world.MonthCardAward("extra_awd") });
            SendMonthCard();
        }

        /// <summary>
        /// A level fund's return claimed (its level and class tier): the bound ingots it gives, or refused.
        /// </summary>
        void OnFundReturn(c2s_ply_msg m)
        {
            msg_noretbndyb row = _world.ClaimFundReturn(_role, (uint)m.level, m.carrlvl);
            if (row == null)
                Send(new s2c_ply_msg { tp = 13, subtp = 6, res = World.ERR_REFUSED });
            else
                Send(new s2c_ply_msg { tp = 13, subtp = 6, res = 1, id = row.id, level = (int)row.level, bndyb = (int)row.bndyb, carrlvl = row.carrlvl });
        }

        /// <summary>
        /// A purchase in the shop of the request's market type: the role's activity points first when it changed them
        /// (spent in the exchange, or won by the bound ingots spent), then the cost paid and the stacks that took what
        /// was bought, or the result code alone.
        /// </summary>
        void OnBuy(c2s_buy_item m)
        {
            BagItem item;
            uint points = _role.dmispt;
            Dictionary<uint, uint> counts = World.Counts(_role);
            long cost = _world.Buy(_role, m.mktp, m.tpid, m.cnt, out item);
            if (_role.dmispt != points)
                Send(new s2c_self_attchange { dmispt = (int)_role.dmispt });
            s2c_buy_item_res res = new s2c_buy_item_res();
            if (cost < 0)
            {
                res.res = (int)cost;
                Send(res);
                return;
            }
            res.res = World.OK;
            if (m.mktp == World.MKTP_YB)
                res.yb = (int)cost;
            else if (m.mktp == World.MKTP_BNDYB)
                res.bndyb = (int)cost;
            else if (m.mktp == World.MKTP_CPTW)
                res.tmgx_pt = (uint)cost;
            else if (m.mktp == World.MKTP_LOTEXPT)
                res.lotexpt = (int)cost;
            else
                res.dmispt = (uint)cost;
            res.itms = Changed(counts);
            Send(res);
        }

        /// <summary>
        /// A lottery draw (tp 0) of cnt, with the draw's item when usetp is 1: the item taken as a bag change, then the
        /// ingots paid and the prizes, in the temporary store (tp 3), as one bag change, and the points that the draw gave
        /// (s2c_self_attchange).
        /// </summary>
        void OnDraw(c2s_lottery m)
        {
            if (m.lolvl == World.Destiny)
            {
                OnDestiny(m);
                return;
            }
            List<BagItem> prizes = null;
            List<BagItem> used = new List<BagItem>();
            uint points = _world.LotteryPoints(_role);
            long cost = m.tp == 0 && m.lolvl > 0 && m.cnt > 0 ? _world.Draw(_role, (uint)m.lolvl, (uint)m.cnt, m.usetp == 1, used, out prizes) : World.ERR_REFUSED;
            if (cost < 0)
            {
                Error((int)cost);
                return;
            }
            if (used.Count > 0)
                Send(Used(used, 0));
            s2c_item_change change = new s2c_item_change();
            change.tp = 3;
            change.yb = -(int)cost;
            change.add = prizes.ConvertAll(p => (EquipInfo)Info(p, new EquipInfo()));
            Send(change);
            if (_world.LotteryPoints(_role) != points)
                Send(new s2c_self_attchange { lotexptadd = (int)(_world.LotteryPoints(_role) - points) });
        }

        /// <summary>
        /// The temporary store sorted (c2s_sort_pkg 3), as the warehouse is: its stacks by item (then as they came), each
        /// slot's new index under its item, which is what the store reads (UIToolWareHouse.SortWarehouseItem matches an
        /// entry's itemid to its stacks' tpid).
        /// </summary>
        void TempStoreSort(List<itmidx> idx)
        {
            List<BagItem> store = _world.TempStore(_role);
            store.Sort((a, b) => a.tpid != b.tpid ? a.tpid.CompareTo(b.tpid) : a.id.CompareTo(b.id));
            for (int i = 0; i < store.Count; i++)
            {
                store[i].index = i;
                idx.Add(new itmidx { itemid = (int)store[i].tpid, itemidx = i });
            }
        }

        /// <summary>
        /// A stack of the temporary store into the bag (the store's "take" sends repotp 1).
        /// </summary>
        void OnTakeFromTempStore(c2s_trans_repo_itm m)
        {
            if (!_world.TakeFromTempStore(_role, m.item_id))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_trans_repo_itm_res { item_id = m.item_id, repotp = 1 });
        }

        /// <summary>
        /// The awards' state (tp 1: this month's signed days and the sign-in boxes taken; the login days' gifts taken), a
        /// sign-in box (tp 16 subtp 1: its items, then the box taken) and today's sign-in (tp 16 subtp 2: the day
        /// signed, refused once signed).
        /// </summary>
        void OnAward(c2s_award m)
        {
            s2c_award_res res = new s2c_award_res();
            res.tp = m.tp;
            if (m.tp == 1)
            {
                res.day_awd = new msg_day_awd { fetched = _world.LoginDaysTaken(_role), fetched_vip = new List<uint>() };
                res.signin_awd = new msg_signin_awd { signday = _world.SignedDays(_role), fetched = _world.FetchedSignBoxes(_role) };
            }
            else if (m.subtp == 1)
            {
                Dictionary<uint, uint> counts = World.Counts(_role);
                if (_world.ClaimSignBox(_role, m.scnt) == null)
                {
                    Error(World.ERR_REFUSED);
                    return;
                }
                Send(BagChange(counts));
                res.fetch_scnt = m.scnt;
            }
            else
            {
                int day = m.subtp == 2 ? _world.SignIn(_role) : World.ERR_REFUSED;
                if (day < 0)
                {
                    Error(day);
                    return;
                }
                res.signday = (uint)day;
            }
            Send(res);
        }

        /// <summary>
        /// The day's activities (tp 1: those not begun, under way with their counts and done; the award taken) and an
        /// activity award (tp 2: its items, then the same). The minutes online since the login count first: activity
        /// points they give come as the role's new points.
        /// </summary>
        void OnDaily(c2s_dmis m)
        {
            bool gained = _world.CountDaily(_role, "oltm", (World.Now() - _role.last) / 60);
            if (gained)
                Send(new s2c_self_attchange { dmispt = (int)_role.dmispt });
            World.DailyState state = _world.DailyOf(_role);
            if (m.tp == 2)
            {
                Dictionary<uint, uint> counts = World.Counts(_role);
                if (_world.ClaimDailyAward(_role, m.awdid) == null)
                {
                    Error(World.ERR_REFUSED);
                    return;
                }
                Send(BagChange(counts));
            }
            s2c_dmis_res res = new s2c_dmis_res { acp_ids = new List<uint>(), prog = new List<prog>(), fin_ids = new List<uint>() };
            foreach (World.DailyActivity a in _world.Dailies())
            {
                uint cnt = state.counts.GetValueOrDefault(a.id);
                if (cnt >= a.cnt)
                    res.fin_ids.Add(a.id);
                else if (cnt > 0)
                    res.prog.Add(new prog { id = a.id, cnt = cnt });
                else
                    res.acp_ids.Add(a.id);
            }
            res.id = state.fetched.Count > 0 ? state.fetched.Max() : 0;
            Send(res);
        }

        /// <summary>
        /// The offline experience: asked (tp 1: the offline time since the last logout and its free experience), or
        /// claimed free (tp 1 with the time shown: the experience is the role's and the offline time is used up, then the
        /// same answer). A claim for items has no rows: refused, as is one with nothing to claim.
        /// </summary>
        void OnOffline(c2s_get_ol_tm m)
        {
            if (m.ofl_tm > -9999999)
            {
                uint exp = m.tp == 1 ? _world.ClaimOffline(_role, 1) : 0;
                if (exp == 0)
                {
                    Error(World.ERR_REFUSED);
                    return;
                }
                AddExp(exp);
            }
            Send(new s2c_get_ol_tm_res { tp = m.tp, ofla_tm = _world.OfflineSeconds(_role), ol_add_exp = _world.OfflineExp(_role, 1), item_cnt_cost = 0, item_cnt_other_cost = 0 });
        }

        /// <summary>
        /// A missed activity's experience got back (or all of theirs): the ingots paid for it as a bag change, the
        /// experience, and the claim's answer (the client then drops it from its list); refused with nothing to get back.
        /// </summary>
        void OnGetBack(c2s_ply_msg m)
        {
            uint yb = _role.yb;
            long exp = _world.GetBackMissed(_role, (uint)m.cost_tp, m.exp_tp);
            if (exp < 0)
            {
                Error((int)exp);
                return;
            }
            if (_role.yb < yb)
                Send(new s2c_item_change { yb = (int)_role.yb - (int)yb });
            if (exp > 0)
                AddExp(exp);
            Send(new s2c_ply_msg { tp = 41, exp_tp = m.exp_tp, cost_tp = (uint)m.cost_tp, res = 0 });
        }

        /// <summary>
        /// A gift code: its items into the bag, or refused.
        /// </summary>
        void OnGiftCode(c2s_fetch_itm_card m)
        {
            Dictionary<uint, uint> counts = World.Counts(_role);
            if (_world.RedeemCode(_role, m.cardid) == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(BagChange(counts));
        }

        /// <summary>
        /// The player shop's list: a role's own stacks (cid: auctp 0, with its income and slots), or else the page from
        /// row (auctp -1, as its reader takes it) of the market's list (World.MarketList: of the items asked for, of
        /// the category asked for, in the order asked for).
        /// </summary>
        void OnMarketList(c2s_get_ply_auc_list m)
        {
            const int page = 5;
            s2c_get_ply_auc_list_res res = new s2c_get_ply_auc_list_res();
            if (m.cid > 0)
            {
                Role owner = _world.RoleOf((uint)m.cid);
                res.cid = (uint)m.cid;
                res.maxi = _world.MarketSlots();
                res.yb = owner == null ? 0 : _world.MarketIncome(owner);
                res.itms = _world.market.FindAll(l => l.seller == owner).ConvertAll(Listed);
            }
            else
            {
                res.auctp = -1;
                List<World.Listing> found = _world.MarketList(m.tpids, m.cate, m.up_odr == null ? (bool?)null : m.up_odr._bool, m.up_total == null ? (bool?)null : m.up_total._bool);
                res.itms = found.Skip(System.Math.Max(m.row, 0)).Take(page).Select(Listed).ToList();
            }
            Send(res);
        }

        /// <summary>A stack up in the player shop as the client reads it.</summary>
        auc_itm Listed(World.Listing l)
        {
            return new auc_itm { cid = l.seller.cid, itmid = l.item.id, itm = (EquipInfo)Info(l.item, new EquipInfo()), yb = l.yb, tm = l.tm };
        }

        /// <summary>
        /// A bag's stack put up for its ingots, or an expired one of the role's put up again (readd): the listing as its
        /// answer.
        /// </summary>
        void OnPutUp(c2s_add_auc_itm m)
        {
            World.Listing listing = m.readd ? _world.PutUpAgain(_role, m.itmid, m.yb) : _world.PutUp(_role, m.itmid, m.yb);
            if (listing == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            s2c_add_auc_itm_res res = new s2c_add_auc_itm_res { cid = _role.cid, itmid = m.itmid, yb = listing.yb, tm = listing.tm, readd = m.readd };
            Send(res);
        }

        /// <summary>
        /// Another's stack bought: the ingots paid in the answer; the seller gets the sale's mail ("/sellitm TPID:yb,
        /// TOTAL:cont,0:cnt,COUNT:id,ID", as its shop and mail screens read it), at once when online.
        /// </summary>
        void OnBuyListing(c2s_buy_auc_itm m)
        {
            World.Listing listing = _world.BuyListing(_role, m.cid, m.itmid);
            if (listing == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_buy_auc_itm_res { itmid = m.itmid, yb_cost = (uint)listing.yb });
            List<Mail> mails = _world.Mails(listing.seller);
            Mail mail = new Mail { id = mails.Count == 0 ? 1 : mails.Max(x => x.id) + 1, tm = World.Now() };
            mail.conf = new Settings.MailConf { title = "/sellitm " + listing.item.tpid + ":yb," + listing.yb + ":cont,0:cnt," + listing.item.cnt + ":id," + listing.item.id, msg = string.Empty };
            mails.Add(mail);
            GameSession seller = _server.Online(listing.seller.cid);
            if (seller != null)
                seller.Post(new s2c_got_new_mail { mail = new mails { id = mail.id, tm = mail.tm, title = mail.conf.title } });
        }

        /// <summary>
        /// Destiny (lottery 26): its state on opening (tp 1: today's draws, the cards not taken), a draw (tp 0: the
        /// ingots paid, its cards), a card changed (tp 2) or all (tp 3: the ingots paid, the cards), the cards taken (tp 4:
        /// into the bag with the destiny points, as one bag change).
        /// </summary>
        void OnDestiny(c2s_lottery m)
        {
            World.DestinyState state = _world.DestinyOf(_role);
            s2c_add_self_lottery_log res = new s2c_add_self_lottery_log { tp = m.tp, lolvl = (int)World.Destiny };
            if (m.tp == 1)
            {
                res.day_cnt = (int)state.draws;
                if (state.cards.Count > 0)
                    res.all_tmp_awd = new List<msg_lottery_all_tmp_awd> { new msg_lottery_all_tmp_awd { lolvl = World.Destiny, tmp_awd = state.cards.ConvertAll(Card) } };
            }
            else if (m.tp == 0 || m.tp == 2 || m.tp == 3)
            {
                long cost = m.tp == 0 ? _world.DrawDestiny(_role) : _world.ChangeDestiny(_role, m.idx, (uint)m.tpid, m.tp == 3);
                if (cost < 0)
                {
                    Error((int)cost);
                    return;
                }
                if (cost > 0)
                    Send(new s2c_item_change { yb = -(int)cost });
                res.day_cnt = (int)state.draws;
                res.tmp_awd = state.cards.ConvertAll(Card);
            }
            else
            {
                uint points = 0;
                Dictionary<uint, uint> counts = World.Counts(_role);
                if ((m.tp == 4 ? _world.TakeDestiny(_role, out points) : null) == null)
                {
                    Error(World.ERR_REFUSED);
                    return;
                }
                s2c_item_change change = BagChange(counts);
                change.tmgx_pt = points;
                Send(change);
            }
            Send(res);
        }

        /// <summary>
        /// A lottery's log: its wins after the client's last (curid), the role's own without a name.
        /// </summary>
        void OnLotteryLog(c2s_get_lottery_log m)
        {
            List<World.LotteryLog> logs = _world.LotteryLogs((uint)m.lolvl, m.curid);
            Send(new s2c_other_lottery_log
            {
                lolvl = (uint)m.lolvl,
                curid = logs.Count > 0 ? logs[^1].id : m.curid,
                logs = logs.ConvertAll(l => new msg_lotterylogs { id = l.id, tpid = l.tpid, lolvl = l.lolvl, make_att = 0, cnt = l.cnt, name = l.cid == _role.cid ? string.Empty : l.name })
            });
        }

        static msg_lottery_tmp_awd Card(BagItem card)
        {
            return new msg_lottery_tmp_awd { id = card.tpid, cnt = card.cnt };
        }
    }
}
