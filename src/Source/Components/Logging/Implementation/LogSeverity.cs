/*
 * Severity levels, each tagged with an EnumString name equal to its identifier; WriteInternal maps
 * each one to a separate service call.
 */
using Maps.Logging.LogHelper;

namespace Maps.Logging
{
    public enum LogSeverity
    {
        [EnumString("Error")]
        Error,
        [EnumString("Warning")]
        Warning,
        [EnumString("Information")]
        Information,
        [EnumString("Verbose")]
        Verbose
    }
}
