/*
 * Decodes message 50219, clan data whose 4-bit tp selects the layout, and can encode three of
 * those layouts back through msg_bits.pack_rpc(219, ...). tp 1 fills the single info_obj with a
 * clan record, optional donated items, a day record and a shop. tp 2 to 8 each rebuild the info
 * list from the shared infoC type, setting only the fields that layout carries, and tp 5 and 7
 * also set suplyfetch or supclid on the message. In tp 3, each entry's logtp decides which logC
 * fields are read.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50219)]
	public class s2c_get_clan_info_res: Protocol_base{
		public const ushort t_msg_type = 50219;
		public uint tp;
		/// <summary>
		/// Filled only by tp 1, while info holds the entries of tp 2 to 8.
		/// </summary>
		public infoC info_obj;
		public List<infoC> info;

		/// <summary>
		/// Message-level values, read after the tp 5 and tp 7 lists respectively.
		/// </summary>
		public uint suplyfetch;
		public uint supclid;
		/// <summary>
		/// One record type shared by every list layout. Each tp fills a different subset, so most
		/// fields of a given entry stay at their defaults.
		/// </summary>
		public class infoC{
			/// <summary>
			/// Defaults to 2, a value the 1-bit field read in tp 1 can never hold, so 2 shows the
			/// field was not read.
			/// </summary>
			public uint direct_join = 2;
			public uint id;
			public uint lvl;
			public uint yb;
			public uint gold;
			public uint clan_pt;
			public uint pcid;
			public uint plycnt;
			public uint depd;
			public uint camp;
			public uint rankidx;
			public uint combpt;
			public List<itms_donateC> itms_donate;

			public string name;
			public string clname;
			public string slogen;
			public string board;
			public day_recordC day_record;

			public uint cid;
			public uint clanayb;
			public uint clanagld;
			public uint tm;
			public uint clanc;
			public List<clanaitmC> clanaitm;

			public 	uint logtp;
			public 	logC log;

			public uint carr;
			public 	uint carrlvl;
			public 	uint sex;
			public uint techproc;
			public 	uint suplyfetch;

			public uint rmis_id;
			public 	uint acptm;
			public 	uint congld;
			public 	uint conyb;
			public uint expire_tm;
			public 	uint supclid;
			public 	uint tpid;
			public 	uint trigtm;
			public List<msg_clan_shop> clan_shop;
		}
		/// <summary>
		/// Payload of a tp 3 log entry, where logtp decides which of these fields are set.
		/// </summary>
		public class logC{
			public 	uint cid;
			public 	uint clanc;
			public 	uint oldclanc;
			public 	uint atp;
			public string name;
			public 	uint lvl;
			public 	uint id;
			public 	uint techproc;
			public 	uint gold;
			public 	uint yb;
			public 	uint itmtpid;
			public 	uint chl;
			public string clname;
			public 	uint win;
			public 	uint conqtp;
			public string o_clname;
			public 	uint clteid;
			public 	uint atk;
		}

		public s2c_get_clan_info_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            // The clan's record (tp 1), its log of ranks taken (tp 3, logtp 1) and the requests to join it (tp 4), as
            // readbyte reads them; no donated items or shop.
            BitsArray ba = new BitsArray();
            // tp leads in 4 bits, as in readbyte. Any tp other than 1, 3 or 4 leaves only this
            // field in the payload.
            ba.write_uint(tp, 4);
            if (tp == 1)
            {
                // info_obj must be non-null for tp 1. Widths and order match readbyte, for example
                // id in 20 bits and lvl in 10.
                ba.write_uint(info_obj.id, 20);
                ba.write_uint(info_obj.lvl, 10);
                ba.write_uint(info_obj.yb, 32);
                ba.write_uint(info_obj.gold, 32);
                ba.write_uint(info_obj.clan_pt, 32);
                ba.write_uint(info_obj.pcid, 24);
                ba.write_uint(info_obj.plycnt, 10);
                ba.write_uint(info_obj.depd, 16);
                ba.write_uint(info_obj.camp, 2);
                ba.write_uint(info_obj.rankidx, 12);
                ba.write_uint(info_obj.combpt, 24);
                ba.write_uint(info_obj.direct_join, 1);
                // A false presence bit for the donated-item list, so readbyte skips it.
                ba.write_bool(false);
                ba.write_str(info_obj.name);
                ba.write_str(info_obj.clname);
                ba.write_str(info_obj.slogen);
                ba.write_str(info_obj.board);
                day_recordC day = info_obj.day_record;
                // The presence bit for the day record: true writes its six values, and false lets
                // readbyte leave them at their defaults.
                ba.write_bool(day != null);
                if (day != null)
                {
                    ba.write_uint(day.mon, 4);
                    ba.write_uint(day.d, 5);
                    ba.write_uint(day.yb, 32);
                    ba.write_uint(day.gold, 32);
                    ba.write_uint(day.yb_mis, 32);
                    ba.write_uint(day.gold_mis, 32);
                }
                // A false presence bit for the clan shop list.
                ba.write_bool(false);
            }
            if (tp == 3)
            {
                // info must be non-null. Its count takes 8 bits, so at most 255 entries.
                ba.write_uint((uint)info.Count, 8);
                foreach (infoC l in info)
                {
                    ba.write_uint(l.tm, 32);
                    ba.write_uint(l.logtp, 4);
                    // Each l.log must be non-null here.
                    ba.write_uint(l.log.cid, 24);
                    ba.write_uint(l.log.clanc, 3);
                    // Two false presence bits, so readbyte's logtp 1 branch skips oldclanc and
                    // atp.
                    ba.write_bool(false);
                    ba.write_bool(false);
                    ba.write_str(l.log.name);
                }
            }
            if (tp == 4)
            {
                ba.write_uint((uint)info.Count, 8);
                foreach (infoC r in info)
                {
                    ba.write_uint(r.cid, 24);
                    ba.write_uint(r.carr, 4);
                    ba.write_uint(r.carrlvl, 5);
                    ba.write_uint(r.sex, 1);
                    ba.write_uint(r.lvl, 10);
                    ba.write_uint(r.tm, 32);
                    ba.write_str(r.name);
                    // camp comes after name, the same order readbyte uses for tp 4.
                    ba.write_uint(r.camp, 2);
                }
            }
            return msg_bits.pack_rpc(219, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// len and i are shared by every list loop below.
			uint len = 0 ;
			uint i=0;

			tp=buff.read_uint(4);
			if(tp==1){
				// A fresh infoC each time, so values from an earlier tp 1 read do not carry over.
				info_obj=new infoC();
				info_obj.id=buff.read_uint(20);
				info_obj.lvl=buff.read_uint(10);
				info_obj.yb=buff.read_uint(32);
				info_obj.gold=buff.read_uint(32);
				info_obj.clan_pt=buff.read_uint(32);
				info_obj.pcid=buff.read_uint(24);
				info_obj.plycnt=buff.read_uint(10);
				info_obj.depd=buff.read_uint(16);
				info_obj.camp=buff.read_uint(2);
				info_obj.rankidx=buff.read_uint(12);
				info_obj.combpt=buff.read_uint(24);
				// Overwrites the default of 2 with 0 or 1.
				info_obj.direct_join=buff.read_uint(1);

				// After its presence bit, the 3-bit count is read only if at least 3 bits remain,
				// allowing up to 7 donated entries.
				if(buff.read_bits_available()>1 && buff.read_bool() && buff.read_bits_available()>=3) {
					info_obj.itms_donate=new List<itms_donateC>();
					len=buff.read_uint(3);
					for(i=0; i<len; ++i){
						itms_donateC o_itms_donate=new itms_donateC();
						o_itms_donate.tpid=buff.read_uint(16);
						o_itms_donate.cnt=buff.read_uint(12);
						info_obj.itms_donate.Add(o_itms_donate);
					}
				}

				info_obj.name=buff.read_str();
				info_obj.clname=buff.read_str();
				info_obj.slogen=buff.read_str();
				info_obj.board=buff.read_str();
				// day_record is always created, so it is non-null after tp 1 even when its
				// presence bit is false and its values stay at their defaults.
				info_obj.day_record=new day_recordC() ;
				if(buff.read_bits_available()>1 && buff.read_bool()){
					info_obj.day_record.mon=buff.read_uint(4);
					info_obj.day_record.d=buff.read_uint(5);
					info_obj.day_record.yb=buff.read_uint(32);
					info_obj.day_record.gold=buff.read_uint(32);
					info_obj.day_record.yb_mis=buff.read_uint(32);
					info_obj.day_record.gold_mis=buff.read_uint(32);
				}

				// After its presence bit, the shop count is 3 bits (up to 7) and is read without
				// checking the remaining bits.
				if(buff.read_bits_available()>1 && buff.read_bool()) {
					info_obj.clan_shop=new List<msg_clan_shop>();
					len=buff.read_uint(3);
					for(i=0; i<len; ++i){
						msg_clan_shop o_msg_clan_shop=new msg_clan_shop();
						o_msg_clan_shop.tpid=buff.read_uint(16);
						o_msg_clan_shop.daycanbuy=buff.read_uint(12);
						info_obj.clan_shop.Add(o_msg_clan_shop);
					}
				}
			}

			if(tp==2){
				// Each layout from here on builds a new info list and appends its entries in wire
				// order.
				len=buff.read_uint(8);
				info=new List<infoC>();
				for(i=0; i<len; ++i){
					infoC o_info=new infoC();
					o_info.cid=buff.read_uint(24);
					o_info.clanayb=buff.read_uint(32);
					o_info.clanagld=buff.read_uint(32);
					o_info.tm=buff.read_uint(32);
					o_info.clanc=buff.read_uint(3);
					o_info.name=buff.read_str();

					// This entry's item list needs more than 3 bits remaining after its presence
					// bit. Its count is 3 bits, so up to 7 items.
					if(buff.read_bits_available()>1 && buff.read_bool() && buff.read_bits_available()>3) {
						uint len1=buff.read_uint(3);
						o_info.clanaitm=new List<clanaitmC>(); 
						for(uint clanaitm_i=0; clanaitm_i<len1; clanaitm_i++){
							clanaitmC o_clanaitm=new clanaitmC();
							o_clanaitm.tpid=buff.read_uint(16);
							o_clanaitm.cnt=buff.read_uint(12);
							o_info.clanaitm.Add(o_clanaitm);
						}
					}

					info.Add(o_info);
				}
			}

			if(tp==3){
				len=buff.read_uint(8);
				info=new List<infoC>();
				for(i=0; i<len; ++i){
					infoC o_info=new infoC();
					o_info.tm=buff.read_uint(32);
					o_info.logtp=buff.read_uint(4);
					// logtp takes 4 bits (0 to 15). Values 1 to 9 read a payload into a new logC;
					// any other value leaves log null and reads nothing more for that entry.
					if(o_info.logtp==1) {
						o_info.log=new logC();
						o_info.log.cid=buff.read_uint(24);
						o_info.log.clanc=buff.read_uint(3);
						
						if(buff.read_bits_available()>1 && buff.read_bool()) {
							o_info.log.oldclanc=buff.read_uint(2);
						}
						
						if(buff.read_bits_available()>1 && buff.read_bool()) {
							o_info.log.atp=buff.read_uint(2);
						}

						o_info.log.name=buff.read_str();
					}

					if(o_info.logtp==2) {
						o_info.log=new logC();
						o_info.log.lvl=buff.read_uint(10);
					}
					
					if(o_info.logtp==3) {
						o_info.log=new logC();
						o_info.log.id=buff.read_uint(8);
						o_info.log.lvl=buff.read_uint(7);
						o_info.log.cid=buff.read_uint(24);
						o_info.log.name=buff.read_str();
					}
					
					if(o_info.logtp==4) {
						o_info.log=new logC();
						o_info.log.id=buff.read_uint(8);
						o_info.log.lvl=buff.read_uint(7);
					}
					
					if(o_info.logtp==5) {
						o_info.log=new logC();
						o_info.log.id=buff.read_uint(8);
						o_info.log.cid=buff.read_uint(24);
						o_info.log.techproc=buff.read_uint(12);
						
						// gold, yb and itmtpid each have their own presence bit, so any
						// combination of them may be sent.
						if(buff.read_bits_available()>1 && buff.read_bool()) {
							o_info.log.gold=buff.read_uint(32);
						}
						
						if(buff.read_bits_available()>1 && buff.read_bool()) {
							// yb is read in 24 bits here, not the 32 bits used in the clan record.
							o_info.log.yb=buff.read_uint(24);
						}
						
						if(buff.read_bits_available()>1 && buff.read_bool()) {
							o_info.log.itmtpid=buff.read_uint(16);
						}

						o_info.log.name=buff.read_str();
					}
					
					if(o_info.logtp==6) {
						o_info.log=new logC();
						o_info.log.chl=buff.read_uint(1);
						o_info.log.clname=buff.read_str();
					}

					if(o_info.logtp==7) {
						o_info.log=new logC();
						o_info.log.win=buff.read_uint(1);
						o_info.log.clname=buff.read_str();
					}

					if(o_info.logtp==8) {
						o_info.log=new logC();
						o_info.log.conqtp=buff.read_uint(3);
						o_info.log.clname=buff.read_str();
						// o_clname is optional; without it the field stays null.
						if (buff.read_bits_available()>1 && buff.read_bool()) {
							o_info.log.o_clname=buff.read_str();
						}
					}

					if(o_info.logtp==9) {
						o_info.log=new logC();
						o_info.log.clteid=buff.read_uint(12);
						o_info.log.win=buff.read_uint(1);
						o_info.log.atk=buff.read_uint(1);
					}


					info.Add(o_info);
				}
			}

			if(tp==4){
				info=new List<infoC>();
				// The same fields and order that writebyte emits for tp 4.
				len=buff.read_uint(8);
				for(i=0; i<len; ++i){
					infoC o_info=new infoC();
					o_info.cid=buff.read_uint(24);
					o_info.carr=buff.read_uint(4);
					o_info.carrlvl=buff.read_uint(5);
					o_info.sex=buff.read_uint(1);
					o_info.lvl=buff.read_uint(10);
					o_info.tm=buff.read_uint(32);
					o_info.name=buff.read_str();
					o_info.camp=buff.read_uint(2);			
					info.Add(o_info);
				}
			}

			if(tp==5){
				info=new List<infoC>();
				len=buff.read_uint(8);
				for(i=0; i<len; ++i){
					infoC o_info=new infoC();
					o_info.id=buff.read_uint(8);
					o_info.lvl=buff.read_uint(7);
					
					if(buff.read_bits_available()>1 && buff.read_bool()) {
						o_info.techproc=buff.read_uint(16);
					}

					info.Add(o_info);
				}
				// suplyfetch follows the list as a 16-bit value on the message itself.
				this.suplyfetch=buff.read_uint(16);
			}

			if(tp==6){
				info=new List<infoC>();
				// The count takes 2 bits, so at most 3 entries.
				len=buff.read_uint(2);
				for(i=0; i<len; ++i){
					infoC o_info=new infoC();
					o_info.rmis_id=buff.read_uint(6);
					o_info.acptm=buff.read_uint(32);
					info.Add(o_info);
				}
			}

			if(tp==7){
				info=new List<infoC>();
				// Also a 2-bit count, so at most 3 entries.
				len=buff.read_uint(2);
				for(i=0; i<len; ++i){
					infoC o_info=new infoC();
					o_info.id=buff.read_uint(24);
					o_info.lvl=buff.read_uint(10);
					o_info.congld=buff.read_uint(32);
					o_info.conyb=buff.read_uint(24);
					o_info.expire_tm=buff.read_uint(32);
					o_info.clname=buff.read_str();
					info.Add(o_info);
				}
				// supclid is read in 32 bits after the list, on the message itself.
				this.supclid=buff.read_uint(32);
			}



			if(tp==8){
				info=new List<infoC>();
				// The count takes 4 bits, so up to 15 entries.
				len=buff.read_uint(4);
				for(i=0; i<len; ++i){
					infoC o_info=new infoC();
					o_info.tpid=buff.read_uint(16);
					o_info.trigtm=buff.read_uint(32);
					info.Add(o_info);
				}
			}
			// For any other tp, nothing past the 4-bit tp is read, and info and info_obj keep
			// their earlier values.
			return this;
		}
	}
}
