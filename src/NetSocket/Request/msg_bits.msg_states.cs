/*
 * Wraps an optional list of state entries: a presence bit, a 10-bit count, then each entry through
 * write_msg_state_par or read_msg_state_par.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
	public static partial class msg_bits
	{
		public static void write_msg_states(BitsArray ba, msg_states v)
		{
			ba.write_bool(v.state_par != null);
			if (v.state_par != null)
			{
				ba.write_uint((uint)v.state_par.Count, 10);
				foreach (msg_state_par e0 in v.state_par)
					msg_bits.write_msg_state_par(ba, e0);
			}
		}

		public static msg_states read_msg_states(BitsArray buff)
		{
			msg_states v = new msg_states();
			// When the bit is 0, no list is created, so callers must expect state_par to keep its
			// initial value.
			if (buff.read_bool())
			{
				v.state_par = new List<msg_state_par>();
				for (uint n0 = buff.read_uint(10); n0 > 0; n0--)
					v.state_par.Add(msg_bits.read_msg_state_par(buff));
			}
			return v;
		}
	}
}
