/*
 * Passes the client's log lines to the System.Diagnostics Trace listeners: debug and
 * user-interface lines under their own category, and errors as TraceError events that carry the
 * exception's full ToString text.
 */
using System;
using System.Diagnostics;

namespace HomeTrading.Infrastructure.Library.Helpers
{
    /// <summary>
    /// Writes the client's log through System.Diagnostics tracing.
    /// </summary>
    public static class EntLibHelper
    {
        public static void Debug(object message)
        {
            Trace.WriteLine(message, "Debug");
        }

        public static void Error(Exception exception)
        {
            Trace.TraceError(exception.ToString());
        }

        public static void UserInterfaceLog(string message)
        {
            Trace.WriteLine(message, "UserInterface");
        }
    }
}
