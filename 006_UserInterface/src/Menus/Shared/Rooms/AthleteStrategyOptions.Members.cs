namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteStrategyOptions
    {
        public bool IsEnabled { get; set; }

        public bool MultitouchEnabled { get; set; }
    }
}
