/*
 * Decodes message 50229, whose 4-bit tp picks which group of fields follows. readbyte sets only
 * that group and leaves every other field untouched, so callers must check tp before using any
 * field. tp 1 carries nothing more. tp 3 carries monid, klcid, klname and up to 15 dmglist
 * entries. tp 5 carries winner ids, a list and optional flags. tp 6 and 7 carry winner ids, with
 * more in tp 7. tp 8 carries one player, and tp 9 carries a clan list. writebyte encodes only the
 * tp 3 form and wraps it with msg_bits.pack_rpc(229, ...).
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50229)]
	public class s2c_bsserver_msg_res: Protocol_base{
		public const ushort t_msg_type = 50229;
		public uint tp;

		public uint monid;
		public uint klcid;
		public string klname;
		public List<msg_ply_fun_list> dmglist;
		/// <summary>
		/// readbyte keeps its list loop state in these public fields, so after a read they hold the
		/// count and end index of the last list read.
		/// </summary>
		public uint length;
		public uint i;
		public uint winsvrid;
		public uint winclanid;
		public uint tm;
		public List<msg_bsserver_win_list> win_list;
		public Variant hasawd;
		public Variant hadjoin;
		public uint clanc;
		public string svrname = string.Empty;
		public string win_name = string.Empty;
		public uint mid;
		public uint cid;
		public string name = string.Empty;
		public string clanname = string.Empty;
		/// <summary>
		/// Stays -9999999 unless a tp 8 message sends its optional field, so that value marks it as
		/// not sent.
		/// </summary>
		public int owntm = -9999999;
		public List<msg_bsserver_clanlist> clanlist;

		public s2c_bsserver_msg_res(){
            msg_type_ = t_msg_type;
		}
		
		/// <summary>
		/// In readbyte's form, tp 3 only.
		/// </summary>
		public override byte[] writebyte(){
            base.writebyte();
			BitsArray ba = new BitsArray();
			ba.write_uint(tp, 4);
			if(tp==3){
				ba.write_uint(monid, 24);
				ba.write_uint(klcid, 24);
				ba.write_str(klname ?? string.Empty);
				// dmglist must be non-null here. The count takes 4 bits, the same width readbyte
				// uses, so at most 15 entries can be expressed.
				ba.write_uint((uint)dmglist.Count, 4);
				foreach(msg_ply_fun_list d in dmglist){
					ba.write_uint(d.cid, 24);
					ba.write_str(d.name);
				}
			}
			return msg_bits.pack_rpc(229, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			tp=buff.read_uint(4);

			if(tp==1){}

			if(tp==3){
				monid=buff.read_uint(24);
				klcid=buff.read_uint(24);
				klname=buff.read_str();

				// The list is read only if at least 4 bits remain; otherwise dmglist keeps its
				// earlier value, which is null on a fresh object.
				if(buff.read_bits_available()>=4) {
					length=buff.read_uint(4);
					dmglist=new List<msg_ply_fun_list>();
					for(i=0; i<length; ++i){
						msg_ply_fun_list o_dmglist=new msg_ply_fun_list();
						o_dmglist.cid=buff.read_uint(24);
						o_dmglist.name=buff.read_str();
						dmglist.Add(o_dmglist);
					}
				}

			}
			if(tp==5){
				winsvrid=buff.read_uint(24);

				// Optional values sit behind a presence bit. That bit is read only when more than
				// one bit remains, and the value follows only when it is true; with exactly one
				// bit left, nothing is consumed.
				if(buff.read_bits_available()>1 && buff.read_bool()) {
					svrname=buff.read_str();
				}
				winclanid=buff.read_uint(24);
				win_name=buff.read_str();
				tm=buff.read_uint(32);

				if(buff.read_bits_available()>=4) {
					length=buff.read_uint(4);
					win_list=new List<msg_bsserver_win_list>();
					for(i=0; i<length; ++i){
						msg_bsserver_win_list o_win_list=new msg_bsserver_win_list();
						o_win_list.cid=buff.read_uint(24);
						o_win_list.clanc=buff.read_uint(4);
						win_list.Add(o_win_list);
					}
				}

				// hasawd and hadjoin are set only when their presence bits are true; otherwise
				// they keep their earlier values, which are null on a fresh object.
				if(buff.read_bits_available()>1 && buff.read_bool()) {
					hasawd=new Variant();
					hasawd=buff.read_bool();
				}

				if(buff.read_bits_available()>1 && buff.read_bool()) {
					hadjoin=new Variant();
					hadjoin=buff.read_bool();
				}
				clanc=buff.read_uint(4);
			}
			if(tp==6){
				winsvrid=buff.read_uint(24);
				winclanid=buff.read_uint(24);
			}
			if(tp==7){
				winsvrid=buff.read_uint(24);
				winclanid=buff.read_uint(24);
				tm=buff.read_uint(32);
				clanc=buff.read_uint(4);
				// Unlike tp 5, tp 7 reads hadjoin with no presence bit in front of it.
				hadjoin=new Variant();
				hadjoin=buff.read_bool();
			}
			if(tp==8){
				mid=buff.read_uint(32);
				cid=buff.read_uint(24);
				name=buff.read_str();

				if(buff.read_bits_available()>1 && buff.read_bool()) {
					clanname=buff.read_str();
				}

				if(buff.read_bits_available()>1 && buff.read_bool()) {
					// Read as 24 unsigned bits and then cast, so a sent owntm lies between 0 and
					// 16777215.
					owntm=(int)buff.read_uint(24);
				}
			}
			if(tp==9){

				if(buff.read_bits_available()>=6) {
					// The clan list count uses 6 bits, so at most 63 entries, and it is read only
					// if at least 6 bits remain.
					length=buff.read_uint(6);
					clanlist=new List<msg_bsserver_clanlist>();
					for(i=0; i<length; ++i){
						msg_bsserver_clanlist o_clanlist=new msg_bsserver_clanlist();
						o_clanlist.svrid=buff.read_uint(24);
						o_clanlist.clanid=buff.read_uint(24);
						o_clanlist.clanname=buff.read_str();
						o_clanlist.tm=buff.read_uint(32);

						if(buff.read_bits_available()>1 && buff.read_bool()) {
							o_clanlist.svrname=buff.read_str();
						}
						clanlist.Add(o_clanlist);
					}
				}
			}
			return this;
		}
	}
}
