/*
 * Wraps a base plate as an AI action target: attachment is limited to SimPlate objects, and the
 * accessors expose the plate, its PlateId and a target name. It holds a closest fielder and a
 * cut-off athlete, and repeats SimPlate's IncomingRunner, OutgoingRunner and IsFocusedByRunner
 * members with the same names and types. Two protected handlers share the (GameEvent, sender id,
 * args) shape. The debug drawing helpers each take the athlete and AIInteractionType they concern
 * plus a colour, where Color is the engine's Color through the using alias.
 */
using System.Runtime.CompilerServices;
using DB;
using Ixtarex.Engine;
using SoaxAi;
using Color = Ixtarex.Engine.Color;


namespace Game
{
    public class BasePlateTarget : ActionTarget
    {
        // Constants
        public const string PLATE_TARGET_SUFFIX = "_PlateTarget";

        // Variables
        private SimAthlete m_closestFielder;
        private SimAthlete m_cutOffGuy;

        // Accessors
        public SimPlate Plate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public PlateId PlateId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public override string TargetName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public bool IsFocusedByRunner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public SimAthlete IncomingRunner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public SimAthlete OutgoingRunner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public SimAthlete ClosestFielder
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get;
        }

        /// <summary>
        /// Write-only; SetCutoffGuy takes the same SimAthlete type in method form.
        /// </summary>
        public SimAthlete CutOffGuy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Shutdown()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearClosestFielder()
        { }

        /// <summary>
        /// Overrides ActionTarget's OnLostAgentFocus, receiving the Agent as its only argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnLostAgentFocus(Agent agent)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCutoffGuy(SimAthlete cutoffGuy)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnCriticalPointCreated(GameEvent triggeredEvent, SharedObjectId sender, Game.GameEventArgs args)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnActionPhaseStarted(GameEvent triggeredEvent, SharedObjectId sender, Game.GameEventArgs args)
        { }

        /// <summary>
        /// Debugging
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawInteractionPoint(SimAthlete athlete, AIInteractionType interationType, Vector3 point, float size, Color color)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawInteractionLine(SimAthlete athlete, AIInteractionType interationType, Vector3 form, Vector3 direction, float length, Color color)
        { }

        /// <summary>
        /// Differs from the overload above only in how the segment's end is given: an explicit end
        /// point to instead of a direction and a length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawInteractionLine(SimAthlete athlete, AIInteractionType interationType, Vector3 form, Vector3 to, Color color)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawInteractionCircle(SimAthlete athlete, AIInteractionType interationType, Vector3 center, float radius, Color color)
        { }

        protected override bool ValidateAttachObject(object objectToAttach)
        {
            // Only SimPlate passes; null fails the is test.
            return objectToAttach is SimPlate;
        }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BasePlateTarget()
        { }
    }
}
