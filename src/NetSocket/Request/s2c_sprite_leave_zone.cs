/*
 * Carries the instance ids of sprites leaving the zone: a 7-bit count, so at most 127 ids, then
 * one 12-bit id each, packed as RPC 56.
 */
using System.Collections.Generic;
using Cross;
namespace NetSocket.Request
{
    [MessagePortalAttribute(50056)]
    public class s2c_sprite_leave_zone:Protocol_base
    {
        public const ushort t_msg_type=50056;
        public List<uint> iidary=null;

        public s2c_sprite_leave_zone()
        {
            msg_type_ = 50056u;
        }

        public override byte[] writebyte()
        {
            base.writebyte();
            BitsArray ba = new BitsArray();
            ba.write_uint((uint)iidary.Count, 7);
            foreach (uint iid in iidary)
                ba.write_uint(iid, 12);
            return msg_bits.pack_rpc(56, ba);
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            base .readbyte(buff);
            uint cnt=0,i=0;
            // Exactly 7 remaining bits are enough for the count, unlike the monster message's
            // strict check; fewer leaves iidary null, and the ids after the count are read without
            // further checks.
            if(buff.read_bits_available() >= 7)
            {
                cnt = buff.read_uint(7);

                iidary = new List<uint>();
                for(i=0;i<cnt;i++)
                    iidary.Add(buff.read_uint(12));
            }

            return this;
        }
    }
}
