namespace UserInterface.Core.Navigation
{
    public class EntityRef
    {
    }
}
