using Game;
using System;

namespace UserInterface.Menus.HRGameOver
{
    public class HGameOverRanking
    {
        public HGameOverRanking(LeaderBoardEntry value0, object setLanguage)
        {
        }

        public event Action resized;

        public bool selected { get; set; }
    }
}
