namespace Belbenix.Mobile.Diagnostics
{
    /// <summary>
    /// Writes the library's log lines; the app hands in its implementation.
    /// </summary>
    public interface ILogService
    {
        void LogToDebug(string tag, string message);
        void LogToInfo(string tag, string message);
        void LogToError(string tag, string message);
    }
}
