// Stand-in for the selection of Autodesk.AutoCAD.EditorInput (AutoCAD .NET API, accoremgd):
// selection options with keywords, the selection set, filters by DXF code, Editor.GetSelection
// (answered from the editor's queue: a keyword answer raises KeywordInput and the prompt goes on;
// a selection answer or Enter ends it) and Editor.SelectAll (all model-space entities that pass
// the filter; only the layer name is filtered).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// TypedValue pairs a DXF code with a value, and SelectionFilter checks an entity against those
    /// pairs. GetSelection collects the ids that KeywordInput handlers add through AddObjects,
    /// across keyword answers, and merges them with a final picked set. SelectionSet drops repeated
    /// ids. Enter with nothing collected gives Error, and any other answer gives Cancel.
    /// </summary>
    public enum DxfCode
    {
        Start = 0,
        LayerName = 8,
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; }

        public object Value { get; }
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public class SelectedObject
    {
        public SelectedObject(ObjectId objectId)
        {
            ObjectId = objectId;
        }

        public ObjectId ObjectId { get; }
    }

    public class SelectionSet : IEnumerable
    {
        private readonly List<SelectedObject> _objects;

        public SelectionSet(IEnumerable<ObjectId> objectIds)
        {
            _objects = objectIds.Distinct().Select(id => new SelectedObject(id)).ToList();
        }

        public int Count => _objects.Count;

        public ObjectId[] GetObjectIds() => _objects.Select(o => o.ObjectId).ToArray();

        public IEnumerator GetEnumerator() => _objects.GetEnumerator();
    }

    public class PromptSelectionResult : PromptResult
    {
        public PromptSelectionResult(PromptStatus status, SelectionSet value) : base(status)
        {
            Value = value;
        }

        public SelectionSet Value { get; }
    }

    public class SelectionFilter
    {
        public SelectionFilter(TypedValue[] value)
        {
            Value = value;
        }

        public TypedValue[] Value { get; }

        internal bool Passes(Entity entity) => Value.All(v => v.TypeCode != (short)DxfCode.LayerName || string.Equals(entity.Layer, (string)v.Value, StringComparison.OrdinalIgnoreCase));
    }

    public class SelectionTextInputEventArgs : EventArgs
    {
        internal SelectionTextInputEventArgs(string input)
        {
            Input = input;
        }

        public string Input { get; }

        internal List<ObjectId> Added { get; } = new List<ObjectId>();

        public void AddObjects(ObjectId[] ids) => Added.AddRange(ids);
    }

    public delegate void SelectionTextInputEventHandler(object sender, SelectionTextInputEventArgs e);

    public class PromptSelectionOptions
    {
        public KeywordCollection Keywords { get; } = new KeywordCollection();

        public string MessageForAdding { get; set; }

        public string MessageForRemoval { get; set; }

        public event SelectionTextInputEventHandler KeywordInput;

        internal List<ObjectId> OnKeywordInput(object sender, string input)
        {
            var e = new SelectionTextInputEventArgs(input);
            KeywordInput?.Invoke(sender, e);
            return e.Added;
        }
    }

    public sealed partial class Editor
    {
        public PromptSelectionResult GetSelection(PromptSelectionOptions options)
        {
            var selected = new List<ObjectId>();
            while (true)
            {
                var answer = Next(options.MessageForAdding, new PromptResult(PromptStatus.Cancel));
                switch (answer)
                {
                    case PromptSelectionResult picked when picked.Status == PromptStatus.OK:
                        return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(selected.Concat(picked.Value.GetObjectIds())));
                    case PromptResult keyword when keyword.Status == PromptStatus.Keyword:
                        selected.AddRange(options.OnKeywordInput(this, keyword.StringResult));
                        break;
                    case PromptResult enter when enter.Status == PromptStatus.None:
                        return selected.Count > 0 ? new PromptSelectionResult(PromptStatus.OK, new SelectionSet(selected)) : new PromptSelectionResult(PromptStatus.Error, null);
                    default:
                        return new PromptSelectionResult(PromptStatus.Cancel, null);
                }
            }
        }

        /// <summary>No entity passing the filter gives Error and no set, as in AutoCAD.</summary>
        public PromptSelectionResult SelectAll(SelectionFilter filter)
        {
            var database = Document.Database;
            var modelSpace = (BlockTableRecord)((BlockTable)database.BlockTableId.GetDBObject())[BlockTableRecord.ModelSpace].GetDBObject();
            var ids = modelSpace.Entities.Where(filter.Passes).Select(e => e.ObjectId).ToList();
            return ids.Count == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids));
        }

        /// <summary>The stand-in draws nothing, so there is nothing to regenerate.</summary>
        public void Regen()
        {
        }
    }
}
