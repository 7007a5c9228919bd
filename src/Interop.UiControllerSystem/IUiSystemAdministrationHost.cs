/*
 * Callback interface that managed code implements and passes to SetHost. The COM side calls it for
 * login details keyed by a uint id, for a language string per int country code, and to read and
 * write string options addressed by section and key.
 */
namespace Interop.UiControllerSystem
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("CC07A8E6-7044-4E86-9536-C498D7EE598F"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IUiSystemAdministrationHost
    {
        /// <summary>
        /// All five values are out parameters that the implementer must assign; the strings are
        /// marshaled back as BSTRs and uid as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetLoginInfo([In] uint netscanId, [MarshalAs(UnmanagedType.BStr)] out string userName, [MarshalAs(UnmanagedType.BStr)] out string password, [MarshalAs(UnmanagedType.BStr)] out string alias, [MarshalAs(UnmanagedType.BStr)] out string location, out int uid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAppLanguage([In] int countryCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOption([MarshalAs(UnmanagedType.BStr), In] string section, [MarshalAs(UnmanagedType.BStr), In] string key);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetOption([MarshalAs(UnmanagedType.BStr), In] string section, [MarshalAs(UnmanagedType.BStr), In] string key, [MarshalAs(UnmanagedType.BStr), In] string value);
    }
}
