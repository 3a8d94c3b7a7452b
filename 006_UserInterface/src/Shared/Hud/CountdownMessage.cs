/*
 * Shows a localized countdown line formatted with the data's Info value. A pixel animation replays
 * each time that value changes and stays hidden until the first count arrives.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using SharedComponents.UserInterface.Utils;
using Engine = Ixtarex.Engine;

namespace UserInterface.Shared.Hud
{
	[ImplementsFastAccess(typeof(Message))]
	public class CountdownMessage : Message
	{
		public MovieClip content;

		public MovieClip pixelAnim;

		readonly LocalizedTextBox _message;

		string currentCount;

		public CountdownMessage()
		{
			_message = new LocalizedTextBox(content.GetChildByName("message") as Textfield);
			MovieClipUtils.AddStops(pixelAnim, false);
			pixelAnim.Visible = false;
		}

		public override MessageData Data
		{
			set
			{
				// Reassigning the same data object does nothing, so the animation is not
				// restarted.
				if (base.Data == value)
				{
					return;
				}

				base.Data = value;

				// Values that are not InfoMessageData pass to the base setter but change no text.
				var data = value as InfoMessageData;

				if (data?.Config != null)
				{
					_message.Text = new Ixtarex.Engine.LocId(data.Config.m_text).GetLocalizedString(data.Info);
					
					if (currentCount != data.Info)
					{
						pixelAnim.Visible = true;
						pixelAnim.GotoAndPlay(0);
						
						currentCount = data.Info;
					}
				}
			}
		}

		public override float Height => content.Height * ScaleY;
	}
}
