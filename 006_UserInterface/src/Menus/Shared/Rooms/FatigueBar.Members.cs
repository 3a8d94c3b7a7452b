namespace UserInterface.Menus.Shared.Rooms
{
    partial class FatigueBar
    {
        public void SetFatigue(object userFatigue)
        {
        }
    }
}
