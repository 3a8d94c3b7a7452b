/*
 * Acts as a static signal hub: each sig_ property names a signal, Publish sends one alone or
 * paired with a MovieClip, and HideLoadingScreen takes the hide signal. Signals that are read back
 * have their own small type with a Get: the three batter transition hands, two pitch matchups and
 * the keyboard.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD
{
    public class Jeeves
    {
        public static void HideLoadingScreen(object sig_hide_now)
        {
        }

        public static void Publish(object obj)
        {
        }

        /// <summary>
        /// Pairs a signal with a clip; HUDHRMenu's batterSkin is a MovieClip of this kind.
        /// </summary>
        public static void Publish(object sig_batterUI_skin, MovieClip batterSkin)
        {
        }

        /// <summary>
        /// Every static here starts null, having no initializer, so calling Get on a typed signal
        /// before it is assigned throws a NullReferenceException.
        /// </summary>
        public static Jeeves.Sig_batterTransition_leftyType sig_batterTransition_lefty { get; set; }

        public static Jeeves.Sig_batterTransition_rightieType sig_batterTransition_rightie { get; set; }

        public static object sig_batterTransition_stats { get; set; }

        public static Jeeves.Sig_batterTransition_switchieType sig_batterTransition_switchie { get; set; }

        public static object sig_batterUI_name { get; set; }

        public static object sig_batterUI_skin { get; set; }

        public static object sig_hide_now { get; set; }

        public static Jeeves.Sig_keyboard_downType sig_keyboard_down { get; set; }

        public static object sig_pitcherTransition_profile { get; set; }

        public static object sig_pitcherTransition_stats { get; set; }

        public static Jeeves.Sig_pitches_lefty_rightType sig_pitches_lefty_right { get; set; }

        public static Jeeves.Sig_pitches_right_rightType sig_pitches_right_right { get; set; }

        public class Sig_batterTransition_leftyType
        {
            public object Get()
            {
                return default;
            }
        }

        public class Sig_batterTransition_rightieType
        {
            public object Get()
            {
                return default;
            }
        }

        public class Sig_batterTransition_switchieType
        {
            public object Get()
            {
                return default;
            }
        }

        public class Sig_keyboard_downType
        {
            /// <summary>
            /// The only Get typed string; the others return object.
            /// </summary>
            public string Get()
            {
                return default;
            }
        }

        public class Sig_pitches_lefty_rightType
        {
            public object Get()
            {
                return default;
            }
        }

        public class Sig_pitches_right_rightType
        {
            public object Get()
            {
                return default;
            }
        }
    }
}
