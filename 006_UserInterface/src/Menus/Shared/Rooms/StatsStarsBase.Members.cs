namespace UserInterface.Menus.Shared.Rooms
{
    partial class StatsStarsBase
    {
        public void SetCustomDetailedPanelStars(int value0, bool value1)
        {
        }

        public void SetState(string value0)
        {
        }

        public StatsStarsBase.GameObjectData gameObject { get; set; }

        public class GameObjectData
        {
            public void SetActive(bool value0)
            {
            }
        }
    }
}
