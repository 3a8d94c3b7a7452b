/*
 * Writes log entries either to a file through SaveStream or, on web builds, to SystemHelper
 * progress reports, and switches itself off after a failed write or once the file grows past a
 * size limit. The constructor picks the sink and sets _logger. EntryAdded checks that flag for
 * each entry, and DisposeStream releases the stream for both Dispose and the shut-off paths.
 */
using System;
using Ixtarex.Aspects;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Logs;

namespace Game.Debug
{
    internal class FileLogger : ILogger, IDisposable
    {
        /// <summary>
        /// Open file stream. It stays null on web builds and when the path is empty, and it is
        /// reset to null once file logging is turned off.
        /// </summary>
        private SaveStream _saveStream;
        /// <summary>
        /// Gate checked by EntryAdded. It becomes true only when a sink was set up, and nothing in
        /// this class sets it back to true after a shut-off.
        /// </summary>
        private bool _logger;

        /// <summary>
        /// File storing log entries
        /// </summary>
        /// <param name="path">Path to file to save to. Can be absolute or a Storage pseudo path</param>
        /// <param name="addToLog">Add entries to existing log or overwrite old log</param>
        public FileLogger(string path, bool addToLog = false)
        {
            _logger = false;
            if (GameUtils.IsWeb())
            {
                // On web no file is opened, and logging is enabled only if the SystemHelper
                // singleton exists at construction.
                _logger = SystemHelper.Instance != null;
            }
            else if (!String.IsNullOrEmpty(path))
            {
                try
                {
                    // With addToLog the Append flag is combined with Write so earlier entries are
                    // kept; otherwise the file is opened for plain writing.
                    _saveStream = new SaveStream(path, addToLog ? AccessModes.Write | AccessModes.Append : AccessModes.Write);
                    _logger = true;
                }
                catch (System.Exception exception)
                {
                    // A failed open leaves _logger false, so later entries are dropped instead of
                    // throwing.
                    UnityEngine.Debug.LogErrorFormat("Can't initialize file {0} for logging calendar validator component log messages: {1}", path, exception.Message);
                }
            }
        }

        public void Dispose()
        {
            DisposeStream();
        }

        public void EntryAdded(LogEntry entry)
        {
            if (_logger)
            {
                if (GameUtils.IsWeb())
                {
                    SystemHelper.Instance.ReportProgress("PE: " + entry.Text);

                }
                else
                {
                    // Each entry is written as one line, and a result of zero or less counts as a
                    // failed write.
                    if (_saveStream.Write(entry.Text + '\n') <= 0)
                    {
                        UnityEngine.Debug.LogError("Error writing log message to file, disabling logging to this file");
                        DisposeStream();
                        _logger = false;
                    }
                    else if (_saveStream.Position >= 100000)
                    {
                        //stop logging or file will become huge
                        UnityEngine.Debug.LogError("Log output file has become too big, stopping logging to this file");
                        // Position is the size written so far; a write that leaves it at, say,
                        // 100050 reaches the limit and closes the file.
                        DisposeStream();
                        _logger = false;
                    }
                }
            }
        }

        private void DisposeStream()
        {
            _saveStream?.Dispose();
            // Clearing the field lets a later Dispose call do nothing, thanks to the
            // null-conditional above.
            _saveStream = null;
        }
    }
}
