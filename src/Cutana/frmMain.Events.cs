/*
 * Declares the CutsChanged and MacrosChanged events with explicit accessors that fold handlers
 * into the backing delegates CutsChangedEvent and MacrosChangedEvent. Each accessor is
 * Synchronized, so it locks on the form instance, and the file also holds a static logger shared
 * by all frmMain instances.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using TracerX;
using System.Security;

namespace Cutana
{
    internal partial class frmMain : Form
    {
        /// <summary>
        /// Requested once under the name Main and shared by every instance of the form.
        /// </summary>
        private static Logger Log = Logger.GetLogger("Main");
        public event CutsChangedEventHandler CutsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns value unchanged while CutsChangedEvent is still null,
                // so the first subscriber needs no null check.
                CutsChangedEvent = (CutsChangedEventHandler)System.Delegate.Combine(CutsChangedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching occurrence. A handler that was never
                // added leaves the list unchanged, and removing the only one leaves null.
                CutsChangedEvent = (CutsChangedEventHandler)System.Delegate.Remove(CutsChangedEvent, value);
            }
        }

        public event MacrosChangedEventHandler MacrosChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                MacrosChangedEvent = (MacrosChangedEventHandler)System.Delegate.Combine(MacrosChangedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                MacrosChangedEvent = (MacrosChangedEventHandler)System.Delegate.Remove(MacrosChangedEvent, value);
            }
        }
    }
}
