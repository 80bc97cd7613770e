namespace ContentCenter.Material.Inv
{
    /// <summary>
    /// Kind of a node in the tree of the dialog: the active assembly, a sub-assembly or a Content
    /// Center part.
    /// </summary>
    public enum NodeType
    {
        Root,
        Assembly,
        ContentCenterFile
    }
}
