/*
 * Six browse modes, valued 0 to 5 in declaration order.
 */
namespace Interop.UiControllerSystem
{
    public enum UiFileFolderBrowserType
    {
        BROWSE_ALL,
        BROWSE_FILES,
        BROWSE_FOLDERS,
        BROWSE_SYSTEMFOLDERS,
        BROWSE_EXTOPTFOLDERS,
        BROWSE_HOMEFILES
    }
}
