namespace UserInterface.Menus.Career
{
    /// <summary>The career's unlocked items panel: the values it shows, by key.</summary>
    public partial class UnlockedItems
    {
        private readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();

        public void SetData<T>(string key, T value)
        {
            values[key] = value;
        }

        /// <summary>The game mode and menu the items lead to.</summary>
        public void SetData<T1, T2>(T1 gameMode, T2 menuId)
        {
            values["gameMode"] = gameMode;
            values["menuID"] = menuId;
        }

        public void HideTooltipInstant()
        {
        }

        public void SetTooltipPosition(object point2)
        {
        }

        public bool IsTooltipOpen { get; set; }

        public Ixtarex.Engine.UI.Flash.Display.MovieClip _teamAwards { get; set; } = new Ixtarex.Engine.UI.Flash.Display.MovieClip();
    }
}
