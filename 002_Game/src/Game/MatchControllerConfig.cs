/*
 * Holds match setup values from configuration and hands them to a ClientMatchController. OnStart
 * creates the controller for the owner's Guid. The first OnUpdate after that passes it the
 * prefabs, field template path and timeline configuration, adds it to the owner, and drops the
 * pending reference, so later updates do nothing. Values set after that first update are not
 * passed on.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Util;

namespace Game
{
    public class MatchControllerConfig : Component
    {
        string m_ballPrefab;
        string m_characterPrefab;
        string m_batPrefab;
        string m_umpirePrefab;
        string m_hitTargetPrefab;
        string m_superTargetPrefab;
        string m_fieldTemplatesPath;
        ActionPhaseTimelineConfiguration m_timelineConfiguration;

        ClientMatchController m_pendingClientMatchController;

        [FileName("filter:*.tx")]
        public string BallPrefab { set { m_ballPrefab = value; } }

        [FileName("filter:*.tx")]
        public string CharacterPrefab { set { m_characterPrefab = value; } }

        [FileName("filter:*.tx")]
        public string BatPrefab { set { m_batPrefab = value; } }

        [FileName("filter:*.tx")]
        public string UmpirePrefab { set { m_umpirePrefab = value; } }

        [FileName("filter:*.tx")]
        public string HitTargetPrefab { set { m_hitTargetPrefab = value; } }

        [FileName("filter:*.tx")]
        public string SuperTargetPrefab { set { m_superTargetPrefab = value; } }

        public string FieldTemplatesPath { set { m_fieldTemplatesPath = value; } }

        public ActionPhaseTimelineConfiguration TimelineConfiguration { set { m_timelineConfiguration = value; } }

        public override void OnStart()
        {
            // Only the controller is built here. The setup values are applied in OnUpdate, so
            // values set between start and the first update are still used.
            m_pendingClientMatchController = new ClientMatchController(Owner.Guid);
        }

        public override void OnUpdate()
        {
            if (m_pendingClientMatchController != null)
            {
                m_pendingClientMatchController.InitiateSetup(m_ballPrefab, m_characterPrefab, m_batPrefab, m_umpirePrefab, m_hitTargetPrefab, m_superTargetPrefab);
                m_pendingClientMatchController.FieldTemplatesPath = m_fieldTemplatesPath;
                m_pendingClientMatchController.TimelineConfiguration = m_timelineConfiguration;

                Owner.AddComponent(m_pendingClientMatchController);

                // Clearing the reference makes the handoff happen only once.
                m_pendingClientMatchController = null;
            }
        }
    }
}
