/*
 * Encodes and decodes a batch of monsters entering the zone. Each monster is a fixed run of fields
 * followed by five optional blocks, each guarded by a presence bit: owner, movement, attack
 * target, status effects, and a show-info block with equipment, name and three edu records.
 * writebyte writes the fixed fields and sends all five presence bits as false, so a message it
 * produces decodes with those blocks left null.
 */
using System.Collections.Generic;
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50055)]
    public class s2c_monster_enter_zone:Protocol_base
    {
        public const ushort t_msg_type=50055;
        public List<MonsterInfo> monsters=null;

        public s2c_monster_enter_zone()
        {
            msg_type_ = 50055u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            // The count goes in 7 bits, so the list must hold 0..127 monsters to fit; monsters
            // must be non-null here.
            ba.write_uint((uint)monsters.Count, 7);
            foreach (MonsterInfo pp in monsters)
            {
                ba.write_uint(pp.mid, 16);
                ba.write_uint(pp.level, 10);
                ba.write_uint(pp.iid, 12);
                ba.write_uint(pp.x, 15);
                ba.write_uint(pp.y, 15);
                // _speed is cast to uint for a 10-bit field, which holds values 0..1023.
                ba.write_uint((uint)pp._speed, 10);
                ba.write_uint(pp.face, 3);
                ba.write_uint(pp.invisible, 2);
                ba.write_uint(pp.lvlsideid, 4);
                ba.write_bool(pp.isdie);
                // hp and max_hp are ints sent as 32-bit unsigned and cast back to int on read, so
                // the bit pattern round-trips: -1 goes out as 0xFFFFFFFF and comes back as -1.
                ba.write_uint((uint)pp.hp, 32);
                ba.write_uint((uint)pp.max_hp, 32);
                // No owner, move, attack, states or looks.
                for (int i = 0; i < 5; i++)
                    ba.write_bool(false);
            }
            return msg_bits.pack_rpc(55, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base .readbyte(buff);
            // sc and j are reused for both the state count and the equipment count.
            uint cnt=0,i=0,sc=0,j=0;
            // If 7 or fewer bits remain, no count is read and monsters stays null rather than
            // empty.
            if(buff.read_bits_available() > 7)
            {
                cnt = buff.read_uint(7);

                monsters = new List<MonsterInfo>();
                // The 12 fixed fields are read in writebyte's order and widths:
                // 16+10+12+15+15+10+3+2+4+1+32+32 = 152 bits per monster.
                for(i=0;i<cnt;i++)
                {
                    MonsterInfo pp=new MonsterInfo();
                    pp.mid = buff.read_uint(16);
                    pp.level = buff.read_uint(10);
                    pp.iid = buff.read_uint(12);
                    pp.x = buff.read_uint(15);
                    pp.y = buff.read_uint(15);
                    pp._speed = buff.read_uint(10);

                    pp.face = buff.read_uint(3);
                    pp.invisible = buff.read_uint(2);
                    pp.lvlsideid = buff.read_uint(4);

                    pp.isdie = buff.read_bool();
                    pp.hp = (int)buff.read_uint(32);
                    pp.max_hp = (int)buff.read_uint(32);
                    // Each optional block begins with a presence bit that is read only when more
                    // than one bit remains; a false or skipped bit leaves that block's field null.
                    if(buff.read_bits_available() > 1 && buff.read_bool())
                        {pp.owner_cid = buff.read_uint(24);}

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.moving = new msg_moving();
                        pp.moving.start_tm = buff.read_uint(32);
                        pp.moving.to_x = buff.read_uint(15);
                        pp.moving.to_y = buff.read_uint(15);
                    }

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.atking = new msg_atking();
                        pp.atking.tar_iid = buff.read_uint(12);
                    }

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.states = new msg_states();
                        pp.states.state_par = new List<msg_state_par>();

                        // The state count is 7 bits; each entry then takes 9+16+32+32 = 89 bits,
                        // and the 16-bit par is never negative after the cast.
                        sc = buff.read_uint(7);
                        for(j=0;j<sc;j++)
                        {
                            msg_state_par sp=new msg_state_par();
                            sp.id = buff.read_uint(9);
                            sp.par = (int)buff.read_uint(16);
                            sp.start_tm = (int)buff.read_uint(32);
                            sp.end_tm = (int)buff.read_uint(32);

                            pp.states.state_par.Add(sp);
                        }
                    }

                    if(buff.read_bits_available() > 1 && buff.read_bool())
                    {
                        pp.showinfo = new msg_showinfo();
                        pp.showinfo.cid = buff.read_uint(24);
                        pp.showinfo.level = buff.read_uint(8);
                        pp.showinfo.carr = buff.read_uint(4);
                        pp.showinfo.sex = buff.read_uint(1);
                        pp.showinfo.camp = buff.read_uint(4);
                        pp.showinfo.carrlvl = buff.read_uint(5);
                        // The equipment list is read only when at least 5 bits remain; otherwise
                        // eqp stays null, but name is still read next.
                        if(buff.read_bits_available() >= 5)
                        {
                            pp.showinfo.eqp = new List<uint>();
                            // The 5-bit count allows up to 31 equipment ids of 16 bits each.
                            sc = buff.read_uint(5);
                            for(j=0;j<sc;j++)
                            {
                                pp.showinfo.eqp.Add(buff.read_uint(16));
                            }
                        }

                        // name is read unconditionally once the show-info block is present, before
                        // the three edu records.
                        pp.showinfo.name = buff.read_str();

                        // The three edu records share one layout: 12-bit id, line and line_lvl
                        // plus an active bit, 37 bits each.
                        if(buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            pp.showinfo.edu_equip = new msg_edu_equip();
                            pp.showinfo.edu_equip.id = buff.read_uint(12);
                            pp.showinfo.edu_equip.line = buff.read_uint(12);
                            pp.showinfo.edu_equip.line_lvl = buff.read_uint(12);
                            pp.showinfo.edu_equip.is_active = buff.read_bool();
                        }

                        if(buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            pp.showinfo.edu_weapon = new msg_edu_weapon();
                            pp.showinfo.edu_weapon.id = buff.read_uint(12);
                            pp.showinfo.edu_weapon.line = buff.read_uint(12);
                            pp.showinfo.edu_weapon.line_lvl = buff.read_uint(12);
                            pp.showinfo.edu_weapon.is_active = buff.read_bool();
                        }

                        if(buff.read_bits_available() > 1 && buff.read_bool())
                        {
                            pp.showinfo.edu_wing = new msg_edu_wing();
                            pp.showinfo.edu_wing.id = buff.read_uint(12);
                            pp.showinfo.edu_wing.line = buff.read_uint(12);
                            pp.showinfo.edu_wing.line_lvl = buff.read_uint(12);
                            pp.showinfo.edu_wing.is_active = buff.read_bool();
                        }
                    }

                    // The monster is added whether or not its optional blocks were present.
                    monsters.Add(pp);
                }
            }

            return this;
        }
    }
}
