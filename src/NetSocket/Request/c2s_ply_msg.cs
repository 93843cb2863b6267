/*
 * Serializes one client request whose payload layout is chosen by tp and, inside many tp values,
 * by subtp. writebyte writes tp in 8 bits, then only the fields that branch uses, each at a fixed
 * bit width, with optional values usually preceded by a presence bit. The bits are framed behind
 * one leading byte and a ushort length header. Integer fields left at -9999999 count as unset.
 * readbyte maps a subset of the same layouts back into the fields, overwriting only those its
 * branch reads.
 */
using System;
using System.Collections.Generic;

namespace NetSocket.Request{
    #pragma warning disable 0414
    #pragma warning disable 612
	[MessagePortalAttribute(Msg_id.ID_c2s_ply_msg)]
		public class c2s_ply_msg:Protocol_base
		{
			public new const ushort t_msg_type=Msg_id.ID_c2s_ply_msg;
		    /// <summary>
		    /// -9999999 marks tp as unset. writebyte sends a tp only when tp is above this value;
		    /// otherwise it logs an error and frames an empty payload.
		    /// </summary>
		    public new int tp =-9999999;
		    /// <summary>
		    /// The name field defaults to an empty string rather than null. Because of this, tp 1
		    /// and tp 17, which call write_str on it unconditionally, always pass a non-null string
		    /// unless it was set to null.
		    /// </summary>
		    public new string name = string.Empty;
		    public new string str1;
		    public new string str2;
		    public new uint int1;
		    public new uint int2;
		    /// <summary>
		    /// his_csm and cur_csm are optional under tp 33 subtp 7. Each is sent as a presence bit
		    /// plus 4 bits only when it is above the -9999999 sentinel; 4 bits hold 0 to 15.
		    /// </summary>
		    public new int his_csm =-9999999;
		    public new int cur_csm =-9999999;
		    /// <summary>
		    /// tp 67 compares cardid and itmcard with string.Empty. A non-empty value goes out as a
		    /// true bit plus the string, and an empty one as a lone false bit. The empty default
		    /// keeps both in the false branch until set.
		    /// </summary>
		    public new string cardid = string.Empty;
		    public new string itmcard = string.Empty;
		    public new uint cid;
		    public new uint clid;
		    /// <summary>
		    /// subtp selects the sub-layout inside many tp values. It is written in 4, 3 or 2 bits
		    /// depending on tp. Most tps write it only when it is above zero, and several of those
		    /// log an error instead when it is zero.
		    /// </summary>
		    public new uint subtp;
		    public new uint platid;
		    public new uint index;
		    public new uint self_level_iid;
		    public new uint id;
		    public new uint line;
		    public new uint line_lvl;
		    /// <summary>
		    /// is_active_flag decides whether is_active is sent at all under tp 26 subtps 3, 4 and
		    /// 6 to 9. When true, the output is a 1 bit and then is_active; when false, a single 0
		    /// bit.
		    /// </summary>
		    public new bool is_active;
		    public new bool is_active_flag;
		    public new string scode ;
		    public new string phone ;
		    public new string tcode ;
		    public new string newph ;
		    /// <summary>
		    /// Under tp 9 subtp 6, newcode_flag works as a presence bit: true sends a 1 bit and
		    /// then newcode, and false sends only a 0 bit.
		    /// </summary>
		    public new bool newcode_flag ;
		    public new string newcode ;
		    public new bool isvip;
		    public new uint noblv;
		    public new uint nobpt;
		    /// <summary>
		    /// tp 10 sends nobshow only when it is not null, as a true bit followed by its explicit
		    /// bool conversion. A null value gives a lone false bit.
		    /// </summary>
		    public new Cross.Variant nobshow ;
	        /// <summary>
	        /// onekey and blvl use the -9999999 sentinel to be optional. Under tp 105 subtp 2 both
	        /// are sent, and under subtp 3 only blvl is sent, each as a presence bit plus 2 bits (0
	        /// to 3).
	        /// </summary>
	        public new int onekey =-9999999;
	        public new int blvl =-9999999;

