namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;
#pragma warning disable 1591

    /// <summary>Programmable object that defines an angular dimension.</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("5D81FF33-0E80-4FC7-A02B-D955952B2EC9")]
    [System.Runtime.InteropServices.ComImport()]
    public interface AngularGeneralDimension
    {
        /// <summary>Specifies the type of dimension style optimized for use with english units.</summary>
        /// <value>An object reference to a concrete implementation of a certain interface.</value>
        DimensionStyle Style
        {
            // Get and set share a dispatch id; mismatched ids would call a different member.
            [System.Runtime.InteropServices.DispIdAttribute(117456898)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(117456898)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
    }
}
