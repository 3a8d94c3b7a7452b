namespace UserInterface
{
    public class Pool
    {
    }
}
