/*
 * Lets the team stat info register roll-over and roll-out actions on a panel clip, set its state
 * by name, and carry its athlete card data.
 */
using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.TeamStats
{
    partial class TeamStatInfo
    {
        public void AddActionRollOut(MovieClip panel, Action<object> action)
        {
        }

        public void AddActionRollOver(MovieClip panel, Action<object> action)
        {
        }

        public void SetState(string value0)
        {
        }

        public AthleteCardBaseData Data { get; set; }
    }
}
