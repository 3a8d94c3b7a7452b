/*
 * Gives FTUEMenu a way to assign a component by name, a StartListenOnClick flag and GlobalData.
 * GlobalData's editor preferences hold one show flag and one setter for each of the batting,
 * pitching and welcome tutorials.
 */
namespace UserInterface.Menus.FTUE
{
    partial class FTUEMenu
    {
        public object AssignComponent(string value0, object value1)
        {
            return default;
        }

        /// <summary>
        /// Settable and not made with the menu, so GlobalData is null until assigned, and so is its
        /// editorPreferences.
        /// </summary>
        public FTUEMenu.GlobalDataData GlobalData { get; set; }

        public bool StartListenOnClick { get; set; }

        public class GlobalDataData
        {
            public FTUEMenu.GlobalDataData.EditorPreferencesData editorPreferences { get; set; }

            public class EditorPreferencesData
            {
                public void SetShowFTUEBatting(bool value0)
                {
                }

                public void SetShowFTUEPitching(bool value0)
                {
                }

                public void SetShowFTUEWelcome(bool value0)
                {
                }

                public bool ShowFTUEBatting { get; set; }

                public bool ShowFTUEPitching { get; set; }

                public bool ShowWelcomeFTUE { get; set; }
            }
        }
    }
}
