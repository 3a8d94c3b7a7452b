namespace UserInterface.Menus.Quest
{
    public partial class QuestProgressBar
    {
        /// <summary>Sets the bar's vertical scale (1 as drawn).</summary>
        public new void ScaleY(float scale)
        {
            base.ScaleY = scale;
        }
    }
}
