/*
 * Backs the HUD's message display: listener, clean-up and hide-all calls, a lock display for a
 * royal menu step, and MessageData slots for each hit kind. The constructor wraps a clip.
 */
namespace UserInterface.HUD.Messages
{
    partial class MessagesDisplay
    {
        public void AddListeners()
        {
        }

        public void Clean()
        {
        }

        public void HideAll()
        {
        }

        public void RemoveListeners()
        {
        }

        /// <summary>Queues a message of that kind (its clip is picked when it shows).</summary>
        public void ShowMessage<T>()
        {
            // Whatever T is, each call passes a new, default MessageData; the Hit to Strong slots
            // are not read here.
            ShowMessage(new MessageData());
        }

        public void ShowLock(BBRoyalMenuStep sTEP_2, int value1)
        {
        }

        public MessageData Hit { get; set; }

        public MessageData HomeRun { get; set; }

        public MessageData Perfect { get; set; }

        public MessageData Power { get; set; }

        public MessageData Smash { get; set; }

        public MessageData Strong { get; set; }

        /// <summary>
        /// AddChild sits two levels down, at gameObject.gameObject, and both levels are null until
        /// assigned.
        /// </summary>
        public MessagesDisplay.GameObjectData gameObject { get; set; }

        public bool touchable { get; set; }

        public class GameObjectData
        {
            public MessagesDisplay.GameObjectData.GameObjectDataInfo gameObject { get; set; }

            public class GameObjectDataInfo
            {
                public void AddChild(object gameObject)
                {
                }
            }
        }

        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public MessagesDisplay(Ixtarex.Engine.UI.Flash.Display.MovieClip clip, object value1) : this()
        {
            // Runs after the parameterless constructor chained by this(); a null clip adds no
            // child.
            if (clip != null)
                AddChild(clip);
        }
    }
}
