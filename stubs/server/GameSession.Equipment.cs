// Stands in for the game's server: the equipment area's requests. The role's details carry what it wears (with the
// ids that the world entry's list lacks); a piece goes between the bag and the body (World.Equipment.cs).
using System.Collections.Generic;
using System.Linq;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        partial void OnEquipment(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_get_player_detail_info _:
                    Send(new s2c_player_detail_info { pinfo = new s2c_player_detail_info.pinfoC { eqp = _role.equip.Select(EquipInfo).ToList(),
                        achs = Titles(_role) } });
                    break;
                case c2s_change_eqp m:
                    OnChangeEquip(m);
                    break;
                case c2s_eqp_forge m when m.tp == 1:
                    OnStrengthen(m);
                    break;
                case c2s_eqp_forge m when m.tp == 23:
                    OnSuperForge(m);
                    break;
                case c2s_eqp_forge m when m.tp == 8:
                    OnShiftLevel(m);
                    break;
                case c2s_eqp_forge m when m.tp == 9 || m.tp == 10:
                    OnEnchant(m);
                    break;
                case c2s_eqp_forge m when m.tp == 11:
                    OnOpenSlot(m);
                    break;
                case c2s_eqp_forge m when m.tp == 29:
                    OnStrengthenSlot(m);
                    break;
                case c2s_eqp_forge m when m.tp == 14 || m.tp == 15:
                    OnSoul(m);
                    break;
                case c2s_eqp_forge m when m.tp == 24:
                    OnAwaken(m);
                    break;
                case c2s_eqp_forge m when m.tp == 12:
                    OnTransfer(m);
                    break;
                case c2s_itm_merge m:
                    OnCompose(m);
                    break;
                case c2s_embed_stone m:
                    OnEmbed(m);
                    break;
                case c2s_remove_stone m:
                    OnUnembed(m);
                    break;
                case c2s_ply_msg m when (m.tp == 91 || m.tp == 92 || m.tp == 93) && m.subtp == 1:
                    OnRaiseFeather(m.tp);
                    break;
                case c2s_ply_msg m when (m.tp == 91 || m.tp == 92 || m.tp == 93) && m.subtp == 2:
                    OnUpgradeFeather(m.tp);
                    break;
                case c2s_ply_msg m when (m.tp == 91 || m.tp == 92) && m.subtp == 3:
                    OnWearFeather(m);
                    break;
                case c2s_ply_msg m when (m.tp == 91 || m.tp == 92 || m.tp == 93) && m.subtp == 4:
                    _role.feathers[FeatherTable(m.tp)].auto = m.auto == 0 ? 0u : 1u;
                    Send(new s2c_ply_msg { tp = (uint)m.tp, subtp = 4, auto = _role.feathers[FeatherTable(m.tp)].auto });
                    break;
                case c2s_ply_msg m when m.tp == 26 && m.subtp == 1:
                    Send(new s2c_ply_msg { tp = 26, subtp = 1, education = _role.educations });
                    break;
                case c2s_ply_msg m when m.tp == 26 && m.subtp == 2:
                    OnRaiseEducation(m);
                    break;
                case c2s_ply_msg m when m.tp == 45 || m.tp == 46:
                    OnShield(m);
                    break;
                case c2s_ply_msg m when m.tp == 10 && m.subtp == 0:
                    OnNobility();
                    break;
                case c2s_ply_msg m when m.tp == 64 && (m.subtp == 2 || m.subtp == 3):
                    OnBreak(m);
                    break;
                case c2s_ply_msg m when m.tp == 107:
                    OnDecompose(m.id);
                    break;
                default:
                    handled = false;
                    break;
            }
            if (handled && !_world.ChainTotals(_role).SequenceEqual(_chainTotals))
                SendChainTotals();
        }

        /// <summary>The chains' totals last sent to the role (World.ChainTotals).</summary>
        uint[] _chainTotals;

        /// <summary>
        /// The chains' totals of what the role wears (its details' eqp_flvl, stone, fh and aw totals, which the forges'
        /// chain tip shows against the items table's tiers), sent as it enters the world and as a request changes them.
        /// </summary>
        void SendChainTotals()
        {
            _chainTotals = _world.ChainTotals(_role);
            Send(new s2c_detail_info_change { pinfo = new s2c_detail_info_change.pinfoC { eqp_flvl_total_lvl = (int)_chainTotals[0],
                eqp_stone_total_lvl = (int)_chainTotals[1], eqp_fh_total_lvl = (int)_chainTotals[2], eqp_aw_total_lvl_id = (int)_chainTotals[3] } });
        }

        EquipInfo EquipInfo(BagItem item)
        {
            return (EquipInfo)Info(item, new EquipInfo());
        }

        /// <summary>
        /// add puts the bag's piece on (the one it replaces goes to the bag), else the worn piece goes to the bag; rmv
        /// lists the pieces taken off.
        /// </summary>
        void OnChangeEquip(c2s_change_eqp m)
        {
            List<BagItem> off = new List<BagItem>();
            s2c_change_eqp_res res = new s2c_change_eqp_res();
            res.res = m.add ? _world.Wear(_role, m.id, off) : _world.TakeOff(_role, m.id);
            if (res.res == World.OK)
            {
                res.rmv = off.Select(w => w.id).ToList();
                if (m.add)
                    res.add = EquipInfo(_role.equip.First(w => w.id == m.id));
                else
                    res.rmv.Add(m.id);
            }
            Send(res);
            if (res.res == World.OK)
                SendAttributes();
        }

        /// <summary>
        /// Strengthens the piece one level: the bag change carries the gold and materials paid and the piece's new level, then the
        /// forge's reply; a refusal is an error message.
        /// </summary>
        void OnStrengthen(c2s_eqp_forge m)
        {
            List<BagItem> used = new List<BagItem>();
            long gold = _world.Strengthen(_role, m.id, used);
            if (gold < 0)
            {
                Error((int)gold);
                return;
            }
            s2c_item_change change = Used(used, -gold);
            change.modatts = new List<modatts> { new modatts { id = m.id, flvl = _world.Piece(_role, m.id).flvl } };
            Send(change);
            Send(new s2c_eqp_forge_res());
        }

        /// <summary>
        /// Decomposes one of the bag's stack: the bag change carries what is left of it and the stacks that took what
        /// it gives; a refusal is an error message.
        /// </summary>
        void OnDecompose(uint id)
        {
            Dictionary<uint, uint> counts = World.Counts(_role);
            long left = _world.Decompose(_role, id, new List<BagItem>());
            if (left < 0)
            {
                Error((int)left);
                return;
            }
            Send(BagChange(counts));
        }

        static StoneInfo Stone(World.Stone stone)
        {
            return new StoneInfo { id = stone.id, tpid = stone.tpid, idx = stone.idx, is_active = new Cross.Variant(stone.open) };
        }

        /// <summary>
        /// Sets the first gem asked in the first slot asked: the bag change carries what is left of the gem's stack, the
        /// reply the piece's slots; a refusal is the reply's result.
        /// </summary>
        void OnEmbed(c2s_embed_stone m)
        {
            s2c_embed_stone_res res = new s2c_embed_stone_res();
            BagItem gem = _world.Find(_role, m.stnids.FirstOrDefault());
            res.res = m.stn_idxs.Count == 0 ? World.ERR_REFUSED : _world.Embed(_role, m.eqpid, m.stnids[0], m.stn_idxs[0]);
            if (res.res == World.OK)
            {
                s2c_item_change change = new s2c_item_change();
                if (gem.cnt == 0)
                    change.rmvids = new List<uint> { gem.id };
                else
                    change.modcnts = new List<modcnts> { new modcnts { id = gem.id, cnt = gem.cnt } };
                Send(change);
                res.stnids = new List<uint> { gem.id };
                res.succ = new s2c_embed_stone_res.succ_c { eqpid = m.eqpid, stn = _world.Stones(_world.Piece(_role, m.eqpid)).ConvertAll(s => new msg_eqp_forge_stn { id = s.id, tpid = s.tpid, idx = s.idx, is_active = s.open }) };
            }
            Send(res);
        }

        /// <summary>
        /// Takes the gem out to the bag: the bag change carries its stack (new, or its count), then the reply.
        /// </summary>
        void OnUnembed(c2s_remove_stone m)
        {
            s2c_remove_stone_res res = new s2c_remove_stone_res { eqpid = m.eqpid, stnid = m.stnid };
            Dictionary<uint, uint> counts = World.Counts(_role);
            BagItem gem = _world.Unembed(_role, m.eqpid, m.stnid);
            res.res = gem == null ? World.ERR_REFUSED : World.OK;
            if (gem != null)
            {
                Send(BagChange(counts));
                res.succ = true;
            }
            Send(res);
        }

        /// <summary>
        /// The star transfer: the bag change carries both pieces' new levels, then the forge's reply; a refusal is an
        /// error message.
        /// </summary>
        void OnShiftLevel(c2s_eqp_forge m)
        {
            int res = _world.ShiftLevel(_role, m.id, m.targetid);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            s2c_item_change change = new s2c_item_change();
            change.modatts = new[] { m.id, m.targetid }.Select(id => new modatts { id = id, flvl = _world.Piece(_role, id).flvl }).ToList();
            Send(change);
            Send(new s2c_eqp_forge_res());
        }

        /// <summary>
        /// Composes by the recipe from the stacks and pieces given (with the ingot boost asked): the bag change carries the
        /// gold and ingots paid, the stacks taken (what is left of each) and the item made, then the reply's result.
        /// </summary>
        void OnCompose(c2s_itm_merge m)
        {
            Dictionary<uint, uint> counts = World.Counts(_role);
            long gold = _role.gold;
            s2c_itm_merge_res res = new s2c_itm_merge_res();
            long yb = _role.yb;
            List<KeyValuePair<uint, uint>> given = m.cost_itms.ConvertAll(c => new KeyValuePair<uint, uint>(c.id, c.cnt));
            given.AddRange((m.cost_eqps ?? new List<uint>()).Select(id => new KeyValuePair<uint, uint>(id, 1)));
            res.res = _world.Compose(_role, m.id, given, new List<BagItem>(), out _, m.rate_yb_id > 0 ? (uint)m.rate_yb_id : 0);
            if (res.res == World.OK)
            {
                s2c_item_change change = BagChange(counts);
                change.gold = (int)(_role.gold - gold);
                change.yb = (int)(_role.yb - yb);
                Send(change);
            }
            Send(res);
        }

        /// <summary>
        /// The bag change of stacks taken (what is left of each) and gold paid or gained.
        /// </summary>
        s2c_item_change Used(List<BagItem> used, long gold)
        {
            s2c_item_change change = new s2c_item_change();
            change.gold = (int)gold;
            change.rmvids = used.Where(u => u.cnt == 0).Select(u => u.id).ToList();
            change.modcnts = used.Where(u => u.cnt > 0).Select(u => new modcnts { id = u.id, cnt = u.cnt }).ToList();
            return change;
        }

        /// <summary>
        /// Enchants the piece (tp 9) or takes its enchant off (tp 10): the bag change carries the gold and materials
        /// paid, then the forge's reply the piece's enchant; a refusal is an error message.
        /// </summary>
        void OnEnchant(c2s_eqp_forge m)
        {
            List<BagItem> used = new List<BagItem>();
            long res = m.tp == 9 ? _world.Enchant(_role, m.id, used) : _world.Disenchant(_role, m.id, used);
            if (res < 0)
            {
                Error((int)res);
                return;
            }
            Send(Used(used, m.tp == 9 ? -res : 0));
            BagItem piece = _world.Piece(_role, m.id);
            Send(new s2c_eqp_forge_res { succ = new msg_eqp_forge_succ { id = (int)m.id, addition_att = new msg_eqp_forge_addition_att { att_id = piece.attId, att_lvl = piece.attLvl } } });
        }

        /// <summary>
        /// Opens a gem slot of the piece: the bag change carries the bound ingots paid, then the forge's reply the slot
        /// opened; a refusal is an error message.
        /// </summary>
        void OnOpenSlot(c2s_eqp_forge m)
        {
            long bndyb = _world.OpenSlot(_role, m.id, m.stn_idx);
            if (bndyb < 0)
            {
                Error((int)bndyb);
                return;
            }
            Send(new s2c_item_change { bndyb = -(int)bndyb });
            Send(new s2c_eqp_forge_res { succ = new msg_eqp_forge_succ { id = (int)m.id, idx = m.stn_idx, is_active = true } });
        }

        /// <summary>
        /// Strengthens a body slot one level (costtp 1) or as many as it can (costtp 2): the bag change carries the gold
        /// paid, then the role's attribute change every slot's level; a refusal of the first level is an error message.
        /// </summary>
        void OnStrengthenSlot(c2s_eqp_forge m)
        {
            long gold = _world.StrengthenSlot(_role, m.pos);
            if (gold < 0)
            {
                Error((int)gold);
                return;
            }
            long paid = gold;
            while (m.costtp == 2 && (gold = _world.StrengthenSlot(_role, m.pos)) >= 0)
                paid += gold;
            Send(new s2c_item_change { gold = -(int)paid });
            Send(new s2c_self_attchange { strengthen_lv_arr = _role.slotLvl.Select(s => new msg_strengthen_lv { pos = s.Key, lvl = s.Value }).ToList() });
        }

        /// <summary>
        /// Raises an education a level (c2s_ply_msg tp 26 subtp 2): the bag change carries the items paid, then the same
        /// message its line and level; a refusal is an error message.
        /// </summary>
        void OnRaiseEducation(c2s_ply_msg m)
        {
            List<BagItem> used = new List<BagItem>();
            int res = _world.RaiseEducation(_role, m.id, m.line, used);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            Send(Used(used, 0));
            education e = _role.educations.First(x => x.id == m.id);
            Send(new s2c_ply_msg { tp = 26, subtp = 2, res = 1, id = e.id, line = e.line, line_lvl = e.line_lvl });
        }

        /// <summary>
        /// Raises the wing (tp 91), the magic weapon (tp 92) or the guard (tp 93) once: the bag change carries the gold,
        /// ingots and items paid, then the same message (subtp 1) its experience, grade and level; too few ingots in place
        /// of the items is subtp 5 with the ingots needed, another refusal an error message.
        /// </summary>
        void OnRaiseFeather(int tp)
        {
            List<BagItem> used = new List<BagItem>();
            long gold = _world.RaiseFeather(_role, FeatherTable(tp), used, out uint yb);
            if (gold == World.ERR_NO_YB)
            {
                Send(new s2c_ply_msg { tp = (uint)tp, subtp = 5, res = 1, need_yb = (int)yb });
                return;
            }
            if (gold < 0)
            {
                Error((int)gold);
                return;
            }
            s2c_item_change change = Used(used, -gold);
            change.yb = -(int)yb;
            Send(change);
            World.Feather f = _role.feathers[FeatherTable(tp)];
            Send(new s2c_ply_msg { tp = (uint)tp, subtp = 1, exp = (int)f.exp, line = f.line, line_lvl = f.lvl });
        }

        /// <summary>
        /// Tries the grade-up of the wing, magic weapon or guard: the bag change carries the items paid, then the same
        /// message (subtp 2) its luck, and its experience, grade and level when it rose; a refusal is an error message.
        /// </summary>
        void OnUpgradeFeather(int tp)
        {
            List<BagItem> used = new List<BagItem>();
            World.Feather f = _role.feathers[FeatherTable(tp)];
            uint line = f.line;
            int res = _world.UpgradeFeather(_role, FeatherTable(tp), used);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            Send(Used(used, 0));
            s2c_ply_msg msg = new s2c_ply_msg { tp = (uint)tp, subtp = 2, lucky = f.lucky };
            if (f.line != line)
            {
                msg.exp = (int)f.exp;
                msg.line = f.line;
                msg.line_lvl = f.lvl;
            }
            Send(msg);
        }

        /// <summary>The general table of the wing (tp 91), the magic weapon (92) or the guard (93).</summary>
        static string FeatherTable(int tp)
        {
            return tp == 91 ? "wing" : tp == 92 ? "magic" : "guard";
        }

        /// <summary>
        /// Wears or takes off a look of the wing or magic weapon: the role and the others on its map are told who wears
        /// which look; a refusal is an error message.
        /// </summary>
        void OnWearFeather(c2s_ply_msg m)
        {
            int res = _world.WearFeather(_role, FeatherTable(m.tp), m.wear_id, m.wear_flag);
            if (res != World.OK)
                Error(res);
            else
                ToMap(new s2c_ply_msg { tp = (uint)m.tp, subtp = 3, wear_id = m.wear_id, wear_flag = m.wear_flag == 0 ? 0u : 1u, iid = _iid });
        }

        /// <summary>The wing, magic weapon or guard as the world entry sends it.</summary>
        static msg_wing_info WingInfo(World.Feather f)
        {
            return new msg_wing_info { line = f.line, line_lvl = f.lvl, exp = f.exp, wear_id = f.wear, wear_flag = f.wearFlag, auto = f.auto, lucky = f.lucky };
        }

        /// <summary>
        /// Raises the piece's soul level (tp 14) or recovers it (tp 15): the role's attribute change carries the soul
        /// points paid or given back, then the forge's reply the piece's soul level; a refusal is an error message.
        /// </summary>
        void OnSoul(c2s_eqp_forge m)
        {
            long points = m.tp == 14 ? _world.RaiseSoul(_role, m.id) : _world.RecoverSoul(_role, m.id);
            if (points < 0)
            {
                Error((int)points);
                return;
            }
            Send(new s2c_self_attchange { fhptadd = (int)(m.tp == 14 ? -points : points) });
            Send(new s2c_eqp_forge_res { succ = new msg_eqp_forge_succ { id = (int)m.id, fh = (int)_world.Piece(_role, m.id).fh } });
        }

        /// <summary>
        /// Awakens the piece one level: the role's attribute change carries the soul points paid, the bag change the items
        /// paid, then the forge's reply the piece's awaken level; a refusal is an error message.
        /// </summary>
        void OnAwaken(c2s_eqp_forge m)
        {
            List<BagItem> used = new List<BagItem>();
            long points = _world.Awaken(_role, m.id, used);
            if (points < 0)
            {
                Error((int)points);
                return;
            }
            Send(new s2c_self_attchange { fhptadd = -(int)points });
            Send(Used(used, 0));
            Send(new s2c_eqp_forge_res { succ = new msg_eqp_forge_succ { id = (int)m.id, aw = (int)_world.Piece(_role, m.id).aw } });
        }

        /// <summary>
        /// The pet piece's transfer: the bag change carries the gold and items paid, then the forge's reply the piece's
        /// transfer level; a refusal is an error message.
        /// </summary>
        void OnTransfer(c2s_eqp_forge m)
        {
            List<BagItem> used = new List<BagItem>();
            long gold = _world.Transfer(_role, m.id, used);
            if (gold < 0)
            {
                Error((int)gold);
                return;
            }
            Send(Used(used, -gold));
            Send(new s2c_eqp_forge_res { succ = new msg_eqp_forge_succ { id = (int)m.id, t_lvl = (int)_world.Piece(_role, m.id).tLvl } });
        }

        static msg_pro_shield Shield(World.Feather s)
        {
            return new msg_pro_shield { line = s.line, line_lvl = s.lvl, pt = s.exp };
        }

        /// <summary>
        /// The shield (subtp 1; 2 the iron shield): tp 45 spends its item cost for points (type 2: while the bag has it), tp
        /// 46 opens its next line. The bag change carries the items paid, then s2c_ply_msg tp 45 the shield's line, level and
        /// points (the message that the screen reads for both, in the shield's field); a refusal is an error message.
        /// </summary>
        void OnShield(c2s_ply_msg m)
        {
            string table = m.subtp == 2 ? "iron_shield" : "pro_shield";
            List<BagItem> used = new List<BagItem>();
            int res = m.tp == 45 ? _world.RaiseShield(_role, table, m.type == 2, used) : _world.OpenShieldLine(_role, table, used);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            Send(Used(used.Distinct().ToList(), 0));
            Send(m.subtp == 2 ? new s2c_ply_msg { tp = 45, iron_shield = Shield(_role.shields[table]) } : new s2c_ply_msg { tp = 45, pro_shield = Shield(_role.shields[table]) });
        }

        /// <summary>
        /// Raises the nobility rank: s2c_ply_msg tp 10 carries the new rank and the points left; a refusal is an error
        /// message.
        /// </summary>
        void OnNobility()
        {
            int res = _world.RaiseNobility(_role);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            Send(new s2c_ply_msg { tp = 10, noblv = _role.noblv, nobpt = _role.nobpt });
        }

        /// <summary>
        /// The nobility's five limit-break attributes, each at the break level with its experience.
        /// </summary>
        List<msg_nob_break> Breaks()
        {
            return _role.nobBreakExp.Select((exp, i) => new msg_nob_break { lvl = _role.nobBreakLvl, exp = exp, nobtp = (uint)i + 1 }).ToList();
        }

        /// <summary>
        /// The limit break: subtp 2 raises the attribute nobtp (the bag change carries the gold and items paid, the reply
        /// its level and experience, or all 0 when the rate's roll failed), subtp 3 breaks the limit (the bag change the items paid, tp 10 the points left, the
        /// reply the attributes); a refusal is an error message.
        /// </summary>
        void OnBreak(c2s_ply_msg m)
        {
            List<BagItem> used = new List<BagItem>();
            uint exp = _role.nobBreakExp.ElementAtOrDefault((int)m.nobtp - 1);
            long res = m.subtp == 2 ? _world.RaiseBreak(_role, m.nobtp, used) : _world.BreakLimit(_role, used);
            if (res < 0)
            {
                Error((int)res);
                return;
            }
            Send(Used(used, m.subtp == 2 ? -res : 0));
            if (m.subtp == 2)
            {
                bool raised = _role.nobBreakExp[m.nobtp - 1] > exp;
                Send(new s2c_ply_msg { tp = 64, subtp = 2, lvl = raised ? (int)_role.nobBreakLvl : 0, exp = raised ? (int)_role.nobBreakExp[m.nobtp - 1] : 0, nobtp = raised ? m.nobtp : 0 });
                return;
            }
            Send(new s2c_ply_msg { tp = 10, noblv = _role.noblv, nobpt = _role.nobpt });
            Send(new s2c_ply_msg { tp = 64, subtp = 3, nob_break = Breaks() });
        }

        /// <summary>
        /// The legend forge (tp 23): the bag change carries the gold and boost stone paid and the piece's level and
        /// experience, then the forge's reply; a refusal is an error message.
        /// </summary>
        void OnSuperForge(c2s_eqp_forge m)
        {
            List<BagItem> used = new List<BagItem>();
            long gold = _world.SuperForge(_role, m.id, m.double_item, used);
            if (gold < 0)
            {
                Error((int)gold);
                return;
            }
            BagItem piece = _world.Piece(_role, m.id);
            s2c_item_change change = Used(used, -gold);
            change.modatts = new List<modatts> { new modatts { id = m.id, flvl = piece.flvl, flvl_exp = (int)piece.flvlExp } };
            Send(change);
            Send(new s2c_eqp_forge_res());
        }
    }
}
