namespace UserInterface.Core.Navigation
{
    public class Manager
    {
        public object locFullNameID { get; set; }
    }
}
