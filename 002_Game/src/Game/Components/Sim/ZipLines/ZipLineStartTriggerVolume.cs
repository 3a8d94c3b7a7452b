/*
 * Trigger volume at a zipline start that puts riders standing inside it onto the zipline of
 * TargetStartChunk. OnStart looks up the world's network connection tracker, whose predicted
 * server time is handed with the start point ID to each rider. It has no cooldown and can fire any
 * number of times, and a client entry is resolved by running the server entry and exit steps
 * together. While the volume is running, each affectee that is a zipline user and can ride is
 * attached, unless it is a non-local autoplaying affectee that cannot use transport modes here.
 */
using Game.Components.Online;
using TORBELIX.sim;
using TORBELIX.sim.Interactables;
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace Game.Components.Sim.ZipLines
{
    [Component("ZipLines/ZipLineStartTriggerVolume")]
    public sealed class ZipLineStartTriggerVolume : TriggerVolumeComponent
    {
        public ZiplineStartPoint TargetStartChunk { get; set; }
        public NetworkConnectionTracker ConnectionTracker { get; set; }
        public sealed override float Cooldown { get; set; } = 0;
        public sealed override bool OneTimeUse { get; set; } = false;

        public override void OnStart()
        {
            base.OnStart();
            ConnectionTracker = NetworkConnectionTracker.GetNetworkConnectionTracker(World);
        }

        protected override void SolveClientEntry()
        {
            SolveServerEntry();
            SolveServerExit();
        }

        protected override void UpdateState(InteractableVolume.State state)
        {
            if(state == InteractableVolume.State.Running)
            {
                foreach(var affectee in affectees)
                {
                    if (affectee is IZiplineUser ziplineUser)
                    {
                        // An ineligible rider is skipped, so affectees after it can still be
                        // put on the zipline this update.
                        if (ziplineUser.CanUseZipLine() == false)
                        {
                            continue;
                        }
                        // Only non-local autoplaying affectees get the transport check, measured
                        // at the volume's own position.
                        if (!affectee.IsLocalPlayer && affectee.Autoplay)
                        {
                            if (!affectee.CanUseTransportModes(base.GameObject.WorldPosition))
                            {
                                continue;
                            }
                        }
                        ziplineUser.SetZipline(ConnectionTracker.PredictedServerTime, TargetStartChunk.StartPointID);
                    }                    
                }
            }
        }
    }
}
