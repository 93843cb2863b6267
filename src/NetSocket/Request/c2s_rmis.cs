/*
 * Encodes and decodes request 60108, whose form is chosen by tp. tp 0 sends an empty body;
 * otherwise tp goes in 4 bits and each tp adds its own fields, and readbyte tests the same tp
 * values to read them back. tp 2 is the largest form, with an id, a quality and three optional
 * parts marked by presence bits. bcnt and bqual use -9999999 as unset, and refresh_awad_qual uses
 * null.
 */
using System;
using System.IO;

namespace NetSocket.Request
{
	[MessagePortalAttribute(60108)]
	public class c2s_rmis : Protocol_base
	{
		public const ushort t_msg_type = 60108;
		public uint tp;
		public uint id;
		public uint rqualid;
		public uint toqual;
		public Cross.Variant refresh_awad_qual;
		public uint mis_skil;
		public uint misid;
		public bool double_;
		public uint rmisarryid;
		/// <summary>
		/// Both start at -9999999, which writebyte treats as absent.
		/// </summary>
		public int bcnt = -9999999;
		public int bqual = -9999999;

		public c2s_rmis()
		{
			this.msg_type_ = 60108;
		}

		public override byte[] writebyte()
		{
			base.writebyte();
			BitsArray m_stream = new BitsArray();
			// Skipping tp 0 entirely leaves an empty body, which readbyte detects by having fewer
			// than 4 bits left.
			if (this.tp > 0u)
			{
				m_stream.write_uint(this.tp, 4);
				if (this.tp == 1u)
				{
					m_stream.write_uint(this.id, 16);
				}
				else if (this.tp == 2u)
				{
					m_stream.write_uint(this.id, 16);
					m_stream.write_uint(this.rqualid, 3);
					// toqual is sent only together with bcnt, so when bcnt is unset toqual is not
					// sent even if it was assigned.
					if (this.bcnt > -9999999)
					{
						m_stream.write_bool(true);
						m_stream.write_uint((uint)this.bcnt, 12);
						m_stream.write_uint(this.toqual, 3);
					}
					else
					{
						m_stream.write_bool(false);
					}
					if (this.bqual > -9999999)
					{
						m_stream.write_bool(true);
						m_stream.write_uint((uint)this.bqual, 3);
					}
					else
					{
						m_stream.write_bool(false);
					}
					// Only the variant's bool is sent. With all three optionals present, tp 2
					// packs 4 + 16 + 3 + 1 + 12 + 3 + 1 + 3 + 1 + 1 = 45 bits.
					if (this.refresh_awad_qual != null)
					{
						m_stream.write_bool(true);
						m_stream.write_bool((bool)this.refresh_awad_qual);
					}
					else
					{
						m_stream.write_bool(false);
					}
				}
				else if (this.tp == 3u)
				{
					// tp 3 and 7 both send mis_skil in 8 bits, and tp 12, 14 and 15 each send
					// rmisarryid in 16 bits.
					m_stream.write_uint(this.mis_skil, 8);
				}
				else if (this.tp == 5u)
				{
					m_stream.write_uint(this.misid, 16);
				}
				else if (this.tp == 7u)
				{
					m_stream.write_uint(this.mis_skil, 8);
				}
				else if (this.tp == 9u)
				{
					// tp 9 adds the double_ flag after the 16-bit id, 21 bits in all.
					m_stream.write_uint(this.id, 16);
					m_stream.write_bool(this.double_);
				}
				else if (this.tp == 10u)
				{
					m_stream.write_uint(this.id, 16);
				}
				else if (this.tp == 12u)
				{
					m_stream.write_uint(this.rmisarryid, 16);
				}
				else if (this.tp == 14u)
				{
					m_stream.write_uint(this.rmisarryid, 16);
				}
				else if (this.tp == 15u)
				{
					m_stream.write_uint(this.rmisarryid, 16);
				}
			}
			MemoryStream tmp = new MemoryStream();
			byte[] t_buff = System.BitConverter.GetBytes(108);
			tmp.Write(t_buff, 0, 1);
			tmp.Write(m_stream.byte_ary, 0, (int)m_stream.get_byte_size());
			t_buff = tmp.ToArray();
			ms.WriteBytes((ushort)Protocol_base.make_rpc_pkg_header((uint)(t_buff.Length + 2), 0u));
			ms.WriteBytes(t_buff);
			return ms.OutByte();
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			// A body too short to hold tp leaves every field as it was.
			if (buff.read_bits_available() < 4)
				return this;
			tp = buff.read_uint(4);
			if (tp == 1u || tp == 10u)
				id = buff.read_uint(16);
			else if (tp == 2u)
			{
				id = buff.read_uint(16);
				rqualid = buff.read_uint(3);
				// Each optional part is read only when its presence bit is true, so an absent
				// bcnt, bqual or refresh_awad_qual keeps its prior value. toqual is read only
				// alongside bcnt.
				if (buff.read_bool())
				{
					bcnt = (int)buff.read_uint(12);
					toqual = buff.read_uint(3);
				}
				if (buff.read_bool())
					bqual = (int)buff.read_uint(3);
				if (buff.read_bool())
					refresh_awad_qual = buff.read_bool();
			}
			else if (tp == 3u || tp == 7u)
				mis_skil = buff.read_uint(8);
			else if (tp == 5u)
				misid = buff.read_uint(16);
			else if (tp == 9u)
			{
				id = buff.read_uint(16);
				double_ = buff.read_bool();
			}
			else if (tp == 12u || tp == 14u || tp == 15u)
				rmisarryid = buff.read_uint(16);
			return this;
		}
	}
}
