/*
 * Receives event calls from the shell folder view through its connection point and forwards each
 * to the delegate the event provider set for it. Boolean events with no delegate return false. The
 * provider sets one delegate field per sink, plus the cookie used to unadvise it.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Shell32 {
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and ComVisible
    /// lets the connection point call into this object.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public sealed class DShellFolderViewEvents_SinkHelper : DShellFolderViewEvents {
        public DShellFolderViewEvents_SelectionChangedEventHandler m_SelectionChangedDelegate = null;
        public DShellFolderViewEvents_EnumDoneEventHandler m_EnumDoneDelegate = null;
        public DShellFolderViewEvents_VerbInvokedEventHandler m_VerbInvokedDelegate = null;
        public DShellFolderViewEvents_DefaultVerbInvokedEventHandler m_DefaultVerbInvokedDelegate = null;
        public DShellFolderViewEvents_BeginDragEventHandler m_BeginDragDelegate = null;
        /// <summary>
        /// The provider sets this from Advise; it stays zero until then.
        /// </summary>
        public int m_dwCookie = 0;
        internal DShellFolderViewEvents_SinkHelper() {
        }
        public void SelectionChanged() {
            if (this.m_SelectionChangedDelegate != null) {
                this.m_SelectionChangedDelegate();
            }
        }
        public void EnumDone() {
            if (this.m_EnumDoneDelegate != null) {
                this.m_EnumDoneDelegate();
            }
        }
        /// <summary>
        /// Returns false when this sink holds no VerbInvoked handler, which is the case for sinks
        /// created for the other events.
        /// </summary>
        public bool VerbInvoked() {
            if (this.m_VerbInvokedDelegate != null) {
                return this.m_VerbInvokedDelegate();
            } else {
                return false;
            }
        }
        public bool DefaultVerbInvoked() {
            if (this.m_DefaultVerbInvokedDelegate != null) {
                return this.m_DefaultVerbInvokedDelegate();
            } else {
                return false;
            }
        }
        public bool BeginDrag() {
            if (this.m_BeginDragDelegate != null) {
                return this.m_BeginDragDelegate();
            } else {
                return false;
            }
        }
    }
}
