/*
 * Wraps a simulated ball as an AI action target, admitting only SimBall objects for attachment and
 * exposing the ball and a target name. It also declares members for clearing the chaser and
 * building an intercept log line by line, plus an int colour index and a float debug draw time
 * constant of 40.
 */
using System.Runtime.CompilerServices;
using DB;
using Ixtarex.Engine;
using SoaxAi;


namespace Game
{
    public class BallTarget : ActionTarget
    {
        // Constants
        public const float INTERCEPTION_DEBUG_DRAW_TIME = 40;

        // Variables
        private int m_chaserDebugColourIndex;

        private string m_ballName;

        // Accessors
        public SimBall Ball
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        public override string TargetName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearBallChaser()
        { }

        /// <summary>
        /// Deletes the intercept logging, may be useful to see different chaser thoughts for the static ball (Ball on ground)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearInterceptLog()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddNextInterceptLog()
        { }

        /// <summary>
        /// indent defaults to 0, so a call that passes only logLine gets no indentation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AddInterceptLogLine(string logLine, int indent = 0)
        { }

        protected override bool ValidateAttachObject(object objectToAttach)
        {
            // Null and any object that is not a SimBall fail the is test and are refused.
            return objectToAttach is SimBall;
        }

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BallTarget()
        { }
    }
}