		    /// <summary>
		    /// One entry of the tp 40 list, sent as y in 12 bits (0 to 4095), then mon in 4 bits
		    /// and d in 5 bits, so 21 bits per entry.
		    /// </summary>
		    public class day_lstC
		    {
		            public new uint y;
		            public new uint mon;
		            public new uint d;
		    };
		    public new List<day_lstC>  day_lst;
		    public new int tpid;
		    public new int limit_price;
		    /// <summary>
		    /// cost_tp is handled three ways. Under tp 38 subtp 1 it is optional, behind a presence
		    /// bit. Under tp 41 it is written in 3 bits with no check. Under tp 91 to 93 subtp 1 it
		    /// is written in 4 bits only when above zero, with no presence bit.
		    /// </summary>
		    public new int cost_tp =-9999999;
		    public new uint cnt;
		    /// <summary>
		    /// Under tp 79 subtp 9, day is optional: a presence bit plus 8 bits when it is above
		    /// the sentinel.
		    /// </summary>
		    public new int day = -9999999;
		    /// <summary>
		    /// tp 19 reads pkgs.Count without a null check, so the list must be assigned for that
		    /// tp. Its count goes in 3 bits (0 to 7 entries), and each entry is a 32-bit val
		    /// followed by a string.
		    /// </summary>
		    public new List<Pkgs> pkgs;
		    /// <summary>
		    /// Used only by tp 34 subtp 1. cross_id goes in 14 bits, then to_pos x and y in 14 bits
		    /// each when to_pos is set. When cross or to_pos is null its part is simply left out,
		    /// with no presence bit.
		    /// </summary>
		    public new cross cross;
		    public new uint exp_tp;
		    public new uint achiveid;
		    public new uint ltpid;
		    public new uint fin_cnt;
		    public new uint diff_lvl;
		    /// <summary>
		    /// Under tp 13 subtp 3, retcnt and addret are each sent, in that order, as a presence
		    /// bit followed by the value's _str string when the value is not null.
		    /// </summary>
		    public new Cross.Variant retcnt ;
		    public new Cross.Variant addret ;
		    public new uint costyb;
		    public new uint level;
		    public new uint log_tp;
		    public new uint chapter;
		    public new uint add_time_id;
		    public new uint buy_cnt;
		    public new uint answertype;
		    public new uint flag;
		    public new bool isbnd;
		    /// <summary>
		    /// Under tp 72 subtp 2, each ques item is sent as a 6-bit id and a 4-bit choice after a
		    /// 6-bit count (0 to 63). A null list writes nothing after id.
		    /// </summary>
		    public new List<msg_ques> ques;
		    public new uint type;
		    public new uint hall_id;
		    public new uint awdid;
		    public new uint monid;
		    /// <summary>
		    /// bslvl is appended after the subtp part for tp 28, 47 and 66 as a presence bit plus
		    /// its _bool. For tp 28 and 66 it is still written when subtp is zero.
		    /// </summary>
		    public new Cross.Variant bslvl ;
		    public new uint is_offline_robot;
		    public new uint offline_robot_buyhp;
		    /// <summary>
		    /// Under tp 14 subtp 4, both a null list and an empty list become an 8-bit count of
		    /// zero with no entries, so readbyte always rebuilds a list, possibly empty, from
		    /// either.
		    /// </summary>
		    public new List<uint> offline_robot_pick_qual;
		    public new uint offline_robot_respawn;
		    public new uint offline_robot_sale;
		    public new uint nobtp;
		    public new uint wear_id;
		    public new uint wear_flag;
		    public new uint auto;
		    public new uint lstp;
		    public new uint opregtm;
		    public new uint idx;
		    public new uint gear_idx;
		    public new uint target_tp;
			public new string par;
		    public new uint equal;
			/// <summary>
			/// Under tp 13 subtp 6, carrlvl is sent behind a presence bit only when above zero, in
			/// 5 bits (0 to 31), followed by level in 16 bits.
			/// </summary>
			public new uint carrlvl;
			public c2s_ply_msg()
			{
				msg_type_=Msg_id.ID_c2s_ply_msg;
			}
			/// <summary>
			/// Produces the framed message for the current tp and subtp. Fields not used by that
			/// branch are ignored, so stale values left from an earlier send do no harm.
			/// </summary>
			public override byte[] writebyte()//获取字节流
			{
				base.writebyte();
				BitsArray tmp_bit_acs=new BitsArray();
				int length=0;			
				int i=0;
			    // Example: tp 58 with cid 1000 and clid 7 gives 8 bits of tp, then 24 and 20 bits,
			    // for 52 bits of payload.
			    if(tp > -9999999)
			    {
			        tmp_bit_acs.write_uint((uint)tp,8); 
			        // A tp that only breaks (0, 3, 12 and so on) and any tp not listed send the
			        // 8-bit tp alone.
			        switch(tp)
			        {
						case 0:
							break;
						case 1:
							tmp_bit_acs.write_str(name);
							break;
						case 3:
							break;
						case 9:
			                // Here subtp goes in 4 bits only when above zero. A zero subtp sends
			                // tp alone, with no log, unlike tp 26 and many later tps.
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 3:
			                            tmp_bit_acs.write_str(scode); 
			                            break;
			                        case 4:
			                            // subtp 4 sends three strings in the order phone, tcode,
			                            // scode; readbyte does not read them back.
			                            tmp_bit_acs.write_str(phone); 
			                            tmp_bit_acs.write_str(tcode); 
			                            tmp_bit_acs.write_str(scode); 
			                            break;
			                        case 5:
			                            tmp_bit_acs.write_str(tcode); 
			                            tmp_bit_acs.write_str(newph); 
			                            break;
			                        case 6:
			                            tmp_bit_acs.write_str(tcode); 
			                             if(newcode_flag){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_str(newcode); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            break;
			                        case 7:
			                            tmp_bit_acs.write_str(scode); 
			                            tmp_bit_acs.write_bool(isvip); 
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 10:
			                // tp 10 sends a presence bit and then subtp in 2 bits. 2 bits hold 0
			                // to 3, so only subtps 1 to 3 fit after the above-zero test.
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_bool(true); 
			                    tmp_bit_acs.write_uint(subtp,2); 
			                }
			                else
			                {
			                    tmp_bit_acs.write_bool(false); 
			                }
			                
			                if(nobshow!=null)
			                {
			                    tmp_bit_acs.write_bool(true); 
			                    tmp_bit_acs.write_bool((bool)nobshow); 
			                }
			                else
			                {
			                    tmp_bit_acs.write_bool(false); 
			                }
						    break;
						case 12:
							break;
						case 13:
			                // Unlike most tps, tp 13 writes subtp without testing it, so subtp 0
			                // still takes four bits and matches only the default case.
			                tmp_bit_acs.write_uint(subtp,4); 
			                switch(subtp)
			                {
			                    case 3:
			                        if(retcnt!=null){
                                        tmp_bit_acs.write_bool(true); 
                                        tmp_bit_acs.write_str(retcnt._str); 
                                    }else{
                                        tmp_bit_acs.write_bool(false); 
                                    }
			                        if(addret!=null){
                                        tmp_bit_acs.write_bool(true); 
                                        tmp_bit_acs.write_str(addret._str); 
                                    }else{
                                        tmp_bit_acs.write_bool(false); 
                                    }
			                        break;
			                    case 5:
			                        // costyb takes the full 32 bits, so any uint value is sent as
			                        // is.
			                        tmp_bit_acs.write_uint(costyb,32); 
			                        break;
			                    case 6:
			                        if(carrlvl > 0)
			                        {
			                            tmp_bit_acs.write_bool(true); 
			                            tmp_bit_acs.write_uint(carrlvl,5); 
			                        }
			                        else
			                        {
			                            tmp_bit_acs.write_bool(false); 
			                        }

			                        // Example: carrlvl 0 and level 300 give a 0 bit and then 16
			                        // bits holding 300, which is 17 bits after subtp.
			                        tmp_bit_acs.write_uint(level,16); 
			                        break;
			                    case 7:
			                        tmp_bit_acs.write_uint(log_tp,2); 
			                        break;
			                    default:
			                        break;
			                }
						    break;
						case 14:
			                // tp 14 also writes subtp unconditionally in 4 bits. Subtps 2, 3, 5
			                // and 7 each add one 2-bit value, which readbyte routes back by subtp.
			                tmp_bit_acs.write_uint(subtp,4); 
			                switch(subtp)
			                {
			                    case 2:
			                        tmp_bit_acs.write_uint(is_offline_robot,2); 
			                        break;
			                    case 3:
			                        tmp_bit_acs.write_uint(offline_robot_buyhp,2); 
			                        break;
			                    case 4:
			                        // Example: a list holding 2 and 4 gives an 8-bit count of 2
			                        // and then two 8-bit values, 24 bits in all.
			                        if(offline_robot_pick_qual!=null&&offline_robot_pick_qual.Count>0){
				                        length=offline_robot_pick_qual.Count;
				                        tmp_bit_acs.write_uint((uint)length,8); 
				                        for(i=0;i<length;++i){
                                            tmp_bit_acs.write_uint(offline_robot_pick_qual[i],8); 
				                        }
			                        }else{
			                            tmp_bit_acs.write_uint(0,8); 
			                        }
			                        break;
			                    case 5:
			                        tmp_bit_acs.write_uint(offline_robot_respawn,2); 
			                        break;
			                    case 7:
			                        tmp_bit_acs.write_uint(offline_robot_sale,2); 
			                        break;
			                    default:
			                        break;
			                }
						    break;
						case 15:
							break;
						case 16:
							break;
						case 17:
			                tmp_bit_acs.write_str(name); 
						    break;
						case 18:
							break;
						case 19:
			                // tpid is an int cast to uint and kept in 16 bits, cnt uses 8 bits,
			                // and the package count uses 3 bits, all ahead of the package entries.
			                tmp_bit_acs.write_uint((uint)tpid,16); 
			                tmp_bit_acs.write_uint(cnt,8); 
			                length=pkgs.Count;
			                tmp_bit_acs.write_uint((uint)length,3); 
			                for(i=0;i<length;++i){
                                    tmp_bit_acs.write_uint(pkgs[i].val,32); 
                                    tmp_bit_acs.write_str(pkgs[i].name); 
			                }
						    break;
						case 20:
							break;
						case 21:
							break;
						case 22:
							break;
						case 23:
							break;
						case 24:
							break;
						case 26:
			                // A zero subtp logs an error and sends tp alone. Subtps 2, 3, 4 and 6
			                // to 9 share a 36-bit head of id, line and line_lvl in 12 bits each;
			                // all but 2 add the is_active part.
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            tmp_bit_acs.write_uint(id,12); 
			                            tmp_bit_acs.write_uint(line,12); 
			                            tmp_bit_acs.write_uint(line_lvl,12); 
			                            break;
			                        case 3:
			                            tmp_bit_acs.write_uint(id,12); 
			                            tmp_bit_acs.write_uint(line,12); 
			                            tmp_bit_acs.write_uint(line_lvl,12); 
			                            if(is_active_flag){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_bool(is_active); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(id,12); 
			                            tmp_bit_acs.write_uint(line,12); 
			                            tmp_bit_acs.write_uint(line_lvl,12); 
			                            if(is_active_flag){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_bool(is_active); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            break;
			                        case 6:
			                            tmp_bit_acs.write_uint(id,12); 
			                            tmp_bit_acs.write_uint(line,12); 
			                            tmp_bit_acs.write_uint(line_lvl,12); 
			                            if(is_active_flag){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_bool(is_active); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            break;
			                        case 7:
			                            tmp_bit_acs.write_uint(id,12); 
			                            tmp_bit_acs.write_uint(line,12); 
			                            tmp_bit_acs.write_uint(line_lvl,12); 
			                            if(is_active_flag){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_bool(is_active); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            break;
			                        case 8:
			                            tmp_bit_acs.write_uint(id,12); 
			                            tmp_bit_acs.write_uint(line,12); 
			                            tmp_bit_acs.write_uint(line_lvl,12); 
			                            if(is_active_flag){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_bool(is_active); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            break;
			                        case 9:
			                            tmp_bit_acs.write_uint(id,12); 
			                            tmp_bit_acs.write_uint(line,12); 
			                            tmp_bit_acs.write_uint(line_lvl,12); 
			                            if(is_active_flag){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_bool(is_active); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            break;
			                        case 11:
			                            tmp_bit_acs.write_uint(id,12); 
			                            // subtp 11 sends id in 12 bits and auto in 4 bits, with no
			                            // line data.
			                            tmp_bit_acs.write_uint(auto,4); 
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    // The log text embeds 255, the same value written as the leading
			                    // byte below, together with the failing tp.
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }

						    break;
						case 27:
							break;
						case 28:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            // Under tp 28, subtps 2 to 5 carry self_level_iid in 14
			                            // bits (0 to 16383). tp 77 sends the same field in 32
			                            // bits.
			                            tmp_bit_acs.write_uint(self_level_iid,14); 
			                            break;
			                        case 3:
			                            tmp_bit_acs.write_uint(self_level_iid,14); 
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(self_level_iid,14); 
			                            break;
			                        case 5:
			                            tmp_bit_acs.write_uint(self_level_iid,14); 
			                            break;
			                        case 6:
			                            break;
			                        case 7:
			                            break;
			                        case 8:
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
			                // bslvl follows whatever the subtp switch wrote, including the case
			                // where subtp was zero and only a log was made.
			                if(bslvl!=null){
                                tmp_bit_acs.write_bool(true); 
                                tmp_bit_acs.write_bool(bslvl._bool); 
                            }else{
                                tmp_bit_acs.write_bool(false); 
                            }
						    break;
						case 30:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    // For tp 30 a zero subtp sends nothing further and is not logged.
			                    // Subtp 3 adds chapter in 6 bits, and subtp 4 adds ltpid in 12
			                    // bits.
			                    switch(subtp)
			                    {
			                        case 3:
			                            tmp_bit_acs.write_uint(chapter,6); 
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(ltpid,12); 
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 31:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            tmp_bit_acs.write_uint(level,6); 
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 32:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 33:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            break;
			                        case 3:
			                            break;
			                        case 4:
			                            break;
			                        case 5:
			                            tmp_bit_acs.write_uint(platid,8); 
			                            tmp_bit_acs.write_uint(index,10); 
			                            break;
			                        case 6:
			                            tmp_bit_acs.write_uint(ltpid,12); 
			                            break;
			                        case 7:
			                            tmp_bit_acs.write_uint(type,3); 
			                            // Example for subtp 7: type 2, his_csm 5 and cur_csm unset
			                            // give 3 + 1 + 4 + 1 = 9 bits after subtp.
			                            if(his_csm > -9999999){
                                            tmp_bit_acs.write_bool(true); 
                                            tmp_bit_acs.write_uint((uint)his_csm,4); 
                                        }else{
                                            tmp_bit_acs.write_bool(false); 
                                        }
			                            if(cur_csm > -9999999){
                                            tmp_bit_acs.write_bool(true); 
                                            tmp_bit_acs.write_uint((uint)cur_csm,4); 
                                        }else{
                                            tmp_bit_acs.write_bool(false); 
                                        }
			                            break;
			                        case 8:
			                            break;
			                        case 9:
			                            tmp_bit_acs.write_uint(hall_id,8); 
			                            tmp_bit_acs.write_uint(awdid,8); 
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 34:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            if(cross!=null)
			                            {
			                                // The 14-bit fields hold 0 to 16383 each.
			                                tmp_bit_acs.write_uint(cross.cross_id,14); 
			                                if(cross.to_pos!=null)
			                                {
			                                    tmp_bit_acs.write_uint(cross.to_pos.x,14); 
			                                    tmp_bit_acs.write_uint(cross.to_pos.y,14); 
			                                }
			                            }
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 35:
							break;
						case 36:
							break;
						case 37:
			                tmp_bit_acs.write_uint(achiveid,8); 
						    break;
						case 38:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            tmp_bit_acs.write_uint(ltpid,12); 
			                            tmp_bit_acs.write_uint(fin_cnt,6); 
			                            tmp_bit_acs.write_uint(diff_lvl,4); 
				                        // Order for subtp 1: ltpid in 12 bits, fin_cnt in 6 bits,
				                        // diff_lvl in 4 bits, then the optional cost_tp. That is
				                        // 23 bits when cost_tp is unset and 26 when it is set.
				                        if(cost_tp > -9999999)
				                        {
				                            tmp_bit_acs.write_bool(true); 
                                            tmp_bit_acs.write_uint((uint)cost_tp,3); 
				                        }
				                        else
				                        {
                                            tmp_bit_acs.write_bool(false); 
				                        }
			                            break;
			                        case 2:
			                            tmp_bit_acs.write_uint(ltpid,12); 
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 39:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            // tpid and limit_price are ints cast to uint and kept in
			                            // 16 bits each. readbyte reads them right after subtp, the
			                            // same order as this subtp 1 layout.
			                            tmp_bit_acs.write_uint((uint)tpid,16); 
			                            tmp_bit_acs.write_uint((uint)limit_price,16); 
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 40:
			                // A null day_lst becomes a single false bit. Otherwise a true bit, a
			                // 3-bit count (0 to 7) and 21 bits per entry follow, so one entry
			                // costs 1 + 3 + 21 = 25 bits.
			                if(day_lst!=null)
			                {
			                    tmp_bit_acs.write_bool(true); 
			                    length=day_lst.Count;
			                    tmp_bit_acs.write_uint((uint)length,3); 
			                    for(i=0;i<length;++i){
			                            day_lstC tmp_day_lst=day_lst[i];
			                            tmp_bit_acs.write_uint(tmp_day_lst.y,12); 
			                            tmp_bit_acs.write_uint(tmp_day_lst.mon,4); 
			                            tmp_bit_acs.write_uint(tmp_day_lst.d,5); 
			                    }
			                }else{
			                    tmp_bit_acs.write_bool(false); 
			                }
						    break;
						case 41:
			                tmp_bit_acs.write_uint(exp_tp,5); 
			                // Neither value is checked here: exp_tp goes in 5 bits and cost_tp in
			                // 3 bits, back to back.
			                tmp_bit_acs.write_uint((uint)cost_tp,3); 
						    break;
						case 42:
							break;
						case 43:
			                if(subtp>0)
			                {
			                    // For tp 43, subtp goes in 3 bits. Subtp 2 adds isbnd as one bit
			                    // and then cnt in 7 bits (0 to 127).
			                    tmp_bit_acs.write_uint(subtp,3); 
			                    switch(subtp)
			                    {
			                        case 2:
			                            tmp_bit_acs.write_bool(isbnd); 
			                            tmp_bit_acs.write_uint(cnt,7); 
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 44:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,3); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            tmp_bit_acs.write_uint(add_time_id,8); 
			                            tmp_bit_acs.write_uint(buy_cnt,8); 
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 45:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,3); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            tmp_bit_acs.write_uint(type,3); 
			                            break;
			                        case 2:
			                            tmp_bit_acs.write_uint(type,3); 
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 46:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,3); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 47:
			                // tp 47 has no subtp. It sends monid in 32 bits and then the bslvl
			                // presence part.
			                tmp_bit_acs.write_uint(monid,32);
			                if(bslvl!=null){
                                tmp_bit_acs.write_bool(true); 
                                tmp_bit_acs.write_bool(bslvl._bool); 
                            }else{
                                tmp_bit_acs.write_bool(false); 
                            }
						    break;
						case 48:
			                if(subtp>0)
			                {
			                    // For tp 48, subtp goes in 2 bits, and no subtp adds anything
			                    // after it.
			                    tmp_bit_acs.write_uint(subtp,2); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            break;
			                        case 3:
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 49:
							break;
						case 50:
							break;
						case 51:
							break;
						case 52:
							break;
						case 53:
							break;
						case 54:
							break;
						case 55:
							break;
						case 56:
							break;
						case 57:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,3); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            // Subtps 1 to 4 each send answertype in 2 bits. Subtp 3
			                            // then adds id in 32 bits and flag in 3 bits, and readbyte
			                            // reads them in that same order.
			                            tmp_bit_acs.write_uint(answertype,2); 
			                            break;
			                        case 2:
			                            tmp_bit_acs.write_uint(answertype,2); 
			                            break;
			                        case 3:
			                            tmp_bit_acs.write_uint(answertype,2); 
			                            tmp_bit_acs.write_uint(id,32); 
			                            tmp_bit_acs.write_uint(flag,3); 
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(answertype,2); 
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 58:
			                // cid takes 24 bits under both tp 58 and tp 59, and clid takes 20 bits
			                // only under tp 58.
			                tmp_bit_acs.write_uint(cid,24); 
			                tmp_bit_acs.write_uint(clid,20); 
						    break;
						case 59:
			                tmp_bit_acs.write_uint(cid,24); 
						    break;
						case 60:
			                // Under tp 60, id is cut to 24 bits, while tp 57 and tp 107 send id in
			                // 32 bits.
			                tmp_bit_acs.write_uint(id,24); 
						    break;
						case 61:
							break;
						case 62:
							break;
						case 63:
			                if(subtp>0)
			                {
			                    // tp 63 sends only a 2-bit subtp, or logs when subtp is zero.
			                    tmp_bit_acs.write_uint(subtp,2); 
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 64:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,3); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            tmp_bit_acs.write_uint(nobtp,4); 
			                            break;
			                        case 3:
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 65:
							break;
						case 66:
			                if(subtp>0)
			                {
			                    // For tp 66, subtp goes in 2 bits. Here ltpid is optional with
			                    // zero as its unset value, not the -9999999 sentinel. Subtp 2 adds
			                    // id in 6 bits, and bslvl follows even when subtp is zero.
			                    tmp_bit_acs.write_uint(subtp,2); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            if(ltpid >0){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_uint(ltpid,12); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            break;
			                        case 2:
			                            if(ltpid >0){
			                                tmp_bit_acs.write_bool(true); 
			                                tmp_bit_acs.write_uint(ltpid,12); 
			                            }else{
			                                tmp_bit_acs.write_bool(false); 
			                            }
			                            tmp_bit_acs.write_uint(id,6); 
			                            break;
			                        default:
			                            break;
			                    }
			                }
			                if(bslvl!=null){
                                tmp_bit_acs.write_bool(true); 
                                tmp_bit_acs.write_bool(bslvl._bool); 
                            }else{
                                tmp_bit_acs.write_bool(false); 
                            }
						    break;
						case 67:
			                if(cardid != string.Empty ){
                                tmp_bit_acs.write_bool(true); 
                                tmp_bit_acs.write_str(cardid); 
                            }else{
                                tmp_bit_acs.write_bool(false); 
                            }
			                if(itmcard != string.Empty ){
                                tmp_bit_acs.write_bool(true); 
                                tmp_bit_acs.write_str(itmcard); 
                            }else{
                                tmp_bit_acs.write_bool(false); 
                            }
						    break;
						case 68:
							break;
						case 69:
							break;
						case 70:
							break;
						case 71:
							break;
						case 72:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,3); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            tmp_bit_acs.write_uint(id,8); 
			                            // A null ques writes nothing after id and no zero count.
			                            // The bits that follow are then the end of the payload.
			                            if(ques!=null){
                                            length=ques.Count;
                                            tmp_bit_acs.write_uint((uint)length,6); 
                                            for(i=0;i<length;++i){
                                                    tmp_bit_acs.write_uint(ques[i].id,6); 
                                                    tmp_bit_acs.write_uint(ques[i].choice,4); 
                                            }
			                            }
			                            break;
			                        case 3:
			                            tmp_bit_acs.write_uint(id,8); 
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 73:
							break;
						case 74:
							break;
						case 75:
							break;
						case 76:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,3); 
			                }
						    break;
						case 77:
			                // Under tp 77, self_level_iid takes 32 bits with no subtp in front.
			                tmp_bit_acs.write_uint(self_level_iid,32); 
						    break;
						case 78:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 79:
			                if(subtp>0)
			                {
			                    // Under tp 79, opregtm is the 12-bit field shared by subtps 4, 6
			                    // and 7. Subtp 5 sends target_tp, par and equal in that order, and
			                    // readbyte mirrors each of these.
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 3:
			                            tmp_bit_acs.write_uint(lstp,4); 
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(lstp,4); 
			                            tmp_bit_acs.write_uint(opregtm,12); 
			                            break;
			                        case 5:
			                            tmp_bit_acs.write_uint(target_tp,32); 
			                            tmp_bit_acs.write_str(par); 
			                            tmp_bit_acs.write_uint(equal,32); 
			                            break;
			                        case 6:
			                            tmp_bit_acs.write_uint(gear_idx,12); 
			                            tmp_bit_acs.write_uint(opregtm,12); 
			                            tmp_bit_acs.write_uint(cnt,12); 
			                            break;
			                        case 7:
			                            tmp_bit_acs.write_uint(idx,4); 
			                            tmp_bit_acs.write_uint(opregtm,12); 
			                            break;
			                        case 9:
			                            tmp_bit_acs.write_uint(equal,32); 
                                        // Under subtp 9, day follows equal and is sent as a
                                        // presence bit plus 8 bits when set.
                                        if(day > -9999999){
			                                tmp_bit_acs.write_bool(true); 
                                            tmp_bit_acs.write_uint((uint)day,8); 
                                        }else{
                                            tmp_bit_acs.write_bool(false); 
                                        }
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 80:
							break;
						case 81:
							break;
						case 82:
							break;
						case 83:
							break;
						case 84:
							break;
						case 85:
							break;
						case 86:
							break;
						case 87:
							break;
						case 88:
							break;
						case 89:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 2:
			                            tmp_bit_acs.write_uint(id,12); 
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(id,12); 
			                            break;
			                        case 5:
			                            tmp_bit_acs.write_uint(id,12); 
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 90:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            tmp_bit_acs.write_uint(ltpid,12); 
			                            break;
			                        case 2:
			                            break;
			                        case 3:
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 91:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
		                                // tp 91, 92 and 93 have identical layouts. For subtp 1, a
		                                // cost_tp of zero or less sends nothing after subtp, and
		                                // with no presence bit the length alone shows which case
		                                // was sent.
		                                if(cost_tp > 0){
		                                    tmp_bit_acs.write_uint((uint)cost_tp,4); 
		                                }
			                            break;
			                        case 3:
			                            tmp_bit_acs.write_uint(wear_id,32); 
			                            tmp_bit_acs.write_uint(wear_flag,4); 
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(auto,4); 
			                            break;
			                        case 5:
			                            break;
			                        case 6:
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 92:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
		                                if(cost_tp > 0){
		                                    tmp_bit_acs.write_uint((uint)cost_tp,4); 
		                                }
			                            break;
			                        case 3:
			                            tmp_bit_acs.write_uint(wear_id,32); 
			                            tmp_bit_acs.write_uint(wear_flag,4); 
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(auto,4); 
			                            break;
			                        case 5:
			                            break;
			                        case 6:
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 93:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
		                                if(cost_tp > 0){
		                                    tmp_bit_acs.write_uint((uint)cost_tp,4); 
		                                }
			                            break;
			                        case 3:
			                            tmp_bit_acs.write_uint(wear_id,32); 
			                            tmp_bit_acs.write_uint(wear_flag,4); 
			                            break;
			                        case 4:
			                            tmp_bit_acs.write_uint(auto,4); 
			                            break;
			                        case 5:
			                            break;
			                        case 6:
			                            break;
			                        default:
			                            break;
			                    }
			                }
						    break;
						case 104:
							break;
						case 105:
			                if(subtp>0)
			                {
			                    tmp_bit_acs.write_uint(subtp,4); 
			                    switch(subtp)
			                    {
			                        case 1:
			                            break;
			                        case 2:
			                            tmp_bit_acs.write_uint(id,16); 
			                            tmp_bit_acs.write_uint(cnt,16); 
				                        // Example for subtp 2: id 3, cnt 10, onekey 1 and blvl
				                        // unset give 16 + 16 + 1 + 2 + 1 = 36 bits after subtp.
				                        if(onekey>-9999999)
				                        {
				                            tmp_bit_acs.write_bool(true); 
                                            tmp_bit_acs.write_uint((uint)onekey,2); 
				                        }
				                        else
				                        {
                                            tmp_bit_acs.write_bool(false); 
				                        }

				                        if(blvl>-9999999)
				                        {
				                            tmp_bit_acs.write_bool(true); 
                                            tmp_bit_acs.write_uint((uint)blvl,2); 
				                        }
				                        else
				                        {
                                            tmp_bit_acs.write_bool(false); 
				                        }
			                            break;
			                        case 3:
				                        if(blvl>-9999999)
				                        {
				                            tmp_bit_acs.write_bool(true); 
                                            tmp_bit_acs.write_uint((uint)blvl,2); 
				                        }
				                        else
				                        {
                                            tmp_bit_acs.write_bool(false); 
				                        }
			                            break;
			                        default:
			                            break;
			                    }
			                }else{
			                    DebugTrace.add(2, "c2s subtp err cmd["+255+"] tp["+tp+"]");
			                }
						    break;
						case 107:
			                // tp 107 sends only id, in 32 bits.
			                tmp_bit_acs.write_uint(id,32); 
						    break;
						case 108:
							break;
			            default:
			                break;
			        }
			    }else{
			        // When tp is still the sentinel, no payload bits are written, but the framing
			        // below still runs and returns a packet holding just the leading byte.
			        DebugTrace.add(2, "c2s tp err cmd["+ 255+"]");
			    }
				// Framing starts only after the switch, so the bit buffer is complete before it is
				// copied out.
				System.IO.MemoryStream message_stream=new System.IO.MemoryStream();
				// BitConverter returns four bytes in machine order, and writing only the first
				// keeps a single byte. On little-endian machines that byte equals the value 255.
				byte[] byte_buffer=BitConverter.GetBytes(255);
				message_stream.Write(byte_buffer,0,1);
				message_stream.Write(tmp_bit_acs.byte_ary,0,(int)tmp_bit_acs.get_byte_size());
				byte_buffer = message_stream.ToArray();
				// The length given to the header is the body length plus 2, the size of the ushort
				// header written ahead of the body.
				ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((uint)byte_buffer.Length+2,0));
				ms.WriteBytes(byte_buffer);
				return ms.OutByte();
			}
			/// <summary>
			/// The server's side: tp, and what writebyte puts after it for the rename (1), the pet breeder (31), the level's queries (28: subtp), the investments (13: subtp; 5 costyb; 6 carrlvl, level), the survey (72: subtp; 2 and 3 id; 2 the answers' ques), the Taiji board (48: subtp), the dice board (43: subtp; 2 isbnd, cnt), the day's arena counts (33: subtp; 6 ltpid), the nobility (10: subtp), the shield (45: subtp, type; 46: subtp), the clan's invitation (58: cid, clid) and its acceptance (59: cid), the missed experience got back (41: exp_tp, cost_tp), the charge-back (89: subtp), the educations (26: subtp; 2 id, line, line_lvl), the solo level's sweep (38: subtp, ltpid; 1 fin_cnt, diff_lvl, cost_tp), the wing, magic weapon and guard (91, 92, 93: subtp; 3 wear_id, wear_flag; 4 auto), and 107 (id).
			/// </summary>
			public override Iclient_requst readbyte(BitsArray buff)
			{
				// tp uses the same 8 bits that writebyte writes. Branches are tested in order, and
				// && short-circuits, so the presence bit in the tp 10 test is consumed only when
				// tp is 10. When that bit is false, subtp keeps its old value. A tp with no branch
				// reads nothing more, and fields outside the chosen branch keep their earlier
				// values.
				tp = (int)buff.read_uint(8);
				if (tp == 1)
					name = buff.read_str();
				else if (tp == 31)
				{
					subtp = buff.read_uint(4);
					if (subtp == 2)
						level = buff.read_uint(6);
				}
				else if (tp == 14)
				{
					subtp = buff.read_uint(4);
					if (subtp == 4)
					{
						offline_robot_pick_qual = new List<uint>();
						// The 8-bit count is read once as the loop start and counts down to zero.
						// A zero count therefore leaves a new empty list, never null.
						for (uint n = buff.read_uint(8); n > 0; n--)
							offline_robot_pick_qual.Add(buff.read_uint(8));
					}
					else if (subtp >= 2 && subtp <= 7 && subtp != 6)
					{
						// Subtps 2, 3, 5 and 7 share one 2-bit value. Each conditional assignment
						// stores it only in the field its subtp names and rewrites the other
						// fields with themselves. Example: subtp 5 changes only
						// offline_robot_respawn.
						uint value = buff.read_uint(2);
						is_offline_robot = subtp == 2 ? value : is_offline_robot;
						offline_robot_buyhp = subtp == 3 ? value : offline_robot_buyhp;
						offline_robot_respawn = subtp == 5 ? value : offline_robot_respawn;
						offline_robot_sale = subtp == 7 ? value : offline_robot_sale;
					}
				}
				else if (tp == 28)
				{
					subtp = buff.read_uint(4);
					if (subtp >= 2 && subtp <= 5)
						self_level_iid = buff.read_uint(14);
				}
				else if (tp == 72 && buff.read_bits_available() >= 3)
				{
					// This branch is reached only when at least 3 bits remain. A shorter tp 72
					// message matches no later branch, so subtp and the rest keep their old
					// values.
					subtp = buff.read_uint(3);
					if (subtp == 2 || subtp == 3)
						id = buff.read_uint(8);
					// The 6-bit check matters because writebyte writes nothing after id when ques
					// is null. A message without answers then leaves ques as it was instead of
					// reading past the end.
					if (subtp == 2 && buff.read_bits_available() >= 6)
					{
						ques = new List<msg_ques>();
						for (uint n = buff.read_uint(6); n > 0; n--)
							ques.Add(new msg_ques { id = buff.read_uint(6), choice = buff.read_uint(4) });
					}
				}
				else if (tp == 13)
				{
					subtp = buff.read_uint(4);
					if (subtp == 5)
						costyb = buff.read_uint(32);
					else if (subtp == 6)
					{
						// A false presence bit sets carrlvl to 0. This matches writebyte, which
						// sends the false bit exactly when carrlvl is 0.
						carrlvl = buff.read_bool() ? buff.read_uint(5) : 0;
						level = buff.read_uint(16);
					}
				}
				else if (tp == 39)
				{
					subtp = buff.read_uint(4);
					// subtp, tpid and limit_price are read in that order, so the bits line up with
					// the layout writebyte produces for subtp 1.
					tpid = (int)buff.read_uint(16);
					limit_price = (int)buff.read_uint(16);
				}
				else if (tp == 48)
					subtp = buff.read_uint(2);
				else if (tp == 43)
				{
					subtp = buff.read_uint(3);
					if (subtp == 2)
					{
						isbnd = buff.read_bool();
						cnt = buff.read_uint(7);
					}
				}
				else if (tp == 33)
				{
					subtp = buff.read_uint(4);
					if (subtp == 6)
						ltpid = buff.read_uint(12);
				}
				else if (tp == 57)
				{
					subtp = buff.read_uint(3);
					// Two separate ifs rather than else if, so subtp 3 reads answertype first and
					// then id and flag, in writebyte's order.
					if (subtp >= 1 && subtp <= 4)
						answertype = buff.read_uint(2);
					if (subtp == 3)
					{
						id = buff.read_uint(32);
						flag = buff.read_uint(3);
					}
				}
				else if (tp == 76)
					subtp = buff.read_uint(3);
				else if (tp == 78 || tp == 89)
					subtp = buff.read_uint(4);
				else if (tp == 79)
				{
					// Subtps 4, 6 and 7 each refill opregtm from their own position in the stream,
					// so whichever subtp arrived last decides its value.
					subtp = buff.read_uint(4);
					if (subtp == 4)
					{
						lstp = buff.read_uint(4);
						opregtm = buff.read_uint(12);
					}
					else if (subtp == 5)
					{
						target_tp = buff.read_uint(32);
						par = buff.read_str();
						equal = buff.read_uint(32);
					}
					else if (subtp == 6)
					{
						gear_idx = buff.read_uint(12);
						opregtm = buff.read_uint(12);
						cnt = buff.read_uint(12);
					}
					else if (subtp == 7)
					{
						idx = buff.read_uint(4);
						opregtm = buff.read_uint(12);
					}
					else if (subtp == 9)
						equal = buff.read_uint(32);
				}
				else if (tp == 107)
					id = buff.read_uint(32);
				else if (tp == 30)
				{
					subtp = buff.read_uint(4);
					if (subtp == 3)
						chapter = buff.read_uint(6);
					else if (subtp == 4)
						ltpid = buff.read_uint(12);
				}
				else if (tp == 38)
				{
					subtp = buff.read_uint(4);
					// ltpid is read before the subtp test because writebyte puts it directly after
					// subtp for both subtp 1 and subtp 2.
					ltpid = buff.read_uint(12);
					if (subtp == 1)
					{
						fin_cnt = buff.read_uint(6);
						diff_lvl = buff.read_uint(4);
						// A false presence bit sets cost_tp back to the sentinel, so a later
						// writebyte sends the false bit again rather than a stale value.
						cost_tp = buff.read_bool() ? (int)buff.read_uint(3) : -9999999;
					}
				}
				else if (tp == 41)
				{
					exp_tp = buff.read_uint(5);
					// Both fields are read with no presence bit, matching the unconditional 5-bit
					// and 3-bit writes for tp 41.
					cost_tp = (int)buff.read_uint(3);
				}
				else if (tp == 44)
				{
					subtp = buff.read_uint(3);
					if (subtp == 1)
					{
						add_time_id = buff.read_uint(8);
						buy_cnt = buff.read_uint(8);
					}
				}
				else if (tp == 58)
				{
					// clid follows cid directly, in the 24-bit then 20-bit order used for tp 58.
					cid = buff.read_uint(24);
					clid = buff.read_uint(20);
				}
				else if (tp == 59)
					cid = buff.read_uint(24);
				else if (tp == 26)
				{
					subtp = buff.read_uint(4);
					if (subtp == 2)
					{
						// Only subtp 2 reads the 36-bit id, line and line_lvl head. For other tp
						// 26 subtps these fields keep their earlier values.
						id = buff.read_uint(12);
						line = buff.read_uint(12);
						line_lvl = buff.read_uint(12);
					}
				}
				else if (tp == 91 || tp == 92 || tp == 93)
				{
					subtp = buff.read_uint(4);
					if (subtp == 3)
					{
						// tp 91, 92 and 93 share this branch because writebyte gives them
						// identical layouts.
						wear_id = buff.read_uint(32);
						wear_flag = buff.read_uint(4);
					}
					else if (subtp == 4)
						auto = buff.read_uint(4);
				}
				else if (tp == 10 && buff.read_bool())
					subtp = buff.read_uint(2);
				else if (tp == 64)
				{
					subtp = buff.read_uint(3);
					if (subtp == 2)
						nobtp = buff.read_uint(4);
				}
				else if (tp == 45 || tp == 46)
				{
					subtp = buff.read_uint(3);
					// tp 45 and tp 46 both read a 3-bit subtp, but only tp 45 with subtp 1 or 2
					// goes on to read type.
					if (tp == 45 && (subtp == 1 || subtp == 2))
						type = buff.read_uint(3);
				}
				else if (tp == 47)
					monid = buff.read_uint(32);
				// Returning the same object lets the caller use the filled fields directly.
				return this;
			}
		};
}
