/*
 * Logging categories, each tagged with a Description attribute holding its display label.
 */
using System.ComponentModel;

namespace SolbeTix.LoggingUtility.Enums;

public enum LoggingType
{
    /// <summary>
    /// Value zero, so this is the enum's default.
    /// </summary>
    [Description("EMPTY")]
    Empty,

    [Description("DEBUG")]
    Debug,

    [Description("ERROR")]
    Error,

    [Description("SOFT ERROR")]
    SoftError,

    [Description("HARD ERROR")]
    HardError
}
