namespace UserInterface.Menus.HomeRun
{
    partial class HRPreloadMenu
    {
        public T GetAndSetupDisplayObject<T>(string value0)
        {
            return default;
        }

        public string GetLocalizedText(string value0)
        {
            return default;
        }

        public object GetStageHeight()
        {
            return default;
        }

        public object GetStageWidth()
        {
            return default;
        }

        public void UpdateLayout()
        {
        }
    }
}
