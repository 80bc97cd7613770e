using System;

namespace PelsaVel.Autodesk.Apps.Inventor
{
    // <summary>
    /// Describes an attribute for an inventor addin.
    /// </summary>
    /// <example>
    /// <code>
    /// // [Guid("64a4b077-b18d-4782-9f4f-fa47c386d18c")] // must produce the same result as ProgId!
    /// [ProgId("PelsaVel.Inventor.AppInSp.AppInSpAddIn")]
    /// [ComVisible(true)]
    /// [InventorAddIn("AppInSp", "PelsaVel.AppInSp.")]
    /// public class AppInSpAddIn : InventorAddIn
    /// {
    /// }
    /// </code>
    /// </example>
    /// <remarks>
    /// Only one attribute may be applied to an addin class
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class InventorAddInAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InventorAddInAttribute"/> class.
        /// </summary>
        /// <param name="addInName">Name of the add in.</param>
        public InventorAddInAttribute(string addInName, string internalAddInId)
        {
            // AddInName is used as the settings file name. InternalAddInId prefixes button
            // internal names, e.g. "PelsaVel.AppInSp." becomes "PelsaVel.AppInSp.About".
            AddInName = addInName;
            InternalAddInId = internalAddInId;
        }

        public string AddInName { get; }
        public string InternalAddInId { get; }
    }
}
