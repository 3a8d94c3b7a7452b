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

        public static event Action<MatchDataState.StealBaseState> StealStateChangedEvent;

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

        public void SwitchRunners(int value0)
        {
        }

        public void SwitchUI()
        {
        }

        public BatMode currentMode { get; set; }
    }
}
