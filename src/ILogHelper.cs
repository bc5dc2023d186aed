/*
 * Byte-backed severity levels, Debug 0 to Fatal 4, plus a one-method log sink.
 */
namespace FenvoVan.Core
{
    public enum LogLevel : byte
    {
        Debug,
        Info,
        Warning,
        Error,
        Fatal
    }
    public interface ILogHelper
    {
        void Log(LogLevel level, object message);
    }
}
