/*
 * Dispatch-only source interface that the browser calls on each advised sink; the sink helper
 * implements it and forwards every call to its stored delegate.
 */
namespace Interop.UiControllerSystem
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls arrive through IDispatch by DispId 1 to 6, so those numbers, not the method names,
    /// must match the source.
    /// </summary>
    [Guid("339B04CF-4B6D-4C9C-8F07-EC8E159992F6"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _IUiFileFolderBrowserEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void ListSelChange();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void ListDblClick();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void ListKeyDown(int key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void ListSetFocus();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void ComboSetFocus();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void BrowseSetFocus();
    }
}
