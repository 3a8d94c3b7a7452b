/*
 * Configures a time-driven close-call moment with out and safe thresholds, a trigger lead time,
 * runner flags and a facing rotation. The nested CloseCallMomentUpdate adds up frame time. It says
 * one commentary line, safe or out, once its own clock is within half the configured close-call
 * duration of the world time. OnPostGenerate makes every generated moment except the last one
 * interruptible by the close-call cancelled event.
 */
using System;
using System.Collections.Generic;
using Ixtarex;
using Ixtarex.Logs;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
    [Component("Moment/Time/SlideToBaseMomentConfig")]
    [KeepInHeadlessMode(false)]
    public class CloseCallMomentConfig : MomentConfigTimeDriven, IFastAccess
    {
        /// <summary>
        /// Unless set, the out threshold is 0.1 and the safe threshold is 0.02.
        /// </summary>
        float m_outTriggerThreshold = 0.1f;
        public float OutTriggerThreshold { set { m_outTriggerThreshold = value; } }

        float m_safeTriggerThreshold = 0.02f;
        public float SafeTriggerThreshold { set { m_safeTriggerThreshold = value; } }

        float m_timeToTriggerBefore;
        public float TimeToTriggerBefore { set { m_timeToTriggerBefore = value; } }

        bool m_markedForRunnerOut;
        public bool MarkedForRunnerOut { set { m_markedForRunnerOut = value; } }

        bool m_markedForRunnerForced;
        public bool MarkedForRunnerForced { set { m_markedForRunnerForced = value; } }

        float m_facingRotation;
        public float FacingRotation { set { m_facingRotation = value; } }

        bool m_markedForReturningToBase;
        public bool MarkedForReturningToBase { set { m_markedForReturningToBase = value; } }


        public class CloseCallMomentUpdate
        {
            public World world;

            public float time;

            public bool saidCommentary;
            public bool isOut;

            /// <summary>
            /// Each new instance starts its clock at zero with no commentary said yet.
            /// </summary>
            public CloseCallMomentUpdate( World world, bool isOut )
            {
                this.world = world;
                time = 0;
                saidCommentary = false;
                this.isOut = isOut;
            }

            /// <summary>
            /// Expects the frame delta on each call, and fetches the commentary config component
            /// every time.
            /// </summary>
            public void Update( float deltaTime )
            {
                CommentaryMomentsConfigComponent componentMomentsConfig = world.Game.GetSimulation<CommentaryMomentsConfigComponent>();
                time += deltaTime;
                if( saidCommentary == false )
                {
                    // For example, with a duration of 1.0 the line is said on the first update
                    // where the accumulated time and the world time are within 0.5 of each other.
                    float diffTime = Math.Abs( world.Time.Get() - time );
                    if( diffTime <= componentMomentsConfig.configData.closeCallDurationTimeInfo.duration / 2 )
                    {
                        CommentaryName commentaryName = commentaryName = CommentaryName.SafeCall;
                        if( isOut == true )
                        {
                            commentaryName = CommentaryName.OutCall;
                        }
                        componentMomentsConfig.ProcessCommentary( commentaryName );
                        // With this flag set, an instance never says its commentary more than
                        // once.
                        saidCommentary = true;
                    }
                }
            }
        }

        private static void OnPostGenerate( ref List<TimeMoment> generatedMoments )
        {
            for( int i = 0; i < generatedMoments.Count; ++i )
            {
                // The last moment is skipped, so it never receives this interrupt, and a list with
                // zero or one entry is left unchanged.
                if( i + 1 < generatedMoments.Count )
                {
                    generatedMoments[i].interruptedByGameEvents.Add( GameEventIds.CloseCall_Cancelled );
                }
            }
        }
    }
}
