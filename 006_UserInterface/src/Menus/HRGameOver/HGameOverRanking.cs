/*
 * A ranking row built from a leaderboard entry and a language callback, with a selected flag and a
 * resized event.
 */
using Game;
using System;

namespace UserInterface.Menus.HRGameOver
{
    public class HGameOverRanking
    {
        public HGameOverRanking(LeaderBoardEntry value0, Action setLangCallFunc)
        {
        }

        public event EventHandler resized;

        public bool selected { get; set; }
    }
}
