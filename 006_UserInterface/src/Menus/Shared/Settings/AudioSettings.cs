namespace UserInterface.Menus.Shared.Settings
{
    public class AudioSettings
    {
        public object AlwaysOnAudios { get; set; }
    }
}
