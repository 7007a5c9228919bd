/*
 * Checks both coclass interfaces. For each one, the test confirms that its CoClass attribute names
 * the expected class and that it carries the same GUID as its default interface.
 */
namespace Interop.UiControllerSystem.Tests
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Xunit;

    public class CoClassTests
    {
        [Theory]
        [InlineData(typeof(UiSystemAdministration), typeof(UiSystemAdministrationClass), typeof(IUiSystemAdministration))]
        [InlineData(typeof(UiFileFolderBrowser), typeof(UiFileFolderBrowserClass), typeof(IUiFileFolderBrowser))]
        public void CoClassInterfaceActivatesItsClass(Type coClassInterface, Type coClass, Type defaultInterface)
        {
            // GetCustomAttribute returns null when the attribute is absent, so a missing CoClass
            // fails here with a NullReferenceException rather than an assertion message.
            Assert.Equal(coClass, coClassInterface.GetCustomAttribute<CoClassAttribute>().CoClass);
            Assert.Equal(defaultInterface.GUID, coClassInterface.GUID);
        }
    }
}
