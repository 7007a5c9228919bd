/*
 * Creatable COM class whose constructor makes the COM object identified by the class GUID. Each
 * extern method forwards to the same-named member of IUiSystemAdministration on that object, so
 * signatures and marshaling attributes must stay identical to the interface's.
 */
namespace Interop.UiControllerSystem
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F27C74E0-919E-4F36-AF16-827E780A4727"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class UiSystemAdministrationClass : IUiSystemAdministration, UiSystemAdministration
    {
        /// <summary>
        /// Three string arguments, each marshaled as a BSTR; a null string crosses as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LaunchSystemWizard([MarshalAs(UnmanagedType.BStr)] string bstrCommand, [MarshalAs(UnmanagedType.BStr)] string bstrPoolPath, [MarshalAs(UnmanagedType.BStr)] string bstrSystemName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LaunchSystemWizard_New();
        /// <summary>
        /// The argument is sent as a raw IUnknown pointer rather than wrapped in a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LaunchSystemAdmToolMainDialog([MarshalAs(UnmanagedType.IUnknown)] object pAppDomain);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LaunchImportSystemOptionDialog();
        /// <summary>
        /// Struct marshaling on object sends the value as a VARIANT, so the COM side receives
        /// whatever type the caller passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsInternalLic([MarshalAs(UnmanagedType.Struct)] object vtEnable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowVKGen([MarshalAs(UnmanagedType.Struct)] object vtShow);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopySystem([MarshalAs(UnmanagedType.BStr)] string bstrOrigSystemFullPath, [MarshalAs(UnmanagedType.BStr)] string bstrNewSystemName, [MarshalAs(UnmanagedType.BStr)] string bstrNewSystemPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHost([MarshalAs(UnmanagedType.Interface)] IUiSystemAdministrationHost pHost);
    }
}
