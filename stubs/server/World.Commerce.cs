// Stands in for the game's server: the commerce rules (the shop's goods and prices from the market and item tables),
// called under the lock of the World.
using System.Collections.Generic;
using System.Text.Json;

namespace ServerStandIn
{
    public partial class World
    {
        /// <summary>The market type of a purchase (c2s_buy_item.mktp): the ingot shop's "sell" list, paid in ingots.</summary>
        public const uint MKTP_YB = 1;
        /// <summary>The bound-ingot shop's "bndsell" list, paid in bound ingots.</summary>
        public const uint MKTP_BNDYB = 7;

        Dictionary<uint, uint> _ybPrices;
        Dictionary<uint, uint> _bndybPrices;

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
                Dictionary<uint, uint> itemYb = new Dictionary<uint, uint>();
                using (JsonDocument doc = ReadTable("items"))
                {
                    foreach (JsonProperty part in doc.RootElement.EnumerateObject())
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
                }
            }
            Dictionary<uint, uint> prices = mktp == MKTP_YB ? _ybPrices : mktp == MKTP_BNDYB ? _bndybPrices : null;
            return prices == null ? 0 : prices.GetValueOrDefault(tpid);
        }

        /// <summary>
        /// Buys cnt of the item in the shop of that market type: takes cnt × price from that money and adds the stack.
        /// The cost, or a result code below 0 (no such goods, too little money, a full bag).
        /// </summary>
        public long Buy(Role role, uint mktp, uint tpid, uint cnt, out BagItem item)
        {
            item = null;
            long cost = (long)ShopPrice(mktp, tpid) * cnt;
            if (cost == 0 || cost > (mktp == MKTP_YB ? role.yb : role.bndyb))
                return ERR_REFUSED;
            item = AddItem(role, tpid, cnt);
            if (item == null)
                return ERR_BAG_FULL;
            if (mktp == MKTP_YB)
                role.yb -= (uint)cost;
            else
                role.bndyb -= (uint)cost;
            return cost;
        }
    }
}
