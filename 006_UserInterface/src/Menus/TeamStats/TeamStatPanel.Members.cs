/*
 * Gives TeamStatPanel two SetTraitData overloads; the longer one adds a bool argument.
 */
namespace UserInterface.Menus.TeamStats
{
    partial class TeamStatPanel
    {
        public void SetTraitData(int value0, object value1, int value2)
        {
        }

        public void SetTraitData(int value0, object value1, int value2, bool value3)
        {
        }
    }
}
