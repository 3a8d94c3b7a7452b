namespace UserInterface.Core.Navigation
{
    public class Staff
    {
        public object Coach { get; set; }

        public object Manager { get; set; }
    }
}
