/*
 * Drives the human player's batting. The UI handlers only record a pending command string, and
 * Update turns that command into changes of the batting state and calls into the sim. A swing or
 * hold that starts from the idle state (-1) gives control to the bat, tells the sim the attempt
 * began and pushes a commentary request. The contact is resolved once the callback state reaches
 * 2; the state then becomes -10 and control stops. Init adds the contact listener and Deinit
 * removes it, so the two calls belong together.
 */
using Ixtarex.Casper;
using Game.Sim;
using Ixtarex.Engine.Math;
using Ixtarex.VSSFramework;
using Animation;

namespace Game
{
    public class PlayerBattingController : BattingController
    {
        public override void Init()
        {
            EventSystem.AddListener((int)EventType.Both.BattingControllerContact, OnBattingControllerContactEvent);
        }

        public override void Deinit()
        {
            EventSystem.RemoveListener((int)EventType.Both.BattingControllerContact, OnBattingControllerContactEvent);
        }

        public override void Update(float dt)
        {
            UpdateTimers(dt);

            // PLAYER HAS MADE A CONTACT ATTEMPT
            if (_battingControllerState == -1 && (WaitingForCommand == "SWING" || WaitingForCommand == "SWING_HOLD"))
            {
                // State 2 marks a held swing and 0 a plain swing; the checks below test these
                // values, so a held swing resolves only after HOLD_SWING_RELEASE arrives.
                _battingControllerState = WaitingForCommand == "SWING_HOLD" ? 2 : 0;
                _batController.SetInControl(true);
                _sim.OnPlayerContactAttemptStart(_battingControllerState == 2);
                
                // SIGNAL COMMENTARY
                var swingOn = new SwingOnRequest();
                swingOn.strikes = _sim.GetStrikes;
                
                // The lateness type is set only while a timer is running and this batter's
                // after-contact timer is still below the easy-ball threshold. The timer index is
                // offset by the batter number.
                if (_sim.State.IsAnyTimerRunning() && _sim.State.Timers[(int)(ETimer.AfterBallContact0 + _currentBatterNumber)] < InitialTimeForEasyBallWithInSwingPhase)
                    swingOn.latenessType = 1;
                
                EventSystem.Push(swingOn);
                
                // LOG
                if (Check(LogsConfigComponent.Filters.Battingfilter.c_Timing))
                {
                    Log($"timer at swing={_sim.State.Timers[(int)(ETimer.AfterBallContact0 + _currentBatterNumber)]}");
                }
            }
                        
            // PLAYER TOOK THE BALL, SKIP
            if (_battingControllerState == 1)
            {
                // State 1 drops to 0 here, so in the same frame the check below can already
                // resolve contact if the callback state is 2.
                --_battingControllerState;
                _sim.PlayerBehavior(BaseballEventArgs.GameEventType.TakeBall, false);
            }
            
            // PLAYER TRIED TO BUNT
            if (_battingControllerState == 3)
            {
                // State 3 likewise drops to the held state 2, so a bunt then waits for a release
                // command.
                --_battingControllerState;
                _sim.OnHoldingBund();
            }

            // PLAYER HAS SWUNG OR SWUNG_HOLD OR RELEASED HOLD
            if (((_battingControllerState == 0 ||
                  (_battingControllerState == 2 && 
                   WaitingForCommand == "HOLD_SWING_RELEASE")) && 
                 _callbackState == 2))
            {
                // Moving the callback state to 1 and the state to -10 stops this block from
                // resolving the same contact again on later frames.
                _callbackState = 1;
                _sim.PlayerBehavior(BaseballEventArgs.GameEventType.BallContact, true);
                ReleaseData();
                _battingControllerState = -10;
                _batController.SetInControl(false);
            }

            switch (_battingControllerState)
            {
                // -10 is the state reached after contact; StopControlling runs on each Update that
                // finds it.
                case -10:
                    StopControlling();
                    break;
            }

            UpdateBattingTrailer(); 
	        UpdateRandomFawl();
            UpdateFear();
        }

        public override void OnSwingUIEvent()
        {
            // Overlay type 2 queues a held swing even when the state is not idle; in every other
            // case a plain swing is queued only from the idle state.
            if (_presentOverlayType == 2)
            {
                WaitingForCommand = "SWING_HOLD";
            }
            else if (_battingControllerState == -1)
            {
                WaitingForCommand = "SWING";
            }
        }

        /// <summary>
        /// True queues a bunt as a plain swing command. False switches back to swing mode and then
        /// either starts a hold from idle or, from the held state 2, requests its release.
        /// </summary>
        public override void OnBuntUIEvent(bool buntEnabled)
        {
            // TAP REQUEST
            if (buntEnabled)
            {
                _battingMode = EBattingMode.Bunt;

                if (_battingControllerState == -1)
                {
                    WaitingForCommand = "SWING";
                }
            }

            // HOLD REQUEST
            else 
            {
                _battingMode = EBattingMode.Swing;
                
                if (_battingControllerState == -1)
                {
                    WaitingForCommand = "SWING_HOLD";
                }
                
                // RELEASE
                else if (_battingControllerState == 2)
                {
                    WaitingForCommand = "HOLD_SWING_RELEASE";
                }
            }
        }

        public override void OnSwingWindUpUIEvent(float value)
        {
            // The int cast truncates toward zero, so only 600 < value < 1000 gives 0 and queues a
            // swing: 950 gives 0.75, which becomes 0, while 1000 gives 1.
            if ((int)((value - 800) / 200) == 0)
            {
                WaitingForCommand = "SWING";
            }
        }
    }
}
