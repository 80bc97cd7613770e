/*
 * COM interop view of an Inventor drawing sheet, reached through IDispatch. It gives access to the
 * sheet's drawing views, parts lists, custom tables, dimensions, notes, border and title block.
 * Activate makes the sheet the one shown in the graphics window. Each attributed member is called
 * through its DispId, and its getter has no managed body; the runtime forwards the call to the
 * Inventor object.
 */
#pragma warning disable 1591

namespace Inventor
{
    /// <summary>Provides access to a DrawingSheet element of a drawing.</summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("206b59ae-22a6-11d4-b7a8-0060b0f159ef")]
    [System.Reflection.DefaultMember("Type")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    
    public interface Sheet
    {
        
        /// <summary>Indicates the Inventor object type.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Inventor.ObjectTypeEnum Type
        {
            // InternalCall with the Runtime code type says the runtime supplies the body, here the
            // COM call for DispId 0.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }
        
        /// <summary>References a DrawingViews collection object.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(117441283)]
        Inventor.DrawingViews DrawingViews
        {
            // The returned COM interface pointer is marshaled as an interface and wrapped as
            // DrawingViews, so every read goes back to the live sheet.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(117441283)]
            get;
        }
        
        /// <summary>Activates this sheet and shows it in the Graphics window.</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [System.Runtime.InteropServices.DispIdAttribute(117441294)]
        void Activate();

        /// <summary>Parts lists placed on this sheet.</summary>
        [System.Runtime.InteropServices.DispIdAttribute(117441293)]
        Inventor.PartsLists PartsLists
        {
            // Marshaled in the same way as DrawingViews, as a live COM collection.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A plain read-only property; the interop layer resolves it through IDispatch.
        /// </summary>
        string Name { get; }

        Inventor.CustomTables CustomTables { get; }

        Inventor.DrawingDimensions DrawingDimensions { get; }

        Inventor.DrawingNotes DrawingNotes { get; }

        /// <summary>
        /// Gives the sheet's border as a live COM object, like the other collection and object
        /// getters.
        /// </summary>
        Inventor.Border Border { get; }

        /// <summary>The title block of the sheet; null when it has none.</summary>
        Inventor.TitleBlock TitleBlock { get; }
    }

}

#pragma warning restore 1591
