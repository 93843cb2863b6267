/*
 * Holds par, the per-instance parameter dictionary that writebyte fills according to cmd.
 */
using System.Collections.Generic;

namespace NetSocket.Request
{
    public partial class c2s_gm_command : Protocol_base
    {
        public System.Collections.Generic.Dictionary<string,object> par = new System.Collections.Generic.Dictionary<string,object>();        
    };
}
