/*
 * Builds, orders and runs time-driven moments. GenerateTimedMoments asks each non-null config for
 * a moment, lets the registered processors edit or replace the list, then sorts the list by start
 * time. Step advances every moment and enables started ones through a cursor that depends on that
 * sort. ResetTime rewinds the cursor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
    public class TimeMomentsComponent : MomentsComponent
    {
        /// <summary>
        /// The list is passed by reference, so a processor can edit it in place or swap in a new
        /// list.
        /// </summary>
        public delegate void PostGenerateProcessor(ref List<TimeMoment> generatedMoments);

        List<MomentConfigTimeDriven> m_timeDrivenMomentConfigs;

        /// <summary>
        /// A HashSet, so registering an equal delegate twice runs it only once. The order in which
        /// processors run is not defined.
        /// </summary>
        HashSet<PostGenerateProcessor> m_postGenerateProcessors = new HashSet<PostGenerateProcessor>();

        List<TimeMoment> m_generatedMoments;
        int m_momentsIndex;

        public List<MomentConfigTimeDriven> TimeDrivenMomentConfigs { get { return m_timeDrivenMomentConfigs; } private set { m_timeDrivenMomentConfigs = value; } }

        public List<TimeMoment> Moments { get { return m_generatedMoments; } }

        public override void Init(ClientMatchController matchController)
        {
            base.Init(matchController);
        }

        /// <summary>
        /// Every moment is stepped first. Then moments are enabled in start order while they are
        /// valid and start strictly before time. With starts of 1, 2 and 5 at time 3, the first two
        /// are enabled and the cursor stops at 2.
        /// </summary>
        public void Step(float time)
        {
            foreach (TimeMoment moment in m_generatedMoments)
            {
                moment.Step(time);
            }

            while (m_momentsIndex < m_generatedMoments.Count &&
                   m_generatedMoments[m_momentsIndex].StartTime < time &&
                   m_generatedMoments[m_momentsIndex].IsValid)
            {
                m_generatedMoments[m_momentsIndex].Enable();
                m_momentsIndex++;
            }
        }

        public void ResetTime(float newTime)
        {
            m_momentsIndex = 0;
            foreach (TimeMoment moment in m_generatedMoments)
            {
                moment.ResetTime(newTime);
            }
        }

        public void AddPostGenerateProcessor(PostGenerateProcessor processor)
        {
            m_postGenerateProcessors.Add(processor);
        }

        /// <summary>
        /// Replaces any earlier list. m_timeDrivenMomentConfigs must already be set.
        /// </summary>
        public void GenerateTimedMoments(GameActionFlow gameActionFlow = null)
        {
            m_generatedMoments = new List<TimeMoment>();

            foreach (MomentConfigTimeDriven config in m_timeDrivenMomentConfigs.Where(p => p != null))
            {
                m_generatedMoments.Add(config.GenerateMoment(gameActionFlow));
            }

            PostProcessGeneratedMoments();
        }

        protected void PostProcessGeneratedMoments()
        {
            foreach (PostGenerateProcessor processor in m_postGenerateProcessors)
            {
                processor(ref m_generatedMoments);
            }

            // Sorting after the processors restores the start order that Step depends on.
            m_generatedMoments = m_generatedMoments.OrderBy(moment => moment.StartTime).ToList();
        }

        /// <summary>
        /// Sorts the list and walks adjacent pairs from the end. A pair closer than the threshold
        /// that shares a GameActionFlow is replaced by one new moment. That moment uses the earlier
        /// moment's template, and its duration override is capped at the threshold. With the
        /// default of 3, starts of 10 and 11.5 are merged, but 10 and 14 are not.
        /// </summary>
        protected void CompactMoments(ref List<TimeMoment> moments, float differenceThreshhold = 3f)
        {
            moments.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
            int i = moments.Count - 2;
            while (i >= 0)
            {
                float difference = moments[i+1].StartTime - moments[i].StartTime;
                if (difference < differenceThreshhold)
                {
                    TimeMoment timeMoment0 = moments[i];
                    TimeMoment timeMoment1 = moments[i + 1];

                    if (timeMoment0.GameActionFlow != timeMoment1.GameActionFlow)
                    {
                        i--;
                        continue;
                    }

                    // create new moment
                    TimeDrivenMomentConfig newMomentConfig = (TimeDrivenMomentConfig)Activator.CreateInstance(typeof(TimeDrivenMomentConfig));

                    if (newMomentConfig.DurationOverride > differenceThreshhold)
                    {
                        newMomentConfig.DurationOverride = differenceThreshhold;
                    }

                    newMomentConfig.TemplateName = timeMoment0.TemplateName;
                    TimeMoment newMoment = newMomentConfig.GenerateMoment(timeMoment0.GameActionFlow);

                    moments.Insert(i, newMoment);

                    // remove old moments

                    timeMoment1.Disable();
                    moments.Remove(timeMoment1);

                    timeMoment0.Disable();
                    moments.Remove(timeMoment0);
                }

                i--;
            }
        }
    }
}
