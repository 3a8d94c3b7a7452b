/*
 * Offers a static event whose handlers receive the MessageBase that was hidden.
 */
using System;
using UserInterface.HUD.Messages;

namespace UserInterface.HUD
{
    public class MessageManager
    {
        public static event Action<MessageBase> OnMessageHided;
    }
}
