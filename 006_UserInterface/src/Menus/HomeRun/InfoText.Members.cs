namespace UserInterface.Menus.HomeRun
{
    partial class InfoText
    {
        public object GetLocalizedText(object titleLocId)
        {
            return default;
        }

        public void HideNoAnimation()
        {
        }

        public void Show()
        {
        }
    }
}
