/*
 * Holds the watermark text behind a static instance. Watermark.Sync reads Text from the current
 * logger and calls Log(null) on a logger it stops using, so Log must accept null.
 */
using System.Runtime.CompilerServices;

namespace SharedComponents.UserInterface.Diagnostics.Watermark
{
    public class WatermarkLogger
    {
        private static WatermarkLogger _instance;

        private readonly object _token;

        private string _text;

        public static WatermarkLogger Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string text)
        {
        }

        public WatermarkLogger()
        {
        }
    }
}
