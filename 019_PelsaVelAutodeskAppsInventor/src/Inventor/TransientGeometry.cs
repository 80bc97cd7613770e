/*
 * COM dispatch interface to the host's factory for transient geometry: a 2D box and 3D or 2D
 * points. Points made here feed calls such as WorkPoints.AddFixed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [Guid("97ECB3AE-6C6E-4D8A-A91E-564314494EB8")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface TransientGeometry
    {
        /// <summary>
        /// Calls on a dispatch-only interface are routed by DispId, not member order, so each
        /// number must match the host member.
        /// </summary>
        [DispId(67126916)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Box2d CreateBox2d();
        /// <summary>
        /// Every coordinate defaults to 0, so CreatePoint() gives the origin and CreatePoint(1)
        /// gives (1, 0, 0).
        /// </summary>
        [DispId(67126917)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Point CreatePoint([In] double XCoord = 0.0, [In] double YCoord = 0.0, [In] double ZCoord = 0.0);
        /// <summary>
        /// Same defaults as CreatePoint, in two dimensions.
        /// </summary>
        [DispId(67126918)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Point2d CreatePoint2d([In] double XCoord = 0.0, [In] double YCoord = 0.0);
    }
}
