/*
 * COM dispatch interface to a document's units settings: object type, length units, unit
 * conversion and unit abbreviations.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("D007B6F9-71BB-48FF-B14C-EE5D633CB0C3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [DefaultMember("Type")]
    public interface UnitsOfMeasure
    {
        /// <summary>
        /// DispId 0 with DefaultMember makes Type the default property of the object.
        /// </summary>
        [DispId(0)]
        ObjectTypeEnum Type { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0)] get; }

        /// <summary>
        /// Readable and writable, so assigning it changes the length units of the owning object.
        /// </summary>
        [DispId(50346241)]
        UnitsTypeEnum LengthUnits { [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(50346241)] get; [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(50346241)] set; }

        /// <summary>
        /// Both unit specifiers are marshalled as VARIANTs, so any value the host accepts as a unit
        /// can be boxed into the object arguments.
        /// </summary>
        [DispId(50346253)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        double ConvertUnits([In] double Value, [In][MarshalAs(UnmanagedType.Struct)] object InputUnitsSpecifier, [In][MarshalAs(UnmanagedType.Struct)] object OutputUnitsSpecifier);

        /// <summary>
        /// The abbreviation of a unit, e.g. "mm".
        /// </summary>
        string GetStringFromType(UnitsTypeEnum UnitsType);
    }
}
