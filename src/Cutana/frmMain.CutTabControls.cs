using Cutana;
using Cutana.Errors;
using System.Runtime.CompilerServices;
namespace Cutana
{
    partial class frmMain : System.Windows.Forms.Form
    {
        internal virtual System.Windows.Forms.ContextMenuStrip ctxBatch
        {
            get
            {
                return _ctxBatch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ctxBatch = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsiSaveWAV
        {
            get
            {
                return _tsiSaveWAV;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_tsiSaveWAV = _tsiSaveWAV;
                if (withEventsField_tsiSaveWAV is not null)
                {
                    withEventsField_tsiSaveWAV.Click -= BatchOperationToolStripMenuItem_Click;
                }

                _tsiSaveWAV = value;
                if (_tsiSaveWAV is not null)
                {
                    _tsiSaveWAV.Click += BatchOperationToolStripMenuItem_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsiSaveUncompressedWAV
        {
            get
            {
                return _tsiSaveUncompressedWAV;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_tsiSaveUncompressedWAV = _tsiSaveUncompressedWAV;
                if (withEventsField_tsiSaveUncompressedWAV is not null)
                {
                    withEventsField_tsiSaveUncompressedWAV.Click -= BatchOperationToolStripMenuItem_Click;
                }

                _tsiSaveUncompressedWAV = value;
                if (_tsiSaveUncompressedWAV is not null)
                {
                    _tsiSaveUncompressedWAV.Click += BatchOperationToolStripMenuItem_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsiMuxAudio
        {
            get
            {
                return _tsiMuxAudio;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_tsiMuxAudio = _tsiMuxAudio;
                if (withEventsField_tsiMuxAudio is not null)
                {
                    withEventsField_tsiMuxAudio.Click -= BatchOperationToolStripMenuItem_Click;
                }

                _tsiMuxAudio = value;
                if (_tsiMuxAudio is not null)
                {
                    _tsiMuxAudio.Click += BatchOperationToolStripMenuItem_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.TabControl tabContainer
        {
            get
            {
                return _tabContainer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.TabControlCancelEventHandler TabControlCancelEventHandler = tabContainer_Selecting;
                var withEventsField_tabContainer = _tabContainer;
                if (withEventsField_tabContainer is not null)
                {
                    withEventsField_tabContainer.Selecting -= TabControlCancelEventHandler;
                }

                _tabContainer = value;
                if (_tabContainer is not null)
                {
                    _tabContainer.Selecting += TabControlCancelEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage tabCut
        {
            get
            {
                return _tabCut;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.MouseEventHandler MouseEventHandler = tabCut_MouseMove;
                System.Windows.Forms.DragEventHandler DragEventHandler = TabCut_DragEnter;
                System.Windows.Forms.DragEventHandler DragEventHandler1 = TabCut_DragDrop;
                System.EventHandler EventHandler = FocusToTrackbar;
                var withEventsField_tabCut = _tabCut;
                if (withEventsField_tabCut is not null)
                {
                    withEventsField_tabCut.MouseMove -= MouseEventHandler;
                    withEventsField_tabCut.DragEnter -= DragEventHandler;
                    withEventsField_tabCut.DragDrop -= DragEventHandler1;
                    withEventsField_tabCut.Click -= EventHandler;
                }

                _tabCut = value;
                if (_tabCut is not null)
                {
                    _tabCut.MouseMove += MouseEventHandler;
                    _tabCut.DragEnter += DragEventHandler;
                    _tabCut.DragDrop += DragEventHandler1;
                    _tabCut.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage tabBatch
        {
            get
            {
                return _tabBatch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tabBatch = value;
            }
        }

        internal virtual System.Windows.Forms.StatusStrip stsStatusStrip
        {
            get
            {
                return _stsStatusStrip;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _stsStatusStrip = value;
            }
        }

        internal virtual System.Windows.Forms.Panel pnlVideo
        {
            get
            {
                return _pnlVideo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.DragEventHandler DragEventHandler = TabCut_DragEnter;
                System.Windows.Forms.DragEventHandler DragEventHandler1 = TabCut_DragDrop;
                System.EventHandler EventHandler = FocusToTrackbar;
                var withEventsField_pnlVideo = _pnlVideo;
                if (withEventsField_pnlVideo is not null)
                {
                    withEventsField_pnlVideo.DragEnter -= DragEventHandler;
                    withEventsField_pnlVideo.DragDrop -= DragEventHandler1;
                    withEventsField_pnlVideo.Click -= EventHandler;
                }

                _pnlVideo = value;
                if (_pnlVideo is not null)
                {
                    _pnlVideo.DragEnter += DragEventHandler;
                    _pnlVideo.DragDrop += DragEventHandler1;
                    _pnlVideo.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnPlayPause
        {
            get
            {
                return _btnPlayPause;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnPlayPause_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnPlayPause = _btnPlayPause;
                if (withEventsField_btnPlayPause is not null)
                {
                    withEventsField_btnPlayPause.Click -= EventHandler;
                    withEventsField_btnPlayPause.GotFocus -= EventHandler1;
                }

                _btnPlayPause = value;
                if (_btnPlayPause is not null)
                {
                    _btnPlayPause.Click += EventHandler;
                    _btnPlayPause.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblFrame
        {
            get
            {
                return _lblFrame;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFrame = value;
            }
        }

        internal virtual System.Windows.Forms.Timer tmrPlay
        {
            get
            {
                return _tmrPlay;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = tmrPlay_Tick;
                var withEventsField_tmrPlay = _tmrPlay;
                if (withEventsField_tmrPlay is not null)
                {
                    withEventsField_tmrPlay.Tick -= EventHandler;
                }

                _tmrPlay = value;
                if (_tmrPlay is not null)
                {
                    _tmrPlay.Tick += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblTime
        {
            get
            {
                return _lblTime;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTime = value;
            }
        }

        internal virtual System.Windows.Forms.Button btnStop
        {
            get
            {
                return _btnStop;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnStop_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnStop = _btnStop;
                if (withEventsField_btnStop is not null)
                {
                    withEventsField_btnStop.Click -= EventHandler;
                    withEventsField_btnStop.GotFocus -= EventHandler1;
                }

                _btnStop = value;
                if (_btnStop is not null)
                {
                    _btnStop.Click += EventHandler;
                    _btnStop.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblTimeText
        {
            get
            {
                return _lblTimeText;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTimeText = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblFrameText
        {
            get
            {
                return _lblFrameText;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFrameText = value;
            }
        }

        internal virtual System.Windows.Forms.GroupBox grpCuts
        {
            get
            {
                return _grpCuts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _grpCuts = value;
            }
        }

        internal virtual System.Windows.Forms.Button btnJumpTo
        {
            get
            {
                return _btnJumpTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnJumpTo_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnJumpTo = _btnJumpTo;
                if (withEventsField_btnJumpTo is not null)
                {
                    withEventsField_btnJumpTo.Click -= EventHandler;
                    withEventsField_btnJumpTo.GotFocus -= EventHandler1;
                }

                _btnJumpTo = value;
                if (_btnJumpTo is not null)
                {
                    _btnJumpTo.Click += EventHandler;
                    _btnJumpTo.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnJumpFrom
        {
            get
            {
                return _btnJumpFrom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnJumpFrom_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnJumpFrom = _btnJumpFrom;
                if (withEventsField_btnJumpFrom is not null)
                {
                    withEventsField_btnJumpFrom.Click -= EventHandler;
                    withEventsField_btnJumpFrom.GotFocus -= EventHandler1;
                }

                _btnJumpFrom = value;
                if (_btnJumpFrom is not null)
                {
                    _btnJumpFrom.Click += EventHandler;
                    _btnJumpFrom.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnSetCurrentTo
        {
            get
            {
                return _btnSetCurrentTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnSetCurrentTo_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnSetCurrentTo = _btnSetCurrentTo;
                if (withEventsField_btnSetCurrentTo is not null)
                {
                    withEventsField_btnSetCurrentTo.Click -= EventHandler;
                    withEventsField_btnSetCurrentTo.GotFocus -= EventHandler1;
                }

                _btnSetCurrentTo = value;
                if (_btnSetCurrentTo is not null)
                {
                    _btnSetCurrentTo.Click += EventHandler;
                    _btnSetCurrentTo.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnSetCurrentFrom
        {
            get
            {
                return _btnSetCurrentFrom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnSetCurrentFrom_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnSetCurrentFrom = _btnSetCurrentFrom;
                if (withEventsField_btnSetCurrentFrom is not null)
                {
                    withEventsField_btnSetCurrentFrom.Click -= EventHandler;
                    withEventsField_btnSetCurrentFrom.GotFocus -= EventHandler1;
                }

                _btnSetCurrentFrom = value;
                if (_btnSetCurrentFrom is not null)
                {
                    _btnSetCurrentFrom.Click += EventHandler;
                    _btnSetCurrentFrom.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox txtTo
        {
            get
            {
                return _txtTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.MouseEventHandler MouseEventHandler = LoadPrevPics;
                System.EventHandler EventHandler = FocusToTrackbar;
                var withEventsField_txtTo = _txtTo;
                if (withEventsField_txtTo is not null)
                {
                    withEventsField_txtTo.MouseUp -= MouseEventHandler;
                    withEventsField_txtTo.GotFocus -= EventHandler;
                }

                _txtTo = value;
                if (_txtTo is not null)
                {
                    _txtTo.MouseUp += MouseEventHandler;
                    _txtTo.GotFocus += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox txtFrom
        {
            get
            {
                return _txtFrom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.MouseEventHandler MouseEventHandler = LoadPrevPics;
                System.EventHandler EventHandler = FocusToTrackbar;
                var withEventsField_txtFrom = _txtFrom;
                if (withEventsField_txtFrom is not null)
                {
                    withEventsField_txtFrom.MouseUp -= MouseEventHandler;
                    withEventsField_txtFrom.GotFocus -= EventHandler;
                }

                _txtFrom = value;
                if (_txtFrom is not null)
                {
                    _txtFrom.MouseUp += MouseEventHandler;
                    _txtFrom.GotFocus += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lblTo
        {
            get
            {
                return _lblTo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTo = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblFrom
        {
            get
            {
                return _lblFrom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFrom = value;
            }
        }

        internal virtual System.Windows.Forms.Button btnDeleteCut
        {
            get
            {
                return _btnDeleteCut;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnDeleteCut_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnDeleteCut = _btnDeleteCut;
                if (withEventsField_btnDeleteCut is not null)
                {
                    withEventsField_btnDeleteCut.Click -= EventHandler;
                    withEventsField_btnDeleteCut.GotFocus -= EventHandler1;
                }

                _btnDeleteCut = value;
                if (_btnDeleteCut is not null)
                {
                    _btnDeleteCut.Click += EventHandler;
                    _btnDeleteCut.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnReplaceCut
        {
            get
            {
                return _btnReplaceCut;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnReplaceCut_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnReplaceCut = _btnReplaceCut;
                if (withEventsField_btnReplaceCut is not null)
                {
                    withEventsField_btnReplaceCut.Click -= EventHandler;
                    withEventsField_btnReplaceCut.GotFocus -= EventHandler1;
                }

                _btnReplaceCut = value;
                if (_btnReplaceCut is not null)
                {
                    _btnReplaceCut.Click += EventHandler;
                    _btnReplaceCut.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btnAddCut
        {
            get
            {
                return _btnAddCut;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = btnAddCut_Click;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_btnAddCut = _btnAddCut;
                if (withEventsField_btnAddCut is not null)
                {
                    withEventsField_btnAddCut.Click -= EventHandler;
                    withEventsField_btnAddCut.GotFocus -= EventHandler1;
                }

                _btnAddCut = value;
                if (_btnAddCut is not null)
                {
                    _btnAddCut.Click += EventHandler;
                    _btnAddCut.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolTip tolTxtFrom
        {
            get
            {
                return _tolTxtFrom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tolTxtFrom = value;
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvCuts
        {
            get
            {
                return _dgvCuts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.DataGridViewCellEventHandler DataGridViewCellEventHandler = dgvCuts_CellDoubleClick;
                System.Windows.Forms.DataGridViewCellEventHandler DataGridViewCellEventHandler1 = dgvCuts_CellClick;
                System.EventHandler EventHandler = FocusToTrackbar;
                var withEventsField_dgvCuts = _dgvCuts;
                if (withEventsField_dgvCuts is not null)
                {
                    withEventsField_dgvCuts.CellDoubleClick -= DataGridViewCellEventHandler;
                    withEventsField_dgvCuts.CellClick -= DataGridViewCellEventHandler1;
                    withEventsField_dgvCuts.GotFocus -= EventHandler;
                }

                _dgvCuts = value;
                if (_dgvCuts is not null)
                {
                    _dgvCuts.CellDoubleClick += DataGridViewCellEventHandler;
                    _dgvCuts.CellClick += DataGridViewCellEventHandler1;
                    _dgvCuts.GotFocus += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chkCheckCuts
        {
            get
            {
                return _chkCheckCuts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = chkCheckCuts_CheckedChanged;
                System.EventHandler EventHandler1 = FocusToTrackbar;
                var withEventsField_chkCheckCuts = _chkCheckCuts;
                if (withEventsField_chkCheckCuts is not null)
                {
                    withEventsField_chkCheckCuts.CheckedChanged -= EventHandler;
                    withEventsField_chkCheckCuts.GotFocus -= EventHandler1;
                }

                _chkCheckCuts = value;
                if (_chkCheckCuts is not null)
                {
                    _chkCheckCuts.CheckedChanged += EventHandler;
                    _chkCheckCuts.GotFocus += EventHandler1;
                }
            }
        }

        internal virtual FrameTrackBar trbTrackbar
        {
            get
            {
                return _trbTrackbar;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = trbTrackbar_ValueChanged;
                System.EventHandler EventHandler1 = trbTrackbar_Scroll;
                var withEventsField_trbTrackbar = _trbTrackbar;
                if (withEventsField_trbTrackbar is not null)
                {
                    withEventsField_trbTrackbar.ValueChanged -= EventHandler;
                    withEventsField_trbTrackbar.Scroll -= EventHandler1;
                }

                _trbTrackbar = value;
                if (_trbTrackbar is not null)
                {
                    _trbTrackbar.ValueChanged += EventHandler;
                    _trbTrackbar.Scroll += EventHandler1;
                }
            }
        }

        internal virtual System.Windows.Forms.DataGridView dgvFiles
        {
            get
            {
                return _dgvFiles;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.PreviewKeyDownEventHandler PreviewKeyDownEventHandler = dgvFiles_PreviewKeyDown;
                System.Windows.Forms.DragEventHandler DragEventHandler = dgvFiles_DragEnter;
                System.Windows.Forms.DragEventHandler DragEventHandler1 = dgvFiles_DragDrop;
                System.Windows.Forms.MouseEventHandler MouseEventHandler = List_MouseDown;
                var withEventsField_dgvFiles = _dgvFiles;
                if (withEventsField_dgvFiles is not null)
                {
                    withEventsField_dgvFiles.PreviewKeyDown -= PreviewKeyDownEventHandler;
                    withEventsField_dgvFiles.DragEnter -= DragEventHandler;
                    withEventsField_dgvFiles.DragDrop -= DragEventHandler1;
                    withEventsField_dgvFiles.MouseDown -= MouseEventHandler;
                }

                _dgvFiles = value;
                if (_dgvFiles is not null)
                {
                    _dgvFiles.PreviewKeyDown += PreviewKeyDownEventHandler;
                    _dgvFiles.DragEnter += DragEventHandler;
                    _dgvFiles.DragDrop += DragEventHandler1;
                    _dgvFiles.MouseDown += MouseEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsiCut
        {
            get
            {
                return _tsiCut;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_tsiCut = _tsiCut;
                if (withEventsField_tsiCut is not null)
                {
                    withEventsField_tsiCut.Click -= BatchOperationToolStripMenuItem_Click;
                }

                _tsiCut = value;
                if (_tsiCut is not null)
                {
                    _tsiCut.Click += BatchOperationToolStripMenuItem_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsiDemuxAudio
        {
            get
            {
                return _tsiDemuxAudio;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_tsiDemuxAudio = _tsiDemuxAudio;
                if (withEventsField_tsiDemuxAudio is not null)
                {
                    withEventsField_tsiDemuxAudio.Click -= BatchOperationToolStripMenuItem_Click;
                }

                _tsiDemuxAudio = value;
                if (_tsiDemuxAudio is not null)
                {
                    _tsiDemuxAudio.Click += BatchOperationToolStripMenuItem_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsiCutlistDownload
        {
            get
            {
                return _tsiCutlistDownload;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_tsiCutlistDownload = _tsiCutlistDownload;
                if (withEventsField_tsiCutlistDownload is not null)
                {
                    withEventsField_tsiCutlistDownload.Click -= BatchOperationToolStripMenuItem_Click;
                }

                _tsiCutlistDownload = value;
                if (_tsiCutlistDownload is not null)
                {
                    _tsiCutlistDownload.Click += BatchOperationToolStripMenuItem_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem tsiCutlistUpload
        {
            get
            {
                return _tsiCutlistUpload;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_tsiCutlistUpload = _tsiCutlistUpload;
                if (withEventsField_tsiCutlistUpload is not null)
                {
                    withEventsField_tsiCutlistUpload.Click -= BatchOperationToolStripMenuItem_Click;
                }

                _tsiCutlistUpload = value;
                if (_tsiCutlistUpload is not null)
                {
                    _tsiCutlistUpload.Click += BatchOperationToolStripMenuItem_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.MenuStrip mnuMain
        {
            get
            {
                return _mnuMain;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuMain = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainFile
        {
            get
            {
                return _mnuMainFile;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuMainFile = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainFileExit
        {
            get
            {
                return _mnuMainFileExit;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = mnuMainFileExit_Click;
                var withEventsField_mnuMainFileExit = _mnuMainFileExit;
                if (withEventsField_mnuMainFileExit is not null)
                {
                    withEventsField_mnuMainFileExit.Click -= EventHandler;
                }

                _mnuMainFileExit = value;
                if (_mnuMainFileExit is not null)
                {
                    _mnuMainFileExit.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainGo
        {
            get
            {
                return _mnuMainGo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuMainGo = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripTextBox mnuMainGoGotoFrame
        {
            get
            {
                return _mnuMainGoGotoFrame;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = GotoFrameToolStripMenuItem_LostFocus;
                System.EventHandler EventHandler1 = GotoFrameToolStripMenuItem_GotFocus;
                System.Windows.Forms.KeyPressEventHandler KeyPressEventHandler = mnuMainGoGotoFrame_KeyPress;
                var withEventsField_mnuMainGoGotoFrame = _mnuMainGoGotoFrame;
                if (withEventsField_mnuMainGoGotoFrame is not null)
                {
                    withEventsField_mnuMainGoGotoFrame.LostFocus -= EventHandler;
                    withEventsField_mnuMainGoGotoFrame.GotFocus -= EventHandler1;
                    withEventsField_mnuMainGoGotoFrame.KeyPress -= KeyPressEventHandler;
                }

                _mnuMainGoGotoFrame = value;
                if (_mnuMainGoGotoFrame is not null)
                {
                    _mnuMainGoGotoFrame.LostFocus += EventHandler;
                    _mnuMainGoGotoFrame.GotFocus += EventHandler1;
                    _mnuMainGoGotoFrame.KeyPress += KeyPressEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlist
        {
            get
            {
                return _mnuMainCutlist;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuMainCutlist = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlistDownload
        {
            get
            {
                return _mnuMainCutlistDownload;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = mnuMainCutlistDownload_Click;
                var withEventsField_mnuMainCutlistDownload = _mnuMainCutlistDownload;
                if (withEventsField_mnuMainCutlistDownload is not null)
                {
                    withEventsField_mnuMainCutlistDownload.Click -= EventHandler;
                }

                _mnuMainCutlistDownload = value;
                if (_mnuMainCutlistDownload is not null)
                {
                    _mnuMainCutlistDownload.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlistUpload
        {
            get
            {
                return _mnuMainCutlistUpload;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = mnuMainCutlistUpload_Click;
                var withEventsField_mnuMainCutlistUpload = _mnuMainCutlistUpload;
                if (withEventsField_mnuMainCutlistUpload is not null)
                {
                    withEventsField_mnuMainCutlistUpload.Click -= EventHandler;
                }

                _mnuMainCutlistUpload = value;
                if (_mnuMainCutlistUpload is not null)
                {
                    _mnuMainCutlistUpload.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlistSave
        {
            get
            {
                return _mnuMainCutlistSave;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = mnuMainCutlistSave_Click;
                var withEventsField_mnuMainCutlistSave = _mnuMainCutlistSave;
                if (withEventsField_mnuMainCutlistSave is not null)
                {
                    withEventsField_mnuMainCutlistSave.Click -= EventHandler;
                }

                _mnuMainCutlistSave = value;
                if (_mnuMainCutlistSave is not null)
                {
                    _mnuMainCutlistSave.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlistInfo
        {
            get
            {
                return _mnuMainCutlistInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = mnuMainCutlistInfo_Click;
                var withEventsField_mnuMainCutlistInfo = _mnuMainCutlistInfo;
                if (withEventsField_mnuMainCutlistInfo is not null)
                {
                    withEventsField_mnuMainCutlistInfo.Click -= EventHandler;
                }

                _mnuMainCutlistInfo = value;
                if (_mnuMainCutlistInfo is not null)
                {
                    _mnuMainCutlistInfo.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator1
        {
            get
            {
                return _ToolStripSeparator1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator1 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlistCheckCuts
        {
            get
            {
                return _mnuMainCutlistCheckCuts;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = mnuMainCutlistCheckCuts_Click;
                var withEventsField_mnuMainCutlistCheckCuts = _mnuMainCutlistCheckCuts;
                if (withEventsField_mnuMainCutlistCheckCuts is not null)
                {
                    withEventsField_mnuMainCutlistCheckCuts.Click -= EventHandler;
                }

                _mnuMainCutlistCheckCuts = value;
                if (_mnuMainCutlistCheckCuts is not null)
                {
                    _mnuMainCutlistCheckCuts.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainOptions
        {
            get
            {
                return _mnuMainOptions;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _mnuMainOptions = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainOptionsSettings
        {
            get
            {
                return _mnuMainOptionsSettings;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = mnuMainOptionsSettings_Click;
                var withEventsField_mnuMainOptionsSettings = _mnuMainOptionsSettings;
                if (withEventsField_mnuMainOptionsSettings is not null)
                {
                    withEventsField_mnuMainOptionsSettings.Click -= EventHandler;
                }

                _mnuMainOptionsSettings = value;
                if (_mnuMainOptionsSettings is not null)
                {
                    _mnuMainOptionsSettings.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem mnuMainCutlistRating
        {
            get
            {
                return _mnuMainCutlistRating;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler EventHandler = mnuMainCutlistRating_Click;
                var withEventsField_mnuMainCutlistRating = _mnuMainCutlistRating;
                if (withEventsField_mnuMainCutlistRating is not null)
                {
                    withEventsField_mnuMainCutlistRating.Click -= EventHandler;
                }

                _mnuMainCutlistRating = value;
                if (_mnuMainCutlistRating is not null)
                {
                    _mnuMainCutlistRating.Click += EventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator2
        {
            get
            {
                return _ToolStripSeparator2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator2 = value;
            }
        }
    }
}
