namespace UserInterface.Permanent.Alert
{
    public class TimeoutCoroutine
    {
        public static void Start(int stayTimeMs, object value1)
        {
        }
    }
}
