namespace Inventor
{
    /// <summary>
    /// Kind of a document (Document.DocumentType). No copy declared it.
    /// </summary>
    public enum DocumentTypeEnum
    {
        kPartDocumentObject,
        kAssemblyDocumentObject,
        kDrawingDocumentObject,
    }
}
