namespace UserInterface.Core.Config
{
    public delegate void EaseDelegate();
}
