namespace UserInterface
{
    public class FrameScript
    {
    }
}
