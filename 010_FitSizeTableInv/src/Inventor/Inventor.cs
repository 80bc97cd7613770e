namespace Inventor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Runtime.InteropServices.ComTypes;
#pragma warning disable 1591

    /// <summary>Programmable object that defines common application-level objects, settings, and methods specific to an application.</summary>
    [System.Runtime.InteropServices.TypeIdentifier()]
    [System.Reflection.DefaultMemberAttribute("Type")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("70109AA0-63C1-11D2-B78B-0060B0EC020B")]
    [System.Runtime.InteropServices.ComImport()]
    public interface Application
    {

        /// <summary>Type of the object.</summary>
        /// <value>ObjectTypeEnum value representing the type of the object.</value>
        ObjectTypeEnum Type
        {
            // Dispatch id 0 is the default member, which matches the DefaultMember attribute on
            // Type.
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        /// <summary>Returns the version and build information for the Inventor application.</summary>
        /// <value>Returns SoftwareVersion Object</value>
        SoftwareVersion SoftwareVersion
        {
            // On this IDispatch interface each member is called by its dispatch id, not by its
            // position in the interface, so every id must match the one the host application
            // exposes.
            [System.Runtime.InteropServices.DispIdAttribute(50331956)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        /// <summary>Returns the collection of Application Events objects.</summary>
        /// <value>Returns ApplicationEvents object.</value>
        ApplicationEvents ApplicationEvents
        {
            // Marshalled as an interface pointer; the save-document event used for refresh-on-save
            // is raised on this object.
            [System.Runtime.InteropServices.DispIdAttribute(50331922)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }


        /// <summary>Returns the Transient Geometry object for use in creating and measuring points, lines, dimensions, and more.</summary>
        /// <value>Returns a TransientGeometry object.</value>
        TransientGeometry TransientGeometry
        {
            // Transient geometry supplies points and boxes for placing the table without adding
            // anything to the document.
            [System.Runtime.InteropServices.DispIdAttribute(50331959)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }


        /// <summary>Returns the collection of Document objects relating to the Inventor application object.</summary>
        /// <value>Returns a Document object.</value>
        _Document ActiveDocument
        {
            // May be an assembly, drawing or other document type; callers have to check the type
            // before casting.
            [System.Runtime.InteropServices.DispIdAttribute(50331905)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }




        /// <summary>Provides ability to assign a caption to the current display window of the Inventor application.</summary>
        /// <value>Returns a string, the caption of the window.</value>
        string Caption
        {
            // The getter and setter must share one dispatch id because they are the same property.
            [System.Runtime.InteropServices.DispIdAttribute(50331914)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
            // The setter uses the same id as the getter, so changing one without the other breaks
            // the property.
            [System.Runtime.InteropServices.DispIdAttribute(50331914)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            set;
        }




        /// <summary>Returns the root of the CommandManager object hierarchy. An object that provides functionality for centrally managing commands.</summary>
        /// <value>Returns a CommandManager</value>
        CommandManager CommandManager
        {
            // Entry point for registering the add-in's commands and controls.
            [System.Runtime.InteropServices.DispIdAttribute(50331949)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }



        /// <summary>Gets the ID of the active application language.</summary>
        /// <value>String that contains the ID of the active application language.</value>
        string LanguageCode
        {
            // Returned as a BSTR and marshalled to a managed string.
            [System.Runtime.InteropServices.DispIdAttribute(50332044)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }




    }




    /// <summary>Handler for the event fired when a document is saved.</summary>
    [System.Runtime.InteropServices.TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.ApplicationEventsSink_OnSaveDocumentEventHandler")]
    public delegate void ApplicationEventsSink_OnSaveDocumentEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] _Document DocumentObject, [System.Runtime.InteropServices.In()] EventTimingEnum BeforeOrAfter, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] NameValueMap Context, out HandlingCodeEnum HandlingCode);



}
