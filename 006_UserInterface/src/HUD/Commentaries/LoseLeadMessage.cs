/*
 * Provides a message part built from one untyped value. Show takes a callback that receives a
 * MessageBase, while Hide, Resize and Dispose take no arguments. displayTime is a double starting
 * at 0, and the static LoseLeadMessageWasCreated is shared by all instances.
 */
using System;
using UserInterface.HUD.Messages;

namespace UserInterface.HUD.Commentaries
{
    public class LoseLeadMessage
    {
        public LoseLeadMessage(object value0)
        {
        }

        public void Dispose()
        {
        }

        public void Hide()
        {
        }

        public void Show(Action<MessageBase> onLoseLeadMessageShown)
        {
        }

        public static object LoseLeadMessageWasCreated { get; set; }

        public double displayTime { get; set; }

        /// <summary>Lays the part out again for the stage's size.</summary>
        public void Resize()
        {
        }
    }
}
