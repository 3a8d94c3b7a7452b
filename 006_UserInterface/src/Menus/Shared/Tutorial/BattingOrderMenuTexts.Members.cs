/*
 * Groups the batting-order tutorial's five text slots: bunk, hit-and-run, move, switch-order and
 * team-alignment. Each slot is its own wrapper holding a textField whose SetText takes an object.
 * Every wrapper nests its own TextFieldData, so the five types are distinct and can't stand in for
 * one another, even though their members match. No property is initialized, so each slot starts
 * null, and every SetText body is empty.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class BattingOrderMenuTexts
    {
        public BattingOrderMenuTexts.BunkTextData BunkText { get; set; }

        public BattingOrderMenuTexts.HitAndRunTextData HitAndRunText { get; set; }

        public BattingOrderMenuTexts.MoveTextData MoveText { get; set; }

        public BattingOrderMenuTexts.SwitchOrderTextData SwitchOrderText { get; set; }

        public BattingOrderMenuTexts.TeamAlignmentTextData TeamAlignmentText { get; set; }

        /// <summary>
        /// This is BunkText's wrapper, and the four below repeat its exact shape. Both BunkText and
        /// its textField start null, so assign them in that order before calling
        /// BunkText.textField.SetText.
        /// </summary>
        public class BunkTextData
        {
            public BattingOrderMenuTexts.BunkTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                /// <summary>
                /// The parameter is typed object, so any value, string or not, compiles as an
                /// argument.
                /// </summary>
                public void SetText(object value0)
                {
                }
            }
        }

        public class HitAndRunTextData
        {
            public BattingOrderMenuTexts.HitAndRunTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class MoveTextData
        {
            public BattingOrderMenuTexts.MoveTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class SwitchOrderTextData
        {
            public BattingOrderMenuTexts.SwitchOrderTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class TeamAlignmentTextData
        {
            public BattingOrderMenuTexts.TeamAlignmentTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }
    }
}
