using System;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    /// <summary>
    /// A logging interface, used by any component that should log messages.
    /// <seealso>http://martinfowler.com/eaaCatalog/serviceLayer.html</seealso>
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Logs an information.
        /// </summary>
        /// <param name="message">The message.</param>
        void Log(string message);

        /// <summary>
        /// Logs an information.
        /// </summary>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The arguments.</param>
        void Log(string formatMessage, params object[] args);

        /// <summary>
        /// Logs a error/exception with some more information.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="message">The information.</param>
        void Log(Exception exception, string message);

        /// <summary>
        /// Logs a error/exception with some more information.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="formatMessage">The format message.</param>
        /// <param name="args">The arguments.</param>
        void Log(Exception exception, string formatMessage, params object[] args);
    }
}
