using Game;
using System;

namespace UserInterface.HUD.Batting
{
    partial class BatControls
    {
        public event Action BunButtonClicked;

        public event Action CheckCanBunt;

        public event Action HandleBatClanker;

        public event Action LoadBatternOptions;

        public event Action<GameBridgeComponent.BatType> SpecialButtonClicked;

        public static event Action<StealBaseState> StealStateChangedEvent;

        public event Action<GameBridgeComponent.BatType> SwingButtonClicked;

        public void ChangeSpecialActionAppearance(object baseIndex)
        {
        }

        public void Clean()
        {
        }

        public void Display(BatMode bATTING)
        {
        }

        public void Fade(int value0)
        {
        }

        public void HandleScreenTouchDispatch()
        {
        }

        public void InitStatusBar()
        {
        }

        public void Locked(bool value0)
        {
        }

        public void Planted(bool value0)
        {
        }

        public void SetButtonlabels()
        {
        }

        public void SetPitchingSpeed(object speed)
        {
        }

        public void SetSpecialAction(object value0)
        {
        }

        public void SetVisibility(object hidden, bool value1)
        {
        }

        public void ShowIdleState()
        {
        }

        public void StartChargeAnimation()
        {
        }

        /// <summary>Swaps the runners towards a side (1 right, 2 left): the handlers the HUD hangs on it.</summary>
        public System.Action<int> SwitchRunners;

        public void SwitchUI()
        {
        }

        public BatMode currentMode { get; set; }

        /// <summary>The controls over the HUD SWF's clip of them (the clip is shown inside).</summary>
        public BatControls(Ixtarex.Engine.UI.Flash.Display.MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }

        /// <summary>Shows the batter's bat and swing.</summary>
        public void SetData(GameBridgeComponent.BatType batType, DB.SwingStyles swingType)
        {
            SetData((object)batType);
        }

        /// <summary>Colours the steal buttons' runners by the batter's hand and team colour.</summary>
        public void SetStealButtonRunnerColors(object handedness, object rgba)
        {
            SetStealButtonRunnerColors(rgba);
        }
    }
}
