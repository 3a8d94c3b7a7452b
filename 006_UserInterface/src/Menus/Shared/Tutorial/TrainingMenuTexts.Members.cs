/*
 * Groups two training tutorial text slots, add points and available points. Each is a distinct
 * wrapper type with its own nested TextFieldData, whose SetText(object) has an empty body. Both
 * slots and their textField members start null.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class TrainingMenuTexts
    {
        public TrainingMenuTexts.AddPointsTextData AddPointsText { get; set; }

        public TrainingMenuTexts.AvailablePointsTextData AvailablePointsText { get; set; }

        public class AddPointsTextData
        {
            /// <summary>
            /// Assign this textField after AddPointsText before calling SetText.
            /// </summary>
            public TrainingMenuTexts.AddPointsTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }

        public class AvailablePointsTextData
        {
            public TrainingMenuTexts.AvailablePointsTextData.TextFieldData textField { get; set; }

            public class TextFieldData
            {
                public void SetText(object value0)
                {
                }
            }
        }
    }
}
