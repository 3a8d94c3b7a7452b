/*
 * Displays one localized line for an achievement notification, set from the config's text id
 * whenever Data is assigned.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using Engine = Ixtarex.Engine;

namespace UserInterface.Shared.Hud
{
	[ImplementsFastAccess(typeof(Message))]
	public class AchievementMessage : Message
	{
		public MovieClip content;

		readonly LocalizedTextBox _message;

		public AchievementMessage()
		{
			_message = new LocalizedTextBox(content.GetChildByName("message") as Textfield);
		}

		public override MessageData Data
		{
			set
			{
				base.Data = value;
				// Null data or a null config still goes to the base setter, but the previous text
				// stays unchanged.
				if (value?.Config != null)
				{
					_message.Text = new Engine.LocId(value.Config.m_text).GetLocalizedString();
				}
			}
		}

		public override float Height => content.Height * ScaleY;
	}
}
