/*
 * Message subclass that shows a call-to-action text. It looks up the localized string named by the
 * config's text id, passes the InfoMessageData's Info value as its argument, and writes the result
 * into the "message" text field inside the content clip. Its reported height is the content clip's
 * height times the message's own vertical scale.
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
    public class CallToActionMessage : Message
    {
        public MovieClip content;
        private readonly LocalizedTextBox _message;

        public CallToActionMessage ()
        {
            _message = new LocalizedTextBox (content.GetChildByName("message") as Textfield);
        }
		
        public override MessageData Data
		{
            set
            {
                base.Data = value;
                var infoData = value as InfoMessageData;
                // Data that is not InfoMessageData is still stored by the base setter, but the
                // displayed text is left unchanged.
                if (infoData?.Config != null)
                {
                    _message.Text = new Ixtarex.Engine.LocId(infoData.Config.m_text).GetLocalizedString (infoData.Info);
                }
            }
		}
		
        public override float Height => content.Height * ScaleY;
    }
}
