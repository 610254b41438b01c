using System;
using Maps.Logging;
using Maps.Logging.Logger;

// Uses each part of Maps.Logging once; every line below is written by the library.
Log.Write("Started with {settings}", LogSeverity.Information, LogCategory.Startup);

// Thrown and caught so the exception carries a stack trace for both writes below.
try
{
    throw new InvalidOperationException("The device did not answer");
}
catch (Exception e)
{
    Log.Write(e, LogSeverity.Warning);
    Log.WriteException("Reading failed", LogCategory.Hardware, "Reader", e);
}

// Braces are dropped from trace messages.
Log.Trace("Entering {Main}", LogSeverity.Verbose);

new DefaultLogger().Write("Through the default logger", LogSeverity.Error, LogCategory.Service, "Example");

var helper = Maps.Logging.LogHelper.LogHelper.GetLogger("Helper");
helper.Write("Through a helper", LogSeverity.Verbose);
