// Stand-in for Autodesk.AutoCAD.Runtime (AutoCAD .NET API, accoremgd/acdbmgd): the extension
// application interface, the command attribute and the API's exception with its error status.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    public interface IExtensionApplication
    {
        void Initialize();

        void Terminate();
    }

    /// <summary>Marks a method as an AutoCAD command; the stand-in's Document.SendStringToExecute finds it by GlobalName.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public string GlobalName { get; }
    }

    public enum ErrorStatus
    {
        OK = 0,
        InvalidInput = 5,
        KeyNotFound = 54,
        DuplicateRecordName = 63,
        NullObjectId = 74,
        WasErased = 84,
        NullExtents = 86,
        NoActiveTransactions = 440,
    }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus errorStatus) : base("e" + errorStatus)
        {
            ErrorStatus = errorStatus;
        }

        public ErrorStatus ErrorStatus { get; }
    }
}
