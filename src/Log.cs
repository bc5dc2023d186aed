namespace FenvoVan.Core
{
    /// <summary>
    /// Hands each message to the ILogHelper the game sets; nothing is written while none is set.
    /// </summary>
    public static class Log
    {
        private static ILogHelper _logHelper;

        public static void SetLogHelper(ILogHelper logHelper)
        {
            _logHelper = logHelper;
        }

        public static void Debug(object message)
        {
            _logHelper?.Log(LogLevel.Debug, message);
        }

        public static void Error(object message)
        {
            _logHelper?.Log(LogLevel.Error, message);
        }
    }
}
