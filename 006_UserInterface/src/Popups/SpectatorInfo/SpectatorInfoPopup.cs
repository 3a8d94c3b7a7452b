/*
 * Shows localized text about spectating and closes through Answer. Each Textfield gets a TextBox
 * wrapper in the constructor. SetLanguage writes every label through those wrappers, and the
 * button text through its Label. Show and Hide attach and detach the tap handler around the base
 * calls, so a popup shown again never holds two handlers.
 */
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using UserInterface.Shared.Menus;

namespace UserInterface.Popups.SpectatorInfo
{
	/// <summary>
	/// Explains spectating to a player who is out of the match; its button (or back) closes it.
	/// </summary>
	public class SpectatorInfoPopup : Popup
	{
		public Textfield title;
		public Textfield header;
		public Textfield desc;
		public Textfield item1;
		public Textfield item2;
		public Textfield item3;
		public LabeledButton btnOk;

		private readonly TextBox _title;
		private readonly TextBox _header;
		private readonly TextBox _desc;
		private readonly TextBox _item1;
		private readonly TextBox _item2;
		private readonly TextBox _item3;

		/// <summary>
		/// Each field is wrapped once here. SetLanguage must run after this, since it writes
		/// through the wrappers and not the Textfields.
		/// </summary>
		public SpectatorInfoPopup()
		{
			_title = new TextBox(title);
			_header = new TextBox(header);
			_desc = new TextBox(desc);
			_item1 = new TextBox(item1);
			_item2 = new TextBox(item2);
			_item3 = new TextBox(item3);
		}

		public override void SetLanguage()
		{
			_title.Text = Strings.Menus.SpectatorInfoTitle.GetLocalizedString();
			_header.Text = Strings.Menus.SpectatorInfoHeader.GetLocalizedString();
			_desc.Text = Strings.Menus.SpectatorInfoDesc.GetLocalizedString();
			_item1.Text = Strings.Menus.SpectatorInfoItem1.GetLocalizedString();
			_item2.Text = Strings.Menus.SpectatorInfoItem2.GetLocalizedString();
			_item3.Text = Strings.Menus.SpectatorInfoItem3.GetLocalizedString();
			btnOk.Label = Strings.Global.ButtonOkay.GetLocalizedString();
		}

		protected internal override void Show(System.Type previousMenu = null)
		{
			// Subscribing before base.Show means the button already answers when the popup
			// appears; Hide removes this same handler.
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
			Answer();
		}

		private void OnOk(object sender, TouchEventArgs e)
		{
			Answer();
		}
	}
}
