// Stand-in for Autodesk.AutoCAD.EditorInput (AutoCAD .NET API, accoremgd): the command line. What
// is written is kept in Output (and echoed to the console); prompts take their answers, in order,
// from the Answers queue that the caller fills; an empty queue answers Cancel, as ESC would.
using System;
using System.Collections.Generic;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus
    {
        Keyword = -5005,
        Cancel = -5002,
        Error = -5001,
        None = 5000,
        OK = 5100,
    }

    public class PromptResult
    {
        public PromptResult(PromptStatus status, string stringResult = null)
        {
            Status = status;
            StringResult = stringResult;
        }

        public PromptStatus Status { get; }

        public string StringResult { get; }
    }

    public class PromptPointResult : PromptResult
    {
        public PromptPointResult(PromptStatus status, Point3d value, string stringResult = null) : base(status, stringResult)
        {
            Value = value;
        }

        public Point3d Value { get; }
    }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }

    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message)
        {
        }

        public bool AllowNone { get; set; }

        public bool AppendKeywordsToMessage { get; set; }

        public KeywordCollection Keywords { get; } = new KeywordCollection();

        internal string Prompt => AppendKeywordsToMessage ? Message + " " + Keywords.GetDisplayString(true) : Message;
    }

    public sealed partial class Editor
    {
        private readonly StringBuilder _output = new StringBuilder();

        internal Editor(Document document)
        {
            Document = document;
        }

        public Document Document { get; }

        /// <summary>Stand-in only: the text the command line has shown.</summary>
        public string Output => _output.ToString();

        /// <summary>Stand-in only: the answers the next prompts give.</summary>
        public Queue<PromptResult> Answers { get; } = new Queue<PromptResult>();

        public void WriteMessage(string message, params object[] parameter)
        {
            var text = parameter.Length == 0 ? message : string.Format(message, parameter);
            _output.Append(text);
            Console.Write(text);
        }

        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));

        public PromptPointResult GetPoint(PromptPointOptions options) => Next(options.Prompt, new PromptPointResult(PromptStatus.Cancel, default));

        public PromptResult GetKeywords(PromptKeywordOptions options) => Next(options.Prompt, new PromptResult(PromptStatus.Cancel));

        /// <summary>A picked object of a class the options do not allow is refused and the prompt repeats.</summary>
        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            var result = Next(options.Prompt, new PromptEntityResult(PromptStatus.Cancel, ObjectId.Null));
            if (result.Status != PromptStatus.OK || options.Allows(result.ObjectId.GetDBObject()))
                return result;
            WriteMessage(options.RejectMessage ?? string.Empty);
            return GetEntity(options);
        }

        private T Next<T>(string message, T cancelled) where T : PromptResult
        {
            WriteMessage("\n" + message);
            return Answers.Count == 0 ? cancelled : (T)Answers.Dequeue();
        }
    }
}
