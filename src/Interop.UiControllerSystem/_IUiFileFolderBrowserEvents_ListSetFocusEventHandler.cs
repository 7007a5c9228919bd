/*
 * Declares a parameterless void delegate type, hidden from COM, with missing-XML-doc warnings
 * suppressed.
 */
#pragma warning disable 1591

namespace Interop.UiControllerSystem {
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IUiFileFolderBrowserEvents_ListSetFocusEventHandler();
}
#pragma warning restore 1591
