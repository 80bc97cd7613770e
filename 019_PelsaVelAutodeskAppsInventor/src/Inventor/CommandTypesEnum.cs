namespace Inventor
{
    /// <summary>
    /// Classification of a command, given when a button definition is created. No copy declared it.
    /// </summary>
    public enum CommandTypesEnum
    {
        kShapeEditCmdType,
        kQueryOnlyCmdType,
        kFileOperationsCmdType,
        kFilePropertyEditCmdType,
        kUpdateWithReferencesCmdType,
        kNonShapeEditCmdType,
    }
}
