/*
 * Shows a warning notice. Setting Data stores the message data and, when it carries a config, sets
 * the text box to the config's localized text, filled with the info of an InfoMessageData (null
 * for other data). Height is the content clip's height times the notice's vertical scale.
 */
using BridgeTypes;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Shared.Hud
{
    /// <summary>
    /// Warning notice (a cheat switched on): its config's text, filled with
    /// the info the game sends along.
    /// </summary>
    public class WarningMessage : Message
    {
        public MovieClip content;
        private readonly LocalizedTextBox _message;

        public WarningMessage()
        {
            _message = new LocalizedTextBox(content.GetChildByName("message") as Textfield);
        }

        public override MessageData Data
        {
            set
            {
                base.Data = value;
                // Data without a config leaves the previous text in place.
                if (value?.Config != null)
                {
                    _message.Text = new Ixtarex.Engine.LocId(value.Config.m_text).GetLocalizedString((value as InfoMessageData)?.Info);
                }
            }
        }

        public override float Height => content.Height * ScaleY;
    }
}
