/*
 * Message subclass for pick-up notices. It localizes the Info value itself, then inserts that
 * localized string into the config's localized text in the content clip's "message" field. Its
 * height is the content height scaled by its vertical scale.
 */
using BridgeTypes;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using DisplayObject = Ixtarex.Engine.UI.Flash.Display.DisplayObject;

namespace UserInterface.Shared.Hud
{
    public class PickUpMessage : Message
    {
        public MovieClip content;
        private readonly LocalizedTextBox _message;

        public PickUpMessage ()
        {
            _message = new LocalizedTextBox (content.GetChildByName("message") as Textfield);
        }
		
        public override MessageData Data
        {
            set
            {
                base.Data = value;
                var infoData = value as InfoMessageData;
                if (infoData?.Config != null)
                {
                    // Here Info is treated as a localization id and resolved first, unlike in the
                    // call-to-action message, which passes Info through raw.
                    var info = (string)new Ixtarex.Engine.LocId(infoData.Info).GetLocalizedString();
                    _message.Text = new Ixtarex.Engine.LocId(infoData.Config.m_text).GetLocalizedString (info);
                }
            }
        }
		
        public override float Height => content.Height * ScaleY;
    }
}
