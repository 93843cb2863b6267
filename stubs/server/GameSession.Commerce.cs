// Stands in for the game's server: the commerce requests (the shop, the player shop, the lottery, the gift bag, the
// awards), answered from the role's state and the shipped tables.
using System.Collections.Generic;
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
                case c2s_trans_repo_itm m:
                    OnTakeFromTempStore(m);
                    break;
                case c2s_award m when m.tp == 1 || m.tp == 16:
                    OnAward(m);
                    break;
                case c2s_fetch_itm_card m:
                    OnGiftCode(m);
                    break;
                case c2s_ply_msg m when m.tp == 28 && m.subtp == 7:
                    // The goods' daily counts left: the market table has no goods of a daily limit.
                    Send(new s2c_ply_msg { tp = 28, subtp = 7 });
                    break;
                case c2s_ply_msg m when m.tp == 108:
                    // The recharge amounts whose first-recharge gift was had: no payment was ever made.
                    Send(new s2c_ply_msg { tp = 108, first_recharge_infos = new List<first_recharge>() });
                    break;
                case c2s_ply_msg m when m.tp == 109:
                    // The recharge gift packs' counts left: none of a limit.
                    Send(new s2c_ply_msg { tp = 109, yb_change_items = new List<yb_change_item>() });
                    break;
                case c2s_get_vip m:
                    // The role's VIP level (no award of it is taken here).
                    Send(new s2c_get_vip_res { vip = (int)_world.Vip(_role) });
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// A purchase in the shop of the request's market type: the cost paid (in ingots or bound ingots) and the new
        /// stack, or the result code alone.
        /// </summary>
        void OnBuy(c2s_buy_item m)
        {
            BagItem item;
            long cost = _world.Buy(_role, m.mktp, m.tpid, m.cnt, out item);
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
            else
                res.bndyb = (int)cost;
            res.itms = new List<EquipInfo> { (EquipInfo)Info(item, new EquipInfo()) };
            Send(res);
        }

        /// <summary>
        /// A lottery draw (tp 0) of cnt: the ingots paid and the prizes, in the temporary store (tp 3), as one bag change.
        /// </summary>
        void OnDraw(c2s_lottery m)
        {
            List<BagItem> prizes = null;
            long cost = m.tp == 0 && m.lolvl > 0 && m.cnt > 0 ? _world.Draw(_role, (uint)m.lolvl, (uint)m.cnt, out prizes) : World.ERR_REFUSED;
            if (cost < 0)
            {
                Error((int)cost);
                return;
            }
            s2c_item_change change = new s2c_item_change();
            change.tp = 3;
            change.yb = -(int)cost;
            change.add = prizes.ConvertAll(p => (EquipInfo)Info(p, new EquipInfo()));
            Send(change);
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
        /// The awards' state (tp 1: this month's signed days and the sign-in boxes taken; no day awards fetched), a
        /// sign-in box (tp 16 subtp 1: its items, then the box taken) and today's sign-in (tp 16 subtp 2: the day
        /// signed, refused once signed).
        /// </summary>
        void OnAward(c2s_award m)
        {
            s2c_award_res res = new s2c_award_res();
            res.tp = m.tp;
            if (m.tp == 1)
            {
                res.day_awd = new msg_day_awd { fetched = new List<uint>(), fetched_vip = new List<uint>() };
                res.signin_awd = new msg_signin_awd { signday = _world.SignedDays(_role), fetched = _world.FetchedSignBoxes(_role) };
            }
            else if (m.subtp == 1)
            {
                List<BagItem> items = _world.ClaimSignBox(_role, m.scnt);
                if (items == null)
                {
                    Error(World.ERR_REFUSED);
                    return;
                }
                Send(new s2c_item_change { add = items.ConvertAll(i => (EquipInfo)Info(i, new EquipInfo())) });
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
        /// A gift code: its items into the bag, or refused.
        /// </summary>
        void OnGiftCode(c2s_fetch_itm_card m)
        {
            List<BagItem> items = _world.RedeemCode(_role, m.cardid);
            if (items == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            s2c_item_change change = new s2c_item_change();
            change.add = items.ConvertAll(i => (EquipInfo)Info(i, new EquipInfo()));
            Send(change);
        }
    }
}
