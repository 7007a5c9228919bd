/*
 * Declares the .NET events that the browser control raises over COM. The runtime builds the
 * provider named in the attribute over the control, and every add or remove on these events goes
 * through that provider and the control's connection point.
 */
namespace Interop.UiControllerSystem
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(_IUiFileFolderBrowserEvents), typeof(_IUiFileFolderBrowserEvents_EventProvider)), ComVisible(false)]
    public interface _IUiFileFolderBrowserEvents_Event
    {
        event _IUiFileFolderBrowserEvents_ListSelChangeEventHandler ListSelChange;
        event _IUiFileFolderBrowserEvents_ListDblClickEventHandler ListDblClick;
        /// <summary>
        /// The only event here whose handler takes an argument, which is the key value raised by
        /// the control.
        /// </summary>
        event _IUiFileFolderBrowserEvents_ListKeyDownEventHandler ListKeyDown;
        event _IUiFileFolderBrowserEvents_ListSetFocusEventHandler ListSetFocus;
        event _IUiFileFolderBrowserEvents_ComboSetFocusEventHandler ComboSetFocus;
        event _IUiFileFolderBrowserEvents_BrowseSetFocusEventHandler BrowseSetFocus;
    }
}
