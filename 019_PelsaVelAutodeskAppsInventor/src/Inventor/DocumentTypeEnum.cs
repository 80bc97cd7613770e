namespace Inventor
{
    /// <summary>
    /// Kind of a document (Document.DocumentType). No copy declared it.
    /// </summary>
    public enum DocumentTypeEnum
    {
        kPartDocumentObject = 12290,
        kAssemblyDocumentObject = 12291,
        kDrawingDocumentObject = 12292,
    }
}
