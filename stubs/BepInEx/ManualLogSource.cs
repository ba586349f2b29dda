// Stand-in for BepInEx (not available from a registry): ManualLogSource (writes one line per message to the console).
using System;

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        private static readonly object WriteLock = new object();

        public ManualLogSource(string sourceName)
        {
            SourceName = sourceName;
        }

        public string SourceName { get; }

        public void LogInfo(object data) => Write("Info", data);

        public void LogWarning(object data) => Write("Warning", data);

        public void LogError(object data) => Write("Error", data);

        public void LogDebug(object data) => Write("Debug", data);

        public void LogMessage(object data) => Write("Message", data);

        /// <summary>
        /// BepInEx's ManualLogSource raises LogEvent for its listeners, whereas this stub writes
        /// each message straight to the console.
        /// </summary>
        private void Write(string level, object data)
        {
            string line = $"[{level,-7}:{SourceName,10}] {data}";
            lock (WriteLock)
            {
                Console.Out.WriteLine(line);
            }
        }
    }
}
