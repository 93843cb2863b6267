/*
 * Builds a GM command request. writebyte puts cmd in dict, then uses cmd to choose which public
 * fields to copy into par, which is declared in the other part of this partial class. It adds par
 * under "par" and packs dict as a PKG_TP.gm type package with a header of bytes.Length + 4. An
 * unrecognized cmd is logged and yields null instead of bytes. Many fields serve several commands,
 * and par keys do not always match field names.
 */
using System;
using System.Collections.Generic;

namespace NetSocket.Request
{
    [MessagePortalAttribute(c2s_gm_command.t_msg_type)]
    public partial class c2s_gm_command : Protocol_base
    {
        public  const ushort t_msg_type = 20050;

        /// <summary>
        /// Must be set before writebyte: cmd.Equals is called on it, so a null cmd throws
        /// NullReferenceException.
        /// </summary>
        public string cmd;
        public string target_par;
        public c2s_gm_command() {
            msg_type_ = 20050;
        }

        public uint tpid;
        public uint cnt;

        public uint mpid;
        public uint x;
        public uint y;

        public uint tcid;
        public string data;

        public uint acp_mis_id;

        public uint fin_mis_id;

        public uint spd;

        public uint sid;
        public uint mid;

        public uint aid;

        public string name;
        /// <summary>
        /// tm serves several commands, and add_mon sends it under the key "stm".
        /// </summary>
        public uint tm;

        public uint nid;
        public uint r;
        public uint sdid;
        public uint r_x;
        public uint r_y;

        public uint exp;
        public uint ldol;
        public uint lwol;
        public uint ofla;

        public uint vip;

        public uint id;
        public uint achiveid;
        public uint cid;

        public uint diff;


        public uint lvl;
        public uint slv;
        public uint bid;
        public uint blv;

