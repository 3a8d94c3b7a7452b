namespace UserInterface.Menus.Results
{
    partial class Progress
    {
        /// <summary>The rank bar's label of the rank (the art's; none here).</summary>
        protected Ixtarex.Engine.UI.Flash.Text.Textfield _rankLabel;

        /// <summary>Whether the bar has its rank label.</summary>
        protected bool hasTxt => _rankLabel != null;

        /// <summary>
        /// Sets the bar's texts in the player's language again. Progress keeps no text id of its own (its
        /// title is the art's), so there is nothing here to set; ProgressRank sets its rank label first.
        /// </summary>
        public virtual void SetLanguage()
        {
        }

        /// <summary>The level the bar stands at; a level-up or level-down moves it.</summary>
        protected virtual void SetLevel(int level)
        {
            _currentLevel = level;
        }
    }
}
