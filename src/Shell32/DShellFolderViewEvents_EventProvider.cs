/*
 * Connects handlers for five shell folder view events to a COM object through its connection
 * point, with one sink object per added handler. The constructor stores the object as a connection
 * point container. The first add calls Init, which finds the connection point and starts an empty
 * sink list. Each add advises a new sink holding just that handler and keeps the returned cookie.
 * Each remove finds the first sink with an equal handler for that event, unadvises it and drops
 * it. When the last sink of any event goes, the connection point is released and both fields are
 * cleared, so the next add connects again.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace Shell32 {
    internal sealed partial class DShellFolderViewEvents_EventProvider: DShellFolderViewEvents_Event, IDisposable {
        private void Init() {
            IConnectionPoint pConnectionPoint = null;
            // Identifier of the outgoing event interface whose connection point is requested;
            // FindConnectionPoint takes it by reference.
            Guid tmp_Guid = new Guid(0x62112AA2, 0xEBE4, 0x11CF, 0xA5, 0xFB, 0x00, 0x20, 0xAF, 0xE7, 0x29, 0x2D);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_Guid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // A fresh list is started for each new connection, so sinks from a released connection
            // are never reused.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event DShellFolderViewEvents_SelectionChangedEventHandler SelectionChanged {
            // function adds a delegate to the multicast list.
            add {
                // Locking on the instance keeps Init, Advise and the list update together, so a
                // concurrent remove cannot release the connection point in between.
                lock (this) {
                    // The connection point is created lazily: on the first add of any of the five
                    // events, and again after a full release.
                    if (this.m_ConnectionPoint == null) {
                        this.Init();
                    }
                    // Set up a sink helper to listen on this connection point
                    DShellFolderViewEvents_SinkHelper newSink = new DShellFolderViewEvents_SinkHelper();
                    int dwCookie;
                    // The connection point keeps the sink and returns a cookie. Storing the cookie
                    // on the sink is what lets remove unadvise exactly this sink later.
                    this.m_ConnectionPoint.Advise(newSink, out dwCookie);
                    newSink.m_dwCookie = dwCookie;
                    // Only this event's delegate field is set, so the sink forwards just this
                    // event. Adding the same handler twice makes two sinks, and the handler is
                    // then called twice.
                    newSink.m_SelectionChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(newSink);
                }
            }
            // function removes a delegate from the multicast list.
            remove {
                lock (this) {
                    // The list is null before any add and after the last sink was released; a
                    // remove then does nothing.
                    if (this.m_aEventSinkHelpers == null) {
                        return;
                    }

                    // Count is read before removal, so count <= 1 below means the list held only
                    // this sink. Sinks for all five events share the list, so the release waits
                    // until no sink of any event remains.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        DShellFolderViewEvents_SinkHelper tmp_Sink = (DShellFolderViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a different delegate
                        // instance wrapping the same method on the same object still matches. Only
                        // the first match is removed; a handler that was never added is ignored.
                        if (tmp_Sink.m_SelectionChangedDelegate != null && tmp_Sink.m_SelectionChangedDelegate.Equals(value) == true) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                            if (count <= 1) {
                                // Releases the interop reference and clears both fields, so the
                                // next add runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // The loop must stop here because RemoveAt shifted the list and the
                            // loop bound is still the old count.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as SelectionChanged, but the handler goes in the sink's EnumDone field and
        /// remove matches on that field only.
        /// </summary>
        public event DShellFolderViewEvents_EnumDoneEventHandler EnumDone {
            // function adds a delegate to the multicast list.
            add {
                lock (this) {
                    if (this.m_ConnectionPoint == null) {
                        this.Init();
                    }
                    // Set up a sink helper to listen on this connection point
                    DShellFolderViewEvents_SinkHelper newSink = new DShellFolderViewEvents_SinkHelper();
                    int dwCookie;
                    this.m_ConnectionPoint.Advise(newSink, out dwCookie);
                    newSink.m_dwCookie = dwCookie;
                    newSink.m_EnumDoneDelegate = value;
                    this.m_aEventSinkHelpers.Add(newSink);
                }
            }
            // function removes a delegate from the multicast list.
            remove {
                lock (this) {
                    if (this.m_aEventSinkHelpers == null) {
                        return;
                    }

                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        DShellFolderViewEvents_SinkHelper tmp_Sink = (DShellFolderViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (tmp_Sink.m_EnumDoneDelegate != null && tmp_Sink.m_EnumDoneDelegate.Equals(value) == true) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern, with a handler whose boolean result the sink returns to the COM caller.
        /// </summary>
        public event DShellFolderViewEvents_VerbInvokedEventHandler VerbInvoked {
            // function adds a delegate to the multicast list.
            add {
                lock (this) {
                    if (this.m_ConnectionPoint == null) {
                        this.Init();
                    }
                    // Set up a sink helper to listen on this connection point
                    DShellFolderViewEvents_SinkHelper newSink = new DShellFolderViewEvents_SinkHelper();
                    int dwCookie;
                    this.m_ConnectionPoint.Advise(newSink, out dwCookie);
                    newSink.m_dwCookie = dwCookie;
                    newSink.m_VerbInvokedDelegate = value;
                    this.m_aEventSinkHelpers.Add(newSink);
                }
            }
            // function removes a delegate from the multicast list.
            remove {
                lock (this) {
                    if (this.m_aEventSinkHelpers == null) {
                        return;
                    }

                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        DShellFolderViewEvents_SinkHelper tmp_Sink = (DShellFolderViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (tmp_Sink.m_VerbInvokedDelegate != null && tmp_Sink.m_VerbInvokedDelegate.Equals(value) == true) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern, stored in and matched on the DefaultVerbInvoked field.
        /// </summary>
        public event DShellFolderViewEvents_DefaultVerbInvokedEventHandler DefaultVerbInvoked {
            // function adds a delegate to the multicast list.
            add {
                lock (this) {
                    if (this.m_ConnectionPoint == null) {
                        this.Init();
                    }
                    // Set up a sink helper to listen on this connection point
                    DShellFolderViewEvents_SinkHelper newSink = new DShellFolderViewEvents_SinkHelper();
                    int dwCookie;
                    this.m_ConnectionPoint.Advise(newSink, out dwCookie);
                    newSink.m_dwCookie = dwCookie;
                    newSink.m_DefaultVerbInvokedDelegate = value;
                    this.m_aEventSinkHelpers.Add(newSink);
                }
            }
            // function removes a delegate from the multicast list.
            remove {
                lock (this) {
                    if (this.m_aEventSinkHelpers == null) {
                        return;
                    }

                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        DShellFolderViewEvents_SinkHelper tmp_Sink = (DShellFolderViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (tmp_Sink.m_DefaultVerbInvokedDelegate != null && tmp_Sink.m_DefaultVerbInvokedDelegate.Equals(value) == true) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern, stored in and matched on the BeginDrag field.
        /// </summary>
        public event DShellFolderViewEvents_BeginDragEventHandler BeginDrag {
            // function adds a delegate to the multicast list.
            add {
                lock (this) {
                    if (this.m_ConnectionPoint == null) {
                        this.Init();
                    }
                    // Set up a sink helper to listen on this connection point
                    DShellFolderViewEvents_SinkHelper newSink = new DShellFolderViewEvents_SinkHelper();
                    int dwCookie;
                    this.m_ConnectionPoint.Advise(newSink, out dwCookie);
                    newSink.m_dwCookie = dwCookie;
                    newSink.m_BeginDragDelegate = value;
                    this.m_aEventSinkHelpers.Add(newSink);
                }
            }
            // function removes a delegate from the multicast list.
            remove {
                lock (this) {
                    if (this.m_aEventSinkHelpers == null) {
                        return;
                    }

                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        DShellFolderViewEvents_SinkHelper tmp_Sink = (DShellFolderViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (tmp_Sink.m_BeginDragDelegate != null && tmp_Sink.m_BeginDragDelegate.Equals(value) == true) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                            if (count <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Constructor, stores the object reference
        public DShellFolderViewEvents_EventProvider(Object objectWithEvents) {
            // The cast throws InvalidCastException if the object is not an
            // IConnectionPointContainer. Nothing is connected until the first add.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)objectWithEvents;
        }

        private IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// This only suppresses finalization; it neither unadvises sinks nor releases the
        /// connection point. Handlers stay connected until removed through the event accessors.
        /// </summary>
        public void Dispose() {
            GC.SuppressFinalize(this);
        }
    }
}
