using System.ComponentModel;
using System.Windows.Forms;

namespace Cutana {
	internal partial class frmMain : Form
	{
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ctxBatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiDemuxAudio = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSaveWAV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSaveUncompressedWAV = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiMuxAudio = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiCheckCuts = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsiCutlistDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiCutlistUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.tabContainer = new System.Windows.Forms.TabControl();
            this.tabCut = new System.Windows.Forms.TabPage();
            this.volVolume = new Cutana.Errors.Volume();
            this.chkSplitVideo = new System.Windows.Forms.CheckBox();
            this.chkPauseMusicMain = new System.Windows.Forms.CheckBox();
            this.lblResultingLengthText = new System.Windows.Forms.Label();
            this.lblResultingLength = new System.Windows.Forms.Label();
            this.btnMuteAudio = new System.Windows.Forms.Button();
            this.lblSeeker = new System.Windows.Forms.Label();
            this.txtSeeker = new System.Windows.Forms.TextBox();
            this.btnSeekerForward = new System.Windows.Forms.Button();
            this.btnSeekerBackward = new System.Windows.Forms.Button();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.btnSecondsForward = new System.Windows.Forms.Button();
            this.nupSeconds = new System.Windows.Forms.NumericUpDown();
            this.btnSecondsBackward = new System.Windows.Forms.Button();
            this.trbTrackbar = new Cutana.Errors.FrameTrackBar();
            this.chkCheckCuts = new System.Windows.Forms.CheckBox();
            this.grpCuts = new System.Windows.Forms.GroupBox();
            this.dgvCuts = new System.Windows.Forms.DataGridView();
            this.colFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDeleteCut = new System.Windows.Forms.Button();
            this.btnReplaceCut = new System.Windows.Forms.Button();
            this.btnAddCut = new System.Windows.Forms.Button();
            this.btnJumpTo = new System.Windows.Forms.Button();
            this.btnJumpFrom = new System.Windows.Forms.Button();
            this.btnSetCurrentTo = new System.Windows.Forms.Button();
            this.btnSetCurrentFrom = new System.Windows.Forms.Button();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrom = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblReplaceButtonBorder = new System.Windows.Forms.Label();
            this.lblTimeText = new System.Windows.Forms.Label();
            this.lblFrameText = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblFrame = new System.Windows.Forms.Label();
            this.btnPlayPause = new System.Windows.Forms.Button();
            this.pnlVideo = new System.Windows.Forms.Panel();
            this.tabBatch = new System.Windows.Forms.TabPage();
            this.Label18 = new System.Windows.Forms.Label();
            this.btnChooseBatchOperation = new System.Windows.Forms.Button();
            this.Label5 = new System.Windows.Forms.Label();
            this.dgvFiles = new System.Windows.Forms.DataGridView();
            this.colFilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCutlist = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAudio1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAudio2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCutlistPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAudio1Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAudio2Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctxDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tabRenamer = new System.Windows.Forms.TabPage();
            this.spcRenamer = new System.Windows.Forms.SplitContainer();
            this.pnlRenameOTR = new System.Windows.Forms.Panel();
            this.Label22 = new System.Windows.Forms.Label();
            this.Label20 = new System.Windows.Forms.Label();
            this.txtRenamerOTRPattern = new System.Windows.Forms.TextBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvRenamerOTRPatterns = new System.Windows.Forms.DataGridView();
            this.colPatternName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPattern = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctxOTRPatterns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiOTRPatternsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiOTRPatternsDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvRenamerSeriesFields = new System.Windows.Forms.DataGridView();
            this.colFields = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtRenamerOTRPatternName = new System.Windows.Forms.TextBox();
            this.pnlNumeration = new System.Windows.Forms.Panel();
            this.Label28 = new System.Windows.Forms.Label();
            this.rdbNumEnd = new System.Windows.Forms.RadioButton();
            this.rdbNumBeginning = new System.Windows.Forms.RadioButton();
            this.Label27 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this.Label25 = new System.Windows.Forms.Label();
            this.nupNumCount = new System.Windows.Forms.NumericUpDown();
            this.nupNumStartAt = new System.Windows.Forms.NumericUpDown();
            this.nupNumPosition = new System.Windows.Forms.NumericUpDown();
            this.pnlMakros = new System.Windows.Forms.Panel();
            this.lblMacroHelp = new System.Windows.Forms.Label();
            this.btnMacroStepDown = new System.Windows.Forms.Button();
            this.btnMacroStepUp = new System.Windows.Forms.Button();
            this.btnRecordMakroStart = new System.Windows.Forms.Button();
            this.TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvMakroSteps = new System.Windows.Forms.DataGridView();
            this.colMakroSteps = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvMakros = new System.Windows.Forms.DataGridView();
            this.colMakros = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlNameFromList = new System.Windows.Forms.Panel();
            this.Label21 = new System.Windows.Forms.Label();
            this.txtRenamerNameFromList = new System.Windows.Forms.TextBox();
            this.pnlChangeExtension = new System.Windows.Forms.Panel();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtExtension = new System.Windows.Forms.TextBox();
            this.pnlInsertChars = new System.Windows.Forms.Panel();
            this.rdbInsertCharsAtEnding = new System.Windows.Forms.RadioButton();
            this.rdbInsertCharsAtBeginning = new System.Windows.Forms.RadioButton();
            this.Label14 = new System.Windows.Forms.Label();
            this.nupInsertCharsPosition = new System.Windows.Forms.NumericUpDown();
            this.txtInsertChars = new System.Windows.Forms.TextBox();
            this.Label13 = new System.Windows.Forms.Label();
            this.Label12 = new System.Windows.Forms.Label();
            this.pnlReplaceChars = new System.Windows.Forms.Panel();
            this.chkRenamerReplaceCaseSensitive = new System.Windows.Forms.CheckBox();
            this.txtReplaceWith = new System.Windows.Forms.TextBox();
            this.txtSearchFor = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label9 = new System.Windows.Forms.Label();
            this.pnlDeleteChars = new System.Windows.Forms.Panel();
            this.Label17 = new System.Windows.Forms.Label();
            this.rdbDeleteCharsAtEnding = new System.Windows.Forms.RadioButton();
            this.rdbDeleteCharsAtBeginning = new System.Windows.Forms.RadioButton();
            this.Label16 = new System.Windows.Forms.Label();
            this.Label15 = new System.Windows.Forms.Label();
            this.nupDeleteCharsCount = new System.Windows.Forms.NumericUpDown();
            this.nupDeleteCharsPosition = new System.Windows.Forms.NumericUpDown();
            this.dgvCategory = new System.Windows.Forms.DataGridView();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvRename = new System.Windows.Forms.DataGridView();
            this.colInput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeriesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSeason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEpisode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEpisodeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOutput = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctxRename = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiRenameDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiRenameDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.stsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.pgbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslKeyframe = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrPlay = new System.Windows.Forms.Timer(this.components);
            this.tolTxtFrom = new System.Windows.Forms.ToolTip(this.components);
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileOpenCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileOpenBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileOpenRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainGo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainGoGotoFrame = new System.Windows.Forms.ToolStripTextBox();
            this.mnuMainCutlist = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCutlistDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCutlistUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCutlistInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCutlistRating = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMainCutlistOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCutlistSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMainCutlistCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCutlistCutToSingleClips = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCutlistCheckCuts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCutlistCheckThisCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainBatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainBatchLoadList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainBatchStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainBatchStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainRenameSaveOTRPattern = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainRenameStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainOptionsSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainPlugins = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpReportError = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpTipps = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpChangelog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDev = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDevRaiseError = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDevStartPostCutScript = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainOpenVideoFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDonate = new System.Windows.Forms.ToolStripMenuItem();
            this.tspMain = new System.Windows.Forms.ToolStrip();
            this.tsbCutOpenVideo = new System.Windows.Forms.ToolStripButton();
            this.tssCut1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCutOpenCutlist = new System.Windows.Forms.ToolStripButton();
            this.tsbCutSaveCutlist = new System.Windows.Forms.ToolStripButton();
            this.tsbCutDownloadCutlist = new System.Windows.Forms.ToolStripButton();
            this.tsbCutUploadCutlist = new System.Windows.Forms.ToolStripButton();
            this.tsbCutCutlistInfo = new System.Windows.Forms.ToolStripButton();
            this.tsbCutRateCutlist = new System.Windows.Forms.ToolStripButton();
            this.tssCut2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCutCut = new System.Windows.Forms.ToolStripButton();
            this.tsbCutCheckCuts = new System.Windows.Forms.ToolStripButton();
            this.tsbCutCheckThisCut = new System.Windows.Forms.ToolStripButton();
            this.tsbBatchOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbBatchLoadList = new System.Windows.Forms.ToolStripButton();
            this.tssBatch1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBatchStart = new System.Windows.Forms.ToolStripButton();
            this.tsbBatchStop = new System.Windows.Forms.ToolStripButton();
            this.tsbRenameOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbRenameSaveOTRPattern = new System.Windows.Forms.ToolStripButton();
            this.tssRename2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbRenameMakros = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsbRenameRename = new System.Windows.Forms.ToolStripButton();
            this.tslRenamer = new System.Windows.Forms.ToolStripLabel();
            this.tssRenameAfterCutting = new System.Windows.Forms.ToolStripSeparator();
            this.lblRenameAfterCutting = new System.Windows.Forms.ToolStripLabel();
            this.txtRenameAfterCutting = new System.Windows.Forms.ToolStripTextBox();
            this.tsbSearchTmdb = new System.Windows.Forms.ToolStripButton();
            this.tsbLoading = new System.Windows.Forms.ToolStripButton();
            this.ctxCutButtons = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiDeleteCut = new System.Windows.Forms.ToolStripMenuItem();
            this.Label23 = new System.Windows.Forms.Label();
            this.ctxMakros = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stsCutButtons = new System.Windows.Forms.StatusStrip();
            this.tolLblResultingLength = new System.Windows.Forms.ToolTip(this.components);
            this.ctxBatch.SuspendLayout();
            this.tabContainer.SuspendLayout();
            this.tabCut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupSeconds)).BeginInit();
            this.grpCuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCuts)).BeginInit();
            this.tabBatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
            this.ctxDelete.SuspendLayout();
            this.tabRenamer.SuspendLayout();
            this.spcRenamer.Panel1.SuspendLayout();
            this.spcRenamer.Panel2.SuspendLayout();
            this.spcRenamer.SuspendLayout();
            this.pnlRenameOTR.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRenamerOTRPatterns)).BeginInit();
            this.ctxOTRPatterns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRenamerSeriesFields)).BeginInit();
            this.pnlNumeration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumStartAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumPosition)).BeginInit();
            this.pnlMakros.SuspendLayout();
            this.TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMakroSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMakros)).BeginInit();
            this.pnlNameFromList.SuspendLayout();
            this.pnlChangeExtension.SuspendLayout();
            this.pnlInsertChars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupInsertCharsPosition)).BeginInit();
            this.pnlReplaceChars.SuspendLayout();
            this.pnlDeleteChars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDeleteCharsCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDeleteCharsPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRename)).BeginInit();
            this.ctxRename.SuspendLayout();
            this.stsStatusStrip.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.tspMain.SuspendLayout();
            this.ctxCutButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxBatch
            // 
            this.ctxBatch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiDemuxAudio,
            this.tsiSaveWAV,
            this.tsiSaveUncompressedWAV,
            this.tsiMuxAudio,
            this.ToolStripSeparator2,
            this.tsiCut,
            this.tsiCheckCuts,
            this.ToolStripSeparator3,
            this.tsiCutlistDownload,
            this.tsiCutlistUpload});
            this.ctxBatch.Name = "ctxDemuxButton";
            this.ctxBatch.Size = new System.Drawing.Size(209, 192);
            // 
            // tsiDemuxAudio
            // 
            this.tsiDemuxAudio.Name = "tsiDemuxAudio";
            this.tsiDemuxAudio.Size = new System.Drawing.Size(208, 22);
            this.tsiDemuxAudio.Text = "Demux Audio";
            // 
            // tsiSaveWAV
            // 
            this.tsiSaveWAV.Name = "tsiSaveWAV";
            this.tsiSaveWAV.Size = new System.Drawing.Size(208, 22);
            this.tsiSaveWAV.Text = "Save WAV";
            // 
            // tsiSaveUncompressedWAV
            // 
            this.tsiSaveUncompressedWAV.Name = "tsiSaveUncompressedWAV";
            this.tsiSaveUncompressedWAV.Size = new System.Drawing.Size(208, 22);
            this.tsiSaveUncompressedWAV.Text = "Save uncompressed WAV";
            // 
            // tsiMuxAudio
            // 
            this.tsiMuxAudio.Name = "tsiMuxAudio";
            this.tsiMuxAudio.Size = new System.Drawing.Size(208, 22);
            this.tsiMuxAudio.Text = "Mux Audio";
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // tsiCut
            // 
            this.tsiCut.Name = "tsiCut";
            this.tsiCut.Size = new System.Drawing.Size(208, 22);
            this.tsiCut.Text = "Cut";
            // 
            // tsiCheckCuts
            // 
            this.tsiCheckCuts.Name = "tsiCheckCuts";
            this.tsiCheckCuts.Size = new System.Drawing.Size(208, 22);
            this.tsiCheckCuts.Text = "Schnitte Prüfen";
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(205, 6);
            // 
            // tsiCutlistDownload
            // 
            this.tsiCutlistDownload.Name = "tsiCutlistDownload";
            this.tsiCutlistDownload.Size = new System.Drawing.Size(208, 22);
            this.tsiCutlistDownload.Text = "Cutlisten Herunterladen";
            // 
            // tsiCutlistUpload
            // 
            this.tsiCutlistUpload.Name = "tsiCutlistUpload";
            this.tsiCutlistUpload.Size = new System.Drawing.Size(208, 22);
            this.tsiCutlistUpload.Text = "Cutlisten Hochladen";
            // 
            // tabContainer
            // 
            this.tabContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabContainer.Controls.Add(this.tabCut);
            this.tabContainer.Controls.Add(this.tabBatch);
            this.tabContainer.Controls.Add(this.tabRenamer);
            this.tabContainer.Location = new System.Drawing.Point(5, 52);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.SelectedIndex = 0;
            this.tabContainer.Size = new System.Drawing.Size(892, 383);
            this.tabContainer.TabIndex = 12;
            // 
            // tabCut
            // 
            this.tabCut.AllowDrop = true;
            this.tabCut.BackColor = System.Drawing.SystemColors.Control;
            this.tabCut.Controls.Add(this.volVolume);
            this.tabCut.Controls.Add(this.chkSplitVideo);
            this.tabCut.Controls.Add(this.chkPauseMusicMain);
            this.tabCut.Controls.Add(this.lblResultingLengthText);
            this.tabCut.Controls.Add(this.lblResultingLength);
            this.tabCut.Controls.Add(this.btnMuteAudio);
            this.tabCut.Controls.Add(this.lblSeeker);
            this.tabCut.Controls.Add(this.txtSeeker);
            this.tabCut.Controls.Add(this.btnSeekerForward);
            this.tabCut.Controls.Add(this.btnSeekerBackward);
            this.tabCut.Controls.Add(this.lblSeconds);
            this.tabCut.Controls.Add(this.btnSecondsForward);
            this.tabCut.Controls.Add(this.nupSeconds);
            this.tabCut.Controls.Add(this.btnSecondsBackward);
            this.tabCut.Controls.Add(this.trbTrackbar);
            this.tabCut.Controls.Add(this.chkCheckCuts);
            this.tabCut.Controls.Add(this.grpCuts);
            this.tabCut.Controls.Add(this.lblTimeText);
            this.tabCut.Controls.Add(this.lblFrameText);
            this.tabCut.Controls.Add(this.btnStop);
            this.tabCut.Controls.Add(this.lblTime);
            this.tabCut.Controls.Add(this.lblFrame);
            this.tabCut.Controls.Add(this.btnPlayPause);
            this.tabCut.Controls.Add(this.pnlVideo);
            this.tabCut.Location = new System.Drawing.Point(4, 22);
            this.tabCut.Name = "tabCut";
            this.tabCut.Padding = new System.Windows.Forms.Padding(3);
            this.tabCut.Size = new System.Drawing.Size(884, 357);
            this.tabCut.TabIndex = 0;
            this.tabCut.Text = "Cut";
            // 
            // volVolume
            // 
            this.volVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.volVolume.BarBackColor = System.Drawing.Color.White;
            this.volVolume.BarBorderColor = System.Drawing.Color.Black;
            this.volVolume.BarFillColor = System.Drawing.Color.Green;
            this.volVolume.Location = new System.Drawing.Point(802, 330);
            this.volVolume.Maximum = 100;
            this.volVolume.Minimum = 0;
            this.volVolume.Muted = false;
            this.volVolume.Name = "volVolume";
            this.volVolume.Size = new System.Drawing.Size(80, 20);
            this.volVolume.TabIndex = 0;
            this.volVolume.Value = 100;
            // 
            // chkSplitVideo
            // 
            this.chkSplitVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSplitVideo.AutoSize = true;
            this.chkSplitVideo.Location = new System.Drawing.Point(97, 309);
            this.chkSplitVideo.Name = "chkSplitVideo";
            this.chkSplitVideo.Size = new System.Drawing.Size(141, 17);
            this.chkSplitVideo.TabIndex = 25;
            this.chkSplitVideo.Text = "Bild teilen (verschiebbar)";
            this.chkSplitVideo.UseVisualStyleBackColor = true;
            // 
            // chkPauseMusicMain
            // 
            this.chkPauseMusicMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkPauseMusicMain.AutoSize = true;
            this.chkPauseMusicMain.Location = new System.Drawing.Point(97, 271);
            this.chkPauseMusicMain.Name = "chkPauseMusicMain";
            this.chkPauseMusicMain.Size = new System.Drawing.Size(132, 17);
            this.chkPauseMusicMain.TabIndex = 24;
            this.chkPauseMusicMain.Text = "Musikplayer Pausieren";
            this.chkPauseMusicMain.UseVisualStyleBackColor = true;
            // 
            // lblResultingLengthText
            // 
            this.lblResultingLengthText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResultingLengthText.AutoSize = true;
            this.lblResultingLengthText.Location = new System.Drawing.Point(662, 304);
            this.lblResultingLengthText.Name = "lblResultingLengthText";
            this.lblResultingLengthText.Size = new System.Drawing.Size(108, 13);
            this.lblResultingLengthText.TabIndex = 23;
            this.lblResultingLengthText.Text = "Resultierende Länge:";
            // 
            // lblResultingLength
            // 
            this.lblResultingLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblResultingLength.ForeColor = System.Drawing.Color.Green;
            this.lblResultingLength.Location = new System.Drawing.Point(776, 302);
            this.lblResultingLength.Name = "lblResultingLength";
            this.lblResultingLength.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblResultingLength.Size = new System.Drawing.Size(77, 16);
            this.lblResultingLength.TabIndex = 22;
            this.lblResultingLength.Text = NULLTIMESTAMP;
            this.lblResultingLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnMuteAudio
            // 
            this.btnMuteAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMuteAudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMuteAudio.Image = global::Cutana.My.Resources.Resources.icon_nomute;
            this.btnMuteAudio.Location = new System.Drawing.Point(67, 271);
            this.btnMuteAudio.Name = "btnMuteAudio";
            this.btnMuteAudio.Size = new System.Drawing.Size(24, 24);
            this.btnMuteAudio.TabIndex = 21;
            this.btnMuteAudio.UseVisualStyleBackColor = true;
            // 
            // lblSeeker
            // 
            this.lblSeeker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeeker.AutoSize = true;
            this.lblSeeker.Location = new System.Drawing.Point(414, 303);
            this.lblSeeker.Name = "lblSeeker";
            this.lblSeeker.Size = new System.Drawing.Size(87, 13);
            this.lblSeeker.TabIndex = 20;
            this.lblSeeker.Text = "Sucher (Frames):";
            // 
            // txtSeeker
            // 
            this.txtSeeker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSeeker.Location = new System.Drawing.Point(504, 299);
            this.txtSeeker.Name = "txtSeeker";
            this.txtSeeker.Size = new System.Drawing.Size(38, 20);
            this.txtSeeker.TabIndex = 0;
            // 
            // btnSeekerForward
            // 
            this.btnSeekerForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSeekerForward.BackgroundImage = global::Cutana.My.Resources.Resources.forwardarrow;
            this.btnSeekerForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSeekerForward.Location = new System.Drawing.Point(568, 297);
            this.btnSeekerForward.Name = "btnSeekerForward";
            this.btnSeekerForward.Size = new System.Drawing.Size(24, 24);
            this.btnSeekerForward.TabIndex = 19;
            this.btnSeekerForward.UseVisualStyleBackColor = true;
            // 
            // btnSeekerBackward
            // 
            this.btnSeekerBackward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSeekerBackward.BackgroundImage = global::Cutana.My.Resources.Resources.backwardarrow;
            this.btnSeekerBackward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSeekerBackward.Location = new System.Drawing.Point(544, 297);
            this.btnSeekerBackward.Name = "btnSeekerBackward";
            this.btnSeekerBackward.Size = new System.Drawing.Size(24, 24);
            this.btnSeekerBackward.TabIndex = 18;
            this.btnSeekerBackward.UseVisualStyleBackColor = true;
            // 
            // lblSeconds
            // 
            this.lblSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(414, 277);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(59, 13);
            this.lblSeconds.TabIndex = 17;
            this.lblSeconds.Text = "Sekunden:";
            // 
            // btnSecondsForward
            // 
            this.btnSecondsForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSecondsForward.BackgroundImage = global::Cutana.My.Resources.Resources.forwardarrow;
            this.btnSecondsForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSecondsForward.Location = new System.Drawing.Point(568, 271);
            this.btnSecondsForward.Name = "btnSecondsForward";
            this.btnSecondsForward.Size = new System.Drawing.Size(24, 24);
            this.btnSecondsForward.TabIndex = 16;
            this.btnSecondsForward.UseVisualStyleBackColor = true;
            // 
            // nupSeconds
            // 
            this.nupSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nupSeconds.Location = new System.Drawing.Point(505, 273);
            this.nupSeconds.Name = "nupSeconds";
            this.nupSeconds.Size = new System.Drawing.Size(38, 20);
            this.nupSeconds.TabIndex = 15;
            this.nupSeconds.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btnSecondsBackward
            // 
            this.btnSecondsBackward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSecondsBackward.BackgroundImage = global::Cutana.My.Resources.Resources.backwardarrow;
            this.btnSecondsBackward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSecondsBackward.Location = new System.Drawing.Point(544, 271);
            this.btnSecondsBackward.Name = "btnSecondsBackward";
            this.btnSecondsBackward.Size = new System.Drawing.Size(24, 24);
            this.btnSecondsBackward.TabIndex = 14;
            this.btnSecondsBackward.UseVisualStyleBackColor = true;
            // 
            // trbTrackbar
            // 
            this.trbTrackbar.BackwardFrameKey = System.Windows.Forms.Keys.None;
            this.trbTrackbar.BackwardFrameModifier = System.Windows.Forms.Keys.None;
            this.trbTrackbar.BackwardLargeKey = System.Windows.Forms.Keys.None;
            this.trbTrackbar.BackwardLargeModifier = System.Windows.Forms.Keys.None;
            this.trbTrackbar.BackwardSecondsKey = System.Windows.Forms.Keys.None;
            this.trbTrackbar.BackwardSecondsModifier = System.Windows.Forms.Keys.None;
            this.trbTrackbar.ForwardFrameKey = System.Windows.Forms.Keys.None;
            this.trbTrackbar.ForwardFrameModifier = System.Windows.Forms.Keys.None;
            this.trbTrackbar.ForwardLargeKey = System.Windows.Forms.Keys.None;
            this.trbTrackbar.ForwardLargeModifier = System.Windows.Forms.Keys.None;
            this.trbTrackbar.ForwardSecondsKey = System.Windows.Forms.Keys.None;
            this.trbTrackbar.ForwardSecondsModifier = System.Windows.Forms.Keys.None;
            this.trbTrackbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trbTrackbar.CutColor = System.Drawing.Color.Red;
            this.trbTrackbar.SelectedCutColor = System.Drawing.Color.DarkRed;
            this.trbTrackbar.ThumbColor = System.Drawing.Color.Green;
            this.trbTrackbar.TrackColor = System.Drawing.Color.White;
            this.trbTrackbar.SelectedCutIndex = -1;
            this.trbTrackbar.SmallChange = 1;
            this.trbTrackbar.LargeChange = 100;
            this.trbTrackbar.MediumChange = 50;
            this.trbTrackbar.TickFrequency = 10;
            this.trbTrackbar.TickHeight = 3;
            this.trbTrackbar.TickWidth = 1;
            this.trbTrackbar.ShowTicks = true;
            this.trbTrackbar.Location = new System.Drawing.Point(6, 314);
            this.trbTrackbar.Maximum = 100;
            this.trbTrackbar.Minimum = 0;
            this.trbTrackbar.MinimumSize = new System.Drawing.Size(100, 40);
            this.trbTrackbar.Locked = false;
            this.trbTrackbar.Name = "trbTrackbar";
            this.trbTrackbar.Size = new System.Drawing.Size(796, 40);
            this.trbTrackbar.TabIndex = 13;
            this.trbTrackbar.CurrentFrame = 0;
            // 
            // chkCheckCuts
            // 
            this.chkCheckCuts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCheckCuts.AutoSize = true;
            this.chkCheckCuts.Location = new System.Drawing.Point(97, 290);
            this.chkCheckCuts.Name = "chkCheckCuts";
            this.chkCheckCuts.Size = new System.Drawing.Size(153, 17);
            this.chkCheckCuts.TabIndex = 11;
            this.chkCheckCuts.Text = "Schnitte On-The-Fly prüfen";
            this.chkCheckCuts.UseVisualStyleBackColor = true;
            // 
            // grpCuts
            // 
            this.grpCuts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCuts.Controls.Add(this.dgvCuts);
            this.grpCuts.Controls.Add(this.btnDeleteCut);
            this.grpCuts.Controls.Add(this.btnReplaceCut);
            this.grpCuts.Controls.Add(this.btnAddCut);
            this.grpCuts.Controls.Add(this.btnJumpTo);
            this.grpCuts.Controls.Add(this.btnJumpFrom);
            this.grpCuts.Controls.Add(this.btnSetCurrentTo);
            this.grpCuts.Controls.Add(this.btnSetCurrentFrom);
            this.grpCuts.Controls.Add(this.txtTo);
            this.grpCuts.Controls.Add(this.txtFrom);
            this.grpCuts.Controls.Add(this.lblTo);
            this.grpCuts.Controls.Add(this.lblFrom);
            this.grpCuts.Controls.Add(this.lblReplaceButtonBorder);
            this.grpCuts.Location = new System.Drawing.Point(599, 7);
            this.grpCuts.Name = "grpCuts";
            this.grpCuts.Size = new System.Drawing.Size(277, 258);
            this.grpCuts.TabIndex = 8;
            this.grpCuts.TabStop = false;
            this.grpCuts.Text = "Cuts";
            // 
            // dgvCuts
            // 
            this.dgvCuts.AllowUserToAddRows = false;
            this.dgvCuts.AllowUserToDeleteRows = false;
            this.dgvCuts.AllowUserToResizeRows = false;
            this.dgvCuts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCuts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCuts.BackgroundColor = System.Drawing.Color.White;
            this.dgvCuts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCuts.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvCuts.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvCuts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCuts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFrom,
            this.colTo,
            this.colDuration});
            this.dgvCuts.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvCuts.Location = new System.Drawing.Point(7, 19);
            this.dgvCuts.MultiSelect = false;
            this.dgvCuts.Name = "dgvCuts";
            this.dgvCuts.ReadOnly = true;
            this.dgvCuts.RowHeadersVisible = false;
            this.dgvCuts.RowTemplate.Height = 17;
            this.dgvCuts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCuts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCuts.Size = new System.Drawing.Size(264, 140);
            this.dgvCuts.TabIndex = 0;
            // 
            // colFrom
            // 
            this.colFrom.HeaderText = "From";
            this.colFrom.Name = "colFrom";
            this.colFrom.ReadOnly = true;
            this.colFrom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTo
            // 
            this.colTo.HeaderText = "To";
            this.colTo.Name = "colTo";
            this.colTo.ReadOnly = true;
            this.colTo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDuration
            // 
            this.colDuration.HeaderText = "Duration";
            this.colDuration.Name = "colDuration";
            this.colDuration.ReadOnly = true;
            this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnDeleteCut
            // 
            this.btnDeleteCut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteCut.Location = new System.Drawing.Point(191, 165);
            this.btnDeleteCut.Name = "btnDeleteCut";
            this.btnDeleteCut.Size = new System.Drawing.Size(80, 23);
            this.btnDeleteCut.TabIndex = 11;
            this.btnDeleteCut.Text = "Delete Cut";
            this.btnDeleteCut.UseVisualStyleBackColor = true;
            // 
            // btnReplaceCut
            // 
            this.btnReplaceCut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReplaceCut.BackColor = System.Drawing.SystemColors.Control;
            this.btnReplaceCut.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.btnReplaceCut.Location = new System.Drawing.Point(99, 165);
            this.btnReplaceCut.Name = "btnReplaceCut";
            this.btnReplaceCut.Size = new System.Drawing.Size(80, 23);
            this.btnReplaceCut.TabIndex = 10;
            this.btnReplaceCut.Text = "Replace Cut";
            this.btnReplaceCut.UseVisualStyleBackColor = true;
            // 
            // btnAddCut
            // 
            this.btnAddCut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddCut.Location = new System.Drawing.Point(7, 165);
            this.btnAddCut.Name = "btnAddCut";
            this.btnAddCut.Size = new System.Drawing.Size(80, 23);
            this.btnAddCut.TabIndex = 9;
            this.btnAddCut.Text = "Add Cut";
            this.btnAddCut.UseVisualStyleBackColor = true;
            // 
            // btnJumpTo
            // 
            this.btnJumpTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJumpTo.Location = new System.Drawing.Point(203, 225);
            this.btnJumpTo.Name = "btnJumpTo";
            this.btnJumpTo.Size = new System.Drawing.Size(68, 23);
            this.btnJumpTo.TabIndex = 8;
            this.btnJumpTo.Text = "Jump To";
            this.btnJumpTo.UseVisualStyleBackColor = true;
            // 
            // btnJumpFrom
            // 
            this.btnJumpFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnJumpFrom.Location = new System.Drawing.Point(203, 196);
            this.btnJumpFrom.Name = "btnJumpFrom";
            this.btnJumpFrom.Size = new System.Drawing.Size(68, 23);
            this.btnJumpFrom.TabIndex = 7;
            this.btnJumpFrom.Text = "Jump To";
            this.btnJumpFrom.UseVisualStyleBackColor = true;
            // 
            // btnSetCurrentTo
            // 
            this.btnSetCurrentTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetCurrentTo.Location = new System.Drawing.Point(129, 225);
            this.btnSetCurrentTo.Name = "btnSetCurrentTo";
            this.btnSetCurrentTo.Size = new System.Drawing.Size(68, 23);
            this.btnSetCurrentTo.TabIndex = 6;
            this.btnSetCurrentTo.Text = "Set Current";
            this.btnSetCurrentTo.UseVisualStyleBackColor = true;
            // 
            // btnSetCurrentFrom
            // 
            this.btnSetCurrentFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetCurrentFrom.Location = new System.Drawing.Point(130, 196);
            this.btnSetCurrentFrom.Name = "btnSetCurrentFrom";
            this.btnSetCurrentFrom.Size = new System.Drawing.Size(68, 23);
            this.btnSetCurrentFrom.TabIndex = 5;
            this.btnSetCurrentFrom.Text = "Set Current";
            this.btnSetCurrentFrom.UseVisualStyleBackColor = true;
            // 
            // txtTo
            // 
            this.txtTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTo.Location = new System.Drawing.Point(42, 227);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(81, 20);
            this.txtTo.TabIndex = 4;
            this.txtTo.Tag = new int[] { 0, 0 };
            this.txtTo.Text = NULLTIMESTAMP;
            this.tolTxtFrom.SetToolTip(this.txtTo, " Linksklick für die nächsten 20 Frames\r\nRechtsklick für die vorherigen 20 Frames\r" +
                    "\nMittlere Maustaste für die umgebenden 20 Frames");
            // 
            // txtFrom
            // 
            this.txtFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrom.Location = new System.Drawing.Point(42, 198);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new System.Drawing.Size(81, 20);
            this.txtFrom.TabIndex = 3;
            this.txtFrom.Tag = new int[] { 0, 0 };
            this.txtFrom.Text = NULLTIMESTAMP;
            this.tolTxtFrom.SetToolTip(this.txtFrom, "Linksklick für die nächsten 20 Frames\r\nRechtsklick für die vorherigen 20 Frames" +
                    "\r\nMittlere Maustaste für die umgebenden 20 Frames");
            // 
            // lblTo
            // 
            this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(6, 230);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 13);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "To";
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(6, 201);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 13);
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "From";
            // 
            // lblReplaceButtonBorder
            // 
            this.lblReplaceButtonBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReplaceButtonBorder.BackColor = System.Drawing.Color.Green;
            this.lblReplaceButtonBorder.Location = new System.Drawing.Point(97, 163);
            this.lblReplaceButtonBorder.Name = "lblRepalceButtonBorder";
            this.lblReplaceButtonBorder.Size = new System.Drawing.Size(84, 27);
            this.lblReplaceButtonBorder.TabIndex = 26;
            this.lblReplaceButtonBorder.Visible = false;
            // 
            // lblTimeText
            // 
            this.lblTimeText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeText.AutoSize = true;
            this.lblTimeText.Location = new System.Drawing.Point(662, 287);
            this.lblTimeText.Name = "lblTimeText";
            this.lblTimeText.Size = new System.Drawing.Size(33, 13);
            this.lblTimeText.TabIndex = 7;
            this.lblTimeText.Text = "Time:";
            // 
            // lblFrameText
            // 
            this.lblFrameText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrameText.AutoSize = true;
            this.lblFrameText.Location = new System.Drawing.Point(662, 269);
            this.lblFrameText.Name = "lblFrameText";
            this.lblFrameText.Size = new System.Drawing.Size(39, 13);
            this.lblFrameText.TabIndex = 6;
            this.lblFrameText.Text = "Frame:";
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStop.Image = global::Cutana.My.Resources.Resources.icon_stop12;
            this.btnStop.Location = new System.Drawing.Point(37, 271);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(24, 24);
            this.btnStop.TabIndex = 5;
            this.btnStop.UseVisualStyleBackColor = true;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.Location = new System.Drawing.Point(707, 284);
            this.lblTime.Name = "lblTime";
            this.lblTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTime.Size = new System.Drawing.Size(146, 16);
            this.lblTime.TabIndex = 4;
            this.lblTime.Text = "--:--:--:--- | --:--:--:---";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFrame
            // 
            this.lblFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrame.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFrame.Location = new System.Drawing.Point(707, 269);
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFrame.Size = new System.Drawing.Size(146, 13);
            this.lblFrame.TabIndex = 3;
            this.lblFrame.Text = "0 | 0";
            this.lblFrame.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPlayPause
            // 
            this.btnPlayPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPlayPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPlayPause.Image = global::Cutana.My.Resources.Resources.icon_play16;
            this.btnPlayPause.Location = new System.Drawing.Point(7, 271);
            this.btnPlayPause.Name = "btnPlayPause";
            this.btnPlayPause.Size = new System.Drawing.Size(24, 24);
            this.btnPlayPause.TabIndex = 1;
            this.btnPlayPause.UseVisualStyleBackColor = true;
            // 
            // pnlVideo
            // 
            this.pnlVideo.AllowDrop = true;
            this.pnlVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVideo.BackColor = System.Drawing.Color.Black;
            this.pnlVideo.Location = new System.Drawing.Point(7, 7);
            this.pnlVideo.Name = "pnlVideo";
            this.pnlVideo.Size = new System.Drawing.Size(585, 258);
            this.pnlVideo.TabIndex = 0;
            // 
            // tabBatch
            // 
            this.tabBatch.BackColor = System.Drawing.SystemColors.Control;
            this.tabBatch.Controls.Add(this.Label18);
            this.tabBatch.Controls.Add(this.btnChooseBatchOperation);
            this.tabBatch.Controls.Add(this.Label5);
            this.tabBatch.Controls.Add(this.dgvFiles);
            this.tabBatch.Location = new System.Drawing.Point(4, 22);
            this.tabBatch.Name = "tabBatch";
            this.tabBatch.Padding = new System.Windows.Forms.Padding(3);
            this.tabBatch.Size = new System.Drawing.Size(884, 357);
            this.tabBatch.TabIndex = 1;
            this.tabBatch.Text = "Batch";
            // 
            // Label18
            // 
            this.Label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label18.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Label18.Location = new System.Drawing.Point(266, 331);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(1, 19);
            this.Label18.TabIndex = 22;
            // 
            // btnChooseBatchOperation
            // 
            this.btnChooseBatchOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnChooseBatchOperation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChooseBatchOperation.ForeColor = System.Drawing.Color.Green;
            this.btnChooseBatchOperation.Image = global::Cutana.My.Resources.Resources.DownArrowButton;
            this.btnChooseBatchOperation.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChooseBatchOperation.Location = new System.Drawing.Point(99, 329);
            this.btnChooseBatchOperation.Name = "btnChooseBatchOperation";
            this.btnChooseBatchOperation.Size = new System.Drawing.Size(185, 23);
            this.btnChooseBatchOperation.TabIndex = 21;
            this.btnChooseBatchOperation.Text = "keine gewählt";
            this.btnChooseBatchOperation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChooseBatchOperation.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnChooseBatchOperation.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            this.Label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(6, 334);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(87, 13);
            this.Label5.TabIndex = 18;
            this.Label5.Text = "Batch Operation:";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvFiles
            // 
            this.dgvFiles.AllowDrop = true;
            this.dgvFiles.AllowUserToAddRows = false;
            this.dgvFiles.AllowUserToDeleteRows = false;
            this.dgvFiles.AllowUserToResizeRows = false;
            this.dgvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFiles.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFiles.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvFiles.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFiles.ColumnHeadersHeight = 22;
            this.dgvFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFilename,
            this.colCutlist,
            this.colAudio1,
            this.colAudio2,
            this.colStatus,
            this.colPath,
            this.colCutlistPath,
            this.colAudio1Path,
            this.colAudio2Path});
            this.dgvFiles.ContextMenuStrip = this.ctxDelete;
            this.dgvFiles.Location = new System.Drawing.Point(6, 6);
            this.dgvFiles.Name = "dgvFiles";
            this.dgvFiles.RowHeadersVisible = false;
            this.dgvFiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvFiles.RowTemplate.Height = 20;
            this.dgvFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiles.Size = new System.Drawing.Size(746, 317);
            this.dgvFiles.TabIndex = 17;
            // 
            // colFilename
            // 
            this.colFilename.HeaderText = "Datei";
            this.colFilename.Name = "colFilename";
            this.colFilename.ReadOnly = true;
            // 
            // colCutlist
            // 
            this.colCutlist.HeaderText = "Cutlist";
            this.colCutlist.Name = "colCutlist";
            this.colCutlist.ReadOnly = true;
            this.colCutlist.Visible = false;
            // 
            // colAudio1
            // 
            this.colAudio1.HeaderText = "Audiospur 1";
            this.colAudio1.Name = "colAudio1";
            this.colAudio1.ReadOnly = true;
            this.colAudio1.Visible = false;
            // 
            // colAudio2
            // 
            this.colAudio2.HeaderText = "Audiospur 2";
            this.colAudio2.Name = "colAudio2";
            this.colAudio2.ReadOnly = true;
            this.colAudio2.Visible = false;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Visible = false;
            // 
            // colPath
            // 
            this.colPath.HeaderText = "Path";
            this.colPath.Name = "colPath";
            this.colPath.Visible = false;
            // 
            // colCutlistPath
            // 
            this.colCutlistPath.HeaderText = "CutlistPath";
            this.colCutlistPath.Name = "colCutlistPath";
            this.colCutlistPath.Visible = false;
            // 
            // colAudio1Path
            // 
            this.colAudio1Path.HeaderText = "Audio1Path";
            this.colAudio1Path.Name = "colAudio1Path";
            this.colAudio1Path.Visible = false;
            // 
            // colAudio2Path
            // 
            this.colAudio2Path.HeaderText = "Audio2Path";
            this.colAudio2Path.Name = "colAudio2Path";
            this.colAudio2Path.Visible = false;
            // 
            // ctxDelete
            // 
            this.ctxDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiDelete,
            this.tsiDeleteAll});
            this.ctxDelete.Name = "ctxLists";
            this.ctxDelete.Size = new System.Drawing.Size(139, 48);
            // 
            // tsiDelete
            // 
            this.tsiDelete.Name = "tsiDelete";
            this.tsiDelete.Size = new System.Drawing.Size(138, 22);
            this.tsiDelete.Text = "Löschen";
            // 
            // tsiDeleteAll
            // 
            this.tsiDeleteAll.Name = "tsiDeleteAll";
            this.tsiDeleteAll.Size = new System.Drawing.Size(138, 22);
            this.tsiDeleteAll.Text = "Alle löschen";
            // 
            // tabRenamer
            // 
            this.tabRenamer.AllowDrop = true;
            this.tabRenamer.BackColor = System.Drawing.SystemColors.Control;
            this.tabRenamer.Controls.Add(this.spcRenamer);
            this.tabRenamer.Location = new System.Drawing.Point(4, 22);
            this.tabRenamer.Name = "tabRenamer";
            this.tabRenamer.Padding = new System.Windows.Forms.Padding(3);
            this.tabRenamer.Size = new System.Drawing.Size(884, 357);
            this.tabRenamer.TabIndex = 2;
            this.tabRenamer.Text = "Renamer";
            // 
            // spcRenamer
            // 
            this.spcRenamer.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.spcRenamer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcRenamer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcRenamer.Location = new System.Drawing.Point(3, 3);
            this.spcRenamer.Name = "spcRenamer";
            this.spcRenamer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcRenamer.Panel1
            // 
            this.spcRenamer.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.spcRenamer.Panel1.Controls.Add(this.pnlRenameOTR);
            this.spcRenamer.Panel1.Controls.Add(this.pnlNumeration);
            this.spcRenamer.Panel1.Controls.Add(this.pnlMakros);
            this.spcRenamer.Panel1.Controls.Add(this.pnlNameFromList);
            this.spcRenamer.Panel1.Controls.Add(this.pnlChangeExtension);
            this.spcRenamer.Panel1.Controls.Add(this.pnlInsertChars);
            this.spcRenamer.Panel1.Controls.Add(this.pnlReplaceChars);
            this.spcRenamer.Panel1.Controls.Add(this.pnlDeleteChars);
            this.spcRenamer.Panel1.Controls.Add(this.dgvCategory);
            this.spcRenamer.Panel1MinSize = 150;
            // 
            // spcRenamer.Panel2
            // 
            this.spcRenamer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.spcRenamer.Panel2.Controls.Add(this.dgvRename);
            this.spcRenamer.Panel2.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.spcRenamer.Panel2MinSize = 50;
            this.spcRenamer.Size = new System.Drawing.Size(878, 351);
            this.spcRenamer.SplitterDistance = 225;
            this.spcRenamer.SplitterWidth = 2;
            this.spcRenamer.TabIndex = 0;
            // 
            // pnlRenameOTR
            // 
            this.pnlRenameOTR.Controls.Add(this.Label22);
            this.pnlRenameOTR.Controls.Add(this.Label20);
            this.pnlRenameOTR.Controls.Add(this.txtRenamerOTRPattern);
            this.pnlRenameOTR.Controls.Add(this.Label19);
            this.pnlRenameOTR.Controls.Add(this.TableLayoutPanel1);
            this.pnlRenameOTR.Controls.Add(this.txtRenamerOTRPatternName);
            this.pnlRenameOTR.Location = new System.Drawing.Point(163, 11);
            this.pnlRenameOTR.Name = "pnlRenameOTR";
            this.pnlRenameOTR.Size = new System.Drawing.Size(93, 116);
            this.pnlRenameOTR.TabIndex = 36;
            // 
            // Label22
            // 
            this.Label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label22.AutoSize = true;
            this.Label22.Location = new System.Drawing.Point(3, 99);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(485, 13);
            this.Label22.TabIndex = 8;
            this.Label22.Text = "Tipp: Wird ein Muster mit dem Namen \'Standard\' gespeichert, wird es beim Start auto" +
                "matisch geladen.";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.Location = new System.Drawing.Point(3, 32);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(39, 13);
            this.Label20.TabIndex = 5;
            this.Label20.Text = "Muster";
            // 
            // txtRenamerOTRPattern
            // 
            this.txtRenamerOTRPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRenamerOTRPattern.Location = new System.Drawing.Point(74, 29);
            this.txtRenamerOTRPattern.Name = "txtRenamerOTRPattern";
            this.txtRenamerOTRPattern.Size = new System.Drawing.Size(12, 20);
            this.txtRenamerOTRPattern.TabIndex = 4;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(3, 6);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(65, 13);
            this.Label19.TabIndex = 3;
            this.Label19.Text = "Mustername";
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanel1.Controls.Add(this.dgvRenamerOTRPatterns, 1, 0);
            this.TableLayoutPanel1.Controls.Add(this.dgvRenamerSeriesFields, 0, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(6, 57);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(79, 39);
            this.TableLayoutPanel1.TabIndex = 2;
            // 
            // dgvRenamerOTRPatterns
            // 
            this.dgvRenamerOTRPatterns.AllowUserToAddRows = false;
            this.dgvRenamerOTRPatterns.AllowUserToDeleteRows = false;
            this.dgvRenamerOTRPatterns.AllowUserToResizeRows = false;
            this.dgvRenamerOTRPatterns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRenamerOTRPatterns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRenamerOTRPatterns.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRenamerOTRPatterns.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRenamerOTRPatterns.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvRenamerOTRPatterns.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRenamerOTRPatterns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRenamerOTRPatterns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPatternName,
            this.colPattern});
            this.dgvRenamerOTRPatterns.ContextMenuStrip = this.ctxOTRPatterns;
            this.dgvRenamerOTRPatterns.Location = new System.Drawing.Point(42, 3);
            this.dgvRenamerOTRPatterns.MultiSelect = false;
            this.dgvRenamerOTRPatterns.Name = "dgvRenamerOTRPatterns";
            this.dgvRenamerOTRPatterns.ReadOnly = true;
            this.dgvRenamerOTRPatterns.RowHeadersVisible = false;
            this.dgvRenamerOTRPatterns.RowTemplate.Height = 17;
            this.dgvRenamerOTRPatterns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRenamerOTRPatterns.Size = new System.Drawing.Size(34, 33);
            this.dgvRenamerOTRPatterns.TabIndex = 6;
            // 
            // colPatternName
            // 
            this.colPatternName.HeaderText = "Name";
            this.colPatternName.Name = "colPatternName";
            this.colPatternName.ReadOnly = true;
            // 
            // colPattern
            // 
            this.colPattern.HeaderText = "Muster";
            this.colPattern.Name = "colPattern";
            this.colPattern.ReadOnly = true;
            // 
            // ctxOTRPatterns
            // 
            this.ctxOTRPatterns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiOTRPatternsDelete,
            this.tsiOTRPatternsDeleteAll});
            this.ctxOTRPatterns.Name = "ctxOTRPatterns";
            this.ctxOTRPatterns.Size = new System.Drawing.Size(142, 48);
            // 
            // tsiOTRPatternsDelete
            // 
            this.tsiOTRPatternsDelete.Name = "tsiOTRPatternsDelete";
            this.tsiOTRPatternsDelete.Size = new System.Drawing.Size(141, 22);
            this.tsiOTRPatternsDelete.Text = "Löschen";
            // 
            // tsiOTRPatternsDeleteAll
            // 
            this.tsiOTRPatternsDeleteAll.Name = "tsiOTRPatternsDeleteAll";
            this.tsiOTRPatternsDeleteAll.Size = new System.Drawing.Size(141, 22);
            this.tsiOTRPatternsDeleteAll.Text = "Alle Löschen";
            // 
            // dgvRenamerSeriesFields
            // 
            this.dgvRenamerSeriesFields.AllowUserToAddRows = false;
            this.dgvRenamerSeriesFields.AllowUserToDeleteRows = false;
            this.dgvRenamerSeriesFields.AllowUserToResizeColumns = false;
            this.dgvRenamerSeriesFields.AllowUserToResizeRows = false;
            this.dgvRenamerSeriesFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRenamerSeriesFields.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRenamerSeriesFields.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRenamerSeriesFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRenamerSeriesFields.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvRenamerSeriesFields.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRenamerSeriesFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRenamerSeriesFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFields});
            this.dgvRenamerSeriesFields.Location = new System.Drawing.Point(3, 3);
            this.dgvRenamerSeriesFields.MultiSelect = false;
            this.dgvRenamerSeriesFields.Name = "dgvRenamerSeriesFields";
            this.dgvRenamerSeriesFields.ReadOnly = true;
            this.dgvRenamerSeriesFields.RowHeadersVisible = false;
            this.dgvRenamerSeriesFields.RowTemplate.Height = 17;
            this.dgvRenamerSeriesFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRenamerSeriesFields.Size = new System.Drawing.Size(33, 33);
            this.dgvRenamerSeriesFields.TabIndex = 1;
            // 
            // colFields
            // 
            this.colFields.HeaderText = "Felder";
            this.colFields.Name = "colFields";
            this.colFields.ReadOnly = true;
            this.colFields.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtRenamerOTRPatternName
            // 
            this.txtRenamerOTRPatternName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRenamerOTRPatternName.Location = new System.Drawing.Point(74, 3);
            this.txtRenamerOTRPatternName.Name = "txtRenamerOTRPatternName";
            this.txtRenamerOTRPatternName.Size = new System.Drawing.Size(12, 20);
            this.txtRenamerOTRPatternName.TabIndex = 0;
            // 
            // pnlNumeration
            // 
            this.pnlNumeration.Controls.Add(this.Label28);
            this.pnlNumeration.Controls.Add(this.rdbNumEnd);
            this.pnlNumeration.Controls.Add(this.rdbNumBeginning);
            this.pnlNumeration.Controls.Add(this.Label27);
            this.pnlNumeration.Controls.Add(this.Label26);
            this.pnlNumeration.Controls.Add(this.Label25);
            this.pnlNumeration.Controls.Add(this.nupNumCount);
            this.pnlNumeration.Controls.Add(this.nupNumStartAt);
            this.pnlNumeration.Controls.Add(this.nupNumPosition);
            this.pnlNumeration.Location = new System.Drawing.Point(718, 101);
            this.pnlNumeration.Name = "pnlNumeration";
            this.pnlNumeration.Size = new System.Drawing.Size(119, 78);
            this.pnlNumeration.TabIndex = 39;
            // 
            // Label28
            // 
            this.Label28.AutoSize = true;
            this.Label28.Location = new System.Drawing.Point(3, 129);
            this.Label28.Name = "Label28";
            this.Label28.Size = new System.Drawing.Size(345, 13);
            this.Label28.TabIndex = 37;
            this.Label28.Text = "Tipp: Die Position kann auch mit Hilfe des Mausrades geändert werden.";
            // 
            // rdbNumEnd
            // 
            this.rdbNumEnd.AutoSize = true;
            this.rdbNumEnd.Location = new System.Drawing.Point(6, 104);
            this.rdbNumEnd.Name = "rdbNumEnd";
            this.rdbNumEnd.Size = new System.Drawing.Size(73, 17);
            this.rdbNumEnd.TabIndex = 36;
            this.rdbNumEnd.Text = "vom Ende";
            this.rdbNumEnd.UseVisualStyleBackColor = true;
            // 
            // rdbNumBeginning
            // 
            this.rdbNumBeginning.AutoSize = true;
            this.rdbNumBeginning.Checked = true;
            this.rdbNumBeginning.Location = new System.Drawing.Point(6, 81);
            this.rdbNumBeginning.Name = "rdbNumBeginning";
            this.rdbNumBeginning.Size = new System.Drawing.Size(82, 17);
            this.rdbNumBeginning.TabIndex = 35;
            this.rdbNumBeginning.TabStop = true;
            this.rdbNumBeginning.Text = "vom Anfang";
            this.rdbNumBeginning.UseVisualStyleBackColor = true;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.Location = new System.Drawing.Point(3, 31);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(63, 13);
            this.Label27.TabIndex = 5;
            this.Label27.Text = "Beginne bei";
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.Location = new System.Drawing.Point(3, 57);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(74, 13);
            this.Label26.TabIndex = 4;
            this.Label26.Text = "Anzahl Stellen";
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.Location = new System.Drawing.Point(3, 5);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(44, 13);
            this.Label25.TabIndex = 3;
            this.Label25.Text = "Position";
            // 
            // nupNumCount
            // 
            this.nupNumCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nupNumCount.Location = new System.Drawing.Point(83, 55);
            this.nupNumCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nupNumCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupNumCount.Name = "nupNumCount";
            this.nupNumCount.Size = new System.Drawing.Size(33, 20);
            this.nupNumCount.TabIndex = 2;
            this.nupNumCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nupNumStartAt
            // 
            this.nupNumStartAt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nupNumStartAt.Location = new System.Drawing.Point(83, 29);
            this.nupNumStartAt.Maximum = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.nupNumStartAt.Name = "nupNumStartAt";
            this.nupNumStartAt.Size = new System.Drawing.Size(33, 20);
            this.nupNumStartAt.TabIndex = 1;
            this.nupNumStartAt.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nupNumPosition
            // 
            this.nupNumPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nupNumPosition.Location = new System.Drawing.Point(83, 3);
            this.nupNumPosition.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nupNumPosition.Name = "nupNumPosition";
            this.nupNumPosition.Size = new System.Drawing.Size(33, 20);
            this.nupNumPosition.TabIndex = 0;
            // 
            // pnlMakros
            // 
            this.pnlMakros.Controls.Add(this.lblMacroHelp);
            this.pnlMakros.Controls.Add(this.btnMacroStepDown);
            this.pnlMakros.Controls.Add(this.btnMacroStepUp);
            this.pnlMakros.Controls.Add(this.btnRecordMakroStart);
            this.pnlMakros.Controls.Add(this.TableLayoutPanel2);
            this.pnlMakros.Location = new System.Drawing.Point(597, 78);
            this.pnlMakros.Name = "pnlMakros";
            this.pnlMakros.Size = new System.Drawing.Size(89, 71);
            this.pnlMakros.TabIndex = 38;
            // 
            // lblMacroHelp
            // 
            this.lblMacroHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMacroHelp.Location = new System.Drawing.Point(156, 43);
            this.lblMacroHelp.Name = "lblMacroHelp";
            this.lblMacroHelp.Size = new System.Drawing.Size(0, 27);
            this.lblMacroHelp.TabIndex = 5;
            this.lblMacroHelp.Text = "Wählen Sie nun nacheinander die gewünschten Kategorien aus und klicken abschließen" +
                "d wieder auf die Kategorie Makros.";
            this.lblMacroHelp.Visible = false;
            // 
            // btnMacroStepDown
            // 
            this.btnMacroStepDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMacroStepDown.Image = global::Cutana.My.Resources.Resources.DownArrowButton;
            this.btnMacroStepDown.Location = new System.Drawing.Point(66, 27);
            this.btnMacroStepDown.Name = "btnMacroStepDown";
            this.btnMacroStepDown.Size = new System.Drawing.Size(22, 22);
            this.btnMacroStepDown.TabIndex = 4;
            this.btnMacroStepDown.UseVisualStyleBackColor = true;
            // 
            // btnMacroStepUp
            // 
            this.btnMacroStepUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMacroStepUp.Image = global::Cutana.My.Resources.Resources.uparrow;
            this.btnMacroStepUp.Location = new System.Drawing.Point(66, 6);
            this.btnMacroStepUp.Name = "btnMacroStepUp";
            this.btnMacroStepUp.Size = new System.Drawing.Size(22, 22);
            this.btnMacroStepUp.TabIndex = 3;
            this.btnMacroStepUp.UseVisualStyleBackColor = true;
            // 
            // btnRecordMakroStart
            // 
            this.btnRecordMakroStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRecordMakroStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRecordMakroStart.Image = ((System.Drawing.Image)(resources.GetObject("btnRecordMakroStart.Image")));
            this.btnRecordMakroStart.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnRecordMakroStart.Location = new System.Drawing.Point(6, 44);
            this.btnRecordMakroStart.Name = "btnRecordMakroStart";
            this.btnRecordMakroStart.Size = new System.Drawing.Size(143, 23);
            this.btnRecordMakroStart.TabIndex = 0;
            this.btnRecordMakroStart.Text = "Aufzeichnung starten";
            this.btnRecordMakroStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRecordMakroStart.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanel2
            // 
            this.TableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel2.ColumnCount = 2;
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TableLayoutPanel2.Controls.Add(this.dgvMakroSteps, 1, 0);
            this.TableLayoutPanel2.Controls.Add(this.dgvMakros, 0, 0);
            this.TableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.TableLayoutPanel2.Name = "TableLayoutPanel2";
            this.TableLayoutPanel2.RowCount = 1;
            this.TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel2.Size = new System.Drawing.Size(61, 36);
            this.TableLayoutPanel2.TabIndex = 2;
            // 
            // dgvMakroSteps
            // 
            this.dgvMakroSteps.AllowUserToAddRows = false;
            this.dgvMakroSteps.AllowUserToDeleteRows = false;
            this.dgvMakroSteps.AllowUserToResizeColumns = false;
            this.dgvMakroSteps.AllowUserToResizeRows = false;
            this.dgvMakroSteps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMakroSteps.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMakroSteps.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMakroSteps.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMakroSteps.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMakroSteps.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMakroSteps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMakroSteps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMakroSteps});
            this.dgvMakroSteps.ContextMenuStrip = this.ctxDelete;
            this.dgvMakroSteps.Location = new System.Drawing.Point(21, 3);
            this.dgvMakroSteps.MultiSelect = false;
            this.dgvMakroSteps.Name = "dgvMakroSteps";
            this.dgvMakroSteps.ReadOnly = true;
            this.dgvMakroSteps.RowHeadersVisible = false;
            this.dgvMakroSteps.RowTemplate.Height = 17;
            this.dgvMakroSteps.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMakroSteps.Size = new System.Drawing.Size(37, 30);
            this.dgvMakroSteps.TabIndex = 3;
            // 
            // colMakroSteps
            // 
            this.colMakroSteps.HeaderText = "Arbeitsschritte";
            this.colMakroSteps.Name = "colMakroSteps";
            this.colMakroSteps.ReadOnly = true;
            this.colMakroSteps.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvMakros
            // 
            this.dgvMakros.AllowUserToAddRows = false;
            this.dgvMakros.AllowUserToDeleteRows = false;
            this.dgvMakros.AllowUserToResizeColumns = false;
            this.dgvMakros.AllowUserToResizeRows = false;
            this.dgvMakros.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMakros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMakros.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMakros.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvMakros.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMakros.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMakros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMakros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMakros});
            this.dgvMakros.ContextMenuStrip = this.ctxDelete;
            this.dgvMakros.Location = new System.Drawing.Point(3, 3);
            this.dgvMakros.MultiSelect = false;
            this.dgvMakros.Name = "dgvMakros";
            this.dgvMakros.ReadOnly = true;
            this.dgvMakros.RowHeadersVisible = false;
            this.dgvMakros.RowTemplate.Height = 17;
            this.dgvMakros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMakros.Size = new System.Drawing.Size(12, 30);
            this.dgvMakros.TabIndex = 2;
            // 
            // colMakros
            // 
            this.colMakros.HeaderText = "Makros";
            this.colMakros.Name = "colMakros";
            this.colMakros.ReadOnly = true;
            this.colMakros.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlNameFromList
            // 
            this.pnlNameFromList.Controls.Add(this.Label21);
            this.pnlNameFromList.Controls.Add(this.txtRenamerNameFromList);
            this.pnlNameFromList.Location = new System.Drawing.Point(693, 6);
            this.pnlNameFromList.Name = "pnlNameFromList";
            this.pnlNameFromList.Size = new System.Drawing.Size(29, 42);
            this.pnlNameFromList.TabIndex = 35;
            // 
            // Label21
            // 
            this.Label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Label21.AutoSize = true;
            this.Label21.Location = new System.Drawing.Point(3, 25);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(310, 13);
            this.Label21.TabIndex = 1;
            this.Label21.Text = "Tipp: Jede Zeile steht für einen Dateinamen (ohne Dateiendung)";
            // 
            // txtRenamerNameFromList
            // 
            this.txtRenamerNameFromList.AllowDrop = true;
            this.txtRenamerNameFromList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRenamerNameFromList.Location = new System.Drawing.Point(3, 3);
            this.txtRenamerNameFromList.Multiline = true;
            this.txtRenamerNameFromList.Name = "txtRenamerNameFromList";
            this.txtRenamerNameFromList.Size = new System.Drawing.Size(23, 15);
            this.txtRenamerNameFromList.TabIndex = 0;
            // 
            // pnlChangeExtension
            // 
            this.pnlChangeExtension.Controls.Add(this.Label11);
            this.pnlChangeExtension.Controls.Add(this.txtExtension);
            this.pnlChangeExtension.Location = new System.Drawing.Point(546, 194);
            this.pnlChangeExtension.Name = "pnlChangeExtension";
            this.pnlChangeExtension.Size = new System.Drawing.Size(200, 20);
            this.pnlChangeExtension.TabIndex = 32;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(3, 6);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(161, 13);
            this.Label11.TabIndex = 1;
            this.Label11.Text = "Neue Dateiendung (ohne Punkt)";
            // 
            // txtExtension
            // 
            this.txtExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExtension.Location = new System.Drawing.Point(170, 3);
            this.txtExtension.Name = "txtExtension";
            this.txtExtension.Size = new System.Drawing.Size(27, 20);
            this.txtExtension.TabIndex = 0;
            // 
            // pnlInsertChars
            // 
            this.pnlInsertChars.Controls.Add(this.rdbInsertCharsAtEnding);
            this.pnlInsertChars.Controls.Add(this.rdbInsertCharsAtBeginning);
            this.pnlInsertChars.Controls.Add(this.Label14);
            this.pnlInsertChars.Controls.Add(this.nupInsertCharsPosition);
            this.pnlInsertChars.Controls.Add(this.txtInsertChars);
            this.pnlInsertChars.Controls.Add(this.Label13);
            this.pnlInsertChars.Controls.Add(this.Label12);
            this.pnlInsertChars.Location = new System.Drawing.Point(716, 54);
            this.pnlInsertChars.Name = "pnlInsertChars";
            this.pnlInsertChars.Size = new System.Drawing.Size(101, 43);
            this.pnlInsertChars.TabIndex = 33;
            // 
            // rdbInsertCharsAtEnding
            // 
            this.rdbInsertCharsAtEnding.AutoSize = true;
            this.rdbInsertCharsAtEnding.Location = new System.Drawing.Point(6, 78);
            this.rdbInsertCharsAtEnding.Name = "rdbInsertCharsAtEnding";
            this.rdbInsertCharsAtEnding.Size = new System.Drawing.Size(73, 17);
            this.rdbInsertCharsAtEnding.TabIndex = 6;
            this.rdbInsertCharsAtEnding.Text = "vom Ende";
            this.rdbInsertCharsAtEnding.UseVisualStyleBackColor = true;
            // 
            // rdbInsertCharsAtBeginning
            // 
            this.rdbInsertCharsAtBeginning.AutoSize = true;
            this.rdbInsertCharsAtBeginning.Checked = true;
            this.rdbInsertCharsAtBeginning.Location = new System.Drawing.Point(6, 55);
            this.rdbInsertCharsAtBeginning.Name = "rdbInsertCharsAtBeginning";
            this.rdbInsertCharsAtBeginning.Size = new System.Drawing.Size(82, 17);
            this.rdbInsertCharsAtBeginning.TabIndex = 5;
            this.rdbInsertCharsAtBeginning.TabStop = true;
            this.rdbInsertCharsAtBeginning.Text = "vom Anfang";
            this.rdbInsertCharsAtBeginning.UseVisualStyleBackColor = true;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(3, 103);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(345, 13);
            this.Label14.TabIndex = 4;
            this.Label14.Text = "Tipp: Die Position kann auch mit Hilfe des Mausrades geändert werden.";
            // 
            // nupInsertCharsPosition
            // 
            this.nupInsertCharsPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nupInsertCharsPosition.Location = new System.Drawing.Point(69, 29);
            this.nupInsertCharsPosition.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nupInsertCharsPosition.Name = "nupInsertCharsPosition";
            this.nupInsertCharsPosition.Size = new System.Drawing.Size(29, 20);
            this.nupInsertCharsPosition.TabIndex = 3;
            // 
            // txtInsertChars
            // 
            this.txtInsertChars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInsertChars.Location = new System.Drawing.Point(69, 3);
            this.txtInsertChars.Name = "txtInsertChars";
            this.txtInsertChars.Size = new System.Drawing.Size(29, 20);
            this.txtInsertChars.TabIndex = 2;
            // 
            // Label13
            // 
            this.Label13.AutoSize = true;
            this.Label13.Location = new System.Drawing.Point(3, 31);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(44, 13);
            this.Label13.TabIndex = 1;
            this.Label13.Text = "Position";
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.Location = new System.Drawing.Point(3, 6);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(46, 13);
            this.Label12.TabIndex = 0;
            this.Label12.Text = "Zeichen";
            // 
            // pnlReplaceChars
            // 
            this.pnlReplaceChars.Controls.Add(this.chkRenamerReplaceCaseSensitive);
            this.pnlReplaceChars.Controls.Add(this.txtReplaceWith);
            this.pnlReplaceChars.Controls.Add(this.txtSearchFor);
            this.pnlReplaceChars.Controls.Add(this.Label10);
            this.pnlReplaceChars.Controls.Add(this.Label9);
            this.pnlReplaceChars.Location = new System.Drawing.Point(644, 171);
            this.pnlReplaceChars.Name = "pnlReplaceChars";
            this.pnlReplaceChars.Size = new System.Drawing.Size(105, 17);
            this.pnlReplaceChars.TabIndex = 31;
            // 
            // chkRenamerReplaceCaseSensitive
            // 
            this.chkRenamerReplaceCaseSensitive.AutoSize = true;
            this.chkRenamerReplaceCaseSensitive.Location = new System.Drawing.Point(6, 55);
            this.chkRenamerReplaceCaseSensitive.Name = "chkRenamerReplaceCaseSensitive";
            this.chkRenamerReplaceCaseSensitive.Size = new System.Drawing.Size(186, 17);
            this.chkRenamerReplaceCaseSensitive.TabIndex = 4;
            this.chkRenamerReplaceCaseSensitive.Text = "Groß- / Kleinschreibung beachten";
            this.chkRenamerReplaceCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // txtReplaceWith
            // 
            this.txtReplaceWith.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplaceWith.Location = new System.Drawing.Point(81, 29);
            this.txtReplaceWith.Name = "txtReplaceWith";
            this.txtReplaceWith.Size = new System.Drawing.Size(21, 20);
            this.txtReplaceWith.TabIndex = 3;
            // 
            // txtSearchFor
            // 
            this.txtSearchFor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchFor.Location = new System.Drawing.Point(81, 3);
            this.txtSearchFor.Name = "txtSearchFor";
            this.txtSearchFor.Size = new System.Drawing.Size(21, 20);
            this.txtSearchFor.TabIndex = 2;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(3, 32);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(72, 13);
            this.Label10.TabIndex = 1;
            this.Label10.Text = "Ersetze durch";
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(3, 6);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(65, 13);
            this.Label9.TabIndex = 0;
            this.Label9.Text = "Suche nach";
            // 
            // pnlDeleteChars
            // 
            this.pnlDeleteChars.Controls.Add(this.Label17);
            this.pnlDeleteChars.Controls.Add(this.rdbDeleteCharsAtEnding);
            this.pnlDeleteChars.Controls.Add(this.rdbDeleteCharsAtBeginning);
            this.pnlDeleteChars.Controls.Add(this.Label16);
            this.pnlDeleteChars.Controls.Add(this.Label15);
            this.pnlDeleteChars.Controls.Add(this.nupDeleteCharsCount);
            this.pnlDeleteChars.Controls.Add(this.nupDeleteCharsPosition);
            this.pnlDeleteChars.Location = new System.Drawing.Point(412, 187);
            this.pnlDeleteChars.Name = "pnlDeleteChars";
            this.pnlDeleteChars.Size = new System.Drawing.Size(100, 44);
            this.pnlDeleteChars.TabIndex = 34;
            // 
            // Label17
            // 
            this.Label17.AutoSize = true;
            this.Label17.Location = new System.Drawing.Point(3, 103);
            this.Label17.Name = "Label17";
            this.Label17.Size = new System.Drawing.Size(345, 13);
            this.Label17.TabIndex = 34;
            this.Label17.Text = "Tipp: Die Position kann auch mit Hilfe des Mausrades geändert werden.";
            // 
            // rdbDeleteCharsAtEnding
            // 
            this.rdbDeleteCharsAtEnding.AutoSize = true;
            this.rdbDeleteCharsAtEnding.Location = new System.Drawing.Point(6, 78);
            this.rdbDeleteCharsAtEnding.Name = "rdbDeleteCharsAtEnding";
            this.rdbDeleteCharsAtEnding.Size = new System.Drawing.Size(73, 17);
            this.rdbDeleteCharsAtEnding.TabIndex = 5;
            this.rdbDeleteCharsAtEnding.Text = "vom Ende";
            this.rdbDeleteCharsAtEnding.UseVisualStyleBackColor = true;
            // 
            // rdbDeleteCharsAtBeginning
            // 
            this.rdbDeleteCharsAtBeginning.AutoSize = true;
            this.rdbDeleteCharsAtBeginning.Checked = true;
            this.rdbDeleteCharsAtBeginning.Location = new System.Drawing.Point(6, 55);
            this.rdbDeleteCharsAtBeginning.Name = "rdbDeleteCharsAtBeginning";
            this.rdbDeleteCharsAtBeginning.Size = new System.Drawing.Size(82, 17);
            this.rdbDeleteCharsAtBeginning.TabIndex = 4;
            this.rdbDeleteCharsAtBeginning.TabStop = true;
            this.rdbDeleteCharsAtBeginning.Text = "vom Anfang";
            this.rdbDeleteCharsAtBeginning.UseVisualStyleBackColor = true;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(3, 31);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(39, 13);
            this.Label16.TabIndex = 3;
            this.Label16.Text = "Anzahl";
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.Location = new System.Drawing.Point(3, 6);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(60, 13);
            this.Label15.TabIndex = 2;
            this.Label15.Text = "Ab Position";
            // 
            // nupDeleteCharsCount
            // 
            this.nupDeleteCharsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nupDeleteCharsCount.Location = new System.Drawing.Point(69, 29);
            this.nupDeleteCharsCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nupDeleteCharsCount.Name = "nupDeleteCharsCount";
            this.nupDeleteCharsCount.Size = new System.Drawing.Size(28, 20);
            this.nupDeleteCharsCount.TabIndex = 1;
            // 
            // nupDeleteCharsPosition
            // 
            this.nupDeleteCharsPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nupDeleteCharsPosition.Location = new System.Drawing.Point(69, 3);
            this.nupDeleteCharsPosition.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nupDeleteCharsPosition.Name = "nupDeleteCharsPosition";
            this.nupDeleteCharsPosition.Size = new System.Drawing.Size(28, 20);
            this.nupDeleteCharsPosition.TabIndex = 0;
            // 
            // dgvCategory
            // 
            this.dgvCategory.AllowUserToAddRows = false;
            this.dgvCategory.AllowUserToDeleteRows = false;
            this.dgvCategory.AllowUserToResizeColumns = false;
            this.dgvCategory.AllowUserToResizeRows = false;
            this.dgvCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvCategory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCategory.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCategory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCategory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvCategory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvCategory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCategory.ColumnHeadersVisible = false;
            this.dgvCategory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCategory});
            this.dgvCategory.Location = new System.Drawing.Point(3, 3);
            this.dgvCategory.MultiSelect = false;
            this.dgvCategory.Name = "dgvCategory";
            this.dgvCategory.ReadOnly = true;
            this.dgvCategory.RowHeadersVisible = false;
            this.dgvCategory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCategory.Size = new System.Drawing.Size(154, 218);
            this.dgvCategory.StandardTab = true;
            this.dgvCategory.TabIndex = 30;
            // 
            // colCategory
            // 
            this.colCategory.HeaderText = "Kategorie";
            this.colCategory.Name = "colCategory";
            this.colCategory.ReadOnly = true;
            this.colCategory.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCategory.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvRename
            // 
            this.dgvRename.AllowDrop = true;
            this.dgvRename.AllowUserToAddRows = false;
            this.dgvRename.AllowUserToDeleteRows = false;
            this.dgvRename.AllowUserToResizeRows = false;
            this.dgvRename.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRename.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvRename.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvRename.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvRename.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRename.ColumnHeadersHeight = 22;
            this.dgvRename.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRename.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInput,
            this.colSeriesName,
            this.colSeason,
            this.colEpisode,
            this.colEpisodeName,
            this.colOutput});
            this.dgvRename.ContextMenuStrip = this.ctxRename;
            this.dgvRename.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRename.Location = new System.Drawing.Point(0, 4);
            this.dgvRename.Name = "dgvRename";
            this.dgvRename.RowHeadersVisible = false;
            this.dgvRename.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRename.RowTemplate.Height = 20;
            this.dgvRename.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRename.Size = new System.Drawing.Size(878, 120);
            this.dgvRename.TabIndex = 18;
            // 
            // colInput
            // 
            this.colInput.HeaderText = "Eingabe";
            this.colInput.Name = "colInput";
            this.colInput.ReadOnly = true;
            this.colInput.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colSeriesName
            // 
            this.colSeriesName.HeaderText = "Serienname";
            this.colSeriesName.Name = "colSeriesName";
            this.colSeriesName.ReadOnly = true;
            this.colSeriesName.Visible = false;
            // 
            // colSeason
            // 
            this.colSeason.HeaderText = "Staffel";
            this.colSeason.Name = "colSeason";
            this.colSeason.ReadOnly = true;
            this.colSeason.Visible = false;
            // 
            // colEpisode
            // 
            this.colEpisode.HeaderText = "Episode";
            this.colEpisode.Name = "colEpisode";
            this.colEpisode.ReadOnly = true;
            this.colEpisode.Visible = false;
            // 
            // colEpisodeName
            // 
            this.colEpisodeName.HeaderText = "Episodentitel";
            this.colEpisodeName.Name = "colEpisodeName";
            this.colEpisodeName.ReadOnly = true;
            this.colEpisodeName.Visible = false;
            // 
            // colOutput
            // 
            this.colOutput.HeaderText = "Ausgabe";
            this.colOutput.Name = "colOutput";
            // 
            // ctxRename
            // 
            this.ctxRename.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiRenameDelete,
            this.tsiRenameDeleteAll});
            this.ctxRename.Name = "ctxRename";
            this.ctxRename.Size = new System.Drawing.Size(142, 48);
            // 
            // tsiRenameDelete
            // 
            this.tsiRenameDelete.Name = "tsiRenameDelete";
            this.tsiRenameDelete.Size = new System.Drawing.Size(141, 22);
            this.tsiRenameDelete.Text = "Löschen";
            // 
            // tsiRenameDeleteAll
            // 
            this.tsiRenameDeleteAll.Name = "tsiRenameDeleteAll";
            this.tsiRenameDeleteAll.Size = new System.Drawing.Size(141, 22);
            this.tsiRenameDeleteAll.Text = "Alle Löschen";
            // 
            // stsStatusStrip
            // 
            this.stsStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pgbProgress,
            this.tslStatus,
            this.tslKeyframe});
            this.stsStatusStrip.Location = new System.Drawing.Point(0, 463);
            this.stsStatusStrip.Name = "stsStatusStrip";
            this.stsStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.stsStatusStrip.Size = new System.Drawing.Size(901, 22);
            this.stsStatusStrip.SizingGrip = false;
            this.stsStatusStrip.TabIndex = 13;
            this.stsStatusStrip.Text = "StatusStrip1";
            // 
            // pgbProgress
            // 
            this.pgbProgress.Name = "pgbProgress";
            this.pgbProgress.Size = new System.Drawing.Size(200, 16);
            this.pgbProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // tslStatus
            // 
            this.tslStatus.Name = "tslStatus";
            this.tslStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // tslKeyframe
            // 
            this.tslKeyframe.Name = "tslKeyframe";
            this.tslKeyframe.Size = new System.Drawing.Size(0, 17);
            // 
            // tmrPlay
            // 
            this.tmrPlay.Interval = 500;
            // 
            // tolTxtFrom
            // 
            this.tolTxtFrom.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.tolTxtFrom.ToolTipTitle = "Tip:";
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFile,
            this.mnuMainGo,
            this.mnuMainCutlist,
            this.mnuMainBatch,
            this.mnuMainRename,
            this.mnuMainOptions,
            this.mnuMainPlugins,
            this.mnuMainHelp,
            this.mnuMainDev,
            this.mnuMainOpenVideoFolder,
            this.mnuMainDonate});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.mnuMain.Size = new System.Drawing.Size(901, 24);
            this.mnuMain.TabIndex = 14;
            this.mnuMain.Text = "MenuStrip1";
            // 
            // mnuMainFile
            // 
            this.mnuMainFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFileOpenCut,
            this.mnuMainFileOpenBatch,
            this.mnuMainFileOpenRename,
            this.mnuMainFileClose,
            this.mnuMainFileExit});
            this.mnuMainFile.Name = "mnuMainFile";
            this.mnuMainFile.Size = new System.Drawing.Size(46, 20);
            this.mnuMainFile.Text = "&Datei";
            // 
            // mnuMainFileOpenCut
            // 
            this.mnuMainFileOpenCut.Image = global::Cutana.My.Resources.Resources.Icon_Open_Video_48;
            this.mnuMainFileOpenCut.Name = "mnuMainFileOpenCut";
            this.mnuMainFileOpenCut.Size = new System.Drawing.Size(157, 22);
            this.mnuMainFileOpenCut.Text = "&Öffnen";
            // 
            // mnuMainFileOpenBatch
            // 
            this.mnuMainFileOpenBatch.Image = global::Cutana.My.Resources.Resources.Icon_Open_Cutlist_48;
            this.mnuMainFileOpenBatch.Name = "mnuMainFileOpenBatch";
            this.mnuMainFileOpenBatch.Size = new System.Drawing.Size(157, 22);
            this.mnuMainFileOpenBatch.Text = "&Öffnen";
            // 
            // mnuMainFileOpenRename
            // 
            this.mnuMainFileOpenRename.Image = global::Cutana.My.Resources.Resources.Icon_Open_Cutlist_48;
            this.mnuMainFileOpenRename.Name = "mnuMainFileOpenRename";
            this.mnuMainFileOpenRename.Size = new System.Drawing.Size(157, 22);
            this.mnuMainFileOpenRename.Text = "&Öffnen";
            // 
            // mnuMainFileClose
            // 
            this.mnuMainFileClose.Name = "mnuMainFileClose";
            this.mnuMainFileClose.Size = new System.Drawing.Size(157, 22);
            this.mnuMainFileClose.Text = "Video &schließen";
            // 
            // mnuMainFileExit
            // 
            this.mnuMainFileExit.Name = "mnuMainFileExit";
            this.mnuMainFileExit.Size = new System.Drawing.Size(157, 22);
            this.mnuMainFileExit.Text = "&Beenden";
            // 
            // mnuMainGo
            // 
            this.mnuMainGo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainGoGotoFrame});
            this.mnuMainGo.Name = "mnuMainGo";
            this.mnuMainGo.Size = new System.Drawing.Size(34, 20);
            this.mnuMainGo.Text = "&Go";
            // 
            // mnuMainGoGotoFrame
            // 
            this.mnuMainGoGotoFrame.Name = "mnuMainGoGotoFrame";
            this.mnuMainGoGotoFrame.Size = new System.Drawing.Size(100, 23);
            this.mnuMainGoGotoFrame.Text = "Goto Frame";
            // 
            // mnuMainCutlist
            // 
            this.mnuMainCutlist.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainCutlistDownload,
            this.mnuMainCutlistUpload,
            this.mnuMainCutlistInfo,
            this.mnuMainCutlistRating,
            this.ToolStripSeparator6,
            this.mnuMainCutlistOpen,
            this.mnuMainCutlistSave,
            this.ToolStripSeparator1,
            this.mnuMainCutlistCut,
            this.mnuMainCutlistCutToSingleClips,
            this.mnuMainCutlistCheckCuts,
            this.mnuMainCutlistCheckThisCut});
            this.mnuMainCutlist.Name = "mnuMainCutlist";
            this.mnuMainCutlist.Size = new System.Drawing.Size(53, 20);
            this.mnuMainCutlist.Text = "&Cutlist";
            // 
            // mnuMainCutlistDownload
            // 
            this.mnuMainCutlistDownload.Image = ((System.Drawing.Image)(resources.GetObject("mnuMainCutlistDownload.Image")));
            this.mnuMainCutlistDownload.Name = "mnuMainCutlistDownload";
            this.mnuMainCutlistDownload.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistDownload.Text = "Cutlist &Herunterladen";
            // 
            // mnuMainCutlistUpload
            // 
            this.mnuMainCutlistUpload.Image = ((System.Drawing.Image)(resources.GetObject("mnuMainCutlistUpload.Image")));
            this.mnuMainCutlistUpload.Name = "mnuMainCutlistUpload";
            this.mnuMainCutlistUpload.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistUpload.Text = "Cutlist H&ochladen";
            // 
            // mnuMainCutlistInfo
            // 
            this.mnuMainCutlistInfo.Image = ((System.Drawing.Image)(resources.GetObject("mnuMainCutlistInfo.Image")));
            this.mnuMainCutlistInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuMainCutlistInfo.Name = "mnuMainCutlistInfo";
            this.mnuMainCutlistInfo.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistInfo.Text = "Cutlist &Info";
            // 
            // mnuMainCutlistRating
            // 
            this.mnuMainCutlistRating.Image = ((System.Drawing.Image)(resources.GetObject("mnuMainCutlistRating.Image")));
            this.mnuMainCutlistRating.Name = "mnuMainCutlistRating";
            this.mnuMainCutlistRating.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistRating.Text = "Cutlist &Rating";
            // 
            // ToolStripSeparator6
            // 
            this.ToolStripSeparator6.Name = "ToolStripSeparator6";
            this.ToolStripSeparator6.Size = new System.Drawing.Size(214, 6);
            // 
            // mnuMainCutlistOpen
            // 
            this.mnuMainCutlistOpen.Image = global::Cutana.My.Resources.Resources.Icon_Open_Cutlist_48;
            this.mnuMainCutlistOpen.Name = "mnuMainCutlistOpen";
            this.mnuMainCutlistOpen.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistOpen.Text = "Cutlist &Öffnen";
            // 
            // mnuMainCutlistSave
            // 
            this.mnuMainCutlistSave.Image = global::Cutana.My.Resources.Resources.Icon_Save_48;
            this.mnuMainCutlistSave.Name = "mnuMainCutlistSave";
            this.mnuMainCutlistSave.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistSave.Text = "Cutlist S&peichern";
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(214, 6);
            // 
            // mnuMainCutlistCut
            // 
            this.mnuMainCutlistCut.Image = global::Cutana.My.Resources.Resources.icon_scissor16;
            this.mnuMainCutlistCut.Name = "mnuMainCutlistCut";
            this.mnuMainCutlistCut.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistCut.Text = "&Schneiden";
            // 
            // mnuMainCutlistCutToSingleClips
            // 
            this.mnuMainCutlistCutToSingleClips.Image = global::Cutana.My.Resources.Resources.icon_scissor16;
            this.mnuMainCutlistCutToSingleClips.Name = "mnuMainCutlistCutToSingleClips";
            this.mnuMainCutlistCutToSingleClips.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistCutToSingleClips.Text = "Schneiden in einzelne &Clips";
            // 
            // mnuMainCutlistCheckCuts
            // 
            this.mnuMainCutlistCheckCuts.Image = global::Cutana.My.Resources.Resources.icon_checkcuts16;
            this.mnuMainCutlistCheckCuts.Name = "mnuMainCutlistCheckCuts";
            this.mnuMainCutlistCheckCuts.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistCheckCuts.Text = "Sc&hnitte Prüfen";
            // 
            // mnuMainCutlistCheckThisCut
            // 
            this.mnuMainCutlistCheckThisCut.Image = global::Cutana.My.Resources.Resources.icon_checkthiscut16;
            this.mnuMainCutlistCheckThisCut.Name = "mnuMainCutlistCheckThisCut";
            this.mnuMainCutlistCheckThisCut.Size = new System.Drawing.Size(217, 22);
            this.mnuMainCutlistCheckThisCut.Text = "&Markierten Schnitt Prüfen";
            // 
            // mnuMainBatch
            // 
            this.mnuMainBatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainBatchLoadList,
            this.mnuMainBatchStart,
            this.mnuMainBatchStop});
            this.mnuMainBatch.Name = "mnuMainBatch";
            this.mnuMainBatch.Size = new System.Drawing.Size(49, 20);
            this.mnuMainBatch.Text = "&Batch";
            // 
            // mnuMainBatchLoadList
            // 
            this.mnuMainBatchLoadList.Image = global::Cutana.My.Resources.Resources.icon_loadlist16;
            this.mnuMainBatchLoadList.Name = "mnuMainBatchLoadList";
            this.mnuMainBatchLoadList.Size = new System.Drawing.Size(130, 22);
            this.mnuMainBatchLoadList.Text = "&Liste laden";
            // 
            // mnuMainBatchStart
            // 
            this.mnuMainBatchStart.Image = global::Cutana.My.Resources.Resources.icon_start16;
            this.mnuMainBatchStart.Name = "mnuMainBatchStart";
            this.mnuMainBatchStart.Size = new System.Drawing.Size(130, 22);
            this.mnuMainBatchStart.Text = "&Starten";
            // 
            // mnuMainBatchStop
            // 
            this.mnuMainBatchStop.Image = global::Cutana.My.Resources.Resources.icon_abort16;
            this.mnuMainBatchStop.Name = "mnuMainBatchStop";
            this.mnuMainBatchStop.Size = new System.Drawing.Size(130, 22);
            this.mnuMainBatchStop.Text = "S&toppen";
            // 
            // mnuMainRename
            // 
            this.mnuMainRename.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainRenameSaveOTRPattern,
            this.mnuMainRenameStart});
            this.mnuMainRename.Name = "mnuMainRename";
            this.mnuMainRename.Size = new System.Drawing.Size(62, 20);
            this.mnuMainRename.Text = "&Rename";
            // 
            // mnuMainRenameSaveOTRPattern
            // 
            this.mnuMainRenameSaveOTRPattern.Image = global::Cutana.My.Resources.Resources.Icon_Save_48;
            this.mnuMainRenameSaveOTRPattern.Name = "mnuMainRenameSaveOTRPattern";
            this.mnuMainRenameSaveOTRPattern.Size = new System.Drawing.Size(193, 22);
            this.mnuMainRenameSaveOTRPattern.Text = "&OTR-Muster speichern";
            // 
            // mnuMainRenameStart
            // 
            this.mnuMainRenameStart.Image = global::Cutana.My.Resources.Resources.icon_start16;
            this.mnuMainRenameStart.Name = "mnuMainRenameStart";
            this.mnuMainRenameStart.Size = new System.Drawing.Size(193, 22);
            this.mnuMainRenameStart.Text = "&Umbenennen starten";
            // 
            // mnuMainOptions
            // 
            this.mnuMainOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainOptionsSettings});
            this.mnuMainOptions.Name = "mnuMainOptions";
            this.mnuMainOptions.Size = new System.Drawing.Size(69, 20);
            this.mnuMainOptions.Text = "&Optionen";
            // 
            // mnuMainOptionsSettings
            // 
            this.mnuMainOptionsSettings.Image = global::Cutana.My.Resources.Resources.Icon_Settings_481;
            this.mnuMainOptionsSettings.Name = "mnuMainOptionsSettings";
            this.mnuMainOptionsSettings.Size = new System.Drawing.Size(145, 22);
            this.mnuMainOptionsSettings.Text = "&Einstellungen";
            // 
            // mnuMainPlugins
            // 
            this.mnuMainPlugins.Name = "mnuMainPlugins";
            this.mnuMainPlugins.Size = new System.Drawing.Size(58, 20);
            this.mnuMainPlugins.Text = "&Plugins";
            this.mnuMainPlugins.Visible = false;
            // 
            // mnuMainHelp
            // 
            this.mnuMainHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainHelpReportError,
            this.mnuMainHelpTipps,
            this.mnuMainHelpChangelog,
            this.mnuMainHelpAbout});
            this.mnuMainHelp.Name = "mnuMainHelp";
            this.mnuMainHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuMainHelp.Text = "&Hilfe";
            // 
            // mnuMainHelpReportError
            // 
            this.mnuMainHelpReportError.Name = "mnuMainHelpReportError";
            this.mnuMainHelpReportError.Size = new System.Drawing.Size(212, 22);
            this.mnuMainHelpReportError.Text = "Fehler melden";
            // 
            // mnuMainHelpTipps
            // 
            this.mnuMainHelpTipps.Image = global::Cutana.My.Resources.Resources.Icon_Glühbirne_48;
            this.mnuMainHelpTipps.Name = "mnuMainHelpTipps";
            this.mnuMainHelpTipps.Size = new System.Drawing.Size(212, 22);
            this.mnuMainHelpTipps.Text = "&Tipps und Tastaturbefehle";
            // 
            // mnuMainHelpChangelog
            // 
            this.mnuMainHelpChangelog.Name = "mnuMainHelpChangelog";
            this.mnuMainHelpChangelog.Size = new System.Drawing.Size(212, 22);
            this.mnuMainHelpChangelog.Text = "&Changelog";
            // 
            // mnuMainHelpAbout
            // 
            this.mnuMainHelpAbout.Name = "mnuMainHelpAbout";
            this.mnuMainHelpAbout.Size = new System.Drawing.Size(212, 22);
            this.mnuMainHelpAbout.Text = "&Über...";
            // 
            // mnuMainDev
            // 
            this.mnuMainDev.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainDevRaiseError,
            this.mnuMainDevStartPostCutScript});
            this.mnuMainDev.Name = "mnuMainDev";
            this.mnuMainDev.Size = new System.Drawing.Size(72, 20);
            this.mnuMainDev.Text = "Developer";
            // 
            // mnuMainDevRaiseError
            // 
            this.mnuMainDevRaiseError.Name = "mnuMainDevRaiseError";
            this.mnuMainDevRaiseError.Size = new System.Drawing.Size(179, 22);
            this.mnuMainDevRaiseError.Text = "Raise Error";
            // 
            // mnuMainDevStartPostCutScript
            // 
            this.mnuMainDevStartPostCutScript.Name = "mnuMainDevStartPostCutScript";
            this.mnuMainDevStartPostCutScript.Size = new System.Drawing.Size(179, 22);
            this.mnuMainDevStartPostCutScript.Text = "Start Post Cut Script";
            // 
            // mnuMainOpenVideoFolder
            // 
            this.mnuMainOpenVideoFolder.Name = "mnuMainOpenVideoFolder";
            this.mnuMainOpenVideoFolder.Size = new System.Drawing.Size(129, 20);
            this.mnuMainOpenVideoFolder.Text = "&Video-Ordner öffnen";
            // 
            // mnuMainDonate
            // 
            this.mnuMainDonate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.mnuMainDonate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuMainDonate.Image = ((System.Drawing.Image)(resources.GetObject("mnuMainDonate.Image")));
            this.mnuMainDonate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuMainDonate.Name = "mnuMainDonate";
            this.mnuMainDonate.Size = new System.Drawing.Size(72, 20);
            // 
            // tspMain
            // 
            this.tspMain.AutoSize = false;
            this.tspMain.BackColor = System.Drawing.Color.Transparent;
            this.tspMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCutOpenVideo,
            this.tssCut1,
            this.tsbCutOpenCutlist,
            this.tsbCutSaveCutlist,
            this.tsbCutDownloadCutlist,
            this.tsbCutUploadCutlist,
            this.tsbCutCutlistInfo,
            this.tsbCutRateCutlist,
            this.tssCut2,
            this.tsbCutCut,
            this.tsbCutCheckCuts,
            this.tsbCutCheckThisCut,
            this.tsbBatchOpen,
            this.tsbBatchLoadList,
            this.tssBatch1,
            this.tsbBatchStart,
            this.tsbBatchStop,
            this.tsbRenameOpen,
            this.tsbRenameSaveOTRPattern,
            this.tssRename2,
            this.tsbRenameMakros,
            this.tsbRenameRename,
            this.tslRenamer,
            this.tssRenameAfterCutting,
            this.lblRenameAfterCutting,
            this.txtRenameAfterCutting,
            this.tsbSearchTmdb,
            this.tsbLoading});
            this.tspMain.Location = new System.Drawing.Point(0, 24);
            this.tspMain.Name = "tspMain";
            this.tspMain.Size = new System.Drawing.Size(901, 25);
            this.tspMain.TabIndex = 15;
            this.tspMain.Text = "ToolStrip1";
            // 
            // tsbCutOpenVideo
            // 
            this.tsbCutOpenVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutOpenVideo.Image = global::Cutana.My.Resources.Resources.Icon_Open_Video_48;
            this.tsbCutOpenVideo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutOpenVideo.Name = "tsbCutOpenVideo";
            this.tsbCutOpenVideo.Size = new System.Drawing.Size(23, 22);
            this.tsbCutOpenVideo.Text = "Open Video";
            // 
            // tssCut1
            // 
            this.tssCut1.Name = "tssCut1";
            this.tssCut1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCutOpenCutlist
            // 
            this.tsbCutOpenCutlist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutOpenCutlist.Image = global::Cutana.My.Resources.Resources.Icon_Open_Cutlist_48;
            this.tsbCutOpenCutlist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutOpenCutlist.Name = "tsbCutOpenCutlist";
            this.tsbCutOpenCutlist.Size = new System.Drawing.Size(23, 22);
            this.tsbCutOpenCutlist.Text = "Open Cutlist";
            // 
            // tsbCutSaveCutlist
            // 
            this.tsbCutSaveCutlist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutSaveCutlist.Image = global::Cutana.My.Resources.Resources.Icon_Save_48;
            this.tsbCutSaveCutlist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutSaveCutlist.Name = "tsbCutSaveCutlist";
            this.tsbCutSaveCutlist.Size = new System.Drawing.Size(23, 22);
            this.tsbCutSaveCutlist.Text = "Cutlist Speichern";
            // 
            // tsbCutDownloadCutlist
            // 
            this.tsbCutDownloadCutlist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutDownloadCutlist.Image = ((System.Drawing.Image)(resources.GetObject("tsbCutDownloadCutlist.Image")));
            this.tsbCutDownloadCutlist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutDownloadCutlist.Name = "tsbCutDownloadCutlist";
            this.tsbCutDownloadCutlist.Size = new System.Drawing.Size(23, 22);
            this.tsbCutDownloadCutlist.Text = "Cutlist Herunterladen";
            // 
            // tsbCutUploadCutlist
            // 
            this.tsbCutUploadCutlist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutUploadCutlist.Image = ((System.Drawing.Image)(resources.GetObject("tsbCutUploadCutlist.Image")));
            this.tsbCutUploadCutlist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutUploadCutlist.Name = "tsbCutUploadCutlist";
            this.tsbCutUploadCutlist.Size = new System.Drawing.Size(23, 22);
            this.tsbCutUploadCutlist.Text = "Cutlist Hochladen";
            // 
            // tsbCutCutlistInfo
            // 
            this.tsbCutCutlistInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutCutlistInfo.Image = ((System.Drawing.Image)(resources.GetObject("tsbCutCutlistInfo.Image")));
            this.tsbCutCutlistInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbCutCutlistInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutCutlistInfo.Name = "tsbCutCutlistInfo";
            this.tsbCutCutlistInfo.Size = new System.Drawing.Size(23, 22);
            this.tsbCutCutlistInfo.Text = "Cutlist Info";
            // 
            // tsbCutRateCutlist
            // 
            this.tsbCutRateCutlist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutRateCutlist.Image = ((System.Drawing.Image)(resources.GetObject("tsbCutRateCutlist.Image")));
            this.tsbCutRateCutlist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutRateCutlist.Name = "tsbCutRateCutlist";
            this.tsbCutRateCutlist.Size = new System.Drawing.Size(23, 22);
            this.tsbCutRateCutlist.Text = "Cutlist Rating";
            // 
            // tssCut2
            // 
            this.tssCut2.Name = "tssCut2";
            this.tssCut2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCutCut
            // 
            this.tsbCutCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutCut.Image = global::Cutana.My.Resources.Resources.icon_scissor16;
            this.tsbCutCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutCut.Name = "tsbCutCut";
            this.tsbCutCut.Size = new System.Drawing.Size(23, 22);
            this.tsbCutCut.Text = "Schneiden";
            // 
            // tsbCutCheckCuts
            // 
            this.tsbCutCheckCuts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutCheckCuts.Image = global::Cutana.My.Resources.Resources.icon_checkcuts16;
            this.tsbCutCheckCuts.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutCheckCuts.Name = "tsbCutCheckCuts";
            this.tsbCutCheckCuts.Size = new System.Drawing.Size(23, 22);
            this.tsbCutCheckCuts.Text = "Schnitte Prüfen";
            // 
            // tsbCutCheckThisCut
            // 
            this.tsbCutCheckThisCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCutCheckThisCut.Image = global::Cutana.My.Resources.Resources.icon_checkthiscut16;
            this.tsbCutCheckThisCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCutCheckThisCut.Name = "tsbCutCheckThisCut";
            this.tsbCutCheckThisCut.Size = new System.Drawing.Size(23, 22);
            this.tsbCutCheckThisCut.Text = "Markierten Schnitt prüfen";
            // 
            // tsbBatchOpen
            // 
            this.tsbBatchOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchOpen.Image = global::Cutana.My.Resources.Resources.Icon_Open_Cutlist_48;
            this.tsbBatchOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchOpen.Name = "tsbBatchOpen";
            this.tsbBatchOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbBatchOpen.Text = "Öffnen";
            // 
            // tsbBatchLoadList
            // 
            this.tsbBatchLoadList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchLoadList.Image = global::Cutana.My.Resources.Resources.icon_loadlist16;
            this.tsbBatchLoadList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchLoadList.Name = "tsbBatchLoadList";
            this.tsbBatchLoadList.Size = new System.Drawing.Size(23, 22);
            this.tsbBatchLoadList.Text = "Liste laden";
            // 
            // tssBatch1
            // 
            this.tssBatch1.Name = "tssBatch1";
            this.tssBatch1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbBatchStart
            // 
            this.tsbBatchStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchStart.Image = global::Cutana.My.Resources.Resources.icon_start16;
            this.tsbBatchStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchStart.Name = "tsbBatchStart";
            this.tsbBatchStart.Size = new System.Drawing.Size(23, 22);
            this.tsbBatchStart.Text = "Starten";
            // 
            // tsbBatchStop
            // 
            this.tsbBatchStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBatchStop.Image = global::Cutana.My.Resources.Resources.icon_abort16;
            this.tsbBatchStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBatchStop.Name = "tsbBatchStop";
            this.tsbBatchStop.Size = new System.Drawing.Size(23, 22);
            this.tsbBatchStop.Text = "Stoppen";
            // 
            // tsbRenameOpen
            // 
            this.tsbRenameOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRenameOpen.Image = global::Cutana.My.Resources.Resources.Icon_Open_Cutlist_48;
            this.tsbRenameOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRenameOpen.Name = "tsbRenameOpen";
            this.tsbRenameOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbRenameOpen.Text = "Öffnen";
            // 
            // tsbRenameSaveOTRPattern
            // 
            this.tsbRenameSaveOTRPattern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRenameSaveOTRPattern.Image = global::Cutana.My.Resources.Resources.Icon_Save_48;
            this.tsbRenameSaveOTRPattern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRenameSaveOTRPattern.Name = "tsbRenameSaveOTRPattern";
            this.tsbRenameSaveOTRPattern.Size = new System.Drawing.Size(23, 22);
            this.tsbRenameSaveOTRPattern.Text = "OTR-Muster speichern";
            // 
            // tssRename2
            // 
            this.tssRename2.Name = "tssRename2";
            this.tssRename2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbRenameMakros
            // 
            this.tsbRenameMakros.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRenameMakros.Image = global::Cutana.My.Resources.Resources.icon_makro16;
            this.tsbRenameMakros.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRenameMakros.Name = "tsbRenameMakros";
            this.tsbRenameMakros.Size = new System.Drawing.Size(29, 22);
            this.tsbRenameMakros.Text = "Makros starten";
            // 
            // tsbRenameRename
            // 
            this.tsbRenameRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRenameRename.Image = global::Cutana.My.Resources.Resources.icon_start16;
            this.tsbRenameRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRenameRename.Name = "tsbRenameRename";
            this.tsbRenameRename.Size = new System.Drawing.Size(23, 22);
            this.tsbRenameRename.Text = "Umbenennen starten";
            // 
            // tslRenamer
            // 
            this.tslRenamer.Name = "tslRenamer";
            this.tslRenamer.Size = new System.Drawing.Size(0, 22);
            // 
            // tssRenameAfterCutting
            // 
            this.tssRenameAfterCutting.Name = "tssRenameAfterCutting";
            this.tssRenameAfterCutting.Size = new System.Drawing.Size(6, 25);
            // 
            // lblRenameAfterCutting
            // 
            this.lblRenameAfterCutting.Name = "lblRenameAfterCutting";
            this.lblRenameAfterCutting.Size = new System.Drawing.Size(95, 22);
            this.lblRenameAfterCutting.Text = "Umbenennen in:";
            // 
            // txtRenameAfterCutting
            // 
            this.txtRenameAfterCutting.AutoSize = false;
            this.txtRenameAfterCutting.BackColor = System.Drawing.SystemColors.Window;
            this.txtRenameAfterCutting.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRenameAfterCutting.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtRenameAfterCutting.Name = "txtRenameAfterCutting";
            this.txtRenameAfterCutting.Size = new System.Drawing.Size(250, 16);
            // 
            // tsbSearchTmdb
            // 
            this.tsbSearchTmdb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSearchTmdb.Image = ((System.Drawing.Image)(resources.GetObject("tsbSearchTmdb.Image")));
            this.tsbSearchTmdb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSearchTmdb.Name = "tsbSearchTmdb";
            this.tsbSearchTmdb.Size = new System.Drawing.Size(23, 22);
            this.tsbSearchTmdb.Text = "Suchen";
            // 
            // tsbLoading
            // 
            this.tsbLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLoading.Image = global::Cutana.My.Resources.Resources.icon_loading_circle_16;
            this.tsbLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLoading.Name = "tsbLoading";
            this.tsbLoading.Size = new System.Drawing.Size(23, 22);
            this.tsbLoading.Visible = false;
            // 
            // ctxCutButtons
            // 
            this.ctxCutButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiDeleteCut});
            this.ctxCutButtons.Name = "ctxCutButtons";
            this.ctxCutButtons.Size = new System.Drawing.Size(138, 26);
            // 
            // tsiDeleteCut
            // 
            this.tsiDeleteCut.Name = "tsiDeleteCut";
            this.tsiDeleteCut.Size = new System.Drawing.Size(137, 22);
            this.tsiDeleteCut.Text = "Cut löschen";
            // 
            // Label23
            // 
            this.Label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label23.Location = new System.Drawing.Point(881, 24);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(20, 23);
            this.Label23.TabIndex = 18;
            // 
            // ctxMakros
            // 
            this.ctxMakros.Name = "ctxMakros";
            this.ctxMakros.Size = new System.Drawing.Size(61, 4);
            // 
            // stsCutButtons
            // 
            this.stsCutButtons.Location = new System.Drawing.Point(0, 441);
            this.stsCutButtons.Name = "stsCutButtons";
            this.stsCutButtons.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.stsCutButtons.Size = new System.Drawing.Size(901, 22);
            this.stsCutButtons.SizingGrip = false;
            this.stsCutButtons.TabIndex = 19;
            this.stsCutButtons.Text = "StatusStrip1";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(901, 485);
            this.Controls.Add(this.stsCutButtons);
            this.Controls.Add(this.Label23);
            this.Controls.Add(this.tspMain);
            this.Controls.Add(this.stsStatusStrip);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.tabContainer);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(791, 498);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cutana";
            this.ctxBatch.ResumeLayout(false);
            this.tabContainer.ResumeLayout(false);
            this.tabCut.ResumeLayout(false);
            this.tabCut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupSeconds)).EndInit();
            this.grpCuts.ResumeLayout(false);
            this.grpCuts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCuts)).EndInit();
            this.tabBatch.ResumeLayout(false);
            this.tabBatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
            this.ctxDelete.ResumeLayout(false);
            this.tabRenamer.ResumeLayout(false);
            this.spcRenamer.Panel1.ResumeLayout(false);
            this.spcRenamer.Panel2.ResumeLayout(false);
            this.spcRenamer.ResumeLayout(false);
            this.pnlRenameOTR.ResumeLayout(false);
            this.pnlRenameOTR.PerformLayout();
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRenamerOTRPatterns)).EndInit();
            this.ctxOTRPatterns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRenamerSeriesFields)).EndInit();
            this.pnlNumeration.ResumeLayout(false);
            this.pnlNumeration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumStartAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupNumPosition)).EndInit();
            this.pnlMakros.ResumeLayout(false);
            this.TableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMakroSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMakros)).EndInit();
            this.pnlNameFromList.ResumeLayout(false);
            this.pnlNameFromList.PerformLayout();
            this.pnlChangeExtension.ResumeLayout(false);
            this.pnlChangeExtension.PerformLayout();
            this.pnlInsertChars.ResumeLayout(false);
            this.pnlInsertChars.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupInsertCharsPosition)).EndInit();
            this.pnlReplaceChars.ResumeLayout(false);
            this.pnlReplaceChars.PerformLayout();
            this.pnlDeleteChars.ResumeLayout(false);
            this.pnlDeleteChars.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDeleteCharsCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDeleteCharsPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRename)).EndInit();
            this.ctxRename.ResumeLayout(false);
            this.stsStatusStrip.ResumeLayout(false);
            this.stsStatusStrip.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.tspMain.ResumeLayout(false);
            this.tspMain.PerformLayout();
            this.ctxCutButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
