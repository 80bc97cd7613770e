/*
 * ILogger whose overloads all end in Log(string), whose body is empty, so nothing is written; the
 * error overloads only add an "Error: " prefix and do not use the exception.
 */
using PelsaVel.Autodesk.Apps.Inventor;
using System;

namespace Rename.Structures.Inv
{
    class DebugLogger : ILogger
    {
        public void Log(string message)
        {
        }

        public void Log(string formatMessage, params object[] args)
        {
            Log(string.Format(formatMessage, args));
        }

        public void Log(Exception exception, string message)
        {
            Log("Error: " + message);
        }

        public void Log(Exception exception, string formatMessage, params object[] args)
        {
            Log("Error: " + formatMessage, args);
        }
    }

}
