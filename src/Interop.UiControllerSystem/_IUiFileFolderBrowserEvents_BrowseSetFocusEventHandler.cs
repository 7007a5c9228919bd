/*
 * No-argument callback the sink helper invokes for BrowseSetFocus.
 */
namespace Interop.UiControllerSystem
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void _IUiFileFolderBrowserEvents_BrowseSetFocusEventHandler();
}
