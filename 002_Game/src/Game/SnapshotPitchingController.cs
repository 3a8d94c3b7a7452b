/*
 * Replays a recorded pitch on the pitching side. Update starts the sim pitch once per
 * SnapshotPitchStarted flag and passes that flag to the bat controller. It also tells a snapshot
 * batting controller whether contact has already happened. The pitch-ready commentary sound is
 * pushed at most once after each Init, because Init sets _pitchReadyAudio and the push clears it.
 */
using Ixtarex.Casper;
using Game.Sim;
using Ixtarex.Engine.Math;

namespace Game
{
    public class SnapshotPitchingController : PitchingController
    {
        public override void Init()
        {
            _pitchReadyAudio = true;
            
            // Ball contact is listened for only when the batter's random action for this side is
            // 1.
            if (_sim.State.GetRandomActionForBatter(_pitchControllerSimSide) == 1)
            {
                EventSystem.AddListener((int)EventType.Both.BallContact, OnBallContactEvent);
            }
        }

        public override void Update(float dt)
        {
            if (SnapshotPitchStarted)
            {
                // Clearing the flag first makes the sim pitch begin only once per request.
                SnapshotPitchStarted = false;
                _sim.BeginPitch(_snapshotEvents);

                if (_batController != null)
                {
                    _batController.SnapshotPitchStarted = true;
                }
                
                SnapshotBattingController snapshotBattingController = _batController as SnapshotBattingController;

                if (snapshotBattingController != null)
                {
                    // The value is inverted: when this pitch triggers ball contact, the batting
                    // controller is told that contact has not happened yet.
                    snapshotBattingController.SnapshotBallContactHappened = !_triggersBallContact;
                }
            }

            if (_timeToPlaySoundEffect)
            {
                // The sound flag is cleared on every request, but the commentary event is pushed
                // only while _pitchReadyAudio is still set.
                _timeToPlaySoundEffect = false;
                
                if (_pitchReadyAudio)
                {
                    _pitchReadyAudio = false;
                    
                    // SIGNAL COMMENTARY
                    var pitchReadySound = new PitchReadySound();
                    // The pitching player is found by indexing the sim state with the current
                    // pitcher's sim side.
                    pitchReadySound.pitchingPlayer = _sim.State[_sim.State.CurrentPitcherSimSide];
                    EventSystem.Push(pitchReadySound);
                }
            }
        }
        
    }
}
