// Stand-in: the Crashlytics crash reporter. Started, it would send crash reports; here it keeps that
// it was started and sends nothing.
namespace Ixtarex.Engine
{
    public class Crashlytics
    {
        public static Crashlytics Instance { get; } = new Crashlytics();

        public bool Started { get; private set; }

        public void Start()
        {
            Started = true;
        }
    }
}
