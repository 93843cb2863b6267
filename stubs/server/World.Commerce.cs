// Stands in for the game's server: the commerce rules (the shop's goods and prices from the market and item tables, the
// lottery, the level fund, the VIP and month cards, the player shop, the gift bag's sign-in, activities, offline and missed experience, the rebates), called
// under the lock of the World.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ServerStandIn
{
    public partial class Settings
    {
        /// <summary>The days of the charge-back period, from the server's start (0: none).</summary>
        public uint chargeBackDays;
        /// <summary>
        /// The charge-back period's rebates: a day's (type 1: for tpval ingots recharged on that day of the period) and
        /// one of days (type 2: for tpval days' rebates claimed), each with its bound ingots and items.
        /// </summary>
        public List<RebateConf> chargeBackRebates;

        public class RebateConf
        {
            public uint id, type, day, tpval, bndyb;
            public List<Stack> items;
        }

        /// <summary>
        /// The bargain gifts (the New Server screen's page): kinds of gift card, each with its kind (tp, as the page's
        /// claim buttons name them), the level it needs, its name and its items. A card of one comes with a recharge.
        /// </summary>
        public List<GiftCardConf> bargainGifts;

        public class GiftCardConf
        {
            public uint tp, lvl;
            public string name;
            public List<Stack> items;
        }

        /// <summary>
        /// The current survey (the gift bag's Q&A page; none when not set): its id, its questions (each with its id, its
        /// title, multi 1 when more than one answer may be chosen, and up to four answers, whose ids are 1, 2...) and the
        /// items that answering it gives.
        /// </summary>
        public SurveyConf survey;

        public class SurveyConf
        {
            public uint id;
            public List<QuestionConf> questions;
            public List<Stack> items;
        }

        public class QuestionConf
        {
            public uint id, multi;
            public string title;
            public List<string> answers;
        }
    }

    public partial class World
    {
        /// <summary>The charge-back periods (id, start, end): the settings' one from the server's start, if any.</summary>
        public List<msg_app_act> ChargeBackPeriods()
        {
            List<msg_app_act> periods = new List<msg_app_act>();
            if (settings.chargeBackDays > 0)
                periods.Add(new msg_app_act { id = 1, starttm = opened, endtm = opened + settings.chargeBackDays * 86400 });
            return periods;
        }

        /// <summary>
        /// The charge-back period's rebates as the client reads them: a day's from that day's start to its end, one of
        /// days over the whole period.
        /// </summary>
        public List<msg_recharge_info> Rebates()
        {
            return (settings.chargeBackRebates ?? new List<Settings.RebateConf>()).ConvertAll(r => new msg_recharge_info
            {
                id = r.id,
                type = r.type,
                tpval = r.tpval,
                attchk = new msg_recharge_info_attack(),
                awd = new msg_recharge_info_awd { bndyb = r.bndyb, item = r.items.ConvertAll(i => new ItemInfo { tpid = i.tpid, cnt = i.cnt }), eqp = new List<ItemInfo>() },
                begin = r.type == 1 ? opened + (r.day - 1) * 86400 : opened,
                end = r.type == 1 ? opened + r.day * 86400 : opened + settings.chargeBackDays * 86400
            });
        }

        /// <summary>
        /// The gift cards' kinds as the client reads them: the settings' bargain gifts (function 0, no end).
        /// </summary>
        public List<msg_tpawds> GiftCardKinds()
        {
            return (settings.bargainGifts ?? new List<Settings.GiftCardConf>()).ConvertAll(g => new msg_tpawds
            {
                tp = g.tp,
                lvl = g.lvl,
                name = g.name,
                itm = g.items.ConvertAll(i => new msg_itm { id = i.tpid, cnt = i.cnt })
            });
        }

        /// <summary>The roles that answered the current survey, and how many chose each answer (by question, then answer id).</summary>
        readonly HashSet<Role> _surveyed = new HashSet<Role>();
        readonly Dictionary<uint, Dictionary<uint, uint>> _surveyChoices = new Dictionary<uint, Dictionary<uint, uint>>();

        /// <summary>Whether the role answered the current survey.</summary>
        public bool Surveyed(Role role)
        {
            return _surveyed.Contains(role);
        }

        /// <summary>
        /// The current survey's questions as the client reads them, each answer with its share (per mille) of the roles that
        /// answered; null when there is none.
        /// </summary>
        public List<msg_ques> SurveyQuestions()
        {
            return settings.survey?.questions.ConvertAll(q => new msg_ques
            {
                id = q.id,
                title = q.title,
                multi = q.multi,
                answer = q.answers.Select((a, i) => new msg_ques_answer
                {
                    id = (uint)i + 1,
                    option = a,
                    per = Chosen(q.id, (uint)i + 1) * 1000 / (uint)Math.Max(1, _surveyed.Count)
                }).ToList()
            });
        }

        /// <summary>How many roles chose the answer of the survey's question.</summary>
        uint Chosen(uint question, uint answer)
        {
            Dictionary<uint, uint> counts;
            return _surveyChoices.TryGetValue(question, out counts) ? counts.GetValueOrDefault(answer) : 0;
        }

        /// <summary>
        /// The role's answers to the survey of that id (each question's choice: bit n for answer n + 1), once: counted,
        /// and the survey's items given. The stacks that took them, or null (no such survey, answered already, a
        /// question without an answer or with one it has not, more than one where one is asked, no room in the bag).
        /// </summary>
        public List<BagItem> AnswerSurvey(Role role, uint id, List<msg_ques> answers)
        {
            Settings.SurveyConf survey = settings.survey;
            if (survey == null || survey.id != id || _surveyed.Contains(role) || answers == null || role.bag.Count + survey.items.Count > settings.bagSize)
                return null;
            foreach (Settings.QuestionConf q in survey.questions)
            {
                msg_ques a = answers.FirstOrDefault(x => x.id == q.id);
                if (a == null || a.choice == 0 || a.choice >= 1u << q.answers.Count || (q.multi != 1 && (a.choice & (a.choice - 1)) != 0))
                    return null;
            }
            _surveyed.Add(role);
            foreach (Settings.QuestionConf q in survey.questions)
            {
                uint choice = answers.First(x => x.id == q.id).choice;
                if (!_surveyChoices.ContainsKey(q.id))
                    _surveyChoices[q.id] = new Dictionary<uint, uint>();
                for (uint n = 0; n < q.answers.Count; n++)
                    if ((choice & (1u << (int)n)) != 0)
                        _surveyChoices[q.id][n + 1] = Chosen(q.id, n + 1) + 1;
            }
            return survey.items.Select(i => AddItem(role, i.tpid, i.cnt)).ToList();
        }

        /// <summary>The market type of a purchase (c2s_buy_item.mktp): the ingot shop's "sell" list, paid in ingots.</summary>
        public const uint MKTP_YB = 1;
        /// <summary>The bound-ingot shop's "bndsell" list, paid in bound ingots.</summary>
        public const uint MKTP_BNDYB = 7;
        /// <summary>The gift bag's exchange (general's dmispt_itm), paid in activity points; its goods come bound.</summary>
        public const uint MKTP_DMIS = 6;
        /// <summary>Destiny's exchange (the market table's tmgx_sell list), paid in destiny points.</summary>
        public const uint MKTP_CPTW = 5;
        /// <summary>The lottery's exchange (the market table's lottery list), paid in the lottery's points.</summary>
        public const uint MKTP_LOTEXPT = 9;

        Dictionary<uint, uint> _ybPrices;
        Dictionary<uint, uint> _bndybPrices;
        Dictionary<uint, uint> _dmisPrices;
        Dictionary<uint, uint> _tmgxPrices;
        Dictionary<uint, uint> _lotexptPrices;

        /// <summary>
        /// What one of the item costs in the shop of that market type, from the market table (a "sell" row takes the
        /// item table's yb, a "bndsell" row its own bndyb); 0 when that shop does not sell it.
        /// </summary>
        public uint ShopPrice(uint mktp, uint tpid)
        {
            if (_ybPrices == null)
            {
                _ybPrices = new Dictionary<uint, uint>();
                _bndybPrices = new Dictionary<uint, uint>();
                _dmisPrices = new Dictionary<uint, uint>();
                _tmgxPrices = new Dictionary<uint, uint>();
                _lotexptPrices = new Dictionary<uint, uint>();
                Dictionary<uint, uint> itemYb = new Dictionary<uint, uint>();
                using (JsonDocument doc = ReadTable("items"))
                {
                    foreach (JsonProperty part in doc.RootElement.EnumerateObject().Where(s => s.Name == "item" || s.Name == "uitem" || s.Name == "equip" || s.Name == "stone"))
                        foreach (JsonProperty p in part.Value.EnumerateObject())
                            itemYb[uint.Parse(p.Name)] = Number(p.Value, "yb", 0);
                }
                using (JsonDocument doc = ReadTable("market"))
                {
                    JsonElement rows;
                    if (doc.RootElement.TryGetProperty("sell", out rows))
                        foreach (JsonProperty p in rows.EnumerateObject())
                        {
                            uint tp = Number(p.Value, "item_id", 0);
                            _ybPrices[tp] = itemYb.GetValueOrDefault(tp);
                        }
                    if (doc.RootElement.TryGetProperty("bndsell", out rows))
                        foreach (JsonProperty p in rows.EnumerateObject())
                            _bndybPrices[Number(p.Value, "item_id", 0)] = Number(p.Value, "bndyb", 0);
                    if (doc.RootElement.TryGetProperty("tmgx_sell", out rows))
                        foreach (JsonProperty p in rows.EnumerateObject())
                            _tmgxPrices[Number(p.Value, "item_id", 0)] = Number(p.Value, "tmgx_pt", 0);
                    if (doc.RootElement.TryGetProperty("lottery", out rows))
                        foreach (JsonElement p in rows.EnumerateArray())
                            _lotexptPrices[Number(p, "item_id", 0)] = Number(p, "lotexpt", 0);
                }
                using (JsonDocument doc = ReadTable("general"))
                {
                    JsonElement rows;
                    if (doc.RootElement.TryGetProperty("dmispt_itm", out rows))
                        foreach (JsonElement p in rows[0].GetProperty("dmispt_itm_conf").EnumerateArray())
                            _dmisPrices[Number(p, "itmid", 0)] = Number(p, "dmispt", 0);
                }
            }
            Dictionary<uint, uint> prices = mktp == MKTP_YB ? _ybPrices : mktp == MKTP_BNDYB ? _bndybPrices : mktp == MKTP_DMIS ? _dmisPrices : mktp == MKTP_CPTW ? _tmgxPrices : mktp == MKTP_LOTEXPT ? _lotexptPrices : null;
            return prices == null ? 0 : prices.GetValueOrDefault(tpid);
        }

        /// <summary>
        /// Buys cnt of the item in the shop of that market type: takes cnt × price from that money and adds the stack.
        /// The cost, or a result code below 0 (no such goods, too little money: too few points or bound ingots have the
        /// client's own codes, a full bag).
        /// </summary>
        public long Buy(Role role, uint mktp, uint tpid, uint cnt, out BagItem item)
        {
            item = null;
            long cost = (long)ShopPrice(mktp, tpid) * cnt;
            if (cost == 0 || cost > (mktp == MKTP_YB ? role.yb : mktp == MKTP_BNDYB ? role.bndyb : mktp == MKTP_CPTW ? DestinyOf(role).points : mktp == MKTP_LOTEXPT ? LotteryPoints(role) : role.dmispt))
                return cost == 0 || mktp == MKTP_YB ? ERR_REFUSED : mktp == MKTP_BNDYB ? ERR_NO_BNDYB : ERR_NO_POINTS;
            item = AddItem(role, tpid, cnt, mktp != MKTP_YB && mktp != MKTP_BNDYB && mktp != MKTP_CPTW && mktp != MKTP_LOTEXPT);
            if (item == null)
                return ERR_BAG_FULL;
            if (mktp == MKTP_YB)
                role.yb -= (uint)cost;
            else if (mktp == MKTP_BNDYB)
            {
                role.bndyb -= (uint)cost;
                CountDaily(role, "costbndyb", (uint)cost);
            }
            else if (mktp == MKTP_CPTW)
                DestinyOf(role).points -= (uint)cost;
            else if (mktp == MKTP_LOTEXPT)
                _lotteryPoints[role] -= (uint)cost;
            else
                role.dmispt -= (uint)cost;
            return cost;
        }

        /// <summary>A role's level fund: the ingots invested, and the bound ingots taken of each return (by its id).</summary>
        public class FundState
        {
            public uint invested;
            public Dictionary<uint, uint> taken = new Dictionary<uint, uint>();
        }

        readonly Dictionary<Role, FundState> _funds = new Dictionary<Role, FundState>();

        public FundState FundOf(Role role)
        {
            FundState fund;
            if (!_funds.TryGetValue(role, out fund))
                _funds[role] = fund = new FundState();
            return fund;
        }

        /// <summary>
        /// The level fund's returns (general.cxml uplvlinvest lvlret: id, level, carrlvl), by level, each with the bound
        /// ingots it still owes the role: its retper percent of the ingots invested, less what the role took of it.
        /// </summary>
        public List<msg_noretbndyb> LevelFund(Role role)
        {
            List<msg_noretbndyb> rows = new List<msg_noretbndyb>();
            FundState fund = FundOf(role);
            uint min, max;
            foreach (JsonElement r in FundReturns(out min, out max))
            {
                uint id = Number(r, "id", 0);
                uint owed = fund.invested * Number(r, "retper", 0) / 100 - fund.taken.GetValueOrDefault(id);
                rows.Add(new msg_noretbndyb { id = id, level = Number(r, "level", 0), carrlvl = Number(r, "carrlvl", 0), bndyb = owed });
            }
            return rows.OrderBy(r => r.level).ToList();
        }

        /// <summary>The level fund's return rows, and the least and most ingots invested in all (mincostyb, maxcostyb).</summary>
        List<JsonElement> FundReturns(out uint min, out uint max)
        {
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement fund;
                min = max = 0;
                if (!doc.RootElement.TryGetProperty("uplvlinvest", out fund))
                    return new List<JsonElement>();
                min = Number(fund, "mincostyb", 0);
                max = Number(fund, "maxcostyb", 0);
                return fund.GetProperty("lvlret").EnumerateObject().Select(p => p.Value.Clone()).ToList();
            }
        }

        /// <summary>
        /// Invests yb ingots in the level fund: at least mincostyb, and in all no more than maxcostyb. False, taking
        /// nothing, for another amount or too few ingots.
        /// </summary>
        public bool InvestInFund(Role role, uint yb)
        {
            uint min, max;
            FundReturns(out min, out max);
            FundState fund = FundOf(role);
            if (yb < min || fund.invested + yb > max || yb > role.yb)
                return false;
            role.yb -= yb;
            fund.invested += yb;
            return true;
        }

        /// <summary>
        /// The return of the row of that level and class tier, once the role reached both: the bound ingots it owes (as
        /// LevelFund reckons them) into the role's. The row with the bound ingots given, or null (no such row, a level or
        /// tier not reached, nothing owed).
        /// </summary>
        public msg_noretbndyb ClaimFundReturn(Role role, uint level, uint carrlvl)
        {
            msg_noretbndyb row = LevelFund(role).FirstOrDefault(r => r.level == level && r.carrlvl == carrlvl);
            if (row == null || role.level < level || role.carrlvl < carrlvl || row.bndyb == 0)
                return null;
            FundState fund = FundOf(role);
            fund.taken[row.id] = fund.taken.GetValueOrDefault(row.id) + row.bndyb;
            role.bndyb += row.bndyb;
            return row;
        }

        /// <summary>The month card (OnlineShop.BuyMonthCard's item) and the days one lasts (the page's bar counts 30).</summary>
        public const uint MONTH_CARD = 30089;
        public const uint MONTH_CARD_DAYS = 30;

        /// <summary>
        /// A role's month card: the day it started, the day after its last, the last day whose award was taken, and the
        /// card's day awards taken (general mcard_awd, by their day).
        /// </summary>
        public class MonthCard
        {
            public DateTime start, end, taken;
            public readonly HashSet<uint> dayAwards = new HashSet<uint>();
        }

        /// <summary>The roles' month cards.</summary>
        public readonly Dictionary<Role, MonthCard> monthCards = new Dictionary<Role, MonthCard>();
        uint _vipCard;

        /// <summary>The VIP card: the client general's vipNeedItm (DataBase/general.xml).</summary>
        public uint VipCard()
        {
            if (_vipCard == 0)
            {
                string file = ClientTable("general.xml");
                _vipCard = (uint)System.Xml.Linq.XDocument.Load(file).Root.Element("vipNeedItm").Element("itm").Attribute("tpid");
            }
            return _vipCard;
        }

        /// <summary>
        /// A card the role uses (World.Use): the VIP card makes it a VIP (level 1); the month card starts its days from
        /// today (or, while one runs, adds a card's days to it) and gives the general table's mcard_dawd row's extra award
        /// (its bound ingots) at once. The bound ingots given.
        /// </summary>
        public uint UseCard(Role role, uint tpid)
        {
            if (tpid == VipCard())
                SetVip(role, Math.Max(1, Vip(role)));
            if (tpid != MONTH_CARD)
                return 0;
            if (MonthCardDays(role) == 0)
                monthCards[role] = new MonthCard { start = DateTime.Now.Date, end = DateTime.Now.Date.AddDays(MONTH_CARD_DAYS) };
            else
                monthCards[role].end = monthCards[role].end.AddDays(MONTH_CARD_DAYS);
            uint bndyb = MonthCardAward("extra_awd");
            role.bndyb += bndyb;
            return bndyb;
        }

        /// <summary>The days left of the role's month card, today's among them (0: none runs).</summary>
        public uint MonthCardDays(Role role)
        {
            MonthCard card;
            if (!monthCards.TryGetValue(role, out card))
                return 0;
            double left = (card.end - DateTime.Now.Date).TotalDays;
            return left > 0 ? (uint)left : 0;
        }

        /// <summary>The day of its run that the role's month card is at (1: the day it started; 0: none runs).</summary>
        public uint MonthCardDay(Role role)
        {
            return MonthCardDays(role) == 0 ? 0 : (uint)(DateTime.Now.Date - monthCards[role].start).TotalDays + 1;
        }

        /// <summary>
        /// The month card's day awards as the client reads them (general mcard_awd's rows, in order): each one's day and
        /// whether it waits for its day or for a card (0), can be claimed (1) or was taken (2).
        /// </summary>
        public List<mcard_awds> MonthCardDayAwards(Role role)
        {
            uint day = MonthCardDay(role);
            return ScntRows("mcard_awd").Select(r => new mcard_awds
            {
                day = r.Key,
                can_fetch = day == 0 || r.Key > day ? 0u : monthCards[role].dayAwards.Contains(r.Key) ? 2u : 1u
            }).ToList();
        }

        /// <summary>
        /// The month card's award of that day (general mcard_awd's row of that scnt) gives its items once, when the
        /// role's card has run that many days; the stacks that took them, or null (no such award, no card, a day not yet
        /// reached, taken already, no room in the bag).
        /// </summary>
        public List<BagItem> ClaimMonthCardDayAward(Role role, uint day)
        {
            List<uint[]> items = ScntRows("mcard_awd").FirstOrDefault(r => r.Key == day).Value;
            if (items == null || MonthCardDay(role) < day || monthCards[role].dayAwards.Contains(day) || role.bag.Count + items.Count > settings.bagSize)
                return null;
            monthCards[role].dayAwards.Add(day);
            return items.Select(i => AddItem(role, i[0], i[1])).ToList();
        }

        /// <summary>The role's month card as the client reads it: running, its days left, today's award claimable (1) or not.</summary>
        public msg_month_card MonthCardOf(Role role)
        {
            uint days = MonthCardDays(role);
            return new msg_month_card { actice = days > 0 ? 1u : 0, day = days, can_fatch = days > 0 && monthCards[role].taken != DateTime.Now.Date ? 1 : 0 };
        }

        /// <summary>
        /// Today's award of the role's month card (the mcard_dawd row's award, once a day while the card runs): the
        /// bound ingots given, or 0 (no card, taken today).
        /// </summary>
        public uint ClaimMonthCardAward(Role role)
        {
            if (MonthCardOf(role).can_fatch != 1)
                return 0;
            monthCards[role].taken = DateTime.Now.Date;
            uint bndyb = MonthCardAward("awd");
            role.bndyb += bndyb;
            return bndyb;
        }

        /// <summary>The bound ingots of the general table's mcard_dawd row's award of that name (awd: a day's; extra_awd: at once).</summary>
        public uint MonthCardAward(string name)
        {
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement rows;
                return doc.RootElement.TryGetProperty("mcard_dawd", out rows)
                    ? (uint)rows[0].GetProperty(name).EnumerateArray().Sum(a => Number(a, "bndyb", 0)) : 0;
            }
        }

        /// <summary>One draw's cost and count (general.cxml lottery.N.lot_cnt), and the prizes (itm: id, cnt, rate).</summary>
        class LotteryConf
        {
            public Dictionary<uint, uint> costs = new Dictionary<uint, uint>();
            /// <summary>The lottery's points that a draw of a count gives (lotexptadd).</summary>
            public Dictionary<uint, uint> pointsAdd = new Dictionary<uint, uint>();
            /// <summary>The item (costitm) and count (costcnt) that pay for a draw of a count instead of ingots.</summary>
            public Dictionary<uint, uint[]> items = new Dictionary<uint, uint[]>();
            public List<uint[]> prizes = new List<uint[]>();
            /// <summary>Destiny's draws a day, the first of them free, and the destiny points its cards give (lotpt).</summary>
            public uint maxCnt, freeCnt, points;
            /// <summary>Destiny's change of a card (change_cost: ybcost one card, total_ybcost a card when all change).</summary>
            public uint changeCost, changeAllCost;
        }

        /// <summary>The temporary store's slots (as many as the client's warehouse counts on).</summary>
        const int TempStoreSize = 250;

        Dictionary<uint, LotteryConf> _lotteries;
        readonly Dictionary<Role, List<BagItem>> _tempStores = new Dictionary<Role, List<BagItem>>();
        readonly Dictionary<Role, uint> _lotteryPoints = new Dictionary<Role, uint>();
        readonly Random _random = new Random();

        /// <summary>
        /// The role's temporary store (where the lottery's prizes wait), slot by slot.
        /// </summary>
        public List<BagItem> TempStore(Role role)
        {
            List<BagItem> store;
            if (!_tempStores.TryGetValue(role, out store))
                _tempStores[role] = store = new List<BagItem>();
            return store;
        }

        /// <summary>The role's lottery points (its draws' lotexptadd, spent in the lottery's exchange).</summary>
        public uint LotteryPoints(Role role)
        {
            return _lotteryPoints.GetValueOrDefault(role);
        }

        LotteryConf Lottery(uint lolvl)
        {
            if (_lotteries == null)
            {
                _lotteries = new Dictionary<uint, LotteryConf>();
                using (JsonDocument doc = ReadTable("general"))
                {
                    JsonElement rows;
                    if (doc.RootElement.TryGetProperty("lottery", out rows))
                        foreach (JsonProperty p in rows.EnumerateObject())
                        {
                            LotteryConf conf = new LotteryConf();
                            foreach (JsonElement c in p.Value.GetProperty("lot_cnt").EnumerateArray())
                            {
                                conf.costs[Number(c, "cnt", 0)] = Number(c, "ybcost", 0);
                                conf.pointsAdd[Number(c, "cnt", 0)] = Number(c, "lotexptadd", 0);
                                if (Number(c, "costitm", 0) > 0)
                                    conf.items[Number(c, "cnt", 0)] = new[] { Number(c, "costitm", 0), Number(c, "costcnt", 1) };
                                conf.points = Number(c, "lotpt", 0);
                                JsonElement change;
                                if (c.TryGetProperty("change_cost", out change))
                                {
                                    conf.changeCost = Number(change, "ybcost", 0);
                                    conf.changeAllCost = Number(change, "total_ybcost", 0);
                                }
                            }
                            conf.maxCnt = Number(p.Value, "max_cnt", 0);
                            conf.freeCnt = Number(p.Value, "freecnt", 0);
                            foreach (JsonElement i in p.Value.GetProperty("itm").EnumerateArray())
                                conf.prizes.Add(new[] { Number(i, "id", 0), Number(i, "cnt", 1), Number(i, "rate", 1) });
                            _lotteries[uint.Parse(p.Name)] = conf;
                        }
                }
            }
            LotteryConf found;
            return _lotteries.TryGetValue(lolvl, out found) ? found : null;
        }

        /// <summary>
        /// cnt draws of the lottery of that level, paid in ingots (its lot_cnt row of that count), or with the row's item
        /// (usetp 1: its costitm and costcnt, taken from the bag's stacks, each changed one added to used): each draw
        /// picks a prize by its rate into the temporary store, and the draw gives the role its points. The ingots paid, or
        /// a result code below 0 (no such lottery or count, too little money or too few of the item, too few free slots in
        /// the store).
        /// </summary>
        public long Draw(Role role, uint lolvl, uint cnt, bool useItem, List<BagItem> used, out List<BagItem> prizes)
        {
            prizes = new List<BagItem>();
            LotteryConf conf = Lottery(lolvl);
            uint cost;
            uint[] ticket = null;
            if (conf == null || !conf.costs.TryGetValue(cnt, out cost) || (useItem && !conf.items.TryGetValue(cnt, out ticket))
                || (!useItem && cost > role.yb) || conf.prizes.Count == 0)
                return ERR_REFUSED;
            List<BagItem> store = TempStore(role);
            if (store.Count + cnt > TempStoreSize)
                return ERR_BAG_FULL;
            if (useItem && !TakeKind(role, ticket[0], ticket[1], used))
                return ERR_REFUSED;
            cost = useItem ? 0 : cost;
            role.yb -= cost;
            _lotteryPoints[role] = LotteryPoints(role) + conf.pointsAdd[cnt];
            uint total = (uint)conf.prizes.Sum(p => p[2]);
            for (uint n = 0; n < cnt; n++)
            {
                long roll = _random.NextInt64(total);
                uint[] prize = conf.prizes.First(p => (roll -= p[2]) < 0);
                BagItem item = new BagItem { id = role.nextItemId++, tpid = prize[0], cnt = prize[1], index = store.Count };
                store.Add(item);
                prizes.Add(item);
            }
            return cost;
        }

        /// <summary>The destiny draw's level (general's lottery row).</summary>
        public const uint Destiny = 26;

        /// <summary>A role's destiny: the cards drawn and not taken, today's draws, its destiny points.</summary>
        public class DestinyState
        {
            public List<BagItem> cards = new List<BagItem>();
            public DateTime day;
            public uint draws;
            public uint points;
        }

        readonly Dictionary<Role, DestinyState> _destinies = new Dictionary<Role, DestinyState>();

        /// <summary>The role's destiny, its draws counted from today.</summary>
        public DestinyState DestinyOf(Role role)
        {
            DestinyState state;
            if (!_destinies.TryGetValue(role, out state))
                _destinies[role] = state = new DestinyState();
            if (state.day != DateTime.Now.Date)
            {
                state.day = DateTime.Now.Date;
                state.draws = 0;
            }
            return state;
        }

        /// <summary>
        /// A destiny draw: its cards (lot_cnt's cnt of them, each a prize by its rate), free for the day's first draws
        /// (freecnt), else paid in ingots. The ingots paid, or a result code below 0 (cards not taken yet, the day's
        /// draws made, too few ingots).
        /// </summary>
        public long DrawDestiny(Role role)
        {
            LotteryConf conf = Lottery(Destiny);
            DestinyState state = DestinyOf(role);
            if (conf == null || state.cards.Count > 0 || state.draws >= conf.maxCnt)
                return ERR_REFUSED;
            KeyValuePair<uint, uint> lot = conf.costs.First();
            uint cost = state.draws < conf.freeCnt ? 0 : lot.Value;
            if (cost > role.yb)
                return ERR_REFUSED;
            role.yb -= cost;
            state.draws++;
            uint total = (uint)conf.prizes.Sum(p => p[2]);
            for (uint n = 0; n < lot.Key; n++)
            {
                long roll = _random.NextInt64(total);
                uint[] prize = conf.prizes.First(p => (roll -= p[2]) < 0);
                state.cards.Add(new BagItem { tpid = prize[0], cnt = prize[1] });
            }
            return cost;
        }

        /// <summary>
        /// Changes destiny cards into the item tpid, one of the destiny draw's prizes: the card idx, or with all each card
        /// not of it yet (the first only for a VIP role), for change_cost's ingots a card. The ingots paid, or a result
        /// code below 0 (no such card or prize, none to change, too few ingots).
        /// </summary>
        public long ChangeDestiny(Role role, int idx, uint tpid, bool all)
        {
            LotteryConf conf = Lottery(Destiny);
            List<BagItem> cards = DestinyOf(role).cards;
            uint[] prize = conf?.prizes.FirstOrDefault(p => p[0] == tpid);
            List<BagItem> changed = all ? cards.Where((c, i) => c.tpid != tpid && (i > 0 || Vip(role) > 0)).ToList()
                : cards.Where((c, i) => i == idx).ToList();
            if (prize == null || changed.Count == 0)
                return ERR_REFUSED;
            uint cost = (uint)changed.Count * (all ? conf.changeAllCost : conf.changeCost);
            if (cost > role.yb)
                return ERR_REFUSED;
            role.yb -= cost;
            foreach (BagItem card in changed)
            {
                card.tpid = tpid;
                card.cnt = prize[1];
            }
            return cost;
        }

        /// <summary>A win of a lottery as its log keeps it: the item and count, and the role who had it.</summary>
        public class LotteryLog
        {
            public uint id, lolvl, tpid, cnt, cid;
            public string name;
        }

        readonly List<LotteryLog> _lotteryLogs = new List<LotteryLog>();

        /// <summary>The wins of the lottery of that level after the log's win after (the destiny cards taken).</summary>
        public List<LotteryLog> LotteryLogs(uint lolvl, uint after)
        {
            return _lotteryLogs.Where(l => l.lolvl == lolvl && l.id > after).ToList();
        }

        /// <summary>
        /// The destiny cards into the bag and the draw's destiny points to the role; the stacks that took them
        /// (none when there are no cards), or null for a bag without room for them.
        /// </summary>
        public List<BagItem> TakeDestiny(Role role, out uint points)
        {
            DestinyState state = DestinyOf(role);
            points = 0;
            if (role.bag.Count + state.cards.Count > settings.bagSize)
                return null;
            List<BagItem> added = state.cards.Select(c => AddItem(role, c.tpid, c.cnt)).ToList();
            foreach (BagItem card in state.cards)
                _lotteryLogs.Add(new LotteryLog { id = (uint)_lotteryLogs.Count + 1, lolvl = Destiny, tpid = card.tpid, cnt = card.cnt, cid = role.cid, name = role.name });
            if (added.Count > 0)
                points = Lottery(Destiny).points;
            state.points += points;
            state.cards.Clear();
            return added;
        }

        /// <summary>
        /// Moves a stack of the temporary store into the bag's first free slot; false when it is not there or the bag is
        /// full.
        /// </summary>
        public bool TakeFromTempStore(Role role, uint id)
        {
            List<BagItem> store = TempStore(role);
            BagItem item = store.FirstOrDefault(i => i.id == id);
            if (item == null || role.bag.Count >= settings.bagSize)
                return false;
            store.Remove(item);
            PutInBag(role, item);
            return true;
        }

        /// <summary>
        /// A stack (with its id) into the bag's first free slot.
        /// </summary>
        void PutInBag(Role role, BagItem item)
        {
            item.index = 0;
            while (role.bag.Any(i => i.index == item.index))
                item.index++;
            role.bag.Add(item);
            role.nextItemId = Math.Max(role.nextItemId, item.id + 1);
        }

        /// <summary>A stack put up in the player shop: whose, its price in ingots, when.</summary>
        public class Listing
        {
            public Role seller;
            public BagItem item;
            public int yb;
            public uint tm;
        }

        /// <summary>The stacks a role may have up in the player shop at once (general's auc row 0, init_space).</summary>
        public uint MarketSlots()
        {
            using (JsonDocument doc = ReadTable("general"))
                return Number(doc.RootElement.GetProperty("auc").GetProperty("0"), "init_space", 0);
        }

        /// <summary>The stacks up in the player shop, oldest first.</summary>
        public readonly List<Listing> market = new List<Listing>();
        /// <summary>The items table's cate of each item and stone (the market's categories), read as first asked.</summary>
        Dictionary<uint, int> _marketCates;

        /// <summary>
        /// The stacks that the player shop's market lists (not expired): of the items asked for (tpids) and of a
        /// category (the items table's cate, which general.xml's market categories name by their id; below 0: any),
        /// ordered by unit price or by total when asked (ascending when true), else oldest first.
        /// </summary>
        public List<Listing> MarketList(List<uint> tpids, int cate, bool? byPrice, bool? byTotal)
        {
            if (_marketCates == null)
            {
                _marketCates = new Dictionary<uint, int>();
                using (JsonDocument doc = ReadTable("items"))
                    foreach (string part in new[] { "item", "stone" })
                        foreach (JsonProperty p in doc.RootElement.GetProperty(part).EnumerateObject())
                            _marketCates[uint.Parse(p.Name)] = (int)Number(p.Value, "cate", 0);
            }
            IEnumerable<Listing> found = market.Where(l => (tpids == null || tpids.Contains(l.item.tpid)) && (cate < 0 || _marketCates.GetValueOrDefault(l.item.tpid) == cate) && !Expired(l));
            if (byPrice != null)
                found = byPrice.Value ? found.OrderBy(l => l.yb / l.item.cnt) : found.OrderByDescending(l => l.yb / l.item.cnt);
            else if (byTotal != null)
                found = byTotal.Value ? found.OrderBy(l => l.yb) : found.OrderByDescending(l => l.yb);
            return found.ToList();
        }
        readonly Dictionary<Role, uint> _marketIncome = new Dictionary<Role, uint>();

        /// <summary>The ingots that the role's sold stacks earned and it has not fetched.</summary>
        public uint MarketIncome(Role role)
        {
            return _marketIncome.GetValueOrDefault(role);
        }

        /// <summary>
        /// The item's price that the player shop suggests (the items table's limit_price: the stand-in keeps no trade
        /// history to average).
        /// </summary>
        public uint SuggestedPrice(uint tpid)
        {
            ItemConf conf = Item(tpid);
            return conf == null ? 0 : conf.limit_price;
        }

        /// <summary>
        /// Puts the bag's stack up for yb ingots: it leaves the bag. The listing, or null (not in the bag, bound, no price,
        /// the role's slots full).
        /// </summary>
        public Listing PutUp(Role role, uint id, int yb)
        {
            BagItem item = Find(role, id);
            if (item == null || item.bnd || yb <= 0 || market.Count(l => l.seller == role) >= MarketSlots())
                return null;
            role.bag.Remove(item);
            Listing listing = new Listing { seller = role, item = item, yb = yb, tm = Now() };
            market.Add(listing);
            return listing;
        }

        /// <summary>
        /// Whether the stack's time in the shop (general's auc row 0, expire_tm) is over: no one buys it, its seller may
        /// put it up again.
        /// </summary>
        public bool Expired(Listing listing)
        {
            using (JsonDocument doc = ReadTable("general"))
                return listing.tm + Number(doc.RootElement.GetProperty("auc").GetProperty("0"), "expire_tm", 0) <= Now();
        }

        /// <summary>
        /// Puts the role's own expired stack up again for yb ingots, from now. The listing, or null (no such stack, not
        /// expired, no price).
        /// </summary>
        public Listing PutUpAgain(Role role, uint id, int yb)
        {
            Listing listing = market.FirstOrDefault(l => l.seller == role && l.item.id == id);
            if (listing == null || !Expired(listing) || yb <= 0)
                return null;
            listing.yb = yb;
            listing.tm = Now();
            return listing;
        }

        /// <summary>
        /// Takes the role's own stack down: back into the bag. False when it has no such stack up or the bag is full.
        /// </summary>
        public bool TakeDown(Role role, uint id)
        {
            Listing listing = market.FirstOrDefault(l => l.seller == role && l.item.id == id);
            if (listing == null || role.bag.Count >= settings.bagSize)
                return false;
            market.Remove(listing);
            PutInBag(role, listing.item);
            return true;
        }

        /// <summary>
        /// The buyer buys the seller's (cid) stack: its ingots go to the seller's income, the stack (with its id where
        /// the buyer's bag has none such, else a new one) to the buyer's bag. The listing, or null (no such stack, the
        /// buyer's own, an expired one, too few ingots, a full bag).
        /// </summary>
        public Listing BuyListing(Role buyer, uint cid, uint id)
        {
            Listing listing = market.FirstOrDefault(l => l.seller.cid == cid && l.item.id == id);
            if (listing == null || listing.seller == buyer || Expired(listing) || buyer.yb < listing.yb || buyer.bag.Count >= settings.bagSize)
                return null;
            market.Remove(listing);
            buyer.yb -= (uint)listing.yb;
            _marketIncome[listing.seller] = MarketIncome(listing.seller) + (uint)listing.yb;
            BagItem item = new BagItem { id = Find(buyer, id) == null ? id : buyer.nextItemId, tpid = listing.item.tpid, cnt = listing.item.cnt };
            PutInBag(buyer, item);
            return listing;
        }

        /// <summary>
        /// The role's player-shop income into its ingots; the ingots fetched.
        /// </summary>
        public uint FetchIncome(Role role)
        {
            uint income = MarketIncome(role);
            role.yb += income;
            _marketIncome.Remove(role);
            return income;
        }

        readonly Dictionary<Role, List<DateTime>> _signedDays = new Dictionary<Role, List<DateTime>>();
        readonly Dictionary<Role, HashSet<string>> _usedCodes = new Dictionary<Role, HashSet<string>>();

        /// <summary>
        /// The days of this month that the role signed in on (the server's local date, as the client reads its time).
        /// </summary>
        public List<uint> SignedDays(Role role)
        {
            DateTime today = DateTime.Now.Date;
            List<DateTime> days;
            return _signedDays.TryGetValue(role, out days)
                ? days.Where(d => d.Year == today.Year && d.Month == today.Month).Select(d => (uint)d.Day).ToList()
                : new List<uint>();
        }

        /// <summary>
        /// Today's sign-in: the day of the month, or a result code below 0 when the role signed in today already.
        /// </summary>
        public int SignIn(Role role)
        {
            DateTime today = DateTime.Now.Date;
            List<DateTime> days;
            if (!_signedDays.TryGetValue(role, out days))
                _signedDays[role] = days = new List<DateTime>();
            if (days.Contains(today))
                return ERR_REFUSED;
            days.Add(today);
            return today.Day;
        }

        readonly Dictionary<Role, HashSet<uint>> _fetchedBoxes = new Dictionary<Role, HashSet<uint>>();

        /// <summary>The signed-day counts whose sign-in box (general's signin_awd) the role has taken.</summary>
        public List<uint> FetchedSignBoxes(Role role)
        {
            HashSet<uint> fetched;
            return _fetchedBoxes.TryGetValue(role, out fetched) ? fetched.ToList() : new List<uint>();
        }

        /// <summary>
        /// The sign-in box of scnt signed days (general's signin_awd row of that scnt) gives its items once, when the
        /// role has signed in that many days this month; the stacks that took them, or null (no such box, too few days,
        /// taken already, no room in the bag).
        /// </summary>
        public List<BagItem> ClaimSignBox(Role role, uint scnt)
        {
            List<uint[]> items = ScntRows("signin_awd").FirstOrDefault(r => r.Key == scnt).Value;
            HashSet<uint> fetched;
            if (!_fetchedBoxes.TryGetValue(role, out fetched))
                _fetchedBoxes[role] = fetched = new HashSet<uint>();
            if (items == null || SignedDays(role).Count < scnt || fetched.Contains(scnt) || role.bag.Count + items.Count > settings.bagSize)
                return null;
            fetched.Add(scnt);
            return items.Select(i => AddItem(role, i[0], i[1])).ToList();
        }

        /// <summary>The general table's award rows of that name, in order: each one's count (scnt) and its items (id, cnt).</summary>
        List<KeyValuePair<uint, List<uint[]>>> ScntRows(string name)
        {
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement rows;
                return doc.RootElement.TryGetProperty(name, out rows)
                    ? rows.EnumerateArray().Select(row => new KeyValuePair<uint, List<uint[]>>(Number(row, "scnt", 0),
                        row.GetProperty("itm").EnumerateArray().Select(i => new[] { Number(i, "id", 0), Number(i, "cnt", 1) }).ToList())).ToList()
                    : new List<KeyValuePair<uint, List<uint[]>>>();
            }
        }

        /// <summary>
        /// A gift code of the settings (giftCodes) gives its items to the role once; the stacks that took them, or null
        /// for a code that is not one, one the role used already, or a bag without room for them all.
        /// </summary>
        public List<BagItem> RedeemCode(Role role, string code)
        {
            List<Settings.Stack> gift;
            HashSet<string> used;
            if (!_usedCodes.TryGetValue(role, out used))
                _usedCodes[role] = used = new HashSet<string>();
            if (code == null || settings.giftCodes == null || !settings.giftCodes.TryGetValue(code, out gift) || used.Contains(code)
                || role.bag.Count + gift.Count > settings.bagSize)
                return null;
            used.Add(code);
            return gift.Select(g => AddItem(role, g.tpid, g.cnt)).ToList();
        }

        /// <summary>A daily activity (mis.cxml dmis): its goal's kind, the count it needs and the points it gives.</summary>
        public class DailyActivity
        {
            public uint id, cnt, pt;
            public string kind;
        }

        /// <summary>The role's day of activities: each one's count so far, and the activity awards (dmis_awd) taken.</summary>
        public class DailyState
        {
            public Dictionary<uint, uint> counts = new Dictionary<uint, uint>();
            public HashSet<uint> fetched = new HashSet<uint>();
            public DateTime day;
        }

        List<DailyActivity> _dailies;
        readonly Dictionary<Role, DailyState> _dailyStates = new Dictionary<Role, DailyState>();

        /// <summary>The daily activities of mis.cxml's dmis rows, each by the first kind of its goal.</summary>
        public List<DailyActivity> Dailies()
        {
            if (_dailies == null)
                using (JsonDocument doc = ReadTable("mis"))
                {
                    _dailies = new List<DailyActivity>();
                    JsonElement rows;
                    if (doc.RootElement.TryGetProperty("dmis", out rows))
                        foreach (JsonProperty p in rows.EnumerateObject())
                        {
                            JsonProperty goal = p.Value.GetProperty("goal")[0].EnumerateObject().First();
                            JsonElement sub = goal.Value[0];
                            _dailies.Add(new DailyActivity { id = Number(p.Value, "id", 0), kind = goal.Name, cnt = Number(sub, "cnt", 1), pt = Number(sub, "pt", 0) });
                        }
                }
            return _dailies;
        }

        /// <summary>
        /// The role's day of activities: a new day's (no counts, no awards taken) once the day changed. The activity
        /// points stay the role's (the exchange spends them).
        /// </summary>
        public DailyState DailyOf(Role role)
        {
            DailyState state;
            if (!_dailyStates.TryGetValue(role, out state) || state.day != DateTime.Now.Date)
                _dailyStates[role] = state = new DailyState { day = DateTime.Now.Date };
            return state;
        }

        /// <summary>
        /// Counts amount towards the role's activities of that kind (costbndyb: bound ingots spent; oltm: minutes online
        /// since the role's login, set rather than added); one that reaches its count gives its points. Whether points came.
        /// </summary>
        public bool CountDaily(Role role, string kind, uint amount)
        {
            DailyState state = DailyOf(role);
            bool gained = false;
            foreach (DailyActivity a in Dailies().Where(a => a.kind == kind))
            {
                uint before = state.counts.GetValueOrDefault(a.id);
                uint now = Math.Min(a.cnt, kind == "oltm" ? amount : before + amount);
                state.counts[a.id] = Math.Max(before, now);
                if (before < a.cnt && now >= a.cnt)
                {
                    role.dmispt += a.pt;
                    gained = true;
                }
            }
            return gained;
        }

        /// <summary>
        /// The activity award of that id (mis.cxml dmis_awd) gives its items once the role's activity points reach its
        /// minpt; the stacks that took them, or null (no such award, too few points, taken already, no room in the
        /// bag).
        /// </summary>
        public List<BagItem> ClaimDailyAward(Role role, uint id)
        {
            uint minpt = 0;
            List<uint[]> items = null;
            using (JsonDocument doc = ReadTable("mis"))
            {
                JsonElement rows, row;
                if (doc.RootElement.TryGetProperty("dmis_awd", out rows) && rows.TryGetProperty(id.ToString(), out row))
                {
                    minpt = Number(row, "minpt", 0);
                    items = row.GetProperty("award")[0].GetProperty("itm").EnumerateArray().Select(i => new[] { Number(i, "id", 0), Number(i, "cnt", 1) }).ToList();
                }
            }
            DailyState state = DailyOf(role);
            if (items == null || role.dmispt < minpt || state.fetched.Contains(id) || role.bag.Count + items.Count > settings.bagSize)
                return null;
            state.fetched.Add(id);
            return items.Select(i => AddItem(role, i[0], i[1])).ToList();
        }

        /// <summary>The most offline time that gives experience: a day.</summary>
        public const uint OfflineCap = 86400;

        readonly Dictionary<Role, uint> _loggedOut = new Dictionary<Role, uint>();

        /// <summary>The role left the world at tm.</summary>
        public void LoggedOut(Role role, uint tm)
        {
            _loggedOut[role] = tm;
            _awayFrom[role] = tm;
            _gotBack.Remove(role);
        }

        readonly Dictionary<Role, uint> _awayFrom = new Dictionary<Role, uint>();
        readonly Dictionary<Role, HashSet<uint>> _gotBack = new Dictionary<Role, HashSet<uint>>();

        /// <summary>One activity of general's get_undo_exp: its ingots a day and its experience a day at the role's level.</summary>
        class MissedConf
        {
            public uint tp, needLvl, ybCost;
            public List<uint[]> levels = new List<uint[]>();
        }

        /// <summary>
        /// The daily activities that the role missed while away (general's get_undo_exp exp_tp rows of its level): each
        /// with the whole days from its last logout to its login (max_day at most), none that it got back since.
        /// </summary>
        public List<msg_can_get_lst> MissedActivities(Role role)
        {
            uint from, maxDay;
            List<MissedConf> confs = Missed(out maxDay, out _, out _);
            uint days = _awayFrom.TryGetValue(role, out from) && role.last > from ? Math.Min(maxDay, (role.last - from) / 86400) : 0;
            HashSet<uint> got = _gotBack.GetValueOrDefault(role);
            return confs.Where(c => days > 0 && c.needLvl <= role.level && (got == null || !got.Contains(c.tp)))
                .Select(c => new msg_can_get_lst { tp = c.tp, cnt = days }).ToList();
        }

        /// <summary>
        /// Gets back the missed activity expTp (cost_tp 1 free, 2 for ingots) or all of them (3 free, 4 for ingots): the
        /// free form gives free_per percent of their experience, the paid one yb_per percent for yb_cost ingots a day.
        /// The experience, or a result code below 0 (nothing missed, too few ingots).
        /// </summary>
        public long GetBackMissed(Role role, uint costTp, uint expTp)
        {
            uint maxDay, freePer, ybPer;
            List<MissedConf> confs = Missed(out maxDay, out freePer, out ybPer);
            List<msg_can_get_lst> missed = MissedActivities(role).Where(m => costTp > 2 || m.tp == expTp).ToList();
            bool paid = costTp == 2 || costTp == 4;
            long cost = 0, exp = 0;
            foreach (msg_can_get_lst m in missed)
            {
                MissedConf conf = confs.First(c => c.tp == m.tp);
                uint[] level = conf.levels.FirstOrDefault(l => l[0] <= role.level && role.level <= l[1]);
                cost += conf.ybCost * m.cnt;
                exp += (level == null ? 0 : level[2]) * m.cnt * (paid ? ybPer : freePer) / 100;
            }
            if (missed.Count == 0 || costTp == 0 || costTp > 4 || (paid && cost > role.yb))
                return ERR_REFUSED;
            if (paid)
                role.yb -= (uint)cost;
            if (!_gotBack.ContainsKey(role))
                _gotBack[role] = new HashSet<uint>();
            _gotBack[role].UnionWith(missed.Select(m => m.tp));
            return exp;
        }

        List<MissedConf> Missed(out uint maxDay, out uint freePer, out uint ybPer)
        {
            List<MissedConf> confs = new List<MissedConf>();
            maxDay = freePer = ybPer = 0;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement undo;
                if (!doc.RootElement.TryGetProperty("get_undo_exp", out undo))
                    return confs;
                maxDay = Number(undo, "max_day", 0);
                freePer = Number(undo, "free_per", 0);
                ybPer = Number(undo, "yb_per", 0);
                foreach (JsonProperty p in undo.GetProperty("exp_tp").EnumerateObject())
                    confs.Add(new MissedConf
                    {
                        tp = Number(p.Value, "tp", 0),
                        needLvl = Number(p.Value, "need_lvl", 0),
                        ybCost = Number(p.Value, "yb_cost", 0),
                        levels = p.Value.GetProperty("level").EnumerateArray().Select(l => new[] { Number(l, "min", 0), Number(l, "max", 0), Number(l, "exp", 0) }).ToList()
                    });
            }
            return confs;
        }

        /// <summary>
        /// The role's offline time not yet claimed: from its last logout to its login (role.last), a day at most; none
        /// before its first logout.
        /// </summary>
        public uint OfflineSeconds(Role role)
        {
            uint tm;
            return _loggedOut.TryGetValue(role, out tm) && role.last > tm ? Math.Min(OfflineCap, role.last - tm) : 0;
        }

        /// <summary>
        /// The offline experience of a claim of that tp (general.cxml ofl_exp: 1 is the free one): the role's level a
        /// minute offline, times the row's exp_mul; 0 without such a row.
        /// </summary>
        public uint OfflineExp(Role role, uint tp)
        {
            uint mul = 0;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement rows;
                if (doc.RootElement.TryGetProperty("ofl_exp", out rows))
                    foreach (JsonProperty p in rows.EnumerateObject())
                        if (Number(p.Value, "tp", 0) == tp)
                            mul = Number(p.Value, "exp_mul", 0);
            }
            return OfflineSeconds(role) / 60 * role.level * mul;
        }

        /// <summary>The offline experience claimed (tp as in OfflineExp): the offline time is used up; 0 when there is none.</summary>
        public uint ClaimOffline(Role role, uint tp)
        {
            uint exp = OfflineExp(role, tp);
            if (exp > 0)
                _loggedOut.Remove(role);
            return exp;
        }
    }
}
