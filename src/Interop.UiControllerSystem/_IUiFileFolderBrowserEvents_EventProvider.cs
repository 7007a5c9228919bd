/*
 * Turns .NET event subscriptions on the file/folder browser into COM connection-point advisories
 * and back. Each add_ method finds the connection point for _IUiFileFolderBrowserEvents on a
 * weakly held container if there is none yet, wraps the handler in its own sink helper and calls
 * Advise. Each remove_ method finds the first helper whose delegate for that event equals the
 * handler and calls Unadvise with its cookie. All six add/remove pairs lock on this instance and
 * share m_ConnectionPoint and m_aEventSinkHelpers, and the connection point is released only when
 * the whole list, counting every event, drops from one helper to none.
 */
namespace Interop.UiControllerSystem
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System.Threading;

    internal sealed partial class _IUiFileFolderBrowserEvents_EventProvider : _IUiFileFolderBrowserEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly, so the provider does not keep the COM object alive; Init casts Target to
        /// IConnectionPointContainer and so needs the object still reachable when a handler is
        /// added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in add order. It is null before the first add and
        /// again after the last helper is removed, which is how remove_ methods tell that nothing
        /// is subscribed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init runs. add_ methods test this field, not the list, to decide whether Init
        /// is needed, and remove_ methods reset it to null together with the list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and starts a fresh, empty helper
        /// list. It is called under the lock from an add_ method whenever m_ConnectionPoint is
        /// null, including after a removal has released it.
        /// </summary>
        private void Init()
        {
            // The GUID comes from the interface's Guid attribute, so it must match the IID the COM
            // object offers for its events.
            Guid eventInterfaceId = typeof(_IUiFileFolderBrowserEvents).GUID;
            ((IConnectionPointContainer) this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventInterfaceId, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. Each call makes a new helper with its own Advise cookie, so
        /// adding the same delegate twice yields two helpers and two callbacks per event, and each
        /// later remove takes away one of them.
        /// </summary>
        public void add_ListSelChange(_IUiFileFolderBrowserEvents_ListSelChangeEventHandler handler)
        {
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                // Locking on this instance serializes all add and remove calls across the six
                // events, which share the connection point and helper list; lockTaken makes the
                // finally block release only a lock that was actually acquired.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _IUiFileFolderBrowserEvents_SinkHelper();
                // Advise runs before the delegate is stored, so an event arriving in between
                // reaches a helper whose delegate is still null and is dropped by its null check;
                // if Advise throws, the helper is never added to the list.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ListSelChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes at most one subscription for this handler. It scans helpers in add order, skips
        /// those whose ListSelChange delegate is null (helpers made for other events), and stops at
        /// the first whose delegate Equals the handler; if nothing matches, or nothing was ever
        /// added, the state is left unchanged.
        /// </summary>
        public void remove_ListSelChange(_IUiFileFolderBrowserEvents_ListSelChangeEventHandler handler)
        {
            int num;
            int num2;
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // A null list means no handler is subscribed, or the last one was removed, so
                // there is nothing to Unadvise.
                if (this.m_aEventSinkHelpers != null)
                {
                    // num is the count before any removal; it only bounds the scan and, after a
                    // match, tells whether this helper was the last one.
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    // The guard is needed because a do-while runs its body once before testing,
                    // and an empty list would fail at index 0.
                    if (0 < num)
                    {
                        do
                        {
                            helper = (_IUiFileFolderBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                            if ((helper.m_ListSelChangeDelegate != null) && helper.m_ListSelChangeDelegate.Equals(handler))
                            {
                                // The loop breaks right after this removal, so the indexes shifted
                                // by RemoveAt are never read with the stale num.
                                this.m_aEventSinkHelpers.RemoveAt(num2);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with two helpers, removing one sees num = 2 and keeps
                                // the connection point for the other; removing the remaining one
                                // then sees num = 1, releases the connection point and nulls both
                                // fields, so the next add_ call runs Init again.
                                if (num > 1)
                                {
                                    break;
                                }
                                // ReleaseComObject drops the runtime callable wrapper's reference
                                // now rather than at garbage collection; the field is nulled right
                                // after so no later call goes through the released wrapper.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            num2++;
                        }
                        while (num2 < num);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as add_ListSelChange, but it stores the handler in m_ListDblClickDelegate,
        /// so this helper forwards only ListDblClick calls and ignores the other five events.
        /// </summary>
        public void add_ListDblClick(_IUiFileFolderBrowserEvents_ListDblClickEventHandler handler)
        {
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _IUiFileFolderBrowserEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ListDblClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Matches only on m_ListDblClickDelegate; a helper made for another event is skipped here
        /// because its ListDblClick field was left null.
        /// </summary>
        public void remove_ListDblClick(_IUiFileFolderBrowserEvents_ListDblClickEventHandler handler)
        {
            int num;
            int num2;
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    if (0 < num)
                    {
                        do
                        {
                            helper = (_IUiFileFolderBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                            if ((helper.m_ListDblClickDelegate != null) && helper.m_ListDblClickDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(num2);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (num > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            num2++;
                        }
                        while (num2 < num);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Stores a handler that takes the int key; the helper passes the value from the COM call
        /// through unchanged.
        /// </summary>
        public void add_ListKeyDown(_IUiFileFolderBrowserEvents_ListKeyDownEventHandler handler)
        {
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _IUiFileFolderBrowserEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ListKeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// As in the other removals, the one-helper check before release counts helpers for every
        /// event, not only those made for ListKeyDown.
        /// </summary>
        public void remove_ListKeyDown(_IUiFileFolderBrowserEvents_ListKeyDownEventHandler handler)
        {
            int num;
            int num2;
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    if (0 < num)
                    {
                        do
                        {
                            helper = (_IUiFileFolderBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                            if ((helper.m_ListKeyDownDelegate != null) && helper.m_ListKeyDownDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(num2);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (num > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            num2++;
                        }
                        while (num2 < num);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Init may run here if no event on this object has a subscriber yet; the connection point
        /// it finds is then shared by later adds for any of the six events.
        /// </summary>
        public void add_ListSetFocus(_IUiFileFolderBrowserEvents_ListSetFocusEventHandler handler)
        {
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _IUiFileFolderBrowserEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ListSetFocusDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unadvise uses the cookie that Advise wrote into the helper when it was added, so the COM
        /// side drops exactly that sink and no other.
        /// </summary>
        public void remove_ListSetFocus(_IUiFileFolderBrowserEvents_ListSetFocusEventHandler handler)
        {
            int num;
            int num2;
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    if (0 < num)
                    {
                        do
                        {
                            helper = (_IUiFileFolderBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                            if ((helper.m_ListSetFocusDelegate != null) && helper.m_ListSetFocusDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(num2);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (num > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            num2++;
                        }
                        while (num2 < num);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Each add_ call issues its own Advise, so the COM object holds one sink per subscribed
        /// handler across all events, not one per provider.
        /// </summary>
        public void add_ComboSetFocus(_IUiFileFolderBrowserEvents_ComboSetFocusEventHandler handler)
        {
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _IUiFileFolderBrowserEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_ComboSetFocusDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The handler is compared with Equals on the stored delegate, so a different delegate
        /// instance for the same target and method still matches.
        /// </summary>
        public void remove_ComboSetFocus(_IUiFileFolderBrowserEvents_ComboSetFocusEventHandler handler)
        {
            int num;
            int num2;
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    if (0 < num)
                    {
                        do
                        {
                            helper = (_IUiFileFolderBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                            if ((helper.m_ComboSetFocusDelegate != null) && helper.m_ComboSetFocusDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(num2);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (num > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            num2++;
                        }
                        while (num2 < num);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Like the other add_ methods, it holds the lock across Init, Advise and the list append,
        /// so no removal can run between those steps.
        /// </summary>
        public void add_BrowseSetFocus(_IUiFileFolderBrowserEvents_BrowseSetFocusEventHandler handler)
        {
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _IUiFileFolderBrowserEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_BrowseSetFocusDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// When this removal empties the list, the connection point is released while the provider
        /// stays usable: a later add_ for any event rebuilds it through Init.
        /// </summary>
        public void remove_BrowseSetFocus(_IUiFileFolderBrowserEvents_BrowseSetFocusEventHandler handler)
        {
            int num;
            int num2;
            _IUiFileFolderBrowserEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    num = this.m_aEventSinkHelpers.Count;
                    num2 = 0;
                    if (0 < num)
                    {
                        do
                        {
                            helper = (_IUiFileFolderBrowserEvents_SinkHelper) this.m_aEventSinkHelpers[num2];
                            if ((helper.m_BrowseSetFocusDelegate != null) && helper.m_BrowseSetFocusDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(num2);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (num > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            num2++;
                        }
                        while (num2 < num);
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Keeps only a weak reference to the container; the cast makes a non-null argument that is
        /// not a container fail here with InvalidCastException rather than on the first add.
        /// </summary>
        public _IUiFileFolderBrowserEvents_EventProvider(object connectionPointContainer)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) connectionPointContainer, false);
        }

        /// <summary>
        /// Hands cleanup to ReleaseConnectionPoint, then SuppressFinalize tells the runtime not to
        /// call a finalizer for this instance afterward.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseConnectionPoint();
            GC.SuppressFinalize(this);
        }
    }
}
