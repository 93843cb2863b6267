// Stands in for the game's server: the equipment rules (a piece between the bag and the body, in the slot that the
// item table gives it), called under the lock of the World.
using System.Collections.Generic;
using System.Linq;

namespace ServerStandIn
{
    public partial class World
    {
        /// <summary>
        /// The slots that pieces of a pos have: rings, bracelets and earrings (1, 7, 9) two, any other one.
        /// </summary>
        static int Slots(uint pos)
        {
            return pos == 1 || pos == 7 || pos == 9 ? 2 : 1;
        }

        /// <summary>
        /// Puts the bag's piece id on; when its slots are full, the first piece worn there goes to the bag in its place
        /// (added to off).
        /// </summary>
        public int Wear(Role role, uint id, List<BagItem> off)
        {
            BagItem item = Find(role, id);
            ItemConf conf = item == null ? null : Item(item.tpid);
            if (conf == null || !conf.equip)
                return ERR_REFUSED;
            role.bag.Remove(item);
            List<BagItem> same = role.equip.Where(w => Item(w.tpid).pos == conf.pos).ToList();
            if (same.Count >= Slots(conf.pos))
            {
                role.equip.Remove(same[0]);
                same[0].index = item.index;
                role.bag.Add(same[0]);
                off.Add(same[0]);
            }
            role.equip.Add(item);
            return OK;
        }

        /// <summary>
        /// Takes the worn piece id off to the bag's first free place.
        /// </summary>
        public int TakeOff(Role role, uint id)
        {
            BagItem worn = role.equip.FirstOrDefault(w => w.id == id);
            if (worn == null)
                return ERR_REFUSED;
            if (role.bag.Count >= settings.bagSize)
                return ERR_BAG_FULL;
            role.equip.Remove(worn);
            worn.index = Enumerable.Range(0, settings.bagSize).First(i => role.bag.All(b => b.index != i));
            role.bag.Add(worn);
            return OK;
        }
    }
}
