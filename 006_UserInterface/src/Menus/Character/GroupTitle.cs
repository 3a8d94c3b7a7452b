/*
 * A text label whose width fits its text, used as one filter tab. It shows a localized string for
 * a LocId and switches color between the registry's selected and default presets.
 */
using UserInterface.Core;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Source.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.Character
{
	public class GroupTitle : LocalizedTextBox
	{
		private bool _selected;
        private Ixtarex.Engine.LocId _groupType;

        public GroupTitle() : base(new TextBox.Format()
        {
            WidthAdjustment = TextBox.AdjustmentType.FitToText
        })
		{
            // This goes through the setter, so a new title starts in the default color.
            Selected = false;
		}

		/// <summary>
		/// This hides the base Label. It keeps the LocId and writes the localized string into Text
		/// right away, so Text only changes when this is set.
		/// </summary>
		public new Ixtarex.Engine.LocId Label
        {
			get { return _groupType; }
			set
			{
				_groupType = value;
				Text = _groupType.GetLocalizedString();
			}
		}

		public bool Selected
		{
			get { return _selected; }
			set
			{
				_selected = value;

				if(_selected)
				{
                    Color = Registry.PresetSelectedColor;
				}
				else
				{
                    Color = Registry.PresetDefaultColor;
				}
			}
		}

		public void SetData(Ixtarex.Engine.LocId type)
		{
            Label = type;
		}
	}
}
