namespace UserInterface.Core.Navigation
{
    public class Model
    {
    }
}
