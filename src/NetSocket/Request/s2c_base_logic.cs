/*
 * Server-to-client messages in two encodings. The character, login, world-count, version and camp
 * replies read from a Cross.Variant tree by key. Those that send a body build a string-keyed
 * dictionary, pack it with Package.ins.pack_type_package under the type id less a base id, and put
 * a type package header sized to the packed length plus 4 in front. The 50000-range notifications
 * read a BitsArray field by field at fixed widths, with optional parts behind a flag that is read
 * only while more than one bit remains. Some writebyte overrides add no payload after the base
 * call, and the others that write bits pack through msg_bits.pack_rpc with a small id.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Security.AccessControl;
using Cross;

namespace NetSocket.Request
{
	/// <summary>
	/// Character delete result. res and cid are overwritten only when their keys are present, so a
	/// missing key leaves 0.
	/// </summary>
	[MessagePortalAttribute(10004)]
	public class s2c_ret_del_cha_res : Protocol_base
	{
		public const ushort t_msg_type = 10004;

		public s2c_ret_del_cha_res()
		{
			msg_type_ = 10004;
		}

		/////////////////////////////////////////////////////////////////////////////////
		/// 成员变量
		public int      res = 0;
		public uint     cid = 0;
		
		/////////////////////////////////////////////////////////////////////////////////
		/// 公有函数 

		public override byte[] writebyte()
		{
			base.writebyte();

			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("res", res);
			dict.Add("cid", cid);
			// The dictionary is packed under the type id counted from S2C_TYPE_BASE_ID, as in the
			// other dictionary replies here except the version reply.
			byte[] bytes = Package.ins.pack_type_package(t_msg_type - message_define.S2C_TYPE_BASE_ID, dict);
			// The size given to the header is the packed length plus 4; the same framing is used
			// by each dictionary reply in this file.
			ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
			ms.WriteBytes(bytes);
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(Cross.Variant buff) 
		{
			base.readbyte(buff);

			if(buff.ContainsKey("res"))
			{
				res = (int)buff["res"];
			}
			if(buff.ContainsKey("cid"))
			{
				cid = (uint)buff["cid"];
			}

			return this;
		}
	}

	/// <summary>
	/// Character create result: res, plus a nested "cha" dictionary when a character is present.
	/// </summary>
	[MessagePortalAttribute(10005)]
    public class s2c_ret_create_cha_res : Protocol_base
    {
        public const ushort t_msg_type = 10005;

        public s2c_ret_create_cha_res()
		{
			msg_type_ = 10005;
		}

		/////////////////////////////////////////////////////////////////////////////////
		/// 成员变量
        public int res = 0;
        public CharInfo chas;

		/////////////////////////////////////////////////////////////////////////////////
		/// 公有函数 

		public override byte[] writebyte()
		{
			base.writebyte();

			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("res", res);
			// No "cha" key is written for a null chas, and readbyte then leaves chas null.
			if (chas != null)
			{
				dict.Add("cha", write_cha(chas));
			}
			byte[] bytes = Package.ins.pack_type_package(t_msg_type - message_define.S2C_TYPE_BASE_ID, dict);
			ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
			ms.WriteBytes(bytes);
			return ms.OutByte();
		}

		/// <summary>
		/// The keys of a character that this reply and the login reply both carry.
		/// </summary>
		public static Dictionary<string, object> write_cha(CharInfo chas)
		{
			Dictionary<string, object> cha = new Dictionary<string, object>();
			cha.Add("name", chas.name);
			cha.Add("carr", chas.carr);
			cha.Add("cid", chas.cid);
			cha.Add("lvl", chas.lvl);
			cha.Add("mpid", chas.mpid);
			cha.Add("camp", chas.camp);
			cha.Add("sex", chas.sex);
			cha.Add("crtm", chas.crtm);
			return cha;
		}

		public override Iclient_requst readbyte(Cross.Variant buff)
		{
            base.readbyte(buff);

            if (buff.ContainsKey("res"))
            {
                res = (int)buff["res"];
            }

            // Once "cha" exists, all eight inner keys are read without ContainsKey checks, so the
            // reader expects the full set that write_cha produces.
            if (buff.ContainsKey("cha"))
            {
                CharInfo cha = new CharInfo();
                cha.name = (string)buff["cha"]["name"];
                cha.carr = (ushort)buff["cha"]["carr"];
                cha.cid = (int)buff["cha"]["cid"];
                cha.lvl = (int)buff["cha"]["lvl"];
                cha.mpid = (int)buff["cha"]["mpid"];
                cha.camp = (uint)buff["cha"]["camp"];
                cha.sex = (int)buff["cha"]["sex"];
                cha.crtm = (uint)buff["cha"]["crtm"];

                chas = cha;
            }

            return this;
		}
	}

	/// <summary>
	/// Login result: status, time, the safe string, the gm flag and the account's characters.
	/// </summary>
	[MessagePortalAttribute(10002)]
	public class s2c_ret_login : Protocol_base
	{
		public const ushort t_msg_type = 10002;

		public s2c_ret_login()
		{
			msg_type_ = 10002;
		}

		/////////////////////////////////////////////////////////////////////////////////
		/// 成员变量
		public int		res = 0;
		public long     time = 0;
		public string   safe;
		public int		gm = 0;

		/// <summary>
		/// readbyte appends to this list without clearing it, so each decode into the same instance
		/// adds to what is already there.
		/// </summary>
		public List<CharInfo>	chas = new List<CharInfo>();
		
		/////////////////////////////////////////////////////////////////////////////////
		/// 公有函数 

		public override byte[] writebyte()
		{
			base.writebyte();

			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("res", res);
			dict.Add("time", time);
			dict.Add("safe", safe);
			dict.Add("gm", gm);
			List<object> vars = new List<object>();
			// The loop variable chas shadows the list field, which is why the field is reached as
			// this.chas.
			for (int i = 0; i < this.chas.Count; i++)
			{
				CharInfo chas = this.chas[i];
				Dictionary<string, object> cha = s2c_ret_create_cha_res.write_cha(chas);
				// Login adds four keys beyond write_cha, and blktm goes out under the key "blk".
				cha.Add("last", chas.last);
				cha.Add("letm", chas.letm);
				cha.Add("clvl", chas.clvl);
				cha.Add("blk", chas.blktm);

				List<object> eqp = new List<object>();
				// Each equipment entry becomes a small dictionary of tpid, ava and pos. An empty
				// eqp list is still sent as an empty list.
				for (int j = 0; j < chas.eqp.Count; j++)
				{
					Dictionary<string, object> eqin = new Dictionary<string, object>();
					eqin.Add("tpid", chas.eqp[j].tpid);
					eqin.Add("ava", chas.eqp[j].ava);
					eqin.Add("pos", chas.eqp[j].pos);
					eqp.Add(eqin);
				}
				cha.Add("eqp", eqp);

				// "edue" and "eduw" are always sent; "id" and the rest only for an education that is set.
				EduInfo[] edus = { chas.edue, chas.eduw };
				string[] eduKeys = { "edue", "eduw" };
				for (int j = 0; j < edus.Length; j++)
				{
					Dictionary<string, object> edu = new Dictionary<string, object>();
					if (edus[j] != null && edus[j].tpid > 0)
					{
						edu.Add("id", edus[j].tpid);
						edu.Add("line", edus[j].line);
						edu.Add("act", edus[j].act);
					}
					cha.Add(eduKeys[j], edu);
				}

				vars.Add(cha);
			}
			dict.Add("chas", vars);
			byte[] bytes = Package.ins.pack_type_package(t_msg_type - message_define.S2C_TYPE_BASE_ID, dict);
			ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
			ms.WriteBytes(bytes);
			return ms.OutByte();
		}

        public override Iclient_requst readbyte(Cross.Variant buff) 
        {
            base.readbyte(buff);
                       
            // A null or empty Variant leaves every field at its default.
            if (buff != null  && buff.Count > 0)
            {
                if (buff.ContainsKey("res"))
                {
                    res = (int)buff["res"];
                }

                if (buff.ContainsKey("time"))
                {
                    time = (long)buff["time"];
                }

                if (buff.ContainsKey("safe"))
                {
                    safe = (string)buff["safe"];
                }

                if (buff.ContainsKey("gm"))
                {
                    gm = (int)buff["gm"];
                }

                if (buff.ContainsKey("chas"))
                {
                    // Each non-null entry becomes a CharInfo, and null entries are skipped. Every
                    // key read inside is required, including "eqp", "edue" and "eduw", which
                    // writebyte always emits.
                    List<Variant> vars = buff["chas"]._arr;
                    if (vars != null)
                    {
                        for (int i = 0; i < vars.Count; i++)
                        {
                            Variant cha = vars[i];
                            if (cha != null)
                            {
                                CharInfo chas = new CharInfo();

                                chas.name = (string)cha["name"];
                                chas.carr = (ushort)cha["carr"];
                                chas.cid = (int)cha["cid"];
                                chas.lvl = (int)cha["lvl"];
                                chas.mpid = (int)cha["mpid"];
                                chas.camp = (uint)cha["camp"];
                                chas.sex = (int)cha["sex"];
                                chas.last = (uint)cha["last"];
                                chas.crtm = (uint)cha["crtm"];
                                chas.letm = (uint)cha["letm"];
                                chas.clvl = (uint)cha["clvl"];
                                chas.blktm = (uint)cha["blk"];

                                for (int j = 0; j < cha["eqp"]._arr.Count; j++)
                                {
                                    EquipIn eqin = new EquipIn();
                                    eqin.tpid = cha["eqp"]._arr[j]["tpid"]._uint;
                                    eqin.ava = cha["eqp"]._arr[j]["ava"]._uint;
                                    eqin.pos = cha["eqp"]._arr[j]["pos"]._uint;

                                    chas.eqp.Add(eqin);
                                }

                                // Both educations are always created, and tpid, line and act are
                                // filled only when "id" is present. So an education the writer
                                // left out (null or tpid 0) comes back as a fresh EduInfo with its
                                // defaults.
                                chas.edue = new EduInfo();

                                if (cha["edue"].ContainsKey("id"))
                                {
                                    chas.edue.tpid = cha["edue"]["id"]._uint;
                                    chas.edue.line = cha["edue"]["line"]._uint;
                                    chas.edue.act = cha["edue"]["act"]._bool;
                                }

                                chas.eduw = new EduInfo();

                                if (cha["eduw"].ContainsKey("id"))
                                {
                                    chas.eduw.tpid = cha["eduw"]["id"]._uint;
                                    chas.eduw.line = cha["eduw"]["line"]._uint;
                                    chas.eduw.act = cha["eduw"]["act"]._bool;
                                }

                                this.chas.Add(chas);
                            }
                        }
                    }
                }
            }

            return this;
		}
	}

	/// <summary>
	/// World count reply with no fields: writebyte packs an empty dictionary and readbyte reads
	/// nothing.
	/// </summary>
	[MessagePortalAttribute(10006)]
	public class s2c_ret_world_count : Protocol_base
	{
		public const ushort t_msg_type = 10006;

		public s2c_ret_world_count()
		{
			msg_type_ = 10006;
		}

		/////////////////////////////////////////////////////////////////////////////////
		/// 公有函数 

		public override byte[] writebyte()
		{
			base.writebyte();

			Dictionary<string, object> dict = new Dictionary<string, object>();
			byte[] bytes = Package.ins.pack_type_package(t_msg_type - message_define.S2C_TYPE_BASE_ID, dict);
			ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
			ms.WriteBytes(bytes);
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(Cross.Variant buff)
		{

			base.readbyte(buff);

			return this;

		}
	}

	/// <summary>
	/// GM command result with no fields; writebyte adds nothing after the base call.
	/// </summary>
	[MessagePortalAttribute(10050)]
	public class s2c_ret_gm_cmd_res : Protocol_base
	{
		public const ushort t_msg_type = 10050;

		public s2c_ret_gm_cmd_res()
		{
			msg_type_ = 10050;
		}

		/////////////////////////////////////////////////////////////////////////////////
		/// 公有函数 

		public override byte[] writebyte()
		{
			base.writebyte();

			return ms.OutByte();
		}

		public override Iclient_requst readbyte(Cross.Variant buff) 
		{
			base.readbyte(buff);

			return this;
		}
	}


	/// <summary>
	/// Camp info. readbyte takes cp1 and cp2 as uints when their keys exist, but writebyte sends
	/// neither.
	/// </summary>
	[MessagePortalAttribute(10008)]
	public class s2c_ret_camp_info : Protocol_base
	{
		public const ushort t_msg_type = 10008;

		public s2c_ret_camp_info()
		{
            msg_type_ = 10008;
        }

		/////////////////////////////////////////////////////////////////////////////////
		/// 成员变量
		public uint cp1 = 0;
		public uint cp2 = 0;
		/////////////////////////////////////////////////////////////////////////////////
		/// 公有函数 

		public override byte[] writebyte()
		{
			base.writebyte();

			return ms.OutByte();
		}

        public override Iclient_requst readbyte(Variant buff)
        {
			base.readbyte(buff);

			if (buff.ContainsKey("cp1"))
			{
				cp1 = buff["cp1"]._uint;
			}
			if (buff.ContainsKey("cp2"))
			{
				cp2 = buff["cp2"]._uint;
			}

			return this;
        }
	}


	/// <summary>
	/// The s2c and c2s lists start empty, and neither method fills them.
	/// </summary>
	[MessagePortalAttribute(30001)]
	public class s2c_ret_rpc_desc : Protocol_base
	{
		public const ushort t_msg_type = 30001;
		public s2c_ret_rpc_desc()
		{
			msg_type_ = 30001;
		}
		/////////////////////////////////////////////////////////////////////////////////
		/// 成员变量

		public List<object> s2c = new List<object>();
		public List<object> c2s = new List<object>();

		/////////////////////////////////////////////////////////////////////////////////
		/// 公有函数 

		public override byte[] writebyte()
		{
			base.writebyte();

			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff){
			base.readbyte(buff);
			return this;
		}

	}

	/// <summary>
	/// Version reply carrying sixteen version numbers under fixed keys.
	/// </summary>
	[MessagePortalAttribute(30002)]
	public class s2c_ret_ver : Protocol_base
	{
		public const ushort t_msg_type = 30002;
		public s2c_ret_ver()
		{
			msg_type_ = 30002;
		}
		/////////////////////////////////////////////////////////////////////////////////
		/// 成员变量
		public ResVerInfo rvi = new ResVerInfo();

		/////////////////////////////////////////////////////////////////////////////////
		/// 公有函数 

		public override byte[] writebyte()
		{
			base.writebyte();

			Dictionary<string, object> dict = new Dictionary<string, object>();
			dict.Add("sver", rvi.sver);
			dict.Add("rpcver", rvi.rpcver);
			dict.Add("tilver", rvi.tilver);
			dict.Add("mpver", rvi.mpver);
			dict.Add("npcver", rvi.npcver);
			dict.Add("monver", rvi.monver);
			dict.Add("mitmver", rvi.mitmver);
			dict.Add("sklver", rvi.sklver);
			dict.Add("itmver", rvi.itmver);
			dict.Add("lver", rvi.lver);
			dict.Add("meriver", rvi.meriver);
			dict.Add("misver", rvi.misver);
			dict.Add("petver", rvi.petver);
			dict.Add("lvlver", rvi.lvlver);
			dict.Add("mktver", rvi.mktver);
			dict.Add("genver", rvi.genver);
			// This reply is packed under S2C_FULL_TYPE_BASE_ID rather than S2C_TYPE_BASE_ID, so
			// its id is counted from a different base than the other replies.
			byte[] bytes = Package.ins.pack_type_package(t_msg_type - message_define.S2C_FULL_TYPE_BASE_ID, dict);
			// A full type package: the type header with the 0x40 bit set as well, kind 0xC0.
			ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0) | 0x40);
			ms.WriteBytes(bytes);
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(Cross.Variant buff) 
		{
			base.readbyte(buff);

			// Every key is read without a ContainsKey check, so the reply is expected to carry all
			// sixteen, as writebyte sends them.
			rvi.sver = buff["sver"]._uint;

			rvi.rpcver = buff["rpcver"]._uint;

			rvi.tilver = buff["tilver"]._uint;

			rvi.mpver = buff["mpver"]._uint;

			rvi.npcver = buff["npcver"]._uint;

			rvi.monver = buff["monver"]._uint;

			rvi.mitmver = buff["mitmver"]._uint;

			rvi.sklver = buff["sklver"]._uint;

			rvi.itmver = buff["itmver"]._uint;

			rvi.lver = buff["lver"]._uint;

			rvi.meriver = buff["meriver"]._uint;
			
			rvi.misver = buff["misver"]._uint;

			rvi.petver = buff["petver"]._uint;

			rvi.lvlver = buff["lvlver"]._uint;
            
            rvi.mktver = buff["mktver"]._uint;

            rvi.genver = buff["genver"]._uint;

			return this;
		}
	}

    /// <summary>
    /// Notification with two optional bit fields that keep -9999999 when not sent.
    /// </summary>
    [MessagePortalAttribute(50001)]
    public class s2c_fcm_notify : Protocol_base
    {
        public const ushort t_msg_type = 50001;

        public s2c_fcm_notify()
        {
            msg_type_ = 50001;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量        
        public int warning = -9999999;
        public int adult = -9999999;

        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
              // The guard needs more than one bit left before the flag is consumed; with 0 or 1
              // bits left the flag is not read. For example, with 6 bits left, flag 1 and a 4-bit
              // warning use 5 bits. That leaves 1, so the adult check fails and adult stays
              // -9999999.
              if (buff.read_bits_available() > 1 && buff.read_bool())
                {
                    warning = (int)buff.read_uint(4);
                }
              if (buff.read_bits_available() > 1 && buff.read_bool())
                {
                    adult = (int)buff.read_uint(1);
                }
            return this;
        }
        
    }

    /// <summary>
    /// PK state change with up to three optional groups.
    /// </summary>
    [MessagePortalAttribute(50002)]
    public class s2c_pk_state_change : Protocol_base
    {
        public const ushort t_msg_type = 50002;

        public s2c_pk_state_change()
        {
            msg_type_ = 50002;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量      
        public int pk_state = -9999999;
        public bool defend = false;
        public uint cid = 0;
        public bool be_defend = false;

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            // writebyte sends only the pk_state group (a flag, then 3 bits for 0 to 7) through
            // pack_rpc with id 2. The defend groups are never written.
            ba.write_bool(pk_state > -9999999);
            if (pk_state > -9999999)
                ba.write_uint((uint)pk_state, 3);
            // pack_rpc's result is returned directly, so nothing goes through ms for this payload.
            return msg_bits.pack_rpc(2, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                pk_state = (int)buff.read_uint(3);
            }
            // The defend and be_defend groups both store into cid, so when both arrive the second
            // group's cid is kept.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {

                defend = buff.read_bool();
                cid = buff.read_uint(24);

            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                be_defend = buff.read_bool();
                cid = buff.read_uint(24);
            }
            return this;
        }
        
    }


    /// <summary>
    /// Three fixed fields, 25 bits in all: iid 12, pk_v 10 and rednm 3, with nothing optional.
    /// writebyte sends no payload.
    /// </summary>
    [MessagePortalAttribute(50003)]
    public class s2c_pk_v_change : Protocol_base
    {
        public const ushort t_msg_type = 50003;

        public s2c_pk_v_change()
        {
            msg_type_ = 50003;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量        
        public uint iid = 0;
        public uint pk_v = 0;
        public uint rednm = 0;

        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            iid = buff.read_uint(12);
            pk_v = buff.read_uint(10);
            rednm = buff.read_uint(3);

            return this;
        }
        
    }

    /// <summary>
    /// line takes 8 bits (0 to 255) and limit_tm a full 32. Writer and reader use the same order
    /// and widths, so the message round-trips.
    /// </summary>
    [MessagePortalAttribute(50004)]
    public class s2c_line_change : Protocol_base
    {
        public const ushort t_msg_type = 50004;

        public s2c_line_change()
        {
            msg_type_ = 50004;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量        
        public uint line = 0;
        public uint limit_tm = 0;

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(line, 8);
            ba.write_uint(limit_tm, 32);
            return msg_bits.pack_rpc(4, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);

            uint val = buff.read_uint(8);

            line = val;

            val = buff.read_uint(32);
            limit_tm = val;

            return this;
        }
    }

    /// <summary>
    /// achive is 10 bits (0 to 1023). tm follows only behind a set flag and otherwise stays 0.
    /// </summary>
    [MessagePortalAttribute(50005)]
    public class s2c_gain_achive : Protocol_base
    {
        public const ushort t_msg_type = 50005;

        public s2c_gain_achive()
        {
            msg_type_ = 50005;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public uint achive = 0;
        public uint tm = 0;

        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);

            achive = buff.read_uint(10);
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                tm = buff.read_uint(32);
            }

            return this;
        }
    }

    /// <summary>
    /// Map contents update with up to seven optional sections in fixed order: NPCs, links, timed
    /// triggers, kill triggers, km_mid, map state events and block zones. Any list whose section is
    /// absent stays null.
    /// </summary>
    [MessagePortalAttribute(50006)]
    public class s2c_add_npcs : Protocol_base
    {
        public const ushort t_msg_type = 50006;

        public s2c_add_npcs()
        {
            msg_type_ = 50006;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public List<NpcsInfo> npcs;
        public List<LinkInfo> links;
        public List<tmtrigs> tmtrigs;
        public List<kmtrigs> kmtrigs;

        public uint km_mid = 0;

        public uint mapstat = 0;
        public List<mapstatadd> mapstatadd;
        public List<mapstatrmv> mapstatrmv;

        public uint blockzone = 0;
        public List<MapManager.BlockZone> bzadd;
        public List<MapManager.BlockZone> bzrmv;
        
        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            uint val = 0;
            uint count = 0;
            uint i = 0;

            // Each list section is a flag, then at least 4 bits for a count of 0 to 15 entries. If
            // the flag reads 1 but fewer than 4 bits remain, the flag is used up and the list
            // stays null. Each NPC entry is 72 bits: id 16, x 10, y 10, r 4, dis_tm 32.
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 4)
            {
                val = buff.read_uint(4);
                count = val;
                npcs = new List<NpcsInfo>();
                for (i = 0; i < count; ++i)
                {
                    NpcsInfo npc = new NpcsInfo();

                    val = buff.read_uint(16);
                    npc.npc_id = (ushort)val;

                    val = buff.read_uint(10);
                    // A 10-bit value is at most 1023, so the short cast keeps it unchanged.
                    npc.npc_x = (short)val;

                    val = buff.read_uint(10);
                    npc.npc_y = (short)val;

                    val = buff.read_uint(4);
                    npc.r = (ushort)val;

                    val = buff.read_uint(32);
                    npc.dis_tm = val;

                    npcs.Add(npc);
                }
            }


            // Each link entry is 84 bits: goto_pos 12, then x, y, to_x and to_y at 10 each, then
            // dis_tm 32.
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 4)
            {
                val = buff.read_uint(4);
                count = val;

                links = new List<LinkInfo>();

                for (i = 0; i < count; ++i)
                {
                    LinkInfo link = new LinkInfo();

                    val = buff.read_uint(12);
                    link.goto_pos = (ushort)val;

                    val = buff.read_uint(10);
                    link.x = (ushort)val;

                    val = buff.read_uint(10);
                    link.y = (ushort)val;

                    val = buff.read_uint(10);
                    link.to_x = (ushort)val;

                    val = buff.read_uint(10);
                    link.to_y = (ushort)val;

                    val = buff.read_uint(32);
                    link.dis_tm = val;

                    links.Add(link);
                }
            }
            
            /*读取触发时间*/
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 4)
            {
                // Each timed trigger entry is 48 bits: showid 16 and tm 32.
                val = buff.read_uint(4);
                count = val;
                this.tmtrigs = new List<tmtrigs>();
                for (i = 0; i < count; ++i)
                {
                    tmtrigs tt = new tmtrigs();
                    val = buff.read_uint(16);
                    tt.showid = val;
                    val = buff.read_uint(32);
                    tt.tm = val;
                    this.tmtrigs.Add(tt);
                }
            }
            
            /*读取杀怪数*/
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 4)
            {
                // Each kill trigger entry is 56 bits: showid 16, mid 16, cnt 12 and kmcnt 12.
                val = buff.read_uint(4);
                count = val;
                this.kmtrigs = new List<kmtrigs>();
                for (i = 0; i < count; ++i)
                {
                    kmtrigs km = new kmtrigs();
                    val = buff.read_uint(16);
                    km.showid = val;
                    val = buff.read_uint(16);
                    km.mid = val;
                    val = buff.read_uint(12);
                    km.cnt = val;
                    val = buff.read_uint(12);
                    km.kmcnt = val;

                    this.kmtrigs.Add(km);
                }
            }

            // km_mid is a single 16-bit value with no count.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                val = buff.read_uint(16);
                km_mid = val;
            }

            // mapstat picks the list. A value of 1 reads an 8-bit count (0 to 255) of 64-bit add
            // entries into mapstatadd, with id, tpid, x and y at 16 bits each. A value of 2 reads
            // that many 16-bit ids into mapstatrmv, and 0 or 3 reads no list. With fewer than 8
            // bits left, mapstat keeps its value but no list is made.
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 2)
            {
                val = buff.read_uint(2);
                mapstat = val;
                if (mapstat == 1 && buff.read_bits_available() >= 8)
                {
                    val = buff.read_uint(8);
                    count = val;

                    mapstatadd = new List<mapstatadd>();

                    for (i = 0; i < count; ++i)
                    {
                        mapstatadd mapevtadd = new mapstatadd();
                        val = buff.read_uint(16);
                        mapevtadd.id = val;
                        val = buff.read_uint(16);
                        mapevtadd.tpid = val;
                        val = buff.read_uint(16);
                        mapevtadd.x = val;
                        val = buff.read_uint(16);
                        mapevtadd.y = val;

                        mapstatadd.Add(mapevtadd);
                    }
                }
                else if (mapstat == 2 && buff.read_bits_available() >= 8)
                {
                    val = buff.read_uint(8);
                    count = val;

                    mapstatrmv = new List<mapstatrmv>();

                    for (i = 0; i < count; ++i)
                    {
                        mapstatrmv mapevtrmv = new mapstatrmv();
                        val = buff.read_uint(16);
                        mapevtrmv.id = val;

                        mapstatrmv.Add(mapevtrmv);
                    }
                }
            }

            // Block zones follow the same 2-bit switch as mapstat. A value of 1 adds zones of five
            // 8-bit values (id, top, left, bottom, right; 40 bits each). A value of 2 removes
            // zones by 8-bit id only, leaving their edges at the BlockZone defaults.
            if (buff.read_bits_available() > 1 && buff.read_bool() && buff.read_bits_available() >= 2)
            {
                val = buff.read_uint(2);
                blockzone = val;
                if (blockzone == 1 && buff.read_bits_available() >= 8)
                {
                    val = buff.read_uint(8);
                    count = val;

                    bzadd = new List<MapManager.BlockZone>();

                    for (i = 0; i < count; ++i)
                    {
                        MapManager.BlockZone mbz = new MapManager.BlockZone();
                        val = buff.read_uint(8);
                        mbz.id = (int)val;
                        val = buff.read_uint(8);
                        mbz.top = (int)val;
                        val = buff.read_uint(8);
                        mbz.left = (int)val;
                        val = buff.read_uint(8);
                        mbz.bottom = (int)val;
                        val = buff.read_uint(8);
                        mbz.right = (int)val;

                        bzadd.Add(mbz);
                    }
                }
                else if (blockzone == 2 && buff.read_bits_available() >= 8)
                {
                    val = buff.read_uint(8);
                    count = val;

                    bzrmv = new List<MapManager.BlockZone>();

                    for (i = 0; i < count; ++i)
                    {
                        MapManager.BlockZone mbz = new MapManager.BlockZone();
                        val = buff.read_uint(8);
                        mbz.id = (int)val;
                        bzrmv.Add(mbz);
                    }
                }
            }



            return this;
        }
    }

    /// <summary>
    /// Effect trigger: id in 7 bits, then an optional x and y at 8 bits each, which stay 0 when
    /// absent.
    /// </summary>
    [MessagePortalAttribute(50007)]
    public class s2c_trig_eff : Protocol_base
    {
        public const ushort t_msg_type = 50007;

        public s2c_trig_eff()
        {
            msg_type_ = 50007;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public uint id = 0;
        public uint x = 0;
        public uint y = 0;

        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            
            id = buff.read_uint(7);
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                x = buff.read_uint(8);
                y = buff.read_uint(8);
            }
            
            return this;
        }
    }

    /// <summary>
    /// Position correction: iid in 12 bits, x and y in 14 bits each (0 to 16383), and an optional
    /// move target that stays null when its flag is absent.
    /// </summary>
    [MessagePortalAttribute(50008)]
    public class s2c_pos_correct : Protocol_base
    {
        public const ushort t_msg_type = 50008;

        public s2c_pos_correct()
        {
            msg_type_ = 50008;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public uint iid = 0;
        public uint x = 0;
        public uint y = 0;
        public msg_move_to moveto;

        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            uint val = 0;

            iid = buff.read_uint(12);

            val = buff.read_uint(14);
            x = val;

            val = buff.read_uint(14);
            y = val;

            // The move target reuses the 14-bit coordinate width of x and y.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                moveto = new msg_move_to();

                val = buff.read_uint(14);
                moveto.to_x = val;

                val = buff.read_uint(14);
                moveto.to_y = val;
            }

                return this;
        }
    }

    
    /// <summary>
    /// Movement from one point to another, with a flagged is_rocker bit at the end.
    /// </summary>
    [MessagePortalAttribute(50009)]
    public class s2c_move : Protocol_base
    {
        public const ushort t_msg_type = 50009;

        public s2c_move()
        {
            msg_type_ = 50009;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public uint start_tm = 0;
        public uint iid = 0;
        public uint frm_x = 0;
        public uint frm_y = 0;
        public uint to_x = 0;
        public uint to_y = 0;
        public bool is_rocker = false;

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(start_tm, 32);
            ba.write_uint(iid, 12);
            ba.write_uint(frm_x, 14);
            ba.write_uint(frm_y, 14);
            ba.write_uint(to_x, 14);
            ba.write_uint(to_y, 14);
            // The presence bit is always 1, so is_rocker is always sent. The body is 32 + 12 + 4 ×
            // 14 + 2 = 102 bits, packed with id 9.
            ba.write_bool(true);
            ba.write_bool(is_rocker);
            return msg_bits.pack_rpc(9, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            uint val = 0;

            val = buff.read_uint(32);
            start_tm = val;
            val = buff.read_uint(12);
            iid = val;

            val = buff.read_uint(14);
            frm_x = val;
            val = buff.read_uint(14);
            frm_y = val;

            val = buff.read_uint(14);
            to_x = val;
            val = buff.read_uint(14);
            to_y = val;
            // A body that ends after to_y leaves is_rocker false.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                is_rocker = buff.read_bool();
            }
            
            return this;
        }
    }

    /// <summary>
    /// Stop notice of a fixed 75 bits: tm 32, iid 12, x and y 14 each, and face 3 (0 to 7). Writer
    /// and reader use the same layout; pack_rpc id 10.
    /// </summary>
    [MessagePortalAttribute(50010)]
    public class s2c_stop : Protocol_base
    {
        public const ushort t_msg_type = 50010;

        public s2c_stop()
        {
            msg_type_ = 50010;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public uint tm = 0;
        public uint iid = 0;
        public uint x = 0;
        public uint y = 0;
        public uint face = 0;

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(tm, 32);
            ba.write_uint(iid, 12);
            ba.write_uint(x, 14);
            ba.write_uint(y, 14);
            ba.write_uint(face, 3);
            return msg_bits.pack_rpc(10, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            uint val = 0;

            val = buff.read_uint(32);
            tm = val;
            val = buff.read_uint(12);
            iid = val;

            val = buff.read_uint(14);
            x = val;
            val = buff.read_uint(14);
            y = val;

            val = buff.read_uint(3);
            face = val;

            return this;
        }
    }

    /// <summary>
    /// Carries only the 12-bit iid, and writebyte sends no payload.
    /// </summary>
    [MessagePortalAttribute(50011)]
    public class s2c_stop_atk : Protocol_base
    {
        public const ushort t_msg_type = 50011;

        public s2c_stop_atk()
        {
            msg_type_ = 50011;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public uint iid = 0;

        public override byte[] writebyte()
        {
            base.writebyte();

            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            uint val = 0;
            val = buff.read_uint(12);
            iid = val;

            return this;
        }
    }
    

    /// <summary>
    /// Attack notice of 56 fixed bits: start_tm 32, then the attacker and target iids at 12 bits
    /// each; pack_rpc id 12.
    /// </summary>
    [MessagePortalAttribute(50012)]
    public class s2c_attack : Protocol_base
    {
        public const ushort t_msg_type = 50012;

        public s2c_attack()
        {
            msg_type_ = 50012;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public uint start_tm = 0;
        public uint frm_iid = 0;
        public uint to_iid = 0;

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(start_tm, 32);
            ba.write_uint(frm_iid, 12);
            ba.write_uint(to_iid, 12);
            return msg_bits.pack_rpc(12, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);

            uint val = 0;

            val = buff.read_uint(32);
            start_tm = val;
            val = buff.read_uint(12);
            frm_iid = val;
            val = buff.read_uint(12);
            to_iid = val;

            return this;
        }
    }

    /// <summary>
    /// Targeted skill cast: fixed header fields plus optional coordinates, hp change and movement
    /// effects.
    /// </summary>
    [MessagePortalAttribute(50013)]
    public class s2c_cast_target_skill : Protocol_base
    {
        public const ushort t_msg_type = 50013;

        public s2c_cast_target_skill()
        {
            msg_type_ = 50013;
        }
        /////////////////////////////////////////////////////////////////////////////////
        /// 成员变量     
        public uint start_tm = 0;
        public uint frm_iid = 0;
        public uint to_iid = 0;
        public uint sid = 0;
        public int hp_c = 0;
        public msg_jump jump;
        public msg_fly fly;
        public msg_telep telep;
        public uint x = 0;
        public uint y = 0;
        public uint caster_x = 0;
        public uint caster_y = 0;

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(start_tm, 32);
            ba.write_uint(frm_iid, 12);
            ba.write_uint(to_iid, 12);
            ba.write_uint(sid, 12);
            // x and y are sent only when above 0, so a coordinate of 0 reads back the same as
            // absent. The two false bits mark caster_x and caster_y absent. hp_c then goes as a
            // signed 32-bit value when nonzero, and jump, telep and fly are never written.
            ba.write_bool(x > 0);
            if (x > 0)
                ba.write_uint(x, 14);
            ba.write_bool(y > 0);
            if (y > 0)
                ba.write_uint(y, 14);
            ba.write_bool(false);
            ba.write_bool(false);
            ba.write_bool(hp_c != 0);
            if (hp_c != 0)
                ba.write_int(hp_c, 32);
            return msg_bits.pack_rpc(13, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff) 
        {
            base.readbyte(buff);
            uint val = 0;
            int val_i = 0;

            val = buff.read_uint(32);
            start_tm = val;
            val = buff.read_uint(12);
            frm_iid = val;
            val = buff.read_uint(12);
            to_iid = val;
            val = buff.read_uint(12);
            sid = val;


            // After the fixed 68 bits (32 + 3 × 12), the optional groups come in this order: x, y,
            // caster_x, caster_y, hp_c, jump, telep, fly. On the wire telep comes before fly,
            // although fly is declared first.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                val = buff.read_uint(14);
                x = val;

            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                val = buff.read_uint(14);
                y = val;
            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                val = buff.read_uint(14);
                caster_x = val;

            }
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                val = buff.read_uint(14);
                caster_y = val;
            }

            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                // read_int keeps the sign of hp_c, matching the write_int used by writebyte.
                val_i = buff.read_int(32);
                hp_c = val_i;
            }
            // jump and fly entries are 44 bits each (tm 16, to_x and to_y 14 each), while telep
            // has no tm and is 28 bits.
            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                jump = new msg_jump();
                val = buff.read_uint(16);
                jump.tm = val;
                val = buff.read_uint(14);
                jump.to_x = val;
                val = buff.read_uint(14);
                jump.to_y = val;
            }

            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                telep = new msg_telep();
                val = buff.read_uint(14);
                telep.to_x = val;
                val = buff.read_uint(14);
                telep.to_y = val;
            }

            if (buff.read_bits_available() > 1 && buff.read_bool())
            {
                fly = new msg_fly();
                val = buff.read_uint(16);
                fly.tm = val;
                val = buff.read_uint(14);
                fly.to_x = val;
                val = buff.read_uint(14);
                fly.to_y = val;
            }



            return this;
        }
    }
}
