namespace UserInterface.Controller
{
    public class LobbyController
    {
        public static LobbyController Instance { get; set; }

        public object lobbyMenu { get; set; }
    }
}
