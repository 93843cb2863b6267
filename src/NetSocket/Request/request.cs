/*
 * Client-to-server request messages, one class per request, covering mail, chat, lottery,
 * marriage, buddies, arena ladder and pets. Each class carries the same numeric id in its
 * MessagePortal attribute, its t_msg_type constant and the msg_type_ it sets in its constructor.
 * writebyte packs the public fields into a BitsArray in a fixed order, puts a one-byte code in
 * front, and writes a ushort header and that package into the inherited ms buffer. readbyte pulls
 * the same fields back out of a BitsArray in the same order. Optional ints use -9999999 plus a
 * presence bit, optional bools use a null Cross.Variant, and several messages let a tp value
 * choose which fields follow, so writer and reader must stay in step bit for bit.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NetSocket.Request{
			/// <summary>
			/// Requests a list of mail. begin and cnt share one presence bit, so cnt is only sent
			/// when begin is set above the sentinel. glbmail has its own presence bit and a 2-bit
			/// value, 0 to 3.
			/// </summary>
			[MessagePortal(60152)]
			public class c2s_get_mail_list:Protocol_base
			{
				/// <summary>
				/// Matches the MessagePortal id and the msg_type_ set in the constructor. All three
				/// should change together.
				/// </summary>
				public const ushort t_msg_type = 60152;
				public uint cnt;
				/// <summary>
				/// -9999999 means "not set". writebyte tests "&gt; -9999999", so any larger value,
				/// negatives included, counts as present and is cast to uint.
				/// </summary>
				public int begin = -9999999;
				public int glbmail = -9999999;
				/// <summary>
				/// Stores the message id on the base so the base class sees the same id the
				/// attribute declares.
				/// </summary>
				public c2s_get_mail_list():base()
				{
					msg_type_	= 60152;
				}
				
				/// <summary>
				/// Builds the package in three steps. The fields are packed into a BitsArray, then
				/// a single code byte is placed in front, then the ushort header and the package go
				/// into ms, whose bytes are returned. base.writebyte() is called before anything is
				/// written to ms.
				/// </summary>
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					// A true flag is followed by begin and then cnt, 8 bits each. A false flag is
					// a single bit and nothing follows it.
					if(begin > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)begin,8);
						ba.write_uint(cnt,8);
					}
					else
					{
						ba.write_bool(false);
					}
					// glbmail is tested on its own, so it can be sent with or without begin.
					if(glbmail > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)glbmail,2);
					}
					else
					{
						ba.write_bool(false);
					}
					MemoryStream memoryStream = new MemoryStream();
					// BitConverter.GetBytes(152) gives the int's four bytes and only the first is
					// written. On a little-endian machine that byte is 152 itself, which is the id
					// 60152 less 60000; every class here follows the same pattern.
					byte[] pkg_msg_type = BitConverter.GetBytes(152);
					memoryStream.Write(pkg_msg_type,0,1);
					// Only get_byte_size() bytes of byte_ary are copied, so spare capacity in the
					// backing array never reaches the package.
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					// The length given to make_rpc_pkg_header is the code byte plus the packed
					// bytes plus 2, the size of the ushort header. For example, 1 code byte and 3
					// packed bytes give 6. The second argument is 0 in every class here.
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				/// <summary>
				/// Reads in writebyte's order: flag, then begin and cnt, then flag, then glbmail.
				/// When a flag is false the field keeps whatever value it already held, so a reused
				/// instance can carry older values.
				/// </summary>
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					if(buff.read_bool())
					{
						begin = (int)buff.read_uint(8);
						cnt = buff.read_uint(8);
					}
					if(buff.read_bool())
					{
						glbmail = (int)buff.read_uint(2);
					}
					return this;
				}
			}
			/// <summary>
			/// Requests one mail. mailid is always sent as a full 32-bit value and is followed by
			/// an optional 2-bit glbmail with its own presence bit.
			/// </summary>
			[MessagePortal(60153)]
			public class c2s_get_mail:Protocol_base
			{
				public const ushort t_msg_type = 60153;
				public uint mailid;
				public int glbmail = -9999999;
				public c2s_get_mail():base()
				{
					msg_type_	= 60153;
				}
				
				/// <summary>
				/// Same framing as c2s_get_mail_list, with code byte 153. mailid comes first, so
				/// its bit position never depends on glbmail.
				/// </summary>
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(mailid,32);
					if(glbmail > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)glbmail,2);
					}
					else
					{
						ba.write_bool(false);
					}
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(153);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				/// <summary>
				/// Takes mailid first, then glbmail only when its presence bit is true.
				/// </summary>
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					mailid = buff.read_uint(32);
					if(buff.read_bool())
					{
						glbmail = (int)buff.read_uint(2);
					}
					return this;
				}
			}
			/// <summary>
			/// Uses the same body layout as c2s_get_mail, a 32-bit mailid and an optional 2-bit
			/// glbmail; only the id 60154 and code byte 154 differ.
			/// </summary>
			[MessagePortal(60154)]
			public class c2s_get_mail_item:Protocol_base
			{
				public const ushort t_msg_type = 60154;
				public uint mailid;
				public int glbmail = -9999999;
				public c2s_get_mail_item():base()
				{
					msg_type_	= 60154;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					// mailid is unconditional, so a zero mailid is still sent as 32 zero bits.
					ba.write_uint(mailid,32);
					if(glbmail > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)glbmail,2);
					}
					else
					{
						ba.write_bool(false);
					}
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(154);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					// Same read order as writebyte: mailid, then the glbmail flag and value.
					mailid = buff.read_uint(32);
					if(buff.read_bool())
					{
						glbmail = (int)buff.read_uint(2);
					}
					return this;
				}
			}
			/// <summary>
			/// Sends a mail. A 24-bit tocid is followed by title and msg, both written by
			/// write_str.
			/// </summary>
			[MessagePortal(60155)]
			public class c2s_send_mail:Protocol_base
			{
				public const ushort t_msg_type = 60155;
				public uint tocid;
				public string title;
				public string msg;
				public c2s_send_mail():base()
				{
					msg_type_	= 60155;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					// tocid gets 24 bits, the same width used for cid fields in the other
					// messages.
					ba.write_uint(tocid,24);
					// The strings follow the fixed-width field, so a reader must take tocid before
					// either string and title before msg.
					ba.write_str(title);
					ba.write_str(msg);
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(155);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Locks or unlocks a mail. The body is a 32-bit mailid followed by one bit for islock,
			/// 33 bits in all.
			/// </summary>
			[MessagePortal(60156)]
			public class c2s_lock_mail:Protocol_base
			{
				public const ushort t_msg_type = 60156;
				public uint mailid;
				public bool islock;
				public c2s_lock_mail():base()
				{
					msg_type_	= 60156;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(mailid,32);
					ba.write_bool(islock);
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(156);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Deletes a mail. The body is only the 32-bit mailid; with 4 packed bytes the package
			/// is 5 bytes and the header length is 7.
			/// </summary>
			[MessagePortal(60158)]
			public class c2s_del_mail:Protocol_base
			{
				public const ushort t_msg_type = 60158;
				public uint mailid;
				public c2s_del_mail():base()
				{
					msg_type_	= 60158;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(mailid,32);
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(158);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					// Reads the same single 32-bit field that writebyte packs.
					mailid = buff.read_uint(32);
					return this;
				}
			}
			/// <summary>
			/// Chat message with a nested optional layout. The broadcast payloads auc_broad and
			/// itm_broad are only reachable inside the sub_tp branch.
			/// </summary>
			[MessagePortal(60160)]
			public class c2s_chat_msg:Protocol_base
			{
				public const ushort t_msg_type = 60160;
				public uint tp;
				public int cid = -9999999;
				/// <summary>
				/// bool has no spare value to act as a sentinel, so withtid_flag says whether
				/// withtid is present at all.
				/// </summary>
				public bool withtid_flag;
				public bool withtid;
				public int sub_tp = -9999999;
				public auc_broadC auc_broad;
				public List<itm_broadC> itm_broad;
				public string msg;
				public c2s_chat_msg():base()
				{
					msg_type_	= 60160;
				}
				
				/// <summary>
				/// Field order is a 4-bit tp, then optional 24-bit cid, then optional withtid, then
				/// optional 4-bit sub_tp and the blocks nested under it, and finally msg.
				/// </summary>
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(tp,4);
					if(cid > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)cid,24);
					}
					else
					{
						ba.write_bool(false);
					}
					// When withtid_flag is false only one false bit is sent and the value of
					// withtid is ignored.
					if(withtid_flag)
					{
						ba.write_bool(true);
						ba.write_bool(withtid);
					}
					else
					{
						ba.write_bool(false);
					}
					// If sub_tp stays at the sentinel, neither auc_broad nor itm_broad is written
					// even when they are set, and the reader will not look for them.
					if(sub_tp > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)sub_tp,4);
						// After its presence bit, auc_broad packs 32+16+1+16+16+5+24 = 110 bits in
						// the order the reader's initializer expects.
						if(auc_broad != null)
						{
							ba.write_bool(true);
							ba.write_uint(auc_broad.itm_id,32);
							ba.write_uint(auc_broad.itm_tpid,16);
							ba.write_bool(auc_broad.itm_bnd);
							ba.write_uint(auc_broad.itm_cnt,16);
							ba.write_uint(auc_broad.itm_price,16);
							ba.write_uint(auc_broad.flvl,5);
							ba.write_uint(auc_broad.cid,24);
						}
						else
						{
							ba.write_bool(false);
						}
						// A null list and an empty list both go out as one false bit, so an empty
						// list comes back as null on the reading side.
						if(itm_broad != null && itm_broad.Count > 0)
						{
							ba.write_bool(true);
							int num_itm_broad = itm_broad.Count;
							int i = 0;
							// The item count gets 8 bits. Each item is 32+16+5 bits plus a
							// presence bit for flvl_exp and, when set, 32 more bits, so one item
							// without flvl_exp costs 54 bits.
							ba.write_uint((uint)num_itm_broad,8);
							for(i = 0;i < num_itm_broad;++i)
							{
								itm_broadC itm_broad_i = itm_broad[i];
								ba.write_uint(itm_broad_i.itm_id,32);
								ba.write_uint(itm_broad_i.itm_tpid,16);
								ba.write_uint(itm_broad_i.flvl,5);
								// flvl_exp uses the same sentinel rule as the top-level optional
								// ints.
								if(itm_broad_i.flvl_exp > -9999999)
								{
									ba.write_bool(true);
									ba.write_uint((uint)itm_broad_i.flvl_exp,32);
								}
								else
								{
									ba.write_bool(false);
								}
							}
						}
						else
						{
							ba.write_bool(false);
						}
					}
					else
					{
						ba.write_bool(false);
					}
					// msg is always written last, after every optional part, so its position
					// depends on all the flags before it.
					ba.write_str(msg);
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(160);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					tp = buff.read_uint(4);
					if(buff.read_bool())
					{
						cid = (int)buff.read_uint(24);
					}
					// withtid_flag is taken straight from the wire bit, so after a read it
					// reflects whether withtid was actually sent.
					withtid_flag = buff.read_bool();
					if(withtid_flag)
					{
						withtid = buff.read_bool();
					}
					if(buff.read_bool())
					{
						sub_tp = (int)buff.read_uint(4);
						if(buff.read_bool())
						{
							// Object initializers evaluate left to right, so the reads happen in
							// member order and match the write order: itm_id, itm_tpid, itm_bnd,
							// itm_cnt, itm_price, flvl, cid.
							auc_broad = new auc_broadC { itm_id = buff.read_uint(32), itm_tpid = buff.read_uint(16), itm_bnd = buff.read_bool(), itm_cnt = buff.read_uint(16), itm_price = buff.read_uint(16), flvl = buff.read_uint(5), cid = buff.read_uint(24) };
						}
						if(buff.read_bool())
						{
							uint num_itm_broad = buff.read_uint(8);
							// A new list is built on each read, so items from an earlier read are
							// not kept.
							itm_broad = new List<itm_broadC>();
							for(uint i = 0;i < num_itm_broad;++i)
							{
								itm_broadC itm_broad_i = new itm_broadC { itm_id = buff.read_uint(32), itm_tpid = buff.read_uint(16), flvl = buff.read_uint(5) };
								if(buff.read_bool())
								{
									itm_broad_i.flvl_exp = (int)buff.read_uint(32);
								}
								itm_broad.Add(itm_broad_i);
							}
						}
					}
					// msg is read after all optional blocks, mirroring writebyte.
					msg = buff.read_str();
					return this;
				}
			}
			/// <summary>
			/// Lottery request with eight independent optional fields, each behind its own presence
			/// bit. The ints use the -9999999 sentinel and use_itm2yb and change_all use null; for
			/// those two only their _bool value is sent.
			/// </summary>
			[MessagePortal(60162)]
			public class c2s_lottery:Protocol_base
			{
				public const ushort t_msg_type = 60162;
				public int lolvl = -9999999;
				public int cnt = -9999999;
				public int usetp = -9999999;
				public Cross.Variant use_itm2yb;
				public int tp = -9999999;
				public int idx = -9999999;
				public int tpid = -9999999;
				public Cross.Variant change_all;
				public c2s_lottery():base()
				{
					msg_type_	= 60162;
				}
				
				/// <summary>
				/// Widths in order are lolvl 8, cnt 10, usetp 6, use_itm2yb 1, tp 4, idx 6, tpid 32
				/// and change_all 1 bits. With nothing set the body is eight false bits.
				/// </summary>
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					if(lolvl > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)lolvl,8);
					}
					else
					{
						ba.write_bool(false);
					}
					if(cnt > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)cnt,10);
					}
					else
					{
						ba.write_bool(false);
					}
					if(usetp > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)usetp,6);
					}
					else
					{
						ba.write_bool(false);
					}
					// A non-null Variant always sends its _bool, so a Variant built from false
					// still differs on the wire from no Variant.
					if(use_itm2yb != null)
					{
						ba.write_bool(true);
						ba.write_bool(use_itm2yb._bool);
					}
					else
					{
						ba.write_bool(false);
					}
					if(tp > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)tp,4);
					}
					else
					{
						ba.write_bool(false);
					}
					if(idx > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)idx,6);
					}
					else
					{
						ba.write_bool(false);
					}
					if(tpid > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)tpid,32);
					}
					else
					{
						ba.write_bool(false);
					}
					if(change_all != null)
					{
						ba.write_bool(true);
						ba.write_bool(change_all._bool);
					}
					else
					{
						ba.write_bool(false);
					}
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(162);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				/// <summary>
				/// Every absent field is reset to its sentinel or to null, so after this read an
				/// instance holds only what this message carried.
				/// </summary>
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					lolvl = buff.read_bool() ? (int)buff.read_uint(8) : -9999999;
					cnt = buff.read_bool() ? (int)buff.read_uint(10) : -9999999;
					usetp = buff.read_bool() ? (int)buff.read_uint(6) : -9999999;
					// The flag is read before the value; the ternary only evaluates the second
					// read_bool when the flag is true.
					use_itm2yb = buff.read_bool() ? new Cross.Variant(buff.read_bool()) : null;
					tp = buff.read_bool() ? (int)buff.read_uint(4) : -9999999;
					idx = buff.read_bool() ? (int)buff.read_uint(6) : -9999999;
					tpid = buff.read_bool() ? (int)buff.read_uint(32) : -9999999;
					change_all = buff.read_bool() ? new Cross.Variant(buff.read_bool()) : null;
					return this;
				}
			}
			/// <summary>
			/// Requests lottery log entries. A 4-bit tp is followed by an optional 8-bit lolvl,
			/// then a 32-bit curid that is always sent.
			/// </summary>
			[MessagePortal(60163)]
			public class c2s_get_lottery_log:Protocol_base
			{
				public const ushort t_msg_type = 60163;
				public uint tp;
				public int lolvl = -9999999;
				public uint curid;
				public c2s_get_lottery_log():base()
				{
					msg_type_	= 60163;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(tp,4);
					if(lolvl > -9999999)
					{
						ba.write_bool(true);
						ba.write_uint((uint)lolvl,8);
					}
					else
					{
						ba.write_bool(false);
					}
					// Because curid comes after the optional lolvl, it starts at bit 5 when lolvl
					// is absent and at bit 13 when present.
					ba.write_uint(curid,32);
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(163);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					tp = buff.read_uint(4);
					lolvl = buff.read_bool() ? (int)buff.read_uint(8) : -9999999;
					curid = buff.read_uint(32);
					return this;
				}
			}
			/// <summary>
			/// tp chooses which single 4-bit field follows it: none for 1, lotpt_lvl for 2, and
			/// routlvl for every other value, including 0.
			/// </summary>
			[MessagePortal(60164)]
			public class c2s_lotpt:Protocol_base
			{
				public const ushort t_msg_type = 60164;
				public uint tp;
				public uint lotpt_lvl;
				public uint routlvl;
				public c2s_lotpt():base()
				{
					msg_type_	= 60164;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					// tp has 4 bits, so only 0 to 15 can be represented.
					ba.write_uint(tp,4);
					if(tp == 1)
					{
					}
					else
					if(tp == 2)
					{
						ba.write_uint(lotpt_lvl,4);
					}
					else
					{
						ba.write_uint(routlvl,4);
					}
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(164);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// wsid is sent only when tp is 3, and the reader checks the same tp value before
			/// taking its 4 bits.
			/// </summary>
			[MessagePortal(60166)]
			public class c2s_worship_res:Protocol_base
			{
				public const ushort t_msg_type = 60166;
				public uint tp;
				public uint wsid;
				public c2s_worship_res():base()
				{
					msg_type_	= 60166;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(tp,4);
					if(tp == 3)
					{
						ba.write_uint(wsid,4);
					}
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(166);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					tp = buff.read_uint(4);
					if(tp == 3)
					{
						wsid = buff.read_uint(4);
					}
					return this;
				}
			}
			/// <summary>
			/// Marriage request. A 5-bit tp (0 to 31) selects the body, and values with no branch
			/// (0, 2, 6, 10, 13 to 15, and 19 up) send tp alone. Widths shift by branch: cnt has 6
			/// bits for tp 1, 10 for 4 and 5, and 12 for 16; id has 16 bits for 4 and 5 but 32 for
			/// 11.
			/// </summary>
			[MessagePortal(60167)]
			public class c2s_marry:Protocol_base
			{
				public const ushort t_msg_type = 60167;
				public uint tp;
				public uint startid;
				public uint cnt;
				public uint ask;
				public uint cid;
				public uint id;
				public bool agree;
				public uint dlgid;
				public bool req;
				public Cross.Variant force;
				public uint itmtpid;
				public uint tpid;
				public bool autobuy;
				/// <summary>
				/// tarcid is only sent for tp 16, and only when above the sentinel.
				/// </summary>
				public int tarcid = -9999999;
				public uint end_idx;
				public c2s_marry():base()
				{
					msg_type_	= 60167;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(tp,5);
					if(tp == 1)
					{
						ba.write_uint(startid,24);
						ba.write_uint(cnt,6);
					}
					else
					if(tp == 3)
					{
						// ask gets a single bit, so it has room for 0 or 1 only.
						ba.write_uint(ask,1);
					}
					else
					if(tp == 4)
					{
						ba.write_uint(cid,24);
						ba.write_uint(id,16);
						ba.write_uint(cnt,10);
					}
					else
					if(tp == 5)
					{
						// tp 5 carries the tp 4 fields with agree inserted after cid; readbyte
						// handles both in one branch for that reason.
						ba.write_uint(cid,24);
						ba.write_bool(agree);
						ba.write_uint(id,16);
						ba.write_uint(cnt,10);
					}
					else
					if(tp == 7)
					{
						ba.write_uint(dlgid,4);
					}
					else
					if(tp == 8)
					{
						// req is always sent for tp 8, while force adds a presence bit and, if
						// non-null, one value bit.
						ba.write_bool(req);
						if(force != null)
						{
							ba.write_bool(true);
							ba.write_bool(force._bool);
						}
						else
						{
							ba.write_bool(false);
						}
					}
					else
					if(tp == 9)
					{
						ba.write_bool(agree);
					}
					else
					if(tp == 11)
					{
						ba.write_uint(id,32);
					}
					else
					if(tp == 12)
					{
						ba.write_uint(itmtpid,16);
					}
					else
					if(tp == 16)
					{
						ba.write_uint(tpid,16);
						ba.write_uint(cnt,12);
						ba.write_bool(autobuy);
						if(tarcid > -9999999)
						{
							ba.write_bool(true);
							ba.write_uint((uint)tarcid,24);
						}
						else
						{
							ba.write_bool(false);
						}
					}
					else
					if(tp == 17)
					{
						// tp 17 and 18 share one layout, an 8-bit end_idx, and readbyte reads them
						// in one branch.
						ba.write_uint(end_idx,8);
					}
					else
					if(tp == 18)
					{
						ba.write_uint(end_idx,8);
					}
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(167);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				/// <summary>
				/// Fields that do not belong to the chosen tp branch keep their current values, and
				/// unlisted tp values read nothing further.
				/// </summary>
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					tp = buff.read_uint(5);
					if (tp == 1)
					{
						startid = buff.read_uint(24);
						cnt = buff.read_uint(6);
					}
					else if (tp == 3)
						ask = buff.read_uint(1);
					else if (tp == 4 || tp == 5)
					{
						cid = buff.read_uint(24);
						if (tp == 5)
							agree = buff.read_bool();
						id = buff.read_uint(16);
						cnt = buff.read_uint(10);
					}
					else if (tp == 7)
						dlgid = buff.read_uint(4);
					else if (tp == 8)
					{
						req = buff.read_bool();
						if (buff.read_bool())
							force = buff.read_bool();
					}
					else if (tp == 9)
						agree = buff.read_bool();
					else if (tp == 11)
						id = buff.read_uint(32);
					else if (tp == 12)
						itmtpid = buff.read_uint(16);
					else if (tp == 16)
					{
						tpid = buff.read_uint(16);
						cnt = buff.read_uint(12);
						autobuy = buff.read_bool();
						if (buff.read_bool())
							tarcid = (int)buff.read_uint(24);
					}
					else if (tp == 17 || tp == 18)
						end_idx = buff.read_uint(8);
					return this;
				}
			}
			/// <summary>
			/// Adds a buddy. The body is a 24-bit cid and a 4-bit type, 28 bits in all.
			/// </summary>
			[MessagePortal(60170)]
			public class c2s_add_buddy:Protocol_base
			{
				public const ushort t_msg_type = 60170;
				public uint cid;
				public uint type;
				public c2s_add_buddy():base()
				{
					msg_type_	= 60170;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(cid,24);
					ba.write_uint(type,4);
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(170);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					cid = buff.read_uint(24);
					type = buff.read_uint(4);
					return this;
				}
			}
			/// <summary>
			/// Removes a buddy with the same 24-bit cid and 4-bit type layout as c2s_add_buddy;
			/// only the id and code byte 171 differ.
			/// </summary>
			[MessagePortal(60171)]
			public class c2s_rmv_buddy:Protocol_base
			{
				public const ushort t_msg_type = 60171;
				public uint cid;
				public uint type;
				public c2s_rmv_buddy():base()
				{
					msg_type_	= 60171;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(cid,24);
					ba.write_uint(type,4);
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(171);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					cid = buff.read_uint(24);
					type = buff.read_uint(4);
					return this;
				}
			}
			/// <summary>
			/// Requests a buddy list; the body is only the 4-bit type.
			/// </summary>
			[MessagePortal(60172)]
			public class c2s_get_buddy:Protocol_base
			{
				public const ushort t_msg_type = 60172;
				public uint type;
				public c2s_get_buddy():base()
				{
					msg_type_	= 60172;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					ba.write_uint(type,4);
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(172);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					type = buff.read_uint(4);
					return this;
				}
			}
			/// <summary>
			/// Requests online buddies with a type whose presence is implied by length rather than
			/// by a flag bit.
			/// </summary>
			[MessagePortal(60174)]
			public class c2s_get_buddy_ol:Protocol_base
			{
				public const ushort t_msg_type = 60174;
				public uint type;
				public c2s_get_buddy_ol():base()
				{
					msg_type_	= 60174;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					// A zero type sends no bits at all, so 0 and absent are the same on the wire.
					if(type > 0)
					{
						ba.write_uint(type,4);
					}
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(174);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					// The reader takes type only when at least 4 bits remain. An empty body
					// therefore leaves type at its current value instead of reading past the end.
					if(buff.read_bits_available() >= 4)
					{
						type = buff.read_uint(4);
					}
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is code byte 175 alone. If get_byte_size reports 0
			/// for the empty BitsArray, the header length is 1+2 = 3.
			/// </summary>
			[MessagePortal(60175)]
			public class c2s_fetch_cong_exp:Protocol_base
			{
				public const ushort t_msg_type = 60175;
				public c2s_fetch_cong_exp():base()
				{
					msg_type_	= 60175;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(175);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is only code byte 176 behind the header.
			/// </summary>
			[MessagePortal(60176)]
			public class c2s_cong_lvl_up:Protocol_base
			{
				public const ushort t_msg_type = 60176;
				public c2s_cong_lvl_up():base()
				{
					msg_type_	= 60176;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(176);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Arena ladder request. An optional tp is written with write_int, a signed 8-bit
			/// value, and it selects further fields. tp 2 adds two 20-bit indices, tp 4 adds an
			/// optional 2-bit insert and tp 8 adds an optional 6-bit count; other values add
			/// nothing.
			/// </summary>
			[MessagePortal(60177)]
			public class c2s_olarena_ladder:Protocol_base
			{
				public const ushort t_msg_type = 60177;
				public int tp = -9999999;
				public uint begin_idx;
				public uint end_idx;
				public int insert = -9999999;
				public uint count;
				public c2s_olarena_ladder():base()
				{
					msg_type_	= 60177;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					if(tp > -9999999)
					{
						ba.write_bool(true);
						ba.write_int(tp,8);
						if(tp == 1)
						{
						}
						else
						if(tp == 2)
						{
							ba.write_uint(begin_idx,20);
							ba.write_uint(end_idx,20);
						}
						else
						if(tp == 3)
						{
						}
						else
						if(tp == 4)
						{
							// insert has its own presence bit inside the tp 4 branch, using the
							// sentinel rule.
							if(insert > -9999999)
							{
								ba.write_bool(true);
								ba.write_uint((uint)insert,2);
							}
							else
							{
								ba.write_bool(false);
							}
						}
						else
						if(tp == 5)
						{
						}
						else
						if(tp == 6)
						{
						}
						else
						if(tp == 7)
						{
						}
						else
						if(tp == 8)
						{
							// count uses 0 rather than the sentinel to mean absent, so a count of
							// 0 cannot be sent. With 6 bits the largest value is 63.
							if(count > 0)
							{
								ba.write_bool(true);
								ba.write_uint(count,6);
							}
							else
							{
								ba.write_bool(false);
							}
						}
						else
						if(tp == 9)
						{
						}
					}
					else
					{
						ba.write_bool(false);
					}
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(177);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				/// <summary>
				/// Mirrors writebyte's branches. The &amp;&amp; short-circuits, so the presence bit
				/// for insert or count is consumed only when tp is 4 or 8, just as writebyte only
				/// writes it then.
				/// </summary>
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					if(buff.read_bool())
					{
						tp = buff.read_int(8);
						if(tp == 2)
						{
							begin_idx = buff.read_uint(20);
							end_idx = buff.read_uint(20);
						}
						else if(tp == 4 && buff.read_bool())
							insert = (int)buff.read_uint(2);
						else if(tp == 8 && buff.read_bool())
							count = buff.read_uint(6);
					}
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is only code byte 178 behind the header.
			/// </summary>
			[MessagePortal(60178)]
			public class c2s_pet_ladder:Protocol_base
			{
				public const ushort t_msg_type = 60178;
				public c2s_pet_ladder():base()
				{
					msg_type_	= 60178;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(178);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is only code byte 180 behind the header.
			/// </summary>
			[MessagePortal(60180)]
			public class c2s_rmv_pet:Protocol_base
			{
				public const ushort t_msg_type = 60180;
				public c2s_rmv_pet():base()
				{
					msg_type_	= 60180;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(180);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is only code byte 181 behind the header.
			/// </summary>
			[MessagePortal(60181)]
			public class c2s_set_curpet:Protocol_base
			{
				public const ushort t_msg_type = 60181;
				public c2s_set_curpet():base()
				{
					msg_type_	= 60181;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(181);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is only code byte 182 behind the header.
			/// </summary>
			[MessagePortal(60182)]
			public class c2s_set_petname:Protocol_base
			{
				public const ushort t_msg_type = 60182;
				public c2s_set_petname():base()
				{
					msg_type_	= 60182;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(182);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is only code byte 183 behind the header.
			/// </summary>
			[MessagePortal(60183)]
			public class c2s_get_pets:Protocol_base
			{
				public const ushort t_msg_type = 60183;
				public c2s_get_pets():base()
				{
					msg_type_	= 60183;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(183);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is only code byte 184 behind the header.
			/// </summary>
			[MessagePortal(60184)]
			public class c2s_trans_pet_exp:Protocol_base
			{
				public const ushort t_msg_type = 60184;
				public c2s_trans_pet_exp():base()
				{
					msg_type_	= 60184;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					byte[] pkg_msg_type = BitConverter.GetBytes(184);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
			/// <summary>
			/// Carries no fields; the package is only code byte 185 behind the header.
			/// </summary>
			[MessagePortal(60185)]
			public class c2s_pet_call:Protocol_base
			{
				public const ushort t_msg_type = 60185;
				public c2s_pet_call():base()
				{
					msg_type_	= 60185;
				}
				
				public override byte[] writebyte(){
					base.writebyte();
					BitsArray ba = new BitsArray();
					MemoryStream memoryStream = new MemoryStream();
					// As in every class here, the code byte is the id less 60000, so 60185 gives
					// 185.
					byte[] pkg_msg_type = BitConverter.GetBytes(185);
					memoryStream.Write(pkg_msg_type,0,1);
					memoryStream.Write(ba.byte_ary,0,(int)ba.get_byte_size());
					pkg_msg_type = memoryStream.ToArray();
					ms.WriteBytes((ushort)make_rpc_pkg_header(( uint )(pkg_msg_type.Length+2),0));
					ms.WriteBytes(pkg_msg_type);
					return ms.OutByte();
				}
	
				public override Iclient_requst readbyte(BitsArray buff)
				{
					base.readbyte(buff);
					return this;
				}
			}
}
