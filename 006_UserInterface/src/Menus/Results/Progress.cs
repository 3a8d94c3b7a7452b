/*
 * Progress is a MovieClip that raises AnimationEnded, LevelUpTriggered and LevelDownTriggered,
 * each passing the raising Progress instance as sender. Its private state holds a level with that
 * level's minimum and maximum, the current and previous progress and their difference, a previous
 * ratio and a ratio difference, an initialized flag, and a fixed uint AnimationTime of 1100.
 */
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Casper.Runtime;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash;
using SharedComponents;
using BridgeTypes;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Results
{
    public partial class Progress : MovieClip, IFastAccess
    {
        /// <summary>
        /// The three delegate types share one signature, so one handler method can be bound to any
        /// of the three events.
        /// </summary>
        public delegate void ProgressionEvent(Progress sender);

        public delegate void LevelUpEvent(Progress sender);

        public delegate void LevelDownEvent(Progress sender);

        public event ProgressionEvent AnimationEnded;

        public event LevelUpEvent LevelUpTriggered;

        public event LevelDownEvent LevelDownTriggered;

        protected MovieClip _icon;

        protected Textfield _txtTitle;

        private const uint AnimationTime = 1100;
        private int _currentLevel;
        private int _currentMaximum;
        private int _currentMinimum;
        private int _currentProgress;
        private int _previousProgress;
        private int _progressDifference;
        private float _previousRatio;
        private float _ratioDifference;
        private bool _initialized;
    }
}
