namespace UserInterface.Menus.HRGameOver
{
    partial class RankingItem
    {
        public object frameLabels { get; set; }
    }
}
