namespace Inventor
{
    /// <summary>
    /// Classification of a command, given when a button definition is created. No copy declared it.
    /// </summary>
    public enum CommandTypesEnum
    {
        kShapeEditCmdType = 1,
        kQueryOnlyCmdType = 2,
        kFileOperationsCmdType = 4,
        kFilePropertyEditCmdType = 8,
        kUpdateWithReferencesCmdType = 16,
        kNonShapeEditCmdType = 32,
    }
}
