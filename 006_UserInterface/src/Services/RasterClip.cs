namespace UserInterface.Services
{
    public class RasterClip
    {
    }
}
