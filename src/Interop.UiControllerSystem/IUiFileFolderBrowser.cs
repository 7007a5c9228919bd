/*
 * Dual COM interface on the file/folder browser object: get_FilePathMulti returns a string for an
 * int index, GetSelItems an int array, GetCount an int, and SetFocusToPathCombo takes and returns
 * nothing.
 */
namespace Interop.UiControllerSystem
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls bind by declaration order and by DispIds 9 to 12, so neither may change unless the
    /// server's layout changes with them.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("AD753B49-E50F-4456-AA16-2AB2DB97B5C2")]
    [ComImport]
    public interface IUiFileFolderBrowser
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(9)]
        string get_FilePathMulti([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        int[] GetSelItems();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void SetFocusToPathCombo();
    }
}
