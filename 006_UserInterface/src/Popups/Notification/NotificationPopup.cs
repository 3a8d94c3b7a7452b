/*
 * Fills its title, message and button label from pushed NotificationPopupData. Confirm is the one
 * path for both the button and back: Answer decides, and only a true result sends the popup's Name
 * and data to Bridge.ConfirmNotificationPopup.
 */
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using UserInterface.Shared.Menus;

namespace UserInterface.Popups.Notification
{
	/// <summary>
	/// Tells the player what its NotificationPopupData says; its one button (or back) confirms it to
	/// the bridge, whose listeners know their message by the data's owner.
	/// </summary>
	public class NotificationPopup : Popup
	{
		public Textfield title;
		public Textfield message;
		public LabeledButton btnOk;

		private readonly TextBox _title;
		private readonly TextBox _message;

		private NotificationPopupData _data;
		private bool _hasData;

		public NotificationPopup()
		{
			_title = new TextBox(title);
			_message = new TextBox(message);

			OnPush = Init;
		}

		public override void SetLanguage()
		{
			// Until data arrives, a language change leaves the texts as they were.
			if (!_hasData)
				return;

			_title.Text = _data.title.GetLocalizedString();
			_message.Text = _data.message.GetLocalizedString();
			btnOk.Label = _data.button.GetLocalizedString();
		}

		protected internal override void Show(System.Type previousMenu = null)
		{
			// Attached only while shown, since Hide removes it; a second Show without a Hide would
			// run OnOk twice per tap.
			btnOk.TouchTap += OnOk;
			base.Show(previousMenu);
		}

		protected internal override void Hide(System.Type nextMenu = null)
		{
			btnOk.TouchTap -= OnOk;
			base.Hide(nextMenu);
		}

		protected override void OnBack()
		{
			// Back confirms just as the button does, unlike the confirmation popup, whose back
			// only answers.
			Confirm();
		}

		private void Init(object param)
		{
			if (param is NotificationPopupData data)
			{
				_data = data;
				// Never cleared, so a later push of other data keeps the last message.
				_hasData = true;
				SetLanguage();
			}
		}

		private void OnOk(object sender, TouchEventArgs e)
		{
			Confirm();
		}

		private void Confirm()
		{
			if (Answer())
			{
				Bridge.ConfirmNotificationPopup(Name, _data);
			}
		}
	}
}
