// Stands in for Inventor.PartsList: a table of a model's parts on a sheet, its columns, its rows
// (each with the BOM row it stands for) and the document it lists.
namespace Inventor.Stub
{
    public class StubPartsList : PartsList
    {
        public StubPartsList(string title, DocumentDescriptor referencedDocumentDescriptor, params string[] columnTitles)
        {
            Title = title;
            ReferencedDocumentDescriptor = referencedDocumentDescriptor;
            foreach (var columnTitle in columnTitles)
            {
                PartsListColumns.Items.Add(new StubPartsListColumn { Title = columnTitle });
            }
        }

        public string Title { get; set; }

        public DocumentDescriptor ReferencedDocumentDescriptor { get; }

        public StubPartsListColumns PartsListColumns { get; } = new StubPartsListColumns();

        PartsListColumns PartsList.PartsListColumns => PartsListColumns;

        public StubPartsListRows PartsListRows { get; } = new StubPartsListRows();

        PartsListRows PartsList.PartsListRows => PartsListRows;

        /// <summary>
        /// Adds a row with one value per column, standing for the given BOM row.
        /// </summary>
        public StubPartsListRow AddRow(DrawingBOMRow referencedRow, params string[] values)
        {
            var row = new StubPartsListRow(referencedRow);
            foreach (var value in values)
            {
                row.Items.Add(new StubPartsListCell { Value = value });
            }
            PartsListRows.Items.Add(row);
            return row;
        }
    }
}
