/*
 * Declares the COM dispatch interface through which the host hands an add-in its site object,
 * exposing the object's type tag and the hosting Application.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Inventor
{
    [DefaultMember("Type")]
    [CompilerGenerated()]
    [Guid("E3571299-DB40-11D2-B783-0060B0F159EF")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApplicationAddInSite
    {
        /// <summary>
        /// DispId 0 makes Type the default dispatch member, in line with the DefaultMember
        /// attribute.
        /// </summary>
        [DispId(0)]
        ObjectTypeEnum Type
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(0)]
            get;
        }

        /// <summary>
        /// The host application that loads the add-in.
        /// </summary>
        Application Application
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
