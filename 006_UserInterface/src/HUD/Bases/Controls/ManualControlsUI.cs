/*
 * The HUD panel for directing base runners by hand. It holds four base selection buttons, four
 * arrow buttons and a list of runner markers. Init takes a game bridge, and SetControllerInput
 * takes a controller together with whether the side is attacking; LockControllerInput is the
 * matching public call for locking input. Runners are added, moved, removed or cleared by player
 * id, each kept as a ManualControlsPlayerPosition in runners, and Dispose overrides the clip's own
 * cleanup.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;
using static Ixtarex.Engine.Gamepad;
using static Ixtarex.Engine.InputManager;
using System.Collections.Generic;
namespace UserInterface.HUD.Bases.Controls
{
    public class ManualControlsUI : MovieClip
    {
        /// <summary>
        /// Private; the public surface supplies this value only through SetControllerInput's
        /// isAttacking argument.
        /// </summary>
        private bool m_isAttacking;

        /// <summary>
        /// One selection button for each of the four BaseType values in
        /// ManualControlsPlayerPosition: Home and three numbered bases.
        /// </summary>
        public RunnerBaseSelectionButton homeSelectionButton;
        public RunnerBaseSelectionButton base1SelectionButton;
        public RunnerBaseSelectionButton base2SelectionButton;
        public RunnerBaseSelectionButton base3SelectionButton;
    
        public ManualArrowButton buttonArrowToHome;
        public ManualArrowButton buttonArrowToBase1;
        public ManualArrowButton buttonArrowToBase2;
        public ManualArrowButton buttonArrowToBase3;
    
        /// <summary>
        /// Public list of markers; AddRunner takes the same five values as the marker's constructor
        /// and SetPlayerStats, but with the name first and the id last.
        /// </summary>
        public List<ManualControlsPlayerPosition> runners;
    
        public void Init(GameBridgeComponent value)
        {}
    
        public void SetControllerInput(ControllerInput value, bool isAttacking)
        {}
    
        public void LockControllerInput()
        {}
    
        void SetUpForwardButtons()
        {}
    
        void SetUpBackwardButtons()
        {}
    
        void SetUpButtons()
        {
        }
    
        void ReleaseAllButtons()
        { }
        public void ChangeArrowsVisibility(bool visible)
        {}
        /// <summary>
        /// Takes a source and event type like ControllerInputPerformed, but without the duplicate
        /// flag.
        /// </summary>
        void HandleTvOSControls(InputSource inputSource, InputEventType type)
        { }
        void ControllerInputPerformed(InputSource inputSource, InputEventType type, bool isDuplicate)
        { }
        public void AddRunner(string playerName, int capFrame, float starsGold, int starsMax, int playerId)
        { }
    
        /// <summary>
        /// Removes by player id, while the private RemoveRunnerAtIndex below works by list
        /// position.
        /// </summary>
        public void RemoveRunner(int playerId)
        {}
    
        public void ClearAllRunners()
        {}
    
        public void MoveRunner(int playerId, float position)
        {}
        void RemoveRunnerAtIndex(int index)
        {}

        void ListenBridgeEvents()
        {}
        /// <summary>
        /// Four base toggles, followed by four lane-arrow toggles named by corner TL, TR, BL and
        /// BR, each taking one bool.
        /// </summary>
        void SetActiveHome(bool value)
        {}
        void SetActiveBase1(bool value)
        {}
        void SetActiveBase2(bool value)
        {}
        void SetActiveBase3(bool value)
        {
        }
        void SetActiveLaneArrowTL(bool value)
        {}
    
        void SetActiveLaneArrowTR(bool value)
        {}
    
        void SetActiveLaneArrowBL(bool value)
        {}
    
        void SetActiveLaneArrowBR(bool value)
        {
        }
    
        public override void Dispose()
        { }
    }
}
