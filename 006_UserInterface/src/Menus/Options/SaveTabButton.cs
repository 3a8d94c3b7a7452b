/*
 * Tab button for one save slot. It has text fields for the save name, team, last session and games
 * played, plus a team logo, a new-game label and a slot index that SaveManagerMenu uses as the
 * selected slot. SetData fills it from a SavesDetails record.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.Localization;
using SharedComponents;
using Ixtarex.Extensions;
using Ixtarex.Engine.Collections;
using Ixtarex.Engine.Math.Geom;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Menus.Options
{
    public partial class SaveTabButton : TabButton
    {
        public Textfield saveName;
        public Textfield teamName;
        public Textfield lastSession;
        public Textfield gamesPlayed;
        public Textfield newGame;
        public MovieClip teamLogo;
        public MovieClip newGameLabel;
        public Textfield textLabel;
        public bool deleted;
        public MovieClip stripes;
        public MovieClip teamNameLogo;

        public int index;
        private string lastSessionText;
        private string totalPlaytimeText;
        private string currentTeamText;

        protected static string Unavailable;

        private readonly List<string> teamNames;

        [Ixtarex.Aspects.Translate]
        public virtual void SetData(Game.SavesDetails data)
        {
        }

        [Ixtarex.Aspects.Translate]
        public void Deactivate()
        {
        }

        [Ixtarex.Aspects.Translate]
        static SaveTabButton()
        {
            // A static constructor runs once, before the type is first used, so this text stays in
            // the language active at that moment even if the language later changes.
            Unavailable = LocalizedTextManager.GetLocalizedText(Ixtarex.Engine.LocId.SETTINGS_NOT_AVAILABLE);
        }
    }
}
