#if ENABLE_GLOFT

using System.Collections.Generic;

namespace Ixtarex.OnlinePlatform
{
    public class MessagingService : Service
    {
        private Dictionary<string, Messaging> messaging = new Dictionary<string, Messaging>();

        public Messaging GetMessaging(string transport)
        {
            return new Messaging( Session, transport );
        }
    }
}

#endif
