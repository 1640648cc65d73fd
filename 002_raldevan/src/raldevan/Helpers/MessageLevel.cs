/*
 * Severity levels for messages, with Error as the zero default.
 */
namespace raldevan.Helpers
{
    public enum MessageLevel
    {
        Error = 0,
        Warning = 1,
        Information = 2
    }
}
