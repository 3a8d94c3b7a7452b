namespace UserInterface.Core.Navigation
{
    public enum MenuTransitionAnimation
    {
        ANIM_TIME_SHORT,
    }
}
