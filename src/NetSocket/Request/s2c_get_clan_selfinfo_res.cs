/*
 * Carries a player's clan standing as message 50222: nine fixed fields in a set order and width.
 * readbyte and writebyte match each other field for field, and writebyte wraps its bits with
 * msg_bits.pack_rpc(222, ...).
 */
using UnityEngine;
using Cross;

namespace NetSocket.Request {
	[MessagePortalAttribute(50222)]
	public class s2c_get_clan_selfinfo_res: Protocol_base{
		public const ushort t_msg_type = 50222;
		public uint clana;
		public uint clanayb;
		public uint clanagld;
		public uint clang;
		public uint clanid;
		public uint clanc;
		public uint cur_clanagld;
		public uint cur_clanayb;
		public uint cur_clang;

		public s2c_get_clan_selfinfo_res(){
            msg_type_ = t_msg_type;
		}
		
		public override byte[] writebyte(){
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint(clana, 32);
            ba.write_uint(clanayb, 32);
            ba.write_uint(clanagld, 32);
            ba.write_uint(clang, 32);
            // clanid takes 20 bits (up to 1048575) and clanc takes 3 bits (0 to 7), unlike the
            // 32-bit amounts around them.
            ba.write_uint(clanid, 20);
            ba.write_uint(clanc, 3);
            ba.write_uint(cur_clanagld, 32);
            ba.write_uint(cur_clanayb, 32);
            ba.write_uint(cur_clang, 32);
            return msg_bits.pack_rpc(222, ba);
		}

		public override Iclient_requst readbyte(BitsArray buff)
		{
			base.readbyte(buff);
			clana=buff.read_uint(32);
			clanayb=buff.read_uint(32);
			clanagld=buff.read_uint(32);
			clang=buff.read_uint(32);
			clanid=buff.read_uint(20);
			clanc=buff.read_uint(3);
			cur_clanagld=buff.read_uint(32);
			cur_clanayb=buff.read_uint(32);
			cur_clang=buff.read_uint(32);
			return this;
		}
	}
}
