using System;
using System.IO;

namespace Tests
{
    /// <summary>The lines that the program writes, to standard output and standard error (the start's screen and the
    /// device's log: what the browser opens, what the tracking SDKs receive), from its making until it is disposed.</summary>
    public sealed class Output : IDisposable
    {
        private readonly TextWriter stdout = Console.Out, stderr = Console.Error;
        private readonly StringWriter written = new StringWriter();
        private readonly TextWriter both;

        public Output()
        {
            // The platform's threads write too.
            both = TextWriter.Synchronized(written);
            Console.SetOut(both);
            Console.SetError(both);
        }

        public string[] Lines
        {
            get
            {
                lock (both)
                    return written.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public void Dispose()
        {
            Console.SetOut(stdout);
            Console.SetError(stderr);
        }
    }
}
