/*
 * Groups the loot panel's child clips, which LootInfo fills in. The constructor wraps the child
 * text field named "textfield" inside each caption clip in a LocalizedTextBox. This means
 * txtContains and txtGuaranteed must already refer to clips that have that child. SetLanguage then
 * writes the localized captions into both.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using SharedComponents.UserInterface.Utils;

namespace UserInterface.Menus.ChestInfo
{
	public class LootInfoContainer : MovieClip, IFastAccess
	{
		public CoinsStat coinsStat;
		public CardsStat cardsStat;
		public ExtraStats extraStats;
		public MovieClip extraBack;
		public MovieClip txtGuaranteed;
		public MovieClip txtContains;
		private LocalizedTextBox _txtGuaranteed;
		private LocalizedTextBox _txtContains;

		public LootInfoContainer()
		{
			_txtContains = new LocalizedTextBox(((txtContains.GetChildByName("textfield")) as Textfield));
			_txtGuaranteed = new LocalizedTextBox(((txtGuaranteed.GetChildByName("textfield")) as Textfield));
		}

		public void SetLanguage()
		{
			_txtContains.Text = Strings.Menus.ChestInfoContains.GetLocalizedString();
			_txtGuaranteed.Text = Strings.Menus.ChestInfoGuaranteed.GetLocalizedString();
		}
	}
}
