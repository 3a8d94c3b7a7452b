/*
 * Declares a MovieClip with nine public inning cells, a totals cell, an inning title, and avatar
 * and background clips for each side. It also holds a private list of inning cells, a reference to
 * the last visible element, and the current inning and half. Avatars can be set per side or
 * through one overload that takes a side flag, and the scores and data setters accept untyped
 * objects.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using UserInterface.Menus.Shared.Scores;

namespace UserInterface.HUD.Scores
{
    public class InningsScoreBoard : MovieClip
    {
        public MovieClip awayAvatar;

        public MovieClip homeAvatar;

        public InningsScoreboardInning inning1;

        public InningsScoreboardInning inning2;

        public InningsScoreboardInning inning3;

        public InningsScoreboardInning inning4;

        public InningsScoreboardInning inning5;

        public InningsScoreboardInning inning6;

        public InningsScoreboardInning inning7;

        public InningsScoreboardInning inning8;

        public InningsScoreboardInning inning9;

        public InningsScoreboardStats totalRuns;

        public InningTitle inningTitle;

        public MovieClip awayBackground;

        public MovieClip homeBackground;

        public float CurrentWidth;

        /// <summary>
        /// Equals the count of the nine fields from inning1 to inning9.
        /// </summary>
        private const int maxInnings = 9;

        /// <summary>
        /// Has the same element type as the nine inning fields.
        /// </summary>
        private List<InningsScoreboardInning> inningScores;

        /// <summary>
        /// Typed as the base InningsScoreboardElementBase, so it can refer to any element derived
        /// from that base, not just an inning cell.
        /// </summary>
        private InningsScoreboardElementBase lastInningVisible;

        private int currentInning;

        private bool isTopInning;

        public void SetScores(object data)
        {
        }

        public void SetHomeAvatar(string avatarPath)
        {
        }

        public void SetAwayAvatar(string avatarPath)
        {
        }

        /// <summary>
        /// SetHomeAvatar and SetAwayAvatar take only a path, while this overload takes a bool to
        /// choose the side.
        /// </summary>
        public void SetAvatar(bool isHomeAvatar, string avatarPath)
        {
        }

        public void SetFixedData(object obj)
        {
        }

        public void SetData(object obj)
        {
        }

        private void SetLabels()
        {
        }
    }
}
