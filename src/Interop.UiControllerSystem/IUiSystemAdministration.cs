/*
 * IUnknown-based COM interface through which managed code makes eight void calls, named for
 * wizards, dialogs, licensing flags, copying a system and registering a host. Strings go out as
 * BSTRs and the two object arguments as VARIANTs; since every method returns void, a failure
 * HRESULT from the COM side surfaces as an exception.
 */
namespace Interop.UiControllerSystem
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With InterfaceIsIUnknown there is no IDispatch fallback: calls bind purely by vtable slot,
    /// so declaration order must match the server exactly.
    /// </summary>
    [ComImport, Guid("B2A1B1A5-25BE-4A6E-9B9F-6068073CF4F1"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUiSystemAdministration
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LaunchSystemWizard([MarshalAs(UnmanagedType.BStr)] string bstrCommand, [MarshalAs(UnmanagedType.BStr)] string bstrPoolPath, [MarshalAs(UnmanagedType.BStr)] string bstrSystemName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LaunchSystemWizard_New();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LaunchSystemAdmToolMainDialog([MarshalAs(UnmanagedType.IUnknown)] object pAppDomain);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LaunchImportSystemOptionDialog();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void IsInternalLic([MarshalAs(UnmanagedType.Struct)] object vtEnable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowVKGen([MarshalAs(UnmanagedType.Struct)] object vtShow);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopySystem([MarshalAs(UnmanagedType.BStr)] string bstrOrigSystemFullPath, [MarshalAs(UnmanagedType.BStr)] string bstrNewSystemName, [MarshalAs(UnmanagedType.BStr)] string bstrNewSystemPath);
        /// <summary>
        /// Hands a managed IUiSystemAdministrationHost to the COM object as an interface pointer,
        /// which the COM object can then call back into.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetHost([MarshalAs(UnmanagedType.Interface)] IUiSystemAdministrationHost pHost);
    }
}
