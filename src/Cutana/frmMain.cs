/*
 * Wraps each control of the main form in a property whose setter moves the form's event handlers
 * from the control previously stored in the backing field to the newly assigned one, so
 * subscriptions follow whatever control the field currently holds. Every wiring setter keeps the
 * same order: build the delegates, detach them from the old control if there is one, store the new
 * value, then attach them if the new value is not null. The handler methods are defined elsewhere
 * in the partial class; these properties only decide which control event calls which handler. Many
 * controls share handlers, notably FocusToTrackbar on GotFocus and the renamer's drag, key-press
 * and mouse-wheel handlers. Setters lock on the form instance, while getters read the field
 * without that lock.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Cutana
{
  internal partial class frmMain : Form
  {
    /// <summary>
    /// Plain pass-through property: no events are attached, so assigning a new separator only
    /// replaces the stored reference. Being virtual, a derived form may override either accessor.
    /// </summary>
    internal virtual ToolStripSeparator ToolStripSeparator3
    {
      get
      {
        return _ToolStripSeparator3;
      }

      // Synchronized on an instance accessor locks the form object itself for the whole set, so
      // two threads assigning controls on the same form run one after another; the getter has no
      // attribute and reads without the lock.
      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _ToolStripSeparator3 = value;
      }
    }

    /// <summary>
    /// The setter routes the button's Click to btnForwardSeconds_Click and its GotFocus to
    /// FocusToTrackbar. The handler name orders its words differently from the property, so search
    /// by the handler name when tracing the click.
    /// </summary>
    internal virtual Button btnSecondsForward
    {
      get
      {
        return _btnSecondsForward;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // A new delegate is built on every call, yet removal with -= still finds the earlier
        // subscription because .NET delegates compare equal when they point to the same method on
        // the same target object.
        var handler = new EventHandler(btnForwardSeconds_Click);
        var handler1 = new EventHandler(FocusToTrackbar);
        // Detaching has to come before the field is overwritten, since afterwards the old button
        // is no longer reachable from here and would keep calling these handlers. Example:
        // assigning button B while button A is stored removes both handlers from A, then adds them
        // to B.
        if (_btnSecondsForward != null)
        {
          _btnSecondsForward.Click -= handler;
          _btnSecondsForward.GotFocus -= handler1;
        }

        // Null is accepted: after the detach step, storing null leaves no button in the field and
        // no subscriptions from this property on the old one.
        _btnSecondsForward = value;
        // Reassigning the very same button runs detach and then attach, so it ends with one
        // subscription per handler rather than two.
        if (_btnSecondsForward != null)
        {
          _btnSecondsForward.Click += handler;
          _btnSecondsForward.GotFocus += handler1;
        }
      }
    }

    /// <summary>
    /// Only GotFocus is wired, to FocusToTrackbar; changes to the up-down value call no handler
    /// from this property.
    /// </summary>
    internal virtual NumericUpDown nupSeconds
    {
      get
      {
        return _nupSeconds;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // Same detach, store, attach order as the buttons; when the new value is null, nothing is
        // attached.
        var handler = new EventHandler(FocusToTrackbar);
        if (_nupSeconds != null)
        {
          _nupSeconds.GotFocus -= handler;
        }

        _nupSeconds = value;
        if (_nupSeconds != null)
        {
          _nupSeconds.GotFocus += handler;
        }
      }
    }

    /// <summary>
    /// Mirror of btnSecondsForward: Click goes to btnBackwardSeconds_Click and GotFocus to
    /// FocusToTrackbar, with the same null and reassignment behaviour.
    /// </summary>
    internal virtual Button btnSecondsBackward
    {
      get
      {
        return _btnSecondsBackward;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(btnBackwardSeconds_Click);
        var handler1 = new EventHandler(FocusToTrackbar);
        if (_btnSecondsBackward != null)
        {
          _btnSecondsBackward.Click -= handler;
          _btnSecondsBackward.GotFocus -= handler1;
        }

        _btnSecondsBackward = value;
        if (_btnSecondsBackward != null)
        {
          _btnSecondsBackward.Click += handler;
          _btnSecondsBackward.GotFocus += handler1;
        }
      }
    }

    /// <summary>
    /// Stored without any events; assigning a different label only replaces the reference.
    /// </summary>
    internal virtual Label lblSeconds
    {
      get
      {
        return _lblSeconds;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _lblSeconds = value;
      }
    }

    internal virtual Label lblSeeker
    {
      get
      {
        return _lblSeeker;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _lblSeeker = value;
      }
    }

    /// <summary>
    /// The seek text box has two subscriptions, Click to txtSeeker_Click and GotFocus to
    /// FocusToTrackbar, so a single mouse click that also focuses the box can reach both handlers.
    /// </summary>
    internal virtual TextBox txtSeeker
    {
      get
      {
        return _txtSeeker;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // Both delegates are created before the null check so the same pair is used for removal
        // and for adding.
        var handler = new EventHandler(txtSeeker_Click);
        var handler1 = new EventHandler(FocusToTrackbar);
        if (_txtSeeker != null)
        {
          _txtSeeker.Click -= handler;
          _txtSeeker.GotFocus -= handler1;
        }

        _txtSeeker = value;
        if (_txtSeeker != null)
        {
          _txtSeeker.Click += handler;
          _txtSeeker.GotFocus += handler1;
        }
      }
    }

    /// <summary>
    /// Click goes to btnSeekerForward_Click and GotFocus to FocusToTrackbar; the detach and attach
    /// blocks must list the same events or the old button keeps the missing one.
    /// </summary>
    internal virtual Button btnSeekerForward
    {
      get
      {
        return _btnSeekerForward;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(btnSeekerForward_Click);
        var handler1 = new EventHandler(FocusToTrackbar);
        if (_btnSeekerForward != null)
        {
          _btnSeekerForward.Click -= handler;
          _btnSeekerForward.GotFocus -= handler1;
        }

        _btnSeekerForward = value;
        if (_btnSeekerForward != null)
        {
          _btnSeekerForward.Click += handler;
          _btnSeekerForward.GotFocus += handler1;
        }
      }
    }

    /// <summary>
    /// Counterpart of btnSeekerForward with btnSeekerBackward_Click on Click and the shared
    /// FocusToTrackbar on GotFocus.
    /// </summary>
    internal virtual Button btnSeekerBackward
    {
      get
      {
        return _btnSeekerBackward;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(btnSeekerBackward_Click);
        var handler1 = new EventHandler(FocusToTrackbar);
        if (_btnSeekerBackward != null)
        {
          _btnSeekerBackward.Click -= handler;
          _btnSeekerBackward.GotFocus -= handler1;
        }

        _btnSeekerBackward = value;
        if (_btnSeekerBackward != null)
        {
          _btnSeekerBackward.Click += handler;
          _btnSeekerBackward.GotFocus += handler1;
        }
      }
    }

    /// <summary>
    /// Menu items and toolbar buttons get only Click wired; unlike the buttons and check boxes on
    /// the form body, none of them is hooked to FocusToTrackbar.
    /// </summary>
    internal virtual ToolStripMenuItem mnuMainFileOpenCut
    {
      get
      {
        return _mnuMainFileOpenCut;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // If this item were also subscribed to mnuMainFileOpenCut_Click from somewhere else, -=
        // would remove only one matching subscription, the last one added, leaving the other in
        // place.
        var handler = new EventHandler(mnuMainFileOpenCut_Click);
        if (_mnuMainFileOpenCut != null)
        {
          _mnuMainFileOpenCut.Click -= handler;
        }

        _mnuMainFileOpenCut = value;
        if (_mnuMainFileOpenCut != null)
        {
          _mnuMainFileOpenCut.Click += handler;
        }
      }
    }

    /// <summary>
    /// The toolbar itself is stored without events; its buttons are wired through their own
    /// properties, so replacing the strip does not rewire or unwire them.
    /// </summary>
    internal virtual ToolStrip tspMain
    {
      get
      {
        return _tspMain;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _tspMain = value;
      }
    }

    /// <summary>
    /// Click goes to tsbCutOpenVideo_Click; no other event of the toolbar button is handled here.
    /// </summary>
    internal virtual ToolStripButton tsbCutOpenVideo
    {
      get
      {
        return _tsbCutOpenVideo;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(tsbCutOpenVideo_Click);
        if (_tsbCutOpenVideo != null)
        {
          _tsbCutOpenVideo.Click -= handler;
        }

        _tsbCutOpenVideo = value;
        if (_tsbCutOpenVideo != null)
        {
          _tsbCutOpenVideo.Click += handler;
        }
      }
    }

    /// <summary>
    /// Click goes to tsbCutOpenCutlist_Click, with the same detach before store order.
    /// </summary>
    internal virtual ToolStripButton tsbCutOpenCutlist
    {
      get
      {
        return _tsbCutOpenCutlist;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(tsbCutOpenCutlist_Click);
        if (_tsbCutOpenCutlist != null)
        {
          _tsbCutOpenCutlist.Click -= handler;
        }

        _tsbCutOpenCutlist = value;
        if (_tsbCutOpenCutlist != null)
        {
          _tsbCutOpenCutlist.Click += handler;
        }
      }
    }

    /// <summary>
    /// Separator stored by plain assignment; nothing to unhook when it changes.
    /// </summary>
    internal virtual ToolStripSeparator tssCut1
    {
      get
      {
        return _tssCut1;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _tssCut1 = value;
      }
    }

    /// <summary>
    /// Click goes to tsbCutSaveCutlist_Click.
    /// </summary>
    internal virtual ToolStripButton tsbCutSaveCutlist
    {
      get
      {
        return _tsbCutSaveCutlist;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(tsbCutSaveCutlist_Click);
        if (_tsbCutSaveCutlist != null)
        {
          _tsbCutSaveCutlist.Click -= handler;
        }

        _tsbCutSaveCutlist = value;
        if (_tsbCutSaveCutlist != null)
        {
          _tsbCutSaveCutlist.Click += handler;
        }
      }
    }

    internal virtual ToolStripSeparator ToolStripSeparator6
    {
      get
      {
        return _ToolStripSeparator6;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _ToolStripSeparator6 = value;
      }
    }

    /// <summary>
    /// Menu item with Click routed to mnuMainCutlistOpen_Click; it does not share a handler with
    /// the toolbar's cutlist button.
    /// </summary>
    internal virtual ToolStripMenuItem mnuMainCutlistOpen
    {
      get
      {
        return _mnuMainCutlistOpen;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(mnuMainCutlistOpen_Click);
        if (_mnuMainCutlistOpen != null)
        {
          _mnuMainCutlistOpen.Click -= handler;
        }

        _mnuMainCutlistOpen = value;
        if (_mnuMainCutlistOpen != null)
        {
          _mnuMainCutlistOpen.Click += handler;
        }
      }
    }

    internal virtual ToolStripSeparator tssCut2
    {
      get
      {
        return _tssCut2;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _tssCut2 = value;
      }
    }

    /// <summary>
    /// From here through tsbCutRateCutlist each toolbar button follows one pattern: its Click goes
    /// to a handler named after the button followed by _Click, and nothing else is wired.
    /// </summary>
    internal virtual ToolStripButton tsbCutCut
    {
      get
      {
        return _tsbCutCut;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(tsbCutCut_Click);
        if (_tsbCutCut != null)
        {
          _tsbCutCut.Click -= handler;
        }

        _tsbCutCut = value;
        if (_tsbCutCut != null)
        {
          _tsbCutCut.Click += handler;
        }
      }
    }

    internal virtual ToolStripButton tsbCutCheckCuts
    {
      get
      {
        return _tsbCutCheckCuts;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(tsbCutCheckCuts_Click);
        if (_tsbCutCheckCuts != null)
        {
          _tsbCutCheckCuts.Click -= handler;
        }

        _tsbCutCheckCuts = value;
        if (_tsbCutCheckCuts != null)
        {
          _tsbCutCheckCuts.Click += handler;
        }
      }
    }

    internal virtual ToolStripButton tsbCutDownloadCutlist
    {
      get
      {
        return _tsbCutDownloadCutlist;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(tsbCutDownloadCutlist_Click);
        if (_tsbCutDownloadCutlist != null)
        {
          _tsbCutDownloadCutlist.Click -= handler;
        }

        _tsbCutDownloadCutlist = value;
        if (_tsbCutDownloadCutlist != null)
        {
          _tsbCutDownloadCutlist.Click += handler;
        }
      }
    }

    internal virtual ToolStripButton tsbCutUploadCutlist
    {
      get
      {
        return _tsbCutUploadCutlist;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(tsbCutUploadCutlist_Click);
        if (_tsbCutUploadCutlist != null)
        {
          _tsbCutUploadCutlist.Click -= handler;
        }

        _tsbCutUploadCutlist = value;
        if (_tsbCutUploadCutlist != null)
        {
          _tsbCutUploadCutlist.Click += handler;
        }
      }
    }

    internal virtual ToolStripButton tsbCutRateCutlist
    {
      get
      {
        return _tsbCutRateCutlist;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(tsbCutRateCutlist_Click);
        if (_tsbCutRateCutlist != null)
        {
          _tsbCutRateCutlist.Click -= handler;
        }

        _tsbCutRateCutlist = value;
        if (_tsbCutRateCutlist != null)
        {
          _tsbCutRateCutlist.Click += handler;
        }
      }
    }

    /// <summary>
    /// The mute button has both Click, to btnMuteAudio_Click, and GotFocus, to the shared
    /// FocusToTrackbar handler.
    /// </summary>
    internal virtual Button btnMuteAudio
    {
      get
      {
        return _btnMuteAudio;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(btnMuteAudio_Click);
        var handler1 = new EventHandler(FocusToTrackbar);
        if (_btnMuteAudio != null)
        {
          _btnMuteAudio.Click -= handler;
          _btnMuteAudio.GotFocus -= handler1;
        }

        _btnMuteAudio = value;
        if (_btnMuteAudio != null)
        {
          _btnMuteAudio.Click += handler;
          _btnMuteAudio.GotFocus += handler1;
        }
      }
    }

    /// <summary>
    /// Both result-length labels are stored without events; whatever text they show is set by code
    /// outside these accessors.
    /// </summary>
    internal virtual Label lblResultingLengthText
    {
      get
      {
        return _lblResultingLengthText;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _lblResultingLengthText = value;
      }
    }

    internal virtual Label lblResultingLength
    {
      get
      {
        return _lblResultingLength;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _lblResultingLength = value;
      }
    }

    /// <summary>
    /// Click goes to mnuMainDonate_Click.
    /// </summary>
    internal virtual ToolStripMenuItem mnuMainDonate
    {
      get
      {
        return _mnuMainDonate;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(mnuMainDonate_Click);
        if (_mnuMainDonate != null)
        {
          _mnuMainDonate.Click -= handler;
        }

        _mnuMainDonate = value;
        if (_mnuMainDonate != null)
        {
          _mnuMainDonate.Click += handler;
        }
      }
    }

    /// <summary>
    /// No Click handler is attached to this item; only the items mnuMainHelpTipps and
    /// mnuMainHelpChangelog get handlers in this part of the form.
    /// </summary>
    internal virtual ToolStripMenuItem mnuMainHelp
    {
      get
      {
        return _mnuMainHelp;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _mnuMainHelp = value;
      }
    }

    /// <summary>
    /// Click goes to mnuMainHelpTipps_Click.
    /// </summary>
    internal virtual ToolStripMenuItem mnuMainHelpTipps
    {
      get
      {
        return _mnuMainHelpTipps;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(mnuMainHelpTipps_Click);
        if (_mnuMainHelpTipps != null)
        {
          _mnuMainHelpTipps.Click -= handler;
        }

        _mnuMainHelpTipps = value;
        if (_mnuMainHelpTipps != null)
        {
          _mnuMainHelpTipps.Click += handler;
        }
      }
    }

    /// <summary>
    /// Progress bar stored by plain assignment; this property neither reads nor sets its value.
    /// </summary>
    internal virtual ToolStripProgressBar pgbProgress
    {
      get
      {
        return _pgbProgress;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _pgbProgress = value;
      }
    }

    /// <summary>
    /// Only GotFocus is wired; toggling this check box raises no handler from here, unlike
    /// chkSplitVideo, which also handles CheckedChanged.
    /// </summary>
    internal virtual CheckBox chkPauseMusicMain
    {
      get
      {
        return _chkPauseMusicMain;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(FocusToTrackbar);
        if (_chkPauseMusicMain != null)
        {
          _chkPauseMusicMain.GotFocus -= handler;
        }

        _chkPauseMusicMain = value;
        if (_chkPauseMusicMain != null)
        {
          _chkPauseMusicMain.GotFocus += handler;
        }
      }
    }

    /// <summary>
    /// The context menu is stored without events, and tsiDeleteCut below is stored the same way, so
    /// no Click for that item is wired by these properties.
    /// </summary>
    internal virtual ContextMenuStrip ctxCutButtons
    {
      get
      {
        return _ctxCutButtons;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _ctxCutButtons = value;
      }
    }

    internal virtual ToolStripMenuItem tsiDeleteCut
    {
      get
      {
        return _tsiDeleteCut;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _tsiDeleteCut = value;
      }
    }

    /// <summary>
    /// Click goes to mnuMainHelpChangelog_Click.
    /// </summary>
    internal virtual ToolStripMenuItem mnuMainHelpChangelog
    {
      get
      {
        return _mnuMainHelpChangelog;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(mnuMainHelpChangelog_Click);
        if (_mnuMainHelpChangelog != null)
        {
          _mnuMainHelpChangelog.Click -= handler;
        }

        _mnuMainHelpChangelog = value;
        if (_mnuMainHelpChangelog != null)
        {
          _mnuMainHelpChangelog.Click += handler;
        }
      }
    }

    /// <summary>
    /// Two events are wired: CheckedChanged to chkSplitVideo_CheckedChanged and GotFocus to
    /// FocusToTrackbar.
    /// </summary>
    internal virtual CheckBox chkSplitVideo
    {
      get
      {
        return _chkSplitVideo;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // Attaching a handler does not raise the event, so a check box assigned while already
        // checked will not call chkSplitVideo_CheckedChanged until its state changes.
        var handler = new EventHandler(chkSplitVideo_CheckedChanged);
        var handler1 = new EventHandler(FocusToTrackbar);
        if (_chkSplitVideo != null)
        {
          _chkSplitVideo.CheckedChanged -= handler;
          _chkSplitVideo.GotFocus -= handler1;
        }

        _chkSplitVideo = value;
        if (_chkSplitVideo != null)
        {
          _chkSplitVideo.CheckedChanged += handler;
          _chkSplitVideo.GotFocus += handler1;
        }
      }
    }

    /// <summary>
    /// Click goes to mnuMainOpenVideoFolder_Click.
    /// </summary>
    internal virtual ToolStripMenuItem mnuMainOpenVideoFolder
    {
      get
      {
        return _mnuMainOpenVideoFolder;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new EventHandler(mnuMainOpenVideoFolder_Click);
        if (_mnuMainOpenVideoFolder != null)
        {
          _mnuMainOpenVideoFolder.Click -= handler;
        }

        _mnuMainOpenVideoFolder = value;
        if (_mnuMainOpenVideoFolder != null)
        {
          _mnuMainOpenVideoFolder.Click += handler;
        }
      }
    }

    /// <summary>
    /// DragEnter and DragDrop go to TabRenamer_DragEnter and TabRenamer_DragDrop; Windows Forms
    /// raises these only when the control's AllowDrop is true, which is not set in this code.
    /// </summary>
    internal virtual TabPage tabRenamer
    {
      get
      {
        return _tabRenamer;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // These two handlers are the same methods the renamer grid uses, so drops on the tab page
        // and on the grid end in one place.
        var handler = new DragEventHandler(TabRenamer_DragEnter);
        var handler1 = new DragEventHandler(TabRenamer_DragDrop);
        if (_tabRenamer != null)
        {
          _tabRenamer.DragEnter -= handler;
          _tabRenamer.DragDrop -= handler1;
        }

        _tabRenamer = value;
        if (_tabRenamer != null)
        {
          _tabRenamer.DragEnter += handler;
          _tabRenamer.DragDrop += handler1;
        }
      }
    }

    internal virtual SplitContainer spcRenamer
    {
      get
      {
        return _spcRenamer;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _spcRenamer = value;
      }
    }

    /// <summary>
    /// The renamer grid carries four subscriptions: PreviewKeyDown to dgvRename_PreviewKeyDown, the
    /// two drag handlers shared with tabRenamer, and MouseDown to List_MouseDown.
    /// </summary>
    internal virtual DataGridView dgvRename
    {
      get
      {
        return _dgvRename;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // Because the drag handlers are shared, they receive the grid as sender here and the tab
        // page when raised through tabRenamer; anything that depends on the drop target has to
        // look at sender.
        var handler = new PreviewKeyDownEventHandler(dgvRename_PreviewKeyDown);
        var handler1 = new DragEventHandler(TabRenamer_DragEnter);
        var handler2 = new DragEventHandler(TabRenamer_DragDrop);
        var handler3 = new MouseEventHandler(List_MouseDown);
        if (_dgvRename != null)
        {
          _dgvRename.PreviewKeyDown -= handler;
          _dgvRename.DragEnter -= handler1;
          _dgvRename.DragDrop -= handler2;
          _dgvRename.MouseDown -= handler3;
        }

        _dgvRename = value;
        if (_dgvRename != null)
        {
          _dgvRename.PreviewKeyDown += handler;
          _dgvRename.DragEnter += handler1;
          _dgvRename.DragDrop += handler2;
          _dgvRename.MouseDown += handler3;
        }
      }
    }

    /// <summary>
    /// The category grid has RowLeave wired to dgvCategory_RowLeave and SelectionChanged to
    /// dgvCategory_SelectionChanged.
    /// </summary>
    internal virtual DataGridView dgvCategory
    {
      get
      {
        return _dgvCategory;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // RowLeave uses DataGridViewCellEventHandler, so its handler receives the row and column
        // indexes of the cell being left.
        var handler = new DataGridViewCellEventHandler(dgvCategory_RowLeave);
        var handler1 = new EventHandler(dgvCategory_SelectionChanged);
        if (_dgvCategory != null)
        {
          _dgvCategory.RowLeave -= handler;
          _dgvCategory.SelectionChanged -= handler1;
        }

        _dgvCategory = value;
        if (_dgvCategory != null)
        {
          _dgvCategory.RowLeave += handler;
          _dgvCategory.SelectionChanged += handler1;
        }
      }
    }

    /// <summary>
    /// Column stored by plain assignment; columns raise no events handled here.
    /// </summary>
    internal virtual DataGridViewTextBoxColumn colCategory
    {
      get
      {
        return _colCategory;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _colCategory = value;
      }
    }

    /// <summary>
    /// Panel stored without events; the text boxes inside it are wired through their own
    /// properties.
    /// </summary>
    internal virtual Panel pnlReplaceChars
    {
      get
      {
        return _pnlReplaceChars;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _pnlReplaceChars = value;
      }
    }

    /// <summary>
    /// KeyPress is routed to RenamerTextboxes_TextChanged, which therefore receives
    /// KeyPressEventArgs despite its name, and TextChanged goes to txtReplace_TextChanged.
    /// </summary>
    internal virtual TextBox txtReplaceWith
    {
      get
      {
        return _txtReplaceWith;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new KeyPressEventHandler(RenamerTextboxes_TextChanged);
        var handler1 = new EventHandler(txtReplace_TextChanged);
        if (_txtReplaceWith != null)
        {
          _txtReplaceWith.KeyPress -= handler;
          _txtReplaceWith.TextChanged -= handler1;
        }

        _txtReplaceWith = value;
        if (_txtReplaceWith != null)
        {
          _txtReplaceWith.KeyPress += handler;
          _txtReplaceWith.TextChanged += handler1;
        }
      }
    }

    /// <summary>
    /// txtSearchFor is wired to exactly the same two handlers as txtReplaceWith, so those handlers
    /// can tell the two boxes apart only through sender.
    /// </summary>
    internal virtual TextBox txtSearchFor
    {
      get
      {
        return _txtSearchFor;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // Same pair of delegates as in txtReplaceWith; both properties must be edited together if
        // the search and replace handling is changed.
        var handler = new KeyPressEventHandler(RenamerTextboxes_TextChanged);
        var handler1 = new EventHandler(txtReplace_TextChanged);
        if (_txtSearchFor != null)
        {
          _txtSearchFor.KeyPress -= handler;
          _txtSearchFor.TextChanged -= handler1;
        }

        _txtSearchFor = value;
        if (_txtSearchFor != null)
        {
          _txtSearchFor.KeyPress += handler;
          _txtSearchFor.TextChanged += handler1;
        }
      }
    }

    /// <summary>
    /// Labels stored by plain assignment; none of them raises a handler from these properties.
    /// </summary>
    internal virtual Label Label10
    {
      get
      {
        return _Label10;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _Label10 = value;
      }
    }

    internal virtual Label Label9
    {
      get
      {
        return _Label9;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _Label9 = value;
      }
    }

    internal virtual Panel pnlChangeExtension
    {
      get
      {
        return _pnlChangeExtension;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _pnlChangeExtension = value;
      }
    }

    internal virtual Label Label11
    {
      get
      {
        return _Label11;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _Label11 = value;
      }
    }

    /// <summary>
    /// txtExtension shares the KeyPress handler RenamerTextboxes_TextChanged with the other renamer
    /// boxes but has its own TextChanged handler, txtExtension_TextChanged.
    /// </summary>
    internal virtual TextBox txtExtension
    {
      get
      {
        return _txtExtension;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        var handler = new KeyPressEventHandler(RenamerTextboxes_TextChanged);
        var handler1 = new EventHandler(txtExtension_TextChanged);
        if (_txtExtension != null)
        {
          _txtExtension.KeyPress -= handler;
          _txtExtension.TextChanged -= handler1;
        }

        _txtExtension = value;
        if (_txtExtension != null)
        {
          _txtExtension.KeyPress += handler;
          _txtExtension.TextChanged += handler1;
        }
      }
    }

    internal virtual Panel pnlInsertChars
    {
      get
      {
        return _pnlInsertChars;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _pnlInsertChars = value;
      }
    }

    /// <summary>
    /// The insert position up-down has three subscriptions: KeyUp and ValueChanged both to
    /// InsertChars_Changed, and MouseWheel to txtInsertChars_MouseWheel.
    /// </summary>
    internal virtual NumericUpDown nupInsertCharsPosition
    {
      get
      {
        return _nupInsertCharsPosition;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // InsertChars_Changed is bound through both KeyEventHandler and EventHandler, so it must
        // have a form accepting KeyEventArgs and one accepting EventArgs; a single (object,
        // EventArgs) method fits both. Since KeyUp and ValueChanged lead to the same handler, one
        // edit can call it more than once.
        var handler = new KeyEventHandler(InsertChars_Changed);
        var handler1 = new EventHandler(InsertChars_Changed);
        // The same txtInsertChars_MouseWheel handler is also attached to txtInsertChars and
        // rdbInsertCharsAtEnding, so wheel input over any of the three reaches one method.
        var handler2 = new MouseEventHandler(txtInsertChars_MouseWheel);
        if (_nupInsertCharsPosition != null)
        {
          _nupInsertCharsPosition.KeyUp -= handler;
          _nupInsertCharsPosition.ValueChanged -= handler1;
          _nupInsertCharsPosition.MouseWheel -= handler2;
        }

        _nupInsertCharsPosition = value;
        if (_nupInsertCharsPosition != null)
        {
          _nupInsertCharsPosition.KeyUp += handler;
          _nupInsertCharsPosition.ValueChanged += handler1;
          _nupInsertCharsPosition.MouseWheel += handler2;
        }
      }
    }

    /// <summary>
    /// The insert text box wires KeyPress to the shared renamer key handler, TextChanged to
    /// InsertChars_Changed and MouseWheel to txtInsertChars_MouseWheel.
    /// </summary>
    internal virtual TextBox txtInsertChars
    {
      get
      {
        return _txtInsertChars;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // With three subscriptions per control, any event added to the attach block must also be
        // added to the detach block, otherwise the previous text box keeps calling that handler
        // after reassignment.
        var handler = new KeyPressEventHandler(RenamerTextboxes_TextChanged);
        var handler1 = new EventHandler(InsertChars_Changed);
        var handler2 = new MouseEventHandler(txtInsertChars_MouseWheel);
        if (_txtInsertChars != null)
        {
          _txtInsertChars.KeyPress -= handler;
          _txtInsertChars.TextChanged -= handler1;
          _txtInsertChars.MouseWheel -= handler2;
        }

        _txtInsertChars = value;
        if (_txtInsertChars != null)
        {
          _txtInsertChars.KeyPress += handler;
          _txtInsertChars.TextChanged += handler1;
          _txtInsertChars.MouseWheel += handler2;
        }
      }
    }

    internal virtual Label Label13
    {
      get
      {
        return _Label13;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _Label13 = value;
      }
    }

    internal virtual Label Label12
    {
      get
      {
        return _Label12;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        _Label12 = value;
      }
    }

    /// <summary>
    /// CheckedChanged goes to InsertChars_Changed and MouseWheel to txtInsertChars_MouseWheel.
    /// </summary>
    internal virtual RadioButton rdbInsertCharsAtEnding
    {
      get
      {
        return _rdbInsertCharsAtEnding;
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      set
      {
        // CheckedChanged fires on both checking and unchecking, so selecting another option in the
        // same group also calls InsertChars_Changed through this radio button.
        var handler = new EventHandler(InsertChars_Changed);
        var handler1 = new MouseEventHandler(txtInsertChars_MouseWheel);
        if (_rdbInsertCharsAtEnding != null)
        {
          _rdbInsertCharsAtEnding.CheckedChanged -= handler;
          _rdbInsertCharsAtEnding.MouseWheel -= handler1;
        }

        _rdbInsertCharsAtEnding = value;
        if (_rdbInsertCharsAtEnding != null)
        {
          _rdbInsertCharsAtEnding.CheckedChanged += handler;
          _rdbInsertCharsAtEnding.MouseWheel += handler1;
        }
      }
    }
  }
}
