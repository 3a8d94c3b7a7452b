/*
 * Builds the General section of the character menu: gender buttons, three skin-tone buttons, a
 * name field and their captions. The constructor wraps the three caption text fields in TextBox
 * objects and sets each skin button's icon frame. SetLanguage then fills every caption and button
 * label from the localized strings, and can be called again whenever the language changes.
 */
using DBGame;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;

namespace UserInterface.Menus.Character
{
	public class GeneralPanel : MovieClip
	{
		public GenderButton btnMale;
		public GenderButton btnFemale;
		public SkinButton btnSkinLight;
		public SkinButton btnSkinMedium;
		public SkinButton btnSkinDark;
		public Textfield txtChangeName;
		public Textfield txtGender;
		public Textfield txtSkinTone;
		public UserName userName;

        private readonly TextBox _txtChangeName;
		private readonly TextBox _txtGender;
		private readonly TextBox _txtSkinTone;

		public GeneralPanel()
		{
            // The constructor reads the public child fields directly, so they must already be set
            // when it runs or these lines throw.
            _txtChangeName = new TextBox(txtChangeName);
            _txtGender = new TextBox(txtGender);
            _txtSkinTone = new TextBox(txtSkinTone);

            // Each icon stops on the frame whose label is the enum member's name, e.g.
            // SkinTone.Light gives the frame "Light".
            btnSkinLight.icon.GotoAndStop(SkinTone.Light.ToString());
			btnSkinMedium.icon.GotoAndStop(SkinTone.Medium.ToString());
			btnSkinDark.icon.GotoAndStop(SkinTone.Dark.ToString());
        }

		public void SetLanguage()
		{
			btnMale.Label = Strings.Menus.GenderMale.GetLocalizedString();
			btnFemale.Label = Strings.Menus.GenderFemale.GetLocalizedString();

            _txtChangeName.Text = Strings.Menus.CharacterMenuChangeName.GetLocalizedString();
			_txtGender.Text = Strings.Menus.CharacterMenuGender.GetLocalizedString();
			_txtSkinTone.Text = Strings.Menus.CharacterMenuSkinTone.GetLocalizedString();
		}
	}
}
