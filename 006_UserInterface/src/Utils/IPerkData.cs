namespace UserInterface.Utils
{
    public interface IPerkData
    {
    }
}
