namespace UserInterface.Controller
{
    public class GoalsController
    {
        public static GoalsController Instance { get; set; }

        public object _goalSetModel { get; set; }
    }
}
