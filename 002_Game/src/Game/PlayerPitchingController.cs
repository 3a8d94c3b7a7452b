/*
 * Human pitching controller that only adds event wiring to its base class. Init subscribes the
 * pitch handler and the catching-controller-activated handler, and Deinit removes the same two, so
 * each Init needs a matching Deinit.
 */
using Ixtarex.Casper;
using Game.Sim;
using Ixtarex.Engine.Math;
using Ixtarex.VSSFramework;
using Animation;

namespace Game
{
    public class PlayerPitchingController : PitchingController
    {
        public override void Init()
        {
            EventSystem.AddListener((int)EventType.Both.Pitch, OnPitchEvent);
            EventSystem.AddListener((int)EventType.Both.CatchingControllerActivated, OnCatchControllerEvent);
        }

        public override void Deinit()
        {
            EventSystem.RemoveListener((int)EventType.Both.Pitch, OnPitchEvent);
            EventSystem.RemoveListener((int)EventType.Both.CatchingControllerActivated, OnCatchControllerEvent);
        }
    }
}
