/*
 * Groups shared menu helpers under the static partial Common class: localized text lookup, an
 * interactive-input manager, level camera data and a shared scene object. The nested types expose
 * static instance properties, so callers share one of each, and each is null until assigned.
 */
namespace UserInterface.Menus
{
    public static partial class Common
    {
        /// <summary>The text of a text id.</summary>
        public static string GetLocalizedText(Ixtarex.Engine.LocId id)
        {
            // Resolves the id through GetLocalizedString and returns its Text.
            // GPMain.CareerData.getClubNameFromId produces ids of this type for club names.
            return id.GetLocalizedString().Text;
        }

        public class InteractiveManager
        {
            public void AddNavigationButton(object gROUP_HR_CONTROLS, object movieName, object clickHandler, object value3)
            {
            }

            public void EnableJoyStickDirection()
            {
            }

            public void RemoveGroup(object gROUP_HR_CONTROLS)
            {
            }

            public void RemoveSceneGroup(object gROUP_HR)
            {
            }

            /// <summary>
            /// Starts a group given a group object and the bridge component.
            /// </summary>
            public void StartGroup(object gROUP_HR, MainBridgeComponent bridge)
            {
            }

            public static object GROUP_HR { get; set; }

            public static object GROUP_HR_CONTROLS { get; set; }

            public static Common.InteractiveManager instance { get; set; }
        }

        public class Level
        {
            public static Common.Level instance { get; set; }

            public Common.Level.MainCameraData mainCamera { get; set; }

            public class MainCameraData
            {
                public HRGameOver.Bounds ScreenBounds { get; set; }

                public bool isWideScreen { get; set; }
            }
        }

        public class SharedSceneObject
        {
            public void DisableFusion()
            {
            }
        }
    }
}
