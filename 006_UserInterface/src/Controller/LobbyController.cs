/*
 * Nests lobby menu data under a static LobbyController.Instance. Instance has no initialiser, so
 * it is null until assigned. The menu exposes a female and a male avatar control, and each has a
 * PlayAnimation method taking a string.
 */
namespace UserInterface.Controller
{
    public class LobbyController
    {
        public static LobbyController Instance { get; set; }

        /// <summary>
        /// Also null until set, so the avatar controls are reachable only after both Instance and
        /// lobbyMenu are assigned.
        /// </summary>
        public LobbyController.LobbyMenuData lobbyMenu { get; set; }

        public class LobbyMenuData
        {
            public LobbyController.LobbyMenuData.FemaleAvatarControlData femaleAvatarControl { get; set; }

            public LobbyController.LobbyMenuData.MaleAvatarControlData maleAvatarControl { get; set; }

            public class FemaleAvatarControlData
            {
                public void PlayAnimation(string value0)
                {
                }
            }

            public class MaleAvatarControlData
            {
                public void PlayAnimation(string value0)
                {
                }
            }
        }
    }
}
