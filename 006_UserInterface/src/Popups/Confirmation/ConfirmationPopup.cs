/*
 * Fills its texts from pushed ConfirmationPopupData and sends a yes to the bridge with the popup's
 * Name. OnPush hands the push parameter to Init, which keeps only ConfirmationPopupData. Yes, No
 * and back all go through Answer, and only a true result lets a yes reach the bridge.
 */
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using UserInterface.Shared.Menus;

namespace UserInterface.Popups.Confirmation
{
	/// <summary>
	/// Asks a yes/no question given by its ConfirmationPopupData. Yes tells the bridge, whose
	/// listeners tell their own popups apart by the data's owner; no (or back) only closes it.
	/// </summary>
	public class ConfirmationPopup : Popup
	{
		public Textfield title;
		public Textfield desc;
		public LabeledButton btnYes;
		public LabeledButton btnNo;

		private readonly TextBox _title;
		private readonly TextBox _desc;

		private ConfirmationPopupData _data;
		private bool _hasData;

		public ConfirmationPopup()
		{
			_title = new TextBox(title);
			_desc = new TextBox(desc);

			OnPush = Init;
		}

		public override void SetLanguage()
		{
			// Without data the texts stay as they were, so a language change before the first push
			// does nothing.
			if (!_hasData)
				return;

			_title.Text = _data.title.GetLocalizedString();
			_desc.Text = _data.desc.GetLocalizedString();
			btnYes.Label = _data.yes.GetLocalizedString();
			btnNo.Label = _data.no.GetLocalizedString();
		}

		protected internal override void Show(System.Type previousMenu = null)
		{
			// Show and Hide must alternate: a second Show without a Hide would add OnYes again and
			// call it twice per tap.
			btnYes.TouchTap += OnYes;
			btnNo.TouchTap += OnNo;
			base.Show(previousMenu);
		}

		protected internal override void Hide(System.Type nextMenu = null)
		{
			btnYes.TouchTap -= OnYes;
			btnNo.TouchTap -= OnNo;
			base.Hide(nextMenu);
		}

		protected override void OnBack()
		{
			// Back is treated as No: it answers without telling the bridge.
			Answer();
		}

		private void Init(object param)
		{
			if (param is ConfirmationPopupData data)
			{
				_data = data;
				// Never cleared, so a later push without ConfirmationPopupData keeps the previous
				// question.
				_hasData = true;
				SetLanguage();
			}
		}

		private void OnYes(object sender, TouchEventArgs e)
		{
			if (Answer())
			{
				Bridge.AcceptConfirmationPopup(Name, _data);
			}
		}

		private void OnNo(object sender, TouchEventArgs e)
		{
			Answer();
		}
	}
}
