// Stands in for the game's server: the social requests (chat, friends, mail...), answered from the roles online and
// their state; what reaches another player goes through that role's session (Post).
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        /// <summary>The chat's channels (c2s_chat_msg.tp) that the stand-in carries: the world, a private line.</summary>
        const uint CHAT_WORLD = 1;
        const uint CHAT_PRIVATE = 6;

        partial void OnSocial(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_chat_msg m:
                    OnChat(m);
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// A line on the world channel goes to every other role online, a private one to its target's session alone;
        /// the sender gets res 1 (sent, as the client reads it: its own words are shown then), or an error for an empty
        /// line, a target that is not online or a channel that the stand-in does not carry.
        /// </summary>
        void OnChat(c2s_chat_msg m)
        {
            s2c_chat_msg line = new s2c_chat_msg { tp = m.tp, cid = _role.cid, nm = _role.name, sex = _role.sex, camp = _role.camp, carr = _role.carr, msg = m.msg };
            GameSession to = m.tp == CHAT_PRIVATE && m.cid > 0 ? _server.Online((uint)m.cid) : null;
            bool sent = !string.IsNullOrWhiteSpace(m.msg) && (m.tp == CHAT_WORLD || to != null);
            Send(new s2c_chat_msg_res { res = sent ? World.OK : World.ERR_REFUSED });
            if (!sent)
            {
                _server.Log("chat: refused a line on channel " + m.tp);
                return;
            }
            if (to != null)
                to.Post(line);
            else
            {
                foreach (GameSession other in _server.Others(this))
                    other.Post(line);
            }
        }
    }
}
