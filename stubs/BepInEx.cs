// Stand-in for the BepInEx mod loader (IL2CPP build): only the members the plugin uses.
using System;
using System.Collections.Generic;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }
}

namespace BepInEx.IL2CPP
{
    public abstract class BasePlugin
    {
        public abstract void Load();
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// A named log source that writes each line to the console with its level and source name.
    /// </summary>
    public class ManualLogSource
    {
        private readonly string m_SourceName;

        public ManualLogSource(string sourceName)
        {
            m_SourceName = sourceName;
        }

        public void LogMessage(object data)
        {
            Log("Message", data);
        }

        public void LogDebug(object data)
        {
            Log("Debug", data);
        }

        public void LogError(object data)
        {
            Log("Error", data);
        }

        private void Log(string level, object data)
        {
            Console.WriteLine($"[{level}:{m_SourceName}] {data}");
        }
    }

    public static class Logger
    {
        public static readonly List<ManualLogSource> Sources = new List<ManualLogSource>();
    }
}
