namespace UserInterface.Menus.Career
{
    partial class CareerTeamSelectMenu
    {
        public TeamButtonTab GetCentralButton()
        {
            return default;
        }

        public T GetData<T>(string value0)
        {
            return default;
        }

        public object GetDreamTeam(object value0)
        {
            return default;
        }

        public void HideElement(TeamButtonTab _btnTeam2)
        {
        }

        public void SetState(string value0)
        {
        }

        public object _activeControl { get; set; }
    }
}
