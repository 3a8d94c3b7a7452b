/*
 * Groups the main-menu tutorial's seven text slots: career, heading, manage players, online
 * matches, play to earn, spend points and upgrade. Each slot is its own wrapper with a textField
 * exposing SetText(object). Each wrapper nests its own TextFieldData, so the seven are distinct
 * types even though their members match, and code that treats them alike has to handle each type
 * separately. None of the properties is initialized, so every slot and its textField start null,
 * and all SetText bodies are empty.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class MainMenuTexts
    {
        public MainMenuTexts.CareerMainMenuTextData CareerMainMenuText { get; set; }

        public MainMenuTexts.HeadingData Heading { get; set; }

        public MainMenuTexts.ManagePlayersMenuTextData ManagePlayersMenuText { get; set; }

        public MainMenuTexts.OnlineMatchesMenuTextData OnlineMatchesMenuText { get; set; }

        public MainMenuTexts.PlayToEarnMenuTextData PlayToEarnMenuText { get; set; }

        public MainMenuTexts.SpendPointsMenuTextData SpendPointsMenuText { get; set; }

        public MainMenuTexts.UpgradeMenuTextData UpgradeMenuText { get; set; }

        /// <summary>
        /// This is CareerMainMenuText's wrapper, the template the other six repeat. Assign the
        /// outer property and then its textField before calling SetText, because both start null.
        /// </summary>
        public class CareerMainMenuTextData
        {
            public MainMenuTexts.CareerMainMenuTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        /// <summary>
        /// Heading has the same two-level shape, so it needs the same order: assign the outer
        /// property, then its textField, before calling SetText.
        /// </summary>
        public class HeadingData
        {
            public MainMenuTexts.HeadingData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                /// <summary>
                /// SetText's parameter is object, so any value, string or not, compiles as an
                /// argument.
                /// </summary>
                public void SetText(object value0)
                {
                }
            }
        }

        public class ManagePlayersMenuTextData
        {
            public MainMenuTexts.ManagePlayersMenuTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class OnlineMatchesMenuTextData
        {
            public MainMenuTexts.OnlineMatchesMenuTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class PlayToEarnMenuTextData
        {
            public MainMenuTexts.PlayToEarnMenuTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class SpendPointsMenuTextData
        {
            public MainMenuTexts.SpendPointsMenuTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class UpgradeMenuTextData
        {
            public MainMenuTexts.UpgradeMenuTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }
    }
}
