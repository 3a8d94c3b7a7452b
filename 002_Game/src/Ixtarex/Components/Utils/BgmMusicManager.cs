/*
 * Sends play and stop actions for background music tracks to the world's global audio component,
 * keeping a flag per track so repeated requests do nothing. OnStart must run first; until then the
 * enable flag is false and calls return before the status lookup. DisableBgm stops every playing
 * track and blocks requests until EnableBgm.
 */
using Ixtarex.Engine;
using Ixtarex.VSS;
using System;
using System.Collections.Generic;
using static UserInterface.AudioTypes;

namespace Ixtarex.Components.Utils
{
    [KeepInHeadlessMode(false)]
    public class BgmMusicManager : Component
    {
        Dictionary<Bgm, bool> m_PlayingStatus = new Dictionary<Bgm, bool>();
        /// <summary>
        /// Indexed by the integer value of Bgm, so both lists must follow the enum's order.
        /// </summary>
        List<string> m_PlayActions = new List<string> { "Play_m_bgm_menu", "Play_m_bgm_loading", "Play_m_bgm_match", "Play_m_bgm_match_intro", "Play_m_bgm_win", "Play_m_bgm_lose" , "Play TorbeLix_Amb_Loading_Turbine_Loop" };
        List<string> m_StopActions = new List<string> { "Stop_m_bgm_menu", "Stop_m_bgm_loading", "Stop_m_bgm_match", "Stop_m_bgm_match_intro", "Stop_m_bgm_win", "Stop_m_bgm_lose", "Stop TorbeLix_Amb_Loading_Turbine_Loop" };
        AudioGlobalActorComponent m_globalAudioComponent = null;
        bool m_Enable = false;

        public override void OnStart()
        {
            base.OnStart();

            m_Enable = true;
            m_globalAudioComponent = World.GetGlobalComponent<AudioGlobalActorComponent>();

            foreach (Bgm bgm in (Bgm[])(Enum.GetValues(typeof(Bgm))))
            {
                m_PlayingStatus.Add(bgm, false);  
            }

        }

        public void PlayBgm(Bgm bgm)
        {
            if(!m_Enable)
            {
                return;
            }

            if (m_PlayingStatus[bgm])
            {
                return;
            }

            // The flag flips even without an audio component, so it records only what was
            // requested.
            m_globalAudioComponent?.StartAction(m_PlayActions[(int)bgm]);
            m_PlayingStatus[bgm] = true;
        }

        public void StopBgm(Bgm bgm)
        {
            if(!m_Enable)
            {
                return;
            }

            if (!m_PlayingStatus[bgm])
            {
                return;
            }

            m_globalAudioComponent?.StartAction(m_StopActions[(int)bgm]);
            m_PlayingStatus[bgm] = false;
        }

        public void DisableBgm()
        {
            m_Enable = false;

            // Copies the keys so status values can be rewritten during the loop.
            foreach (var bgm in new List<Bgm>(m_PlayingStatus.Keys))
            {
                if (m_PlayingStatus[bgm])
                {
                    m_globalAudioComponent?.StartAction(m_StopActions[(int)bgm]);
                    m_PlayingStatus[bgm] = false;
                }
            }
        }

        public void EnableBgm()
        {
            // Tracks stopped by DisableBgm stay stopped until PlayBgm is called for them again.
            m_Enable = true;
        }
    }


}
