namespace UserInterface
{
    public class Singleton
    {
    }
}
