/*
 * Gives menus one place to show and hide menus, go back, set tooltips and set up the team model.
 * Instance is a single UIManager created when the type initializes. current and UITeamModel are
 * static settable slots that stay null until assigned.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus
{
    public class UIManager
    {
        public static void OnUpdate(object movieClip)
        {
        }

        public static UIManager Instance { get; } = new UIManager();

        public bool IsTouchDisabled { get; set; }

        public static UIManager.UITeamModelType UITeamModel { get; set; }

        public static UIManager.CurrentType current { get; set; }

        public class CurrentType
        {
            public void HideMenu(object currentMenu)
            {
            }

            public void SetTooltip(MovieClip unlockedItems, object instance_TooltipPosition)
            {
            }

            public void ShowMenu(string value0)
            {
            }

            public void ShowMenu(System.Type menu)
            {
                // Forwards the type's simple Name without its namespace, so
                // typeof(UserInterface.Menus.TeamButtonTab) passes "TeamButtonTab"; a null type
                // throws NullReferenceException.
                ShowMenu(menu.Name);
            }

            public void ShowPreviousMenu()
            {
            }

            public object CurrentMenu { get; set; }

            public object PreviousMenu { get; set; }

            public UIManager.CurrentType.TeamModelData TeamModel { get; set; }

            public class TeamModelData
            {
                public void SetupTeam(object dreamTeam, bool emptyModel, bool forceRedraw, object value3, int teamType)
                {
                }
            }
        }

        public class UITeamModelType
        {
            public int Career { get; set; }
        }
    }
}
