/*
 * Completes the event provider for the browser control. Each interface event forwards its
 * subscribing and unsubscribing to the matching add_ or remove_ method of this class. When the
 * garbage collector finalizes the provider, the finalizer unadvises every sink helper from the
 * control's connection point and then releases that connection point.
 */
namespace Interop.UiControllerSystem
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class _IUiFileFolderBrowserEvents_EventProvider
    {
        /// <summary>
        /// This explicit implementation is what code reached through the event interface calls, so
        /// the += and -= operators on that interface land in add_ListSelChange and
        /// remove_ListSelChange.
        /// </summary>
        event _IUiFileFolderBrowserEvents_ListSelChangeEventHandler _IUiFileFolderBrowserEvents_Event.ListSelChange
        {
            add { this.add_ListSelChange(value); }
            remove { this.remove_ListSelChange(value); }
        }

        event _IUiFileFolderBrowserEvents_ListDblClickEventHandler _IUiFileFolderBrowserEvents_Event.ListDblClick
        {
            add { this.add_ListDblClick(value); }
            remove { this.remove_ListDblClick(value); }
        }

        event _IUiFileFolderBrowserEvents_ListKeyDownEventHandler _IUiFileFolderBrowserEvents_Event.ListKeyDown
        {
            add { this.add_ListKeyDown(value); }
            remove { this.remove_ListKeyDown(value); }
        }

        event _IUiFileFolderBrowserEvents_ListSetFocusEventHandler _IUiFileFolderBrowserEvents_Event.ListSetFocus
        {
            add { this.add_ListSetFocus(value); }
            remove { this.remove_ListSetFocus(value); }
        }

        event _IUiFileFolderBrowserEvents_ComboSetFocusEventHandler _IUiFileFolderBrowserEvents_Event.ComboSetFocus
        {
            add { this.add_ComboSetFocus(value); }
            remove { this.remove_ComboSetFocus(value); }
        }

        event _IUiFileFolderBrowserEvents_BrowseSetFocusEventHandler _IUiFileFolderBrowserEvents_Event.BrowseSetFocus
        {
            add { this.add_BrowseSetFocus(value); }
            remove { this.remove_BrowseSetFocus(value); }
        }

        /// <summary>
        /// This lets a provider that is dropped while handlers are still attached stop the control
        /// from calling into sinks that nothing else references.
        /// </summary>
        ~_IUiFileFolderBrowserEvents_EventProvider()
        {
            this.ReleaseConnectionPoint();
        }

        private void ReleaseConnectionPoint()
        {
            int num;
            int num2;
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            // An exception that escapes a finalizer ends the process, so the catch below swallows
            // any failure from Unadvise or the release.
            try
            {
                // Locking this instance serializes the teardown with any other code that locks the
                // same provider. The lockTaken flag is set only once the lock is held, so the
                // finally block exits only a lock that was actually entered.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint != null)
                {
                    // The count is read once, and the loop walks indexes 0 through count minus 1.
                    // For example, three helpers unadvise the cookies at indexes 0, 1 and 2. With
                    // an empty list, the 0 < num guard skips the do-while entirely.
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    if (0 < num)
                    {
                        do
                        {
                            helper = (_IUiFileFolderBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                            // The control identifies each advised sink by the cookie it returned
                            // from Advise, and removing that cookie stops events from reaching the
                            // sink.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            num2++;
                        }
                        while (num2 < num);
                    }
                    // The connection point is released only after every cookie has been unadvised,
                    // because Unadvise needs the live reference.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }
    }
}
