namespace UserInterface.Menus.Options
{
    public delegate void GetVoiceAuthenticationDelegate();
}
