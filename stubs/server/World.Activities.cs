// Stands in for the game's server: the activities' rules (the Taiji board: its rows of general.cxml chess_game),
// called under the lock of the World.
using System.Collections.Generic;
using System.Text.Json;

namespace ServerStandIn
{
    public partial class World
    {
        /// <summary>A role's place on the Taiji board: its board (chess_game id), square and rolls left today.</summary>
        public class TaijiBoard
        {
            public uint lvl = 1;
            public uint pos;
            public uint tcnt;
        }

        readonly Dictionary<uint, TaijiBoard> _taiji = new Dictionary<uint, TaijiBoard>();

        /// <summary>
        /// The role's board; a new one starts on square 0 of board 1 with its max_time rolls.
        /// </summary>
        public TaijiBoard Taiji(Role role)
        {
            TaijiBoard board;
            if (!_taiji.TryGetValue(role.cid, out board))
            {
                board = new TaijiBoard();
                using (JsonDocument doc = ReadTable("general"))
                    board.tcnt = Number(ChessGame(doc, board.lvl), "max_time", 0);
                _taiji[role.cid] = board;
            }
            return board;
        }

        /// <summary>
        /// A roll of 1..6 moves the role on (to the board's last square, steps, at most) if it has a roll left: the
        /// awards of the squares passed (their index) go into the bag. The step, or 0 for no roll left.
        /// </summary>
        public uint RollTaiji(Role role, List<uint> passed, List<BagItem> awards)
        {
            TaijiBoard board = Taiji(role);
            if (board.tcnt == 0)
                return 0;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement game = ChessGame(doc, board.lvl);
                uint step = (uint)_random.Next(1, 7);
                uint from = board.pos;
                board.pos = System.Math.Min(from + step, Number(game, "steps", 49));
                board.tcnt--;
                foreach (JsonElement awd in game.GetProperty("awd").EnumerateArray())
                {
                    uint index = Number(awd, "index", 0);
                    if (index <= from || index > board.pos)
                        continue;
                    passed.Add(index);
                    foreach (JsonElement itm in awd.GetProperty("itm").EnumerateArray())
                    {
                        BagItem item = AddItem(role, Number(itm, "id", 0), Number(itm, "cnt", 1));
                        if (item != null)
                            awards.Add(item);
                    }
                }
                return step;
            }
        }

        static JsonElement ChessGame(JsonDocument general, uint id)
        {
            return general.RootElement.GetProperty("chess_game").GetProperty(id.ToString());
        }
    }
}
