using BridgeTypes;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Shared.Hud
{
    /// <summary>
    /// Feedback notice (an interaction, the end of a level or game): its config's text, filled with
    /// the info the game sends along.
    /// </summary>
    public class FeedbackMessage : Message
    {
        public MovieClip content;
        private readonly LocalizedTextBox _message;

        public FeedbackMessage()
        {
            _message = new LocalizedTextBox(content.GetChildByName("message") as Textfield);
        }

        public override MessageData Data
        {
            set
            {
                base.Data = value;
                if (value?.Config != null)
                {
                    _message.Text = new Ixtarex.Engine.LocId(value.Config.m_text).GetLocalizedString((value as InfoMessageData)?.Info);
                }
            }
        }

        public override float Height => content.Height * ScaleY;
    }
}
