using BridgeTypes;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using DisplayObject = Ixtarex.Engine.UI.Flash.Display.DisplayObject;

namespace UserInterface.Shared.Hud
{
    /// <summary>
    /// Message subclass that shows a fixed localized text with no arguments in the "message" field
    /// of its content clip. It accepts any MessageData type and reports its height as the content
    /// height times its vertical scale.
    /// </summary>
    public class NegativeMessage : Message
    {
        public MovieClip content;
        private readonly LocalizedTextBox _message;

        public NegativeMessage ()
        {
            _message = new LocalizedTextBox (content.GetChildByName("message") as Textfield);
        }

        public override MessageData Data
        {
            set
            {
                base.Data = value;
                // Only a non-null Config changes the text; a null value or null Config leaves the
                // previous text in place.
                if (value?.Config != null)
                {
                    _message.Text = new Ixtarex.Engine.LocId(value.Config.m_text).GetLocalizedString ();
                }
            }
        }
		
        public override float Height => content.Height * ScaleY;
    }
}
