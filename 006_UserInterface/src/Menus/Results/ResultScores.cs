/*
 * ResultScores is a MovieClip for a score display. It holds a score text field and score clip, a
 * WinMessage, outer and inner backgrounds, winner and conceded flags, and a public LocalTeam flag.
 * Subclasses can reach its container and avatar panel.
 */
using Ixtarex.Engine.UI.Flash;
using SharedComponents;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using BridgeTypes;
using Ixtarex.Casper.Runtime;
using Ixtarex.Aspects;
using System.Numerics;
using Game;

namespace UserInterface.Menus.Results
{
    public class ResultScores : MovieClip, IFastAccess
    {

        public bool LocalTeam;

        protected readonly MovieClip _container;

        /// <summary>
        /// Unlike _container, _panel is not readonly, so it can be reassigned after construction.
        /// </summary>
        protected ResultAvatarPanel _panel;

        private readonly Textfield _txtScore;
        private readonly MovieClip _score;
        private readonly WinMessage _winMessage;
        private readonly MovieClip _background;
        private readonly MovieClip _innerBackground;
        private bool winner;
        private bool conceded;
    }
}
