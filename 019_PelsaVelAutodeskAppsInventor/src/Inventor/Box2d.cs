/*
 * COM import of a 2D box defined by a minimum point and a maximum point. Both corners can be read
 * and written, and Contains tests a Point2d against the box. Every member is dispatched through
 * IDispatch by its DispId and implemented by the host at run time. Point2d values cross the
 * boundary as COM interface pointers.
 */
namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;
#pragma warning disable 1591

    /// <summary>A Box2D consists of a 2D-minpoint and 2D-maxpoint.</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("5DF86063-6B16-11D3-B794-0060B0F159EF")]
    [System.Runtime.InteropServices.ComImport()]
    public interface Box2d
    {
        /// <summary>Minpoint of the Box.</summary>
        /// <value>An object reference to a concrete implementation of a certain interface.</value>
        Point2d MinPoint
        {
            // The getter and setter share one DispId, because a COM property's get and put use a
            // single dispatch id.
            [System.Runtime.InteropServices.DispIdAttribute(67115443)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            // Assigning MinPoint passes a Point2d object to the host, not a copy of its
            // coordinates.
            [System.Runtime.InteropServices.DispIdAttribute(67115443)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }
        /// <summary>Maxpoint of the Box.</summary>
        /// <value>An object reference to a concrete implementation of a certain interface.</value>
        Point2d MaxPoint
        {
            // MaxPoint uses the next dispatch id after MinPoint, and its get and put again share
            // it.
            [System.Runtime.InteropServices.DispIdAttribute(67115444)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(67115444)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// Contains is evaluated by the host and returns its answer as a bool.
        /// </summary>
        bool Contains(Point2d Point);
    }
}