        public uint offtm;
        public uint isrob;
        public uint misid;
        public uint tp;
        public uint val;
        public uint equal;
        /// <summary>
        /// dict and par persist on the instance, and dict.Add throws on a key already present, so
        /// each object is written once.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        public override byte[] writebyte()
        {
            base.writebyte();
            dict.Add("cmd", cmd);            
            // string.Equals is ordinal and case-sensitive, so "Get_item" falls through to the
            // unknown-command branch.
            if (cmd.Equals("get_item")) {
                par["tpid"] = tpid;
                par["cnt"] = cnt;
            }
            else if (cmd.Equals("go_to")) {
                par["mpid"] = mpid;
                par["x"] = x;
                par["y"] = y;
            }
            else if (cmd.Equals("send_sys_mail")) {
                par["tcid"] = tcid;
                // data must be JSON text; the parsed object, not the string, goes into par.
                var obj = SimpleJSON.JSONNode.Parse(data);
                par["data"] = obj.AsObject;
            }
            else if (cmd.Equals("acp_mis")) {
                // acp_mis and fin_mis both send their mission id under the same key "id".
                par["id"] = acp_mis_id;
            }
            else if (cmd.Equals("fin_mis")) {
                par["id"] = fin_mis_id;
            }
            else if (cmd.Equals("speed")) {
                par["spd"] = spd;
            }
            else if (cmd.Equals("learn_skil")) {
                par["sid"] = sid;
                par["slv"] = slv;
                par["bid"] = bid;
                par["blv"] = blv;
            }
            else if (cmd.Equals("active_meri")) {
                par["mid"] = mid;
            }
            else if (cmd.Equals("active_acup")) {
                par["mid"] = mid;
                par["aid"] = aid;
            }
            else if (cmd.Equals("acup_up")) {
                par["mid"] = mid;
                par["aid"] = aid;
            }
            else if (cmd.Equals("kick")) {
                par["name"] = name;
            }
            else if (cmd.Equals("moveto")) {
                par["name"] = name;
            }
            else if (cmd.Equals("dragpl")) {
                par["name"] = name;
            }
            else if (cmd.Equals("forb_talk")) {
                par["name"] = name;
                par["tm"] = tm;
            }
            else if (cmd.Equals("seal_cha")) {
                par["name"] = name;
                par["tm"] = tm;
            }            
            else if (cmd.Equals("hide")) {
            }
            else if (cmd.Equals("add_npc")) {
                par["nid"] = nid;
                par["r"] = r;
                par["tm"] = tm;
            }
            else if (cmd.Equals("add_mon")) {
                par["nid"] = mid;
                par["sdid"] = sdid;
                par["r_x"] = r_x;
                par["r_y"] = r_y;
                par["stm"] = tm;
            }
            else if (cmd.Equals("kill_mon")) {
                par["mid"] = mid;
                par["tm"] = tm;
                par["cnt"] = cnt;
            }
            else if (cmd.Equals("mod_pet_exp")) {
                par["exp"] = exp;
            } 
            else if (cmd.Equals("set_ol_tms")) {
                // Hours become seconds: ldol = 2 sends 7200. The uint product wraps in an
                // unchecked context once the input exceeds 1193046 hours.
                par["ldol"] = ldol * 3600;
                par["lwol"] = lwol * 3600;
                par["ofla"] = ofla * 3600;
            }
            else if (cmd.Equals("set_vip")) {
                par["vip"] = vip;
            }
            else if (cmd.Equals("get_wh")) {
                par["tpid"] = tpid;
            }
            else if (cmd.Equals("get_pet")) {
                par["tpid"] = tpid;
            } 
            else if (cmd.Equals("get_chpawd")) {
                par["id"] = id;
            } 
            else if (cmd.Equals("get_achive")) {
                par["id"] = achiveid;
                par["tm"] = tm;
            }
            else if (cmd.Equals("del_achive")) {
                // cid is sent only when it is nonzero; otherwise only the achievement id goes out.
                if (cid > 0) {
                    par["id"] = achiveid;
                    par["cid"] = cid;
                } else {
                    par["id"] = achiveid;
                }
            } 
            else if (cmd.Equals("set_fin_lvl")) {
                par["tpid"] = tpid;
                par["diff"] = diff;
                par["tm"] = tm;
            }
            else if (cmd.Equals("set_carrlvl")) {
                par["lvl"] = lvl;
            }
            else if (cmd.Equals("clr_cd")) {
                par["cid"] = cid;
            }
            else if (cmd.Equals("set_offlinetime")) {
                // Keys are shortened here: offtm goes out as "oftm" and isrob as "isro".
                par["oftm"] = offtm;
                par["isro"] = isrob;
                par["tm"] = tm;
            }
            else if (cmd.Equals("set_rmvcid")) {
                par["cid"] = cid;
            }
            else if (cmd.Equals("set_rmisarry")) {
                // misid is sent under "msid".
                par["msid"] = misid;
            }
            else if (cmd.Equals("do_test")) {
                par["tp"] = tp;
                par["id"] = id;
                par["val"] = val;
            }
            else if (cmd.Equals("rmv_eduid")) {
                par["tp"] = tp;
                par["id"] = id;                
            }
            else if (cmd.Equals("fin_target")) {
                par["tp"] = tp;
                // equal goes out as "equ", and target_par as a nested "par" inside par.
                par["equ"] = equal;
                par["par"] = target_par;      
            }
            else {
                // Unknown commands stop here: dict holds only cmd, nothing is written to ms, and
                // callers receive null.
                DebugTrace.add(2, "this [" + cmd + "] gm command is not exist");
                return null;
            }
            // par is added only after the branch above has filled it, nested under "par".
            dict.Add("par", par);            
            byte[] bytes = Package.ins.pack_type_package((uint)PKG_TP.gm, dict);
            ms.WriteBytes(Protocol_base.make_type_pkg_header((uint)(bytes.Length + 4), 0));
            ms.WriteBytes(bytes);
            return ms.OutByte();
        }

        public override Iclient_requst readbyte(BitsArray buff)
        {
            return this;
        }
    };
}
