/*
 * Receives COM event calls from the file/folder browser and forwards each one to the delegate
 * stored for it. The event provider creates one helper per subscribed handler, fills exactly one
 * delegate field and passes the helper to Advise, which writes its cookie into m_dwCookie. The
 * other five fields stay null, so calls for events this helper was not made for do nothing.
 */
namespace Interop.UiControllerSystem
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IUiFileFolderBrowserEvents_SinkHelper : _IUiFileFolderBrowserEvents
    {
        public _IUiFileFolderBrowserEvents_ListSelChangeEventHandler m_ListSelChangeDelegate;
        public _IUiFileFolderBrowserEvents_ListDblClickEventHandler m_ListDblClickDelegate;
        public _IUiFileFolderBrowserEvents_ListKeyDownEventHandler m_ListKeyDownDelegate;
        public _IUiFileFolderBrowserEvents_ListSetFocusEventHandler m_ListSetFocusDelegate;
        public _IUiFileFolderBrowserEvents_ComboSetFocusEventHandler m_ComboSetFocusDelegate;
        public _IUiFileFolderBrowserEvents_BrowseSetFocusEventHandler m_BrowseSetFocusDelegate;
        /// <summary>
        /// Set by Advise and handed back to Unadvise when the provider removes this helper; 0 until
        /// Advise runs.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The null check matters because the connection point calls every advised helper for every
        /// event, and because Advise runs before the provider assigns the delegate.
        /// </summary>
        public void ListSelChange()
        {
            if (this.m_ListSelChangeDelegate != null)
            {
                this.m_ListSelChangeDelegate();
            }
        }

        public void ListDblClick()
        {
            if (this.m_ListDblClickDelegate != null)
            {
                this.m_ListDblClickDelegate();
            }
        }

        public void ListKeyDown(int key)
        {
            if (this.m_ListKeyDownDelegate != null)
            {
                this.m_ListKeyDownDelegate(key);
            }
        }

        public void ListSetFocus()
        {
            if (this.m_ListSetFocusDelegate != null)
            {
                this.m_ListSetFocusDelegate();
            }
        }

        public void ComboSetFocus()
        {
            if (this.m_ComboSetFocusDelegate != null)
            {
                this.m_ComboSetFocusDelegate();
            }
        }

        public void BrowseSetFocus()
        {
            if (this.m_BrowseSetFocusDelegate != null)
            {
                this.m_BrowseSetFocusDelegate();
            }
        }

        /// <summary>
        /// Internal, so instances come only from code in this assembly, such as the event provider.
        /// </summary>
        internal _IUiFileFolderBrowserEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ListSelChangeDelegate = null;
            this.m_ListDblClickDelegate = null;
            this.m_ListKeyDownDelegate = null;
            this.m_ListSetFocusDelegate = null;
            this.m_ComboSetFocusDelegate = null;
            this.m_BrowseSetFocusDelegate = null;
        }
    }
}
