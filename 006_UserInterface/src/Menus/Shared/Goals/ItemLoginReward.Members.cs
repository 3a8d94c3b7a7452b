namespace UserInterface.Menus.Shared.Goals
{
    partial class ItemLoginReward
    {
        public void setDayText(string value0)
        {
        }

        public object setRewardIcon(object value0)
        {
            return default;
        }

        public object setRewardValue(object value0)
        {
            return default;
        }

        public int id { get; set; }
    }
}
