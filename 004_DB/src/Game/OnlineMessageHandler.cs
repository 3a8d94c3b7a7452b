using System;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// Reads the messages of a match as they arrive and sends its own through the connection that registered it.
    /// The server's and the client's handlers do the reading; this base reads nothing.
    /// </summary>
    public abstract class OnlineMessageHandler
    {
        private Action<OnlineMessage, bool> m_send;

        /// <summary>How sent messages reach the connection (message, reliable); null detaches the handler.</summary>
        public void SetSendEvent(Action<OnlineMessage, bool> send)
        {
            m_send = send;
        }

        /// <summary>Sends through the connection; false when no connection is attached.</summary>
        protected bool Send(OnlineMessage message, bool reliable)
        {
            m_send?.Invoke(message, reliable);
            return m_send != null;
        }

        public virtual void Update(float dt)
        {
        }

        public virtual void HandleReliableMessage(JObject data)
        {
        }

        public virtual void HandleUnreliableMessage(JObject data)
        {
        }

        public virtual void OnMessageProcessingError(OnlineMessage message, string error)
        {
        }
    }
}
