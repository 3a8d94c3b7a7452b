/*
 * Keeps the home-run HUD menu's data: profile values for the batter and pitcher transitions,
 * avatar paths, the batter's skin and number clips, and two nested holders. controller carries the
 * pause state, the batter's MaxBat and a head record of batting fields and detail; soundManager
 * sends named sounds on an audio layer. Each nested holder is created with its parent, so a chain
 * such as controller.m_Head.batting.seasonHR meets no null holder unless one is replaced.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;
using UserInterface.HUD.Commentaries;

namespace UserInterface.HUD
{
    partial class HUDHRMenu
    {
        public void AddClip(MovieClip background)
        {
        }

        public string GetBatterAvatarPath()
        {
            return default;
        }

        public string GetPitcherAvatarPath()
        {
            return default;
        }

        public void HideHitDistanceMessage()
        {
        }

        public void ShowCommentaryBox(CommentaryData commentaryData, bool value1)
        {
        }

        /// <summary>
        /// Overloaded on the waiter kind; a TimerWaiter is built from a value and an
        /// Action&lt;object&gt; callback.
        /// </summary>
        public void Wait(EventWaiter eventWaiter)
        {
        }

        public void Wait(TimerWaiter timerWaiter)
        {
        }

        public bool isMidOut()
        {
            return default;
        }

        /// <summary>Hides the HUD's distance, jumbotron and chase (the pause button calls it).</summary>
        public void HideHUDElements()
        {
            // Forwards to HideUIElements, so both names do the same work and a change there
            // changes the pause path too.
            HideUIElements();
        }

        /// <summary>The clip of the HUD's controls.</summary>
        public MovieClip Controls { get; set; }

        /// <summary>
        /// Takes the game event, its sender and its arguments, the same shape as OnMatchEnded.
        /// </summary>
        private void OnEventTriggered(Game.GameEvent gameEvent, Game.SharedObjectId sender, Game.GameEventArgs args)
        {
        }

        public EventHandler OnKeyboardDown { get; set; }

        private void OnMatchEnded(Game.GameEvent gameEvent, Game.SharedObjectId sender, Game.GameEventArgs args)
        {
        }

        public string awayAvatar { get; set; }

        /// <summary>
        /// batterSkin below is a MovieClip, the clip type that Jeeves.Publish's two-argument
        /// overload takes.
        /// </summary>
        public MovieClip batterDressNbr { get; set; }

        public MovieClip batterSkin { get; set; }

        /// <summary>
        /// Kept as a plain string; it shares its name with the parameter of
        /// Resources.FreePowerGlobalAssetData and of BatterTransitionProfile.SwapAvatarFromGlobal.
        /// </summary>
        public string battingTransAvatar { get; set; }

        public HUDHRMenu.ControllerData controller { get; set; } = new HUDHRMenu.ControllerData();

        public string homeAvatar { get; set; }

        /// <summary>
        /// Matches the parameter of PitcherTransitionProfile.SwapAvatarFromGlobal by name.
        /// </summary>
        public string pitchingTransAvatar { get; set; }

        /// <summary>
        /// These profile values are typed object, so numbers or text can be assigned to them
        /// without conversion.
        /// </summary>
        public object playerBatsThrows { get; set; }

        public object playerBirthCity { get; set; }

        public object playerBirthDate { get; set; }

        public object playerHeight { get; set; }

        public object playerJerseyNumber { get; set; }

        public object playerName { get; set; }

        public object playerNickname { get; set; }

        public object playerPosition { get; set; }

        public object playerSeasonRunsHomeruns { get; set; }

        public object playerWeight { get; set; }

        public float portraitStartY { get; set; }

        /// <summary>
        /// Created with the menu, so it is never null unless replaced.
        /// </summary>
        public HUDHRMenu.SoundManagerData soundManager { get; set; } = new HUDHRMenu.SoundManagerData();

        public class ControllerData
        {
            public bool IsNotPitcherCoherence()
            {
                return default;
            }

            public bool IsPaused { get; set; }

            public HUDHRMenu.ControllerData.M_BatterData m_Batter { get; set; } = new HUDHRMenu.ControllerData.M_BatterData();

            public HUDHRMenu.ControllerData.M_HeadData m_Head { get; set; } = new HUDHRMenu.ControllerData.M_HeadData();

            public class M_BatterData
            {
                public object MaxBat { get; set; }
            }

            public class M_HeadData
            {
                public HUDHRMenu.ControllerData.M_HeadData.BattingData batting { get; set; } = new HUDHRMenu.ControllerData.M_HeadData.BattingData();

                public HUDHRMenu.ControllerData.M_HeadData.DetailData detail { get; set; } = new HUDHRMenu.ControllerData.M_HeadData.DetailData();

                public class BattingData
                {
                    public object HA { get; set; }

                    public object MENU_CODE_NAME { get; set; }

                    public object PLAYING_POSITION { get; set; }

                    public object TTU_Profile_Height { get; set; }

                    public object TTU_Profile_Weight { get; set; }

                    public object acity { get; set; }

                    public object bats { get; set; }

                    public object dob { get; set; }

                    /// <summary>
                    /// dressnbr and seasonHR are the only string batting fields; the others accept
                    /// any object.
                    /// </summary>
                    public string dressnbr { get; set; }

                    public object finalconfignbr { get; set; }

                    public object height { get; set; }

                    public object nickname { get; set; }

                    public string seasonHR { get; set; }

                    public object seasonRBI { get; set; }

                    public object weight { get; set; }
                }

                public class DetailData
                {
                    public object rgba { get; set; }
                }
            }
        }

        public class SoundManagerData
        {
            /// <summary>
            /// The three senders differ by name, not just arguments: SendMessage takes a message
            /// and layer, SendMessage0 adds a string, SendMessage1 a string and an object array.
            /// </summary>
            public void SendMessage(string value0, AudioLayer iNGAME)
            {
            }

            public void SendMessage0(string value0, AudioLayer sYSTEM, string value2)
            {
            }

            public void SendMessage1(string value0, AudioLayer iNGAME, string value2, object[] value3)
            {
            }
        }
    }
}
