namespace UserInterface.Utils
{
    public class StringTables
    {
    }
}
