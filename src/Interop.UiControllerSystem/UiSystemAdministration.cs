/*
 * Declares a COM interface that C# can instantiate with new, which activates
 * UiSystemAdministrationClass.
 */
namespace Interop.UiControllerSystem
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("B2A1B1A5-25BE-4A6E-9B9F-6068073CF4F1"), CoClass(typeof(UiSystemAdministrationClass))]
    public interface UiSystemAdministration : IUiSystemAdministration
    {
    }
}
