// Stands in for the game's server: login with the entry's token, the account's roles (create, delete, select), the
// world count and the resource versions. Selecting a role puts it in the world: join_world, then the map change into
// its map. (Server.csproj keeps this file out while the game's build keeps s2c_base_logic.cs or
// s2c_join_world_res.cs out.)
using System.Collections.Generic;
using System.Linq;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        partial void OnTypeRequest(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_ask_login m:
                    OnLogin(m);
                    break;
                case c2s_creat_char m:
                    OnCreate(m);
                    break;
                case c2s_delete_char m:
                    OnDeleteRole(m);
                    break;
                case c2s_select_char m:
                    OnSelect(m);
                    break;
                case c2s_ask_worldcount _:
                    Send(new s2c_ret_world_count());
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        CharInfo Info(Role role)
        {
            CharInfo cha = new CharInfo();
            cha.name = role.name;
            cha.carr = (ushort)role.carr;
            cha.cid = (int)role.cid;
            cha.lvl = (int)role.level;
            cha.mpid = (int)role.map;
            cha.camp = role.camp;
            cha.sex = (int)role.sex;
            cha.last = role.last;
            cha.crtm = role.crtm;
            foreach (BagItem worn in role.equip)
                cha.eqp.Add(new EquipIn { tpid = worn.tpid, pos = _world.Item(worn.tpid).pos });
            return cha;
        }

        /// <summary>
        /// The token must be the one that the account's last entry gave out; the reply carries the account's roles
        /// on the server of that entry.
        /// </summary>
        void OnLogin(c2s_ask_login m)
        {
            s2c_ret_login res = new s2c_ret_login();
            res.time = World.Now();
            Account a = _world.CheckToken(m.uid, m.token);
            if (a == null)
            {
                res.res = World.ERR_BAD_TOKEN;
                Send(res);
                return;
            }
            _account = a;
            _sid = a.tokenSid;
            res.res = World.OK;
            res.safe = string.Empty;
            foreach (Role role in _world.Roles(a, _sid))
                res.chas.Add(Info(role));
            Send(res);
            _server.Log("tcp: " + a.name + " logged in on server " + _sid);
        }

        void OnCreate(c2s_creat_char m)
        {
            s2c_ret_create_cha_res res = new s2c_ret_create_cha_res();
            Role role = null;
            res.res = _account == null ? World.ERR_REFUSED : _world.CreateRole(_account, _sid, m.name, m.carr, m.sex, m.camp, out role);
            if (role != null)
                res.chas = Info(role);
            Send(res);
        }

        void OnDeleteRole(c2s_delete_char m)
        {
            s2c_ret_del_cha_res res = new s2c_ret_del_cha_res();
            res.cid = m.cid;
            res.res = _account != null && _world.DeleteRole(_account, _sid, m.cid) ? World.OK : World.ERR_REFUSED;
            Send(res);
        }

        /// <summary>
        /// The role joins the world: its state, then the map change into the map it is on.
        /// </summary>
        void OnSelect(c2s_select_char m)
        {
            Role role = _account == null ? null : _world.RoleOf(_account, _sid, m.cid);
            if (role == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            LeaveWorld();
            _role = role;
            _role.last = World.Now();
            s2c_ret_map_change change = MapChange();
            Settings.NewRole n = _world.settings.newRole;
            s2c_join_world_res res = new s2c_join_world_res();
            res.map_id = role.map;
            res.iid = _iid;
            res.cid = role.cid;
            res.uid = role.uid;
            res.gold = role.gold;
            res.yb = role.yb;
            res.bndyb = role.bndyb;
            res.dmispt = (int)role.dmispt;
            res.tmgx_pt = _world.DestinyOf(role).points;
            res.lotexpt = (int)_world.LotteryPoints(role);
            res.fhpt = role.fhpt;
            res.noblv = role.noblv;
            res.nobpt = role.nobpt;
            res.nob_break = Breaks();
            res.name = role.name;
            res.level = role.level;
            res.exp = role.exp;
            // Full as it enters the world (OnEnteredMap), at its level's most.
            res.hp = res.max_hp = _world.MaxHp(role);
            res.mp = res.max_mp = _world.MaxMp(role);
            res.x = role.x;
            res.y = role.y;
            res.speed = n.speed;
            res.carr = role.carr;
            res.carrlvl = role.carrlvl;
            res.sex = role.sex;
            res.camp = role.camp;
            // The educations worn (the outfit, weapon, mount, pet, baby and wing): none.
            res.edu_equip = new msg_edu_equip();
            res.edu_weapon = new msg_edu_weapon();
            res.edu_monster = new msg_edu_monster();
            res.edu_pet = new msg_edu_pet();
            res.edu_baobao = new msg_edu_baobao();
            res.edu_wing = new msg_edu_wing();
            // The stand-in's one line, counted from 0 as c2s_change_line counts them (GameSession.Combat.cs).
            res.line = 0;
            res.crttm = role.crtm;
            res.user_name = _account.name;
            res.vip = _world.Vip(role);
            res.clanid = _world.ClanOf(role)?.id ?? 0;
            // The role's marriage (its id, as Marriage gives it) and its mate, so that a married role's screens show them.
            res.mate_cid = _world.Mate(role);
            res.marryid = res.mate_cid > 0 ? 1u : 0;
            res.pet_breeder_lvl = CharacterOf(role).petLevel;
            res.pet_breeder_pt = CharacterOf(role).petPoints;
            res.pet_breeder_awd = PetAwards(CharacterOf(role));
            res.wing_info = WingInfo(role.feathers["wing"]);
            res.guard_info = WingInfo(role.feathers["guard"]);
            res.magic_info = WingInfo(role.feathers["magic"]);
            res.pro_shield = Shield(role.shields["pro_shield"]);
            res.iron_shield = Shield(role.shields["iron_shield"]);
            res.new_flvl = role.slotLvl.Select(s => new msg_strengthen_lv { pos = s.Key, lvl = s.Value }).ToList();
            res.eqp = new List<EquipInfo>();
            foreach (BagItem worn in role.equip)
                res.eqp.Add((EquipInfo)Info(worn, new EquipInfo()));
            res.misacept = TakenMissions();
            res.lvlshare = LevelShares();
            res.clanskill = _world.ClanSkills(role);
            res.states = LastingStates(role);
            Send(res);
            SendAttributes();
            SendChainTotals();
            Send(QuizState());
            foreach (s2c_rmis_res state in RepeatableStates())
                Send(state);
            Send(change);
            SendBuddyLists();
            EnterMap();
            OnEnteredMap();
            _server.Log("tcp: " + role.name + " joined the world on map " + role.map);
        }

        partial void OnAskVersion()
        {
            s2c_ret_ver res = new s2c_ret_ver();
            res.rvi.sver = (uint)_world.settings.releaseVersion;
            res.rvi.mpver = _world.TableVersion("maps");
            res.rvi.npcver = _world.TableVersion("npcs");
            res.rvi.monver = _world.TableVersion("mons");
            res.rvi.sklver = _world.TableVersion("skils");
            res.rvi.itmver = _world.TableVersion("items");
            res.rvi.lver = _world.TableVersion("carr_lvl");
            res.rvi.misver = _world.TableVersion("mis");
            res.rvi.lvlver = _world.TableVersion("level");
            res.rvi.mktver = _world.TableVersion("market");
            res.rvi.genver = _world.TableVersion("general");
            Send(res);
        }
    }
}
