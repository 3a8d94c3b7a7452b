/*
 * Groups the starting-pitcher tutorial's two text slots, PostionTextTo and ReleaseBbuttonText.
 * Each is a distinct wrapper whose nested textField exposes SetText(object) with an empty body.
 * Both wrappers and their textField members start null, so each level must be assigned before
 * SetText can be called.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class StartingPitcherMenuTexts
    {
        public StartingPitcherMenuTexts.PostionTextToData PostionTextTo { get; set; }

        public StartingPitcherMenuTexts.ReleaseBbuttonTextData ReleaseBbuttonText { get; set; }

        public class PostionTextToData
        {
            public StartingPitcherMenuTexts.PostionTextToData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class ReleaseBbuttonTextData
        {
            public StartingPitcherMenuTexts.ReleaseBbuttonTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }
    }
}
