/*
 * Message view with two content clips, each holding a "message" text field; setting Data puts the
 * same localized config text into both.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using BridgeTypes;

namespace UserInterface.Shared.Hud
{
	[Aspect]
	public class StartMessage : Message
	{
		public MovieClip content, content02;
		private readonly LocalizedTextBox _message, _message02;

		public StartMessage()
		{
			_message = new LocalizedTextBox(content.GetChildByName("message") as Textfield);
			_message02 = new LocalizedTextBox(content02.GetChildByName("message") as Textfield);
		}

		[Accessible(Level.Last)]
		public override MessageData Data
		{
			set
			{
				base.Data = value;
				var data = value;
				// Null data or a message without a config leaves both texts unchanged, though
				// base.Data is still set first.
				if (data?.Config != null)
				{
					_message.Text = new LocId(data.Config.m_text).GetLocalizedString();
					_message02.Text = new LocId(data.Config.m_text).GetLocalizedString();
				}
			}
		}	

		[Accessible(Level.Last)]
		public override float Height
		{
			// Height comes only from the first content clip, scaled by ScaleY.
			get { return content.Height * ScaleY; }
		}
	}
}
