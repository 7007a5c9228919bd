/*
 * Creatable COM class for the file/folder browser: constructing it creates the COM object named by
 * the class GUID, each extern method is forwarded by the runtime to that object, and six extern
 * events mirror the methods of _IUiFileFolderBrowserEvents.
 */
namespace Interop.UiControllerSystem
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("8CFB6855-19A8-434F-963D-B03DFD25CF94")]
    [ComSourceInterfaces("Interop.UiControllerSystem._IUiFileFolderBrowserEvents\0\0")]
    [ComImport]
    public class UiFileFolderBrowserClass : IUiFileFolderBrowser, UiFileFolderBrowser, _IUiFileFolderBrowserEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FilePathMulti([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern int[] GetSelItems();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern int GetCount();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void SetFocusToPathCombo();

        /// <summary>
        /// Each event has its own delegate type matching a DispId 1 to 6 method on the source
        /// interface; ListKeyDown is the only one carrying an argument.
        /// </summary>
        public virtual extern event _IUiFileFolderBrowserEvents_ListSelChangeEventHandler ListSelChange;
        public virtual extern event _IUiFileFolderBrowserEvents_ListDblClickEventHandler ListDblClick;
        public virtual extern event _IUiFileFolderBrowserEvents_ListKeyDownEventHandler ListKeyDown;
        public virtual extern event _IUiFileFolderBrowserEvents_ListSetFocusEventHandler ListSetFocus;
        public virtual extern event _IUiFileFolderBrowserEvents_ComboSetFocusEventHandler ComboSetFocus;
        public virtual extern event _IUiFileFolderBrowserEvents_BrowseSetFocusEventHandler BrowseSetFocus;
    }
}
