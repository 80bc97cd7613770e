// Stand-in for the keyword and entity prompts of Autodesk.AutoCAD.EditorInput (AutoCAD .NET API,
// accoremgd): their options and results; Editor.GetKeywords and Editor.GetEntity answer from the
// editor's queue like the other prompts. No class named Keyword here: the add-ins have their own.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.EditorInput
{
    public class KeywordCollection
    {
        private readonly List<string> _keywords = new List<string>();

        public void Add(string globalAndLocalName) => _keywords.Add(globalAndLocalName);

        public string GetDisplayString(bool showNoDefault) => _keywords.Count == 0 ? string.Empty : "[" + string.Join("/", _keywords) + "]";
    }

    public class PromptKeywordOptions : PromptOptions
    {
        public PromptKeywordOptions(string message) : base(message)
        {
        }

        public bool AllowArbitraryInput { get; set; }

        public bool AllowNone { get; set; }

        public bool AppendKeywordsToMessage { get; set; }

        public KeywordCollection Keywords { get; } = new KeywordCollection();

        internal string Prompt => AppendKeywordsToMessage ? Message + " " + Keywords.GetDisplayString(true) : Message;
    }

    public class PromptEntityOptions : PromptOptions
    {
        private readonly List<Tuple<Type, bool>> _allowedClasses = new List<Tuple<Type, bool>>();

        public PromptEntityOptions(string message) : base(message)
        {
        }

        public bool AllowNone { get; set; }

        public bool AppendKeywordsToMessage { get; set; }

        public KeywordCollection Keywords { get; } = new KeywordCollection();

        internal string RejectMessage { get; private set; }

        internal string Prompt => AppendKeywordsToMessage ? Message + " " + Keywords.GetDisplayString(true) : Message;

        public void SetRejectMessage(string message) => RejectMessage = message;

        /// <summary>With exactMatch the class itself only, else derived classes too.</summary>
        public void AddAllowedClass(Type type, bool exactMatch) => _allowedClasses.Add(Tuple.Create(type, exactMatch));

        internal bool Allows(DBObject picked) => _allowedClasses.Count == 0
            || _allowedClasses.Any(c => c.Item2 ? picked.GetType() == c.Item1 : c.Item1.IsInstanceOfType(picked));
    }

    public class PromptEntityResult : PromptResult
    {
        public PromptEntityResult(PromptStatus status, ObjectId objectId, string stringResult = null) : base(status, stringResult)
        {
            ObjectId = objectId;
        }

        public ObjectId ObjectId { get; }
    }
}
