/*
 * Declares a COM interface that C# can instantiate with new, which activates
 * UiFileFolderBrowserClass and exposes its methods and events.
 */
namespace Interop.UiControllerSystem
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("AD753B49-E50F-4456-AA16-2AB2DB97B5C2"), CoClass(typeof(UiFileFolderBrowserClass))]
    public interface UiFileFolderBrowser : IUiFileFolderBrowser, _IUiFileFolderBrowserEvents_Event
    {
    }
}
