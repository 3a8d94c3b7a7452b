/*
 * Groups six defensive tutorial text slots: catch, dive, refine, shuffle, state and switch. Each
 * slot is its own wrapper with a textField exposing SetText(object). Every wrapper declares its
 * own nested TextFieldData, so the six types match member for member yet can't stand in for one
 * another. No property has an initializer, so each slot and its textField are null until assigned,
 * and every SetText body is empty.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class DefensiveMenuTexts
    {
        public DefensiveMenuTexts.CatchTextData CatchText { get; set; }

        public DefensiveMenuTexts.DiveTextData DiveText { get; set; }

        public DefensiveMenuTexts.RefineTextData RefineText { get; set; }

        public DefensiveMenuTexts.ShuffleTextData ShuffleText { get; set; }

        public DefensiveMenuTexts.StateTextData StateText { get; set; }

        public DefensiveMenuTexts.SwitchTextData SwitchText { get; set; }

        /// <summary>
        /// This is CatchText's wrapper, the pattern the five below repeat. A caller must assign
        /// both CatchText and its textField before CatchText.textField.SetText can run; otherwise
        /// the member access throws a NullReferenceException.
        /// </summary>
        public class CatchTextData
        {
            public DefensiveMenuTexts.CatchTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                /// <summary>
                /// SetText accepts any object, string or not, because its parameter is untyped.
                /// </summary>
                public void SetText(object value0)
                {
                }
            }
        }

        public class DiveTextData
        {
            public DefensiveMenuTexts.DiveTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class RefineTextData
        {
            public DefensiveMenuTexts.RefineTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class ShuffleTextData
        {
            public DefensiveMenuTexts.ShuffleTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class StateTextData
        {
            public DefensiveMenuTexts.StateTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class SwitchTextData
        {
            public DefensiveMenuTexts.SwitchTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }
    }
}
