// Stand-in for the socket connection to the game's server, which is not here: it keeps the
// messages sent.
using System.Collections.Generic;

namespace SocketCloud
{
    public class LogicSocket
    {
        public static readonly LogicSocket Instance = new LogicSocket();

        public readonly List<(int mainCmd, int subCmd, string data)> sent = new List<(int, int, string)>();

        public void SendMessageCancelTimeRecord(int mainCmd, int subCmd, string data) => sent.Add((mainCmd, subCmd, data));
    }
}
