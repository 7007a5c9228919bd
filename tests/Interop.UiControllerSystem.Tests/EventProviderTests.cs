/*
 * Exercises the event provider against the UiFileFolderBrowserControl connection point. Each test
 * builds a provider the way the runtime does and attaches handlers that append to calls. It then
 * raises events through the control and compares the log. A full pass logs in raise order, so it
 * must equal EachEventOnce. Removing handlers, disposing the provider, or collecting it must leave
 * either the original handlers running or none at all.
 */
namespace Interop.UiControllerSystem.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Interop.UiControllerSystem.Stubs;
    using Xunit;

    public class EventProviderTests
    {
        /// <summary>
        /// This is the log from one RaiseEachEvent pass with only AddEachHandler's handlers
        /// attached. The "13" matches the key that RaiseEachEvent passes to ListKeyDown.
        /// </summary>
        private static readonly string[] EachEventOnce = { "ListSelChange", "ListDblClick", "ListKeyDown 13", "ListSetFocus", "ComboSetFocus", "BrowseSetFocus" };

        /// <summary>
        /// xUnit creates a new test-class instance for each test, so every test starts with a fresh
        /// control and an empty log.
        /// </summary>
        private readonly UiFileFolderBrowserControl control = new UiFileFolderBrowserControl();
        private readonly List<string> calls = new List<string>();

        // As the runtime does on Windows: the provider named by the event interface, over the control.
        private _IUiFileFolderBrowserEvents_Event CreateProvider()
        {
            // The provider type is read from the event interface's attribute rather than named
            // directly, and the control is passed as its only constructor argument.
            Type providerType = typeof(_IUiFileFolderBrowserEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            return (_IUiFileFolderBrowserEvents_Event) Activator.CreateInstance(providerType, this.control);
        }

        private void AddEachHandler(_IUiFileFolderBrowserEvents_Event browser)
        {
            browser.ListSelChange += () => this.calls.Add("ListSelChange");
            browser.ListDblClick += () => this.calls.Add("ListDblClick");
            browser.ListKeyDown += key => this.calls.Add("ListKeyDown " + key);
            browser.ListSetFocus += () => this.calls.Add("ListSetFocus");
            browser.ComboSetFocus += () => this.calls.Add("ComboSetFocus");
            browser.BrowseSetFocus += () => this.calls.Add("BrowseSetFocus");
        }

        private void RaiseEachEvent()
        {
            this.control.Raise(sink => sink.ListSelChange());
            this.control.Raise(sink => sink.ListDblClick());
            this.control.Raise(sink => sink.ListKeyDown(13));
            this.control.Raise(sink => sink.ListSetFocus());
            this.control.Raise(sink => sink.ComboSetFocus());
            this.control.Raise(sink => sink.BrowseSetFocus());
        }

        /// <summary>
        /// Without inlining, the provider reference lives only in this method's frame, so once the
        /// method returns nothing roots it and GC.Collect can reclaim it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddEachHandlerToAProviderLeftBehind()
        {
            this.AddEachHandler(this.CreateProvider());
        }

        private void RemovedHandler()
        {
            this.calls.Add("removed");
        }

        /// <summary>
        /// This overload matches ListKeyDown's int argument, so the single method group
        /// RemovedHandler converts to every event's handler type.
        /// </summary>
        private void RemovedHandler(int key)
        {
            this.calls.Add("removed");
        }

        [Fact]
        public void EachEventRunsItsHandlerOnce()
        {
            _IUiFileFolderBrowserEvents_Event browser = this.CreateProvider();
            this.AddEachHandler(browser);

            this.RaiseEachEvent();

            Assert.Equal(EachEventOnce, this.calls);
        }

        [Fact]
        public void RemovingOneOfTwoHandlersLeavesTheOtherRunning()
        {
            _IUiFileFolderBrowserEvents_Event browser = this.CreateProvider();
            this.AddEachHandler(browser);
            // A second handler is added to each event. If removal took out the wrong one, the log
            // would differ from EachEventOnce.
            browser.ListSelChange += this.RemovedHandler;
            browser.ListDblClick += this.RemovedHandler;
            browser.ListKeyDown += this.RemovedHandler;
            browser.ListSetFocus += this.RemovedHandler;
            browser.ComboSetFocus += this.RemovedHandler;
            browser.BrowseSetFocus += this.RemovedHandler;

            browser.ListSelChange -= this.RemovedHandler;
            browser.ListDblClick -= this.RemovedHandler;
            browser.ListKeyDown -= this.RemovedHandler;
            browser.ListSetFocus -= this.RemovedHandler;
            browser.ComboSetFocus -= this.RemovedHandler;
            browser.BrowseSetFocus -= this.RemovedHandler;
            this.RaiseEachEvent();

            Assert.Equal(EachEventOnce, this.calls);
        }

        [Fact]
        public void RemovingAHandlerThatWasNotAddedChangesNothing()
        {
            _IUiFileFolderBrowserEvents_Event browser = this.CreateProvider();
            // This removal runs before anything has been added to the provider, and it must not
            // throw.
            browser.ListSelChange -= this.RemovedHandler;
            this.AddEachHandler(browser);

            // This removes a handler that was never added, while other handlers are attached to
            // the same event, and it must leave those handlers running.
            browser.ListSelChange -= this.RemovedHandler;
            this.RaiseEachEvent();

            Assert.Equal(EachEventOnce, this.calls);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            _IUiFileFolderBrowserEvents_Event browser = this.CreateProvider();
            this.AddEachHandler(browser);

            ((IDisposable) browser).Dispose();
            // After Dispose, the control has no advised sinks left, so raising reaches nothing.
            this.RaiseEachEvent();

            Assert.Empty(this.calls);
        }

        [Fact]
        public void CollectingTheProviderUnadvisesEverySink()
        {
            this.AddEachHandlerToAProviderLeftBehind();

            // Collecting and then waiting for finalizers makes sure ReleaseConnectionPoint has
            // unadvised the sinks before the events are raised.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            this.RaiseEachEvent();

            Assert.Empty(this.calls);
        }
    }
}
