// Stand-in for the device's local notifications, which are not here: it keeps what was scheduled.
using System.Collections.Generic;

namespace ObviLia.Network.API.ILProtocol
{
    public class LocalNotificationController
    {
        public static readonly LocalNotificationController Instance = new LocalNotificationController();

        public bool isInit;
        public readonly List<string> scheduled = new List<string>();

        public void Init() => isInit = true;
        public void SetDefultNotification(string type) => scheduled.Add(type);
    }
}
