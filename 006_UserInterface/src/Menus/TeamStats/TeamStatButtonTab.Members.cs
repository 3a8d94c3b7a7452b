/*
 * Gives the team stat tab its button id, an icon, a trophy flag and a sprite whose GotoState takes
 * a state name and an object.
 */
namespace UserInterface.Menus.TeamStats
{
    partial class TeamStatButtonTab
    {
        public int ButtonID { get; set; }

        public object icon { get; set; }

        public bool showTrophies { get; set; }

        public TeamStatButtonTab.SpriteData sprite { get; set; }

        public class SpriteData
        {
            public void GotoState(string valueValue, object go)
            {
            }

            public object _seekTarget { get; set; }
        }
    }
}
