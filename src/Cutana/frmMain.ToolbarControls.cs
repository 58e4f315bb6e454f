/*
 * Exposes the form's toolbar, menu, numbering, grid-column and status controls as properties whose
 * setters keep event wiring attached to whichever control instance is current. A setter with
 * handlers unsubscribes them from the control it replaces, stores the new reference, then
 * subscribes them to the new control if it is not null. Every setter is Synchronized, so it locks
 * on the form instance, the same lock the CutsChanged and MacrosChanged accessors take. Getters
 * take no lock. Several controls share a handler, notably three spinners and two radio buttons
 * that all feed nupNumeration_ValueChanged.
 */
using System;
using System.Windows.Forms;

namespace Cutana
{
    internal partial class frmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Click is wired to tsbRenameSaveSeriesPattern_Click, so trace this button's behaviour
        /// through that method, not one named after this property.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripButton tsbRenameSaveOTRPattern
        {
            get
            {
                return _tsbRenameSaveOTRPattern;
            }

            // Synchronized on an instance accessor amounts to lock(this), so this setter cannot
            // interleave with any other setter in this file or with the event accessors of the
            // form.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built on every call, yet -= still finds the earlier
                // subscription because delegates compare equal when their target and method match.
                EventHandler handler = tsbRenameSaveSeriesPattern_Click;
                // Skipped on the first assignment, while the field is still null, since -= through
                // a null reference would throw NullReferenceException.
                if (_tsbRenameSaveOTRPattern != null)
                {
                    // Detaching before the field is overwritten means the replaced button no
                    // longer calls into the form once the property points at another instance.
                    _tsbRenameSaveOTRPattern.Click -= handler;
                }

                _tsbRenameSaveOTRPattern = value;
                // Assigning null leaves the field empty with nothing attached. Assigning the same
                // instance again detaches and reattaches it, so it ends with exactly one
                // subscription, not two.
                if (_tsbRenameSaveOTRPattern != null)
                {
                    _tsbRenameSaveOTRPattern.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs tsbRenameRename_Click, using the same detach, store, attach order, so the
        /// order must be kept if more events are added.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripButton tsbRenameRename
        {
            get
            {
                return _tsbRenameRename;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbRenameRename_Click;
                if (_tsbRenameRename != null)
                {
                    _tsbRenameRename.Click -= handler;
                }

                _tsbRenameRename = value;
                if (_tsbRenameRename != null)
                {
                    _tsbRenameRename.Click += handler;
                }
            }
        }

        /// <summary>
        /// Layout container with no event wiring. The setter only stores the reference, still under
        /// the form lock.
        /// </summary>
        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel2
        {
            get
            {
                return _TableLayoutPanel2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel2 = value;
            }
        }

        /// <summary>
        /// Click runs tsbBatchOpen_Click. The menu item mnuMainFileOpenBatch is bound to its own
        /// handler, mnuMainFileOpenBatch_Click, rather than sharing this one.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripButton tsbBatchOpen
        {
            get
            {
                return _tsbBatchOpen;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbBatchOpen_Click;
                if (_tsbBatchOpen != null)
                {
                    _tsbBatchOpen.Click -= handler;
                }

                _tsbBatchOpen = value;
                if (_tsbBatchOpen != null)
                {
                    _tsbBatchOpen.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs tsbRenameOpen_Click. Its menu counterpart mnuMainFileOpenRename has a
        /// separate handler, so changing one does not change the other.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripButton tsbRenameOpen
        {
            get
            {
                return _tsbRenameOpen;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbRenameOpen_Click;
                if (_tsbRenameOpen != null)
                {
                    _tsbRenameOpen.Click -= handler;
                }

                _tsbRenameOpen = value;
                if (_tsbRenameOpen != null)
                {
                    _tsbRenameOpen.Click += handler;
                }
            }
        }

        /// <summary>
        /// Separator with no events; the setter only stores it.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripSeparator tssRename2
        {
            get
            {
                return _tssRename2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tssRename2 = value;
            }
        }

        /// <summary>
        /// Context menu whose ItemClicked goes to ctxMakros_ItemClicked. It subscribes to the menu
        /// as a whole rather than to each entry, so entries added later reach the same handler.
        /// </summary>
        internal virtual System.Windows.Forms.ContextMenuStrip ctxMakros
        {
            get
            {
                return _ctxMakros;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Typed as ToolStripItemClickedEventHandler because ItemClicked supplies
                // ToolStripItemClickedEventArgs, whose ClickedItem identifies the entry chosen.
                ToolStripItemClickedEventHandler handler = ctxMakros_ItemClicked;
                if (_ctxMakros != null)
                {
                    _ctxMakros.ItemClicked -= handler;
                }

                _ctxMakros = value;
                if (_ctxMakros != null)
                {
                    _ctxMakros.ItemClicked += handler;
                }
            }
        }

        /// <summary>
        /// Drop-down button with two subscriptions, Click for the button itself and
        /// DropDownItemClicked for entries in its list. Both are moved together, so a new instance
        /// never gets only one.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripDropDownButton tsbRenameMakros
        {
            get
            {
                return _tsbRenameMakros;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Both delegates are created before the old control is touched, so the identical
                // pair is removed from the old button and added to the new one.
                ToolStripItemClickedEventHandler DropDownItemClicked = tsbRenameMakros_DropDownItemClicked;
                EventHandler Click = tsbRenameMakros_Click;
                if (_tsbRenameMakros != null)
                {
                    // DropDownItemClicked and Click are removed in turn; leaving either attached
                    // would let the old button keep invoking that handler.
                    _tsbRenameMakros.DropDownItemClicked -= DropDownItemClicked;
                    _tsbRenameMakros.Click -= Click;
                }

                _tsbRenameMakros = value;
                if (_tsbRenameMakros != null)
                {
                    _tsbRenameMakros.DropDownItemClicked += DropDownItemClicked;
                    _tsbRenameMakros.Click += Click;
                }
            }
        }

        /// <summary>
        /// Click runs mnuMainFileOpenBatch_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainFileOpenBatch
        {
            get
            {
                return _mnuMainFileOpenBatch;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = mnuMainFileOpenBatch_Click;
                if (_mnuMainFileOpenBatch != null)
                {
                    _mnuMainFileOpenBatch.Click -= handler;
                }

                _mnuMainFileOpenBatch = value;
                if (_mnuMainFileOpenBatch != null)
                {
                    _mnuMainFileOpenBatch.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs mnuMainFileOpenRename_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainFileOpenRename
        {
            get
            {
                return _mnuMainFileOpenRename;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = mnuMainFileOpenRename_Click;
                if (_mnuMainFileOpenRename != null)
                {
                    _mnuMainFileOpenRename.Click -= handler;
                }

                _mnuMainFileOpenRename = value;
                if (_mnuMainFileOpenRename != null)
                {
                    _mnuMainFileOpenRename.Click += handler;
                }
            }
        }

        /// <summary>
        /// Label27, Label26, Label25 and Label28 carry no handlers. Their setters only store the
        /// reference under the form lock.
        /// </summary>
        internal virtual System.Windows.Forms.Label Label27
        {
            get
            {
                return _Label27;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label27 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label26
        {
            get
            {
                return _Label26;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label26 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label25
        {
            get
            {
                return _Label25;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label25 = value;
            }
        }

        /// <summary>
        /// One of three spinners, with nupNumStartAt and nupNumPosition, all wired to
        /// nupNumeration_ValueChanged and nupNumeration_MouseWheel. A change to any of them runs
        /// the same handler, which can tell them apart only through sender.
        /// </summary>
        internal virtual System.Windows.Forms.NumericUpDown nupNumCount
        {
            get
            {
                return _nupNumCount;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ValueChanged = nupNumeration_ValueChanged;
                // MouseWheel uses MouseEventHandler, so its handler receives MouseEventArgs with a
                // wheel Delta, while ValueChanged passes plain EventArgs.
                MouseEventHandler MouseWheel = nupNumeration_MouseWheel;
                if (_nupNumCount != null)
                {
                    // Both subscriptions are dropped as a pair; removing only one would leave the
                    // old spinner still raising the other into the form.
                    _nupNumCount.ValueChanged -= ValueChanged;
                    _nupNumCount.MouseWheel -= MouseWheel;
                }

                _nupNumCount = value;
                if (_nupNumCount != null)
                {
                    // Attached in the same pair on the new spinner, so after any assignment each
                    // live spinner holds exactly one ValueChanged and one MouseWheel subscription.
                    _nupNumCount.ValueChanged += ValueChanged;
                    _nupNumCount.MouseWheel += MouseWheel;
                }
            }
        }

        /// <summary>
        /// Wired like nupNumCount: the same two handlers, the same detach-first order.
        /// </summary>
        internal virtual System.Windows.Forms.NumericUpDown nupNumStartAt
        {
            get
            {
                return _nupNumStartAt;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ValueChanged = nupNumeration_ValueChanged;
                MouseEventHandler MouseWheel = nupNumeration_MouseWheel;
                if (_nupNumStartAt != null)
                {
                    _nupNumStartAt.ValueChanged -= ValueChanged;
                    _nupNumStartAt.MouseWheel -= MouseWheel;
                }

                _nupNumStartAt = value;
                if (_nupNumStartAt != null)
                {
                    _nupNumStartAt.ValueChanged += ValueChanged;
                    _nupNumStartAt.MouseWheel += MouseWheel;
                }
            }
        }

        /// <summary>
        /// Third spinner on the shared pair of handlers; replacing it does not affect the
        /// subscriptions held by the other two.
        /// </summary>
        internal virtual System.Windows.Forms.NumericUpDown nupNumPosition
        {
            get
            {
                return _nupNumPosition;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler ValueChanged = nupNumeration_ValueChanged;
                MouseEventHandler MouseWheel = nupNumeration_MouseWheel;
                if (_nupNumPosition != null)
                {
                    _nupNumPosition.ValueChanged -= ValueChanged;
                    _nupNumPosition.MouseWheel -= MouseWheel;
                }

                _nupNumPosition = value;
                if (_nupNumPosition != null)
                {
                    _nupNumPosition.ValueChanged += ValueChanged;
                    _nupNumPosition.MouseWheel += MouseWheel;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label28
        {
            get
            {
                return _Label28;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label28 = value;
            }
        }

        /// <summary>
        /// Radio button whose CheckedChanged reuses the spinners' nupNumeration_ValueChanged. Both
        /// events use EventHandler, so one method serves spinner and radio-button changes alike.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton rdbNumEnd
        {
            get
            {
                return _rdbNumEnd;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Only CheckedChanged is wired here, unlike the spinners, so the mouse-wheel
                // handler never receives radio-button events.
                EventHandler handler = nupNumeration_ValueChanged;
                if (_rdbNumEnd != null)
                {
                    _rdbNumEnd.CheckedChanged -= handler;
                }

                _rdbNumEnd = value;
                if (_rdbNumEnd != null)
                {
                    _rdbNumEnd.CheckedChanged += handler;
                }
            }
        }

        /// <summary>
        /// Second radio button on the same handler. CheckedChanged fires on both checking and
        /// unchecking, so each transition of this button runs nupNumeration_ValueChanged.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton rdbNumBeginning
        {
            get
            {
                return _rdbNumBeginning;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = nupNumeration_ValueChanged;
                if (_rdbNumBeginning != null)
                {
                    _rdbNumBeginning.CheckedChanged -= handler;
                }

                _rdbNumBeginning = value;
                if (_rdbNumBeginning != null)
                {
                    _rdbNumBeginning.CheckedChanged += handler;
                }
            }
        }

        /// <summary>
        /// Bound to tsbCutCheckThisCut_Click, separate from the handler of
        /// mnuMainCutlistCheckThisCut.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripButton tsbCutCheckThisCut
        {
            get
            {
                return _tsbCutCheckThisCut;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbCutCheckThisCut_Click;
                if (_tsbCutCheckThisCut != null)
                {
                    _tsbCutCheckThisCut.Click -= handler;
                }

                _tsbCutCheckThisCut = value;
                if (_tsbCutCheckThisCut != null)
                {
                    _tsbCutCheckThisCut.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs mnuMainCutlistCheckThisCut_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlistCheckThisCut
        {
            get
            {
                return _mnuMainCutlistCheckThisCut;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = mnuMainCutlistCheckThisCut_Click;
                if (_mnuMainCutlistCheckThisCut != null)
                {
                    _mnuMainCutlistCheckThisCut.Click -= handler;
                }

                _mnuMainCutlistCheckThisCut = value;
                if (_mnuMainCutlistCheckThisCut != null)
                {
                    _mnuMainCutlistCheckThisCut.Click += handler;
                }
            }
        }

        /// <summary>
        /// Status strip stored without handlers.
        /// </summary>
        internal virtual System.Windows.Forms.StatusStrip stsCutButtons
        {
            get
            {
                return _stsCutButtons;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _stsCutButtons = value;
            }
        }

        /// <summary>
        /// Status label with no events; only the reference is kept.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripStatusLabel tslStatus
        {
            get
            {
                return _tslStatus;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tslStatus = value;
            }
        }

        /// <summary>
        /// Status label with no events, stored like tslStatus.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripStatusLabel tslKeyframe
        {
            get
            {
                return _tslKeyframe;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tslKeyframe = value;
            }
        }

        /// <summary>
        /// Click runs mnuMainCutlistCutToSingleClips_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlistCutToSingleClips
        {
            get
            {
                return _mnuMainCutlistCutToSingleClips;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = mnuMainCutlistCutToSingleClips_Click;
                if (_mnuMainCutlistCutToSingleClips != null)
                {
                    _mnuMainCutlistCutToSingleClips.Click -= handler;
                }

                _mnuMainCutlistCutToSingleClips = value;
                if (_mnuMainCutlistCutToSingleClips != null)
                {
                    _mnuMainCutlistCutToSingleClips.Click += handler;
                }
            }
        }

        /// <summary>
        /// Toolbar label with no wiring.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripLabel tslRenamer
        {
            get
            {
                return _tslRenamer;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tslRenamer = value;
            }
        }

        /// <summary>
        /// Click runs tsbLoading_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripButton tsbLoading
        {
            get
            {
                return _tsbLoading;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbLoading_Click;
                if (_tsbLoading != null)
                {
                    _tsbLoading.Click -= handler;
                }

                _tsbLoading = value;
                if (_tsbLoading != null)
                {
                    _tsbLoading.Click += handler;
                }
            }
        }

        /// <summary>
        /// Parent menu with no Click subscription in this setter.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainPlugins
        {
            get
            {
                return _mnuMainPlugins;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _mnuMainPlugins = value;
            }
        }

        /// <summary>
        /// Click runs btnMacroStepDown_Click. It is paired with btnMacroStepUp, which has its own
        /// handler.
        /// </summary>
        internal virtual System.Windows.Forms.Button btnMacroStepDown
        {
            get
            {
                return _btnMacroStepDown;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnMacroStepDown_Click;
                if (_btnMacroStepDown != null)
                {
                    _btnMacroStepDown.Click -= handler;
                }

                _btnMacroStepDown = value;
                if (_btnMacroStepDown != null)
                {
                    _btnMacroStepDown.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs btnMacroStepUp_Click.
        /// </summary>
        internal virtual System.Windows.Forms.Button btnMacroStepUp
        {
            get
            {
                return _btnMacroStepUp;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnMacroStepUp_Click;
                if (_btnMacroStepUp != null)
                {
                    _btnMacroStepUp.Click -= handler;
                }

                _btnMacroStepUp = value;
                if (_btnMacroStepUp != null)
                {
                    _btnMacroStepUp.Click += handler;
                }
            }
        }

        /// <summary>
        /// Label with no events; only the reference is stored.
        /// </summary>
        internal virtual System.Windows.Forms.Label lblMacroHelp
        {
            get
            {
                return _lblMacroHelp;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblMacroHelp = value;
            }
        }

        /// <summary>
        /// Menu with no Click subscription here; only mnuMainDevRaiseError and
        /// mnuMainDevStartPostCutScript get handlers.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainDev
        {
            get
            {
                return _mnuMainDev;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _mnuMainDev = value;
            }
        }

        /// <summary>
        /// Click runs mnuMainDevRaiseError_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainDevRaiseError
        {
            get
            {
                return _mnuMainDevRaiseError;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = mnuMainDevRaiseError_Click;
                if (_mnuMainDevRaiseError != null)
                {
                    _mnuMainDevRaiseError.Click -= handler;
                }

                _mnuMainDevRaiseError = value;
                if (_mnuMainDevRaiseError != null)
                {
                    _mnuMainDevRaiseError.Click += handler;
                }
            }
        }

        /// <summary>
        /// Control from the Errors namespace whose ValueChanged uses the nested delegate
        /// Errors.Volume.ValueChangedHandler rather than EventHandler. volVolume_ValueChanged must
        /// therefore match that delegate's signature.
        /// </summary>
        internal virtual Errors.Volume volVolume
        {
            get
            {
                return _volVolume;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Declared with the control's own delegate type so that both -= and += below
                // accept it.
                Errors.Volume.ValueChangedHandler handler = volVolume_ValueChanged;
                if (_volVolume != null)
                {
                    _volVolume.ValueChanged -= handler;
                }

                _volVolume = value;
                if (_volVolume != null)
                {
                    _volVolume.ValueChanged += handler;
                }
            }
        }

        /// <summary>
        /// Unlike ctxMakros, this menu's ItemClicked is not subscribed. tsiRenameDelete and
        /// tsiRenameDeleteAll each get their own Click handler instead.
        /// </summary>
        internal virtual System.Windows.Forms.ContextMenuStrip ctxRename
        {
            get
            {
                return _ctxRename;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ctxRename = value;
            }
        }

        /// <summary>
        /// Click runs tsiRenameDelete_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem tsiRenameDelete
        {
            get
            {
                return _tsiRenameDelete;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsiRenameDelete_Click;
                if (_tsiRenameDelete != null)
                {
                    _tsiRenameDelete.Click -= handler;
                }

                _tsiRenameDelete = value;
                if (_tsiRenameDelete != null)
                {
                    _tsiRenameDelete.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs tsiRenameDeleteAll_Click, distinct from the single-delete handler.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem tsiRenameDeleteAll
        {
            get
            {
                return _tsiRenameDeleteAll;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsiRenameDeleteAll_Click;
                if (_tsiRenameDeleteAll != null)
                {
                    _tsiRenameDeleteAll.Click -= handler;
                }

                _tsiRenameDeleteAll = value;
                if (_tsiRenameDeleteAll != null)
                {
                    _tsiRenameDeleteAll.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs tsbCutCutlistInfo_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripButton tsbCutCutlistInfo
        {
            get
            {
                return _tsbCutCutlistInfo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbCutCutlistInfo_Click;
                if (_tsbCutCutlistInfo != null)
                {
                    _tsbCutCutlistInfo.Click -= handler;
                }

                _tsbCutCutlistInfo = value;
                if (_tsbCutCutlistInfo != null)
                {
                    _tsbCutCutlistInfo.Click += handler;
                }
            }
        }

        /// <summary>
        /// Context menu stored without ItemClicked wiring; its delete items are handled
        /// individually below.
        /// </summary>
        internal virtual System.Windows.Forms.ContextMenuStrip ctxOTRPatterns
        {
            get
            {
                return _ctxOTRPatterns;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ctxOTRPatterns = value;
            }
        }

        /// <summary>
        /// Click runs tsiOTRPatternsDelete_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem tsiOTRPatternsDelete
        {
            get
            {
                return _tsiOTRPatternsDelete;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsiOTRPatternsDelete_Click;
                if (_tsiOTRPatternsDelete != null)
                {
                    _tsiOTRPatternsDelete.Click -= handler;
                }

                _tsiOTRPatternsDelete = value;
                if (_tsiOTRPatternsDelete != null)
                {
                    _tsiOTRPatternsDelete.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs tsiOTRPatternsDeleteAll_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem tsiOTRPatternsDeleteAll
        {
            get
            {
                return _tsiOTRPatternsDeleteAll;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsiOTRPatternsDeleteAll_Click;
                if (_tsiOTRPatternsDeleteAll != null)
                {
                    _tsiOTRPatternsDeleteAll.Click -= handler;
                }

                _tsiOTRPatternsDeleteAll = value;
                if (_tsiOTRPatternsDeleteAll != null)
                {
                    _tsiOTRPatternsDeleteAll.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click goes to BatchOperationToolStripMenuItem_Click, a handler not named after this
        /// item, so look there to see what the item does.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem tsiCheckCuts
        {
            get
            {
                return _tsiCheckCuts;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = BatchOperationToolStripMenuItem_Click;
                if (_tsiCheckCuts != null)
                {
                    _tsiCheckCuts.Click -= handler;
                }

                _tsiCheckCuts = value;
                if (_tsiCheckCuts != null)
                {
                    _tsiCheckCuts.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs mnuMainHelpReportError_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainHelpReportError
        {
            get
            {
                return _mnuMainHelpReportError;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = mnuMainHelpReportError_Click;
                if (_mnuMainHelpReportError != null)
                {
                    _mnuMainHelpReportError.Click -= handler;
                }

                _mnuMainHelpReportError = value;
                if (_mnuMainHelpReportError != null)
                {
                    _mnuMainHelpReportError.Click += handler;
                }
            }
        }

        /// <summary>
        /// Click runs mnuMainDevStartPostCutScript_Click.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainDevStartPostCutScript
        {
            get
            {
                return _mnuMainDevStartPostCutScript;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = mnuMainDevStartPostCutScript_Click;
                if (_mnuMainDevStartPostCutScript != null)
                {
                    _mnuMainDevStartPostCutScript.Click -= handler;
                }

                _mnuMainDevStartPostCutScript = value;
                if (_mnuMainDevStartPostCutScript != null)
                {
                    _mnuMainDevStartPostCutScript.Click += handler;
                }
            }
        }

        /// <summary>
        /// colInput through colOutput carry no handlers. Cell events are raised by the
        /// DataGridView, not by column objects, so the setter only stores the column.
        /// </summary>
        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colInput
        {
            get
            {
                return _colInput;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colInput = value;
            }
        }

        /// <summary>
        /// Stored only, like colInput.
        /// </summary>
        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colSeriesName
        {
            get
            {
                return _colSeriesName;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colSeriesName = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colSeason
        {
            get
            {
                return _colSeason;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colSeason = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colEpisode
        {
            get
            {
                return _colEpisode;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colEpisode = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colEpisodeName
        {
            get
            {
                return _colEpisodeName;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colEpisodeName = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colOutput
        {
            get
            {
                return _colOutput;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colOutput = value;
            }
        }

        /// <summary>
        /// Label with no events; the setter only stores it.
        /// </summary>
        internal virtual System.Windows.Forms.Label lblReplaceButtonBorder
        {
            get
            {
                return _lblReplaceButtonBorder;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblReplaceButtonBorder = value;
            }
        }

        /// <summary>
        /// colFrom, colTo and colDuration are stored without wiring, like the other grid columns
        /// above.
        /// </summary>
        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colFrom
        {
            get
            {
                return _colFrom;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colFrom = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colTo
        {
            get
            {
                return _colTo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colTo = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn colDuration
        {
            get
            {
                return _colDuration;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _colDuration = value;
            }
        }

        /// <summary>
        /// Text box with four subscriptions: TextChanged and KeyUp go to txtRenameAfterCutting_
        /// handlers, while GotFocus and LostFocus use the txtSuggestedName_ focus handlers.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripTextBox txtRenameAfterCutting
        {
            get
            {
                return _txtRenameAfterCutting;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler TextChanged = txtRenameAfterCutting_TextChanged;
                EventHandler LostFocus = txtSuggestedName_LostFocus;
                // The local is named KeyPress but holds a KeyEventHandler and is attached to
                // KeyUp, so its handler gets KeyEventArgs with KeyCode rather than a KeyPress
                // character.
                KeyEventHandler KeyPress = txtRenameAfterCutting_KeyUp;
                EventHandler GotFocus = txtSuggestedName_GotFocus;
                // All four are removed from the old box before the field changes, so none keep
                // firing from it. The add block below mirrors them one for one.
                if (_txtRenameAfterCutting != null)
                {
                    _txtRenameAfterCutting.TextChanged -= TextChanged;
                    _txtRenameAfterCutting.LostFocus -= LostFocus;
                    _txtRenameAfterCutting.KeyUp -= KeyPress;
                    _txtRenameAfterCutting.GotFocus -= GotFocus;
                }

                _txtRenameAfterCutting = value;
                if (_txtRenameAfterCutting != null)
                {
                    _txtRenameAfterCutting.TextChanged += TextChanged;
                    _txtRenameAfterCutting.LostFocus += LostFocus;
                    _txtRenameAfterCutting.KeyUp += KeyPress;
                    _txtRenameAfterCutting.GotFocus += GotFocus;
                }
            }
        }

        /// <summary>
        /// Toolbar label with no events.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripLabel lblRenameAfterCutting
        {
            get
            {
                return _lblRenameAfterCutting;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblRenameAfterCutting = value;
            }
        }

        /// <summary>
        /// Separator with no events.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripSeparator tssRenameAfterCutting
        {
            get
            {
                return _tssRenameAfterCutting;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tssRenameAfterCutting = value;
            }
        }

        /// <summary>
        /// ToolTip component stored without wiring; it raises no handler in this setter.
        /// </summary>
        internal virtual System.Windows.Forms.ToolTip tolLblResultingLength
        {
            get
            {
                return _tolLblResultingLength;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _tolLblResultingLength = value;
            }
        }

        /// <summary>
        /// Click runs tsbSearchTmdb_Click, using the same detach, store and attach order as the
        /// other wired controls.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripButton tsbSearchTmdb
        {
            get
            {
                return _tsbSearchTmdb;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = tsbSearchTmdb_Click;
                if (_tsbSearchTmdb != null)
                {
                    _tsbSearchTmdb.Click -= handler;
                }

                _tsbSearchTmdb = value;
                if (_tsbSearchTmdb != null)
                {
                    _tsbSearchTmdb.Click += handler;
                }
            }
        }
    }
}
