/*
 * Sends mod messages through a single BepInEx log source, which is created once when the type
 * initializes. Verbose messages are dropped, and the other calls log at message, debug or error
 * level.
 */
using BepInEx;
using BepInEx.Logging;

namespace ExtraChatComms
{
    internal static class ModLog
    {
        private static readonly ManualLogSource _logger;

        static ModLog()
        {
            _logger = new ManualLogSource("ExtraChatComms");
            // Adding the source to Logger.Sources is what lets BepInEx log listeners receive its
            // messages.
            Logger.Sources.Add(_logger);
        }

        private static string Format(object msg)
        {
            // Stringify the message so that it looks like it would in a normal log
            return msg.ToString();
        }

        public static void Info(object data)
        {
            _logger.LogMessage(Format(data));
        }

        public static void Verbose(object data)
        {
        }

        public static void Debug(object data)
        {
            _logger.LogDebug(Format(data));
        }

        public static void Error(object data)
        {
            _logger.LogError(Format(data));
        }
    }
}
