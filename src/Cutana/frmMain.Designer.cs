using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Cutana
{
    partial class frmMain : System.Windows.Forms.Form
    {
        public frmMain()
        {
            this.Leave += new System.EventHandler(frmMain_Leave);
            Load += new System.EventHandler(frmMain_Load);
            Shown += new System.EventHandler(frmMain_Shown);
            FormClosing += new FormClosingEventHandler(frmMain_FormClosing);
            this.Resize += new System.EventHandler(frmMain_Resize);
            Activated += new System.EventHandler(frmMain_Activated);
            Deactivate += new System.EventHandler(frmMain_Deactivate);
            CutsChanged += new CutsChangedEventHandler(frmMain_CutsChanged);
            this.LostFocus += new System.EventHandler(frmMain_LostFocus);
            RenameEntriesChanged += new RenameEntriesChangedEventHandler(frmMain_RenameEntriesChanged);
            MacrosChanged += new MacrosChangedEventHandler(frmMain_MacrosChanged);
            OTRPatternsChanged += new OTRPatternsChangedEventHandler(frmMain_OTRPatternsChanged);

            kfList = new List<int>();
            VDubMod = new Process();
            _VirtualDubProcess = new Process();
            snapShot = new ScreenFromWindow();
            OTRStations = new List<string>(new string[]
            {
                "3PLUS", "3SAT", "ANIXE", "ARD", "ARDEINSFESTIVAL", "ARDEINSPLUS", "ARTE", "ATV",
                "BAY3", "BIBELTV", "BRALPHA", "COMEDYCENTRAL", "DAS4", "DELUXEMUSIC", "DMAX", "ERF",
                "EURONEWS", "EUROSPORT", "GOTV", "HR3", "IMUSIC", "KABEL1", "KIKA", "KTV",
                "MDR", "N24", "NDR", "NICKELODEON", "NTV", "ORF1", "ORF2", "ORF2E",
                "ORF3", "ORFSPORTPLUS", "PHOENIX", "PRO7", "PULS4", "RBB", "RIC", "RTL",
                "RTL2", "RTLNITRO", "SAT1", "SF1", "SF2", "SIXX", "SPORT1", "SRTL",
                "STV", "SW3", "TAGESSCHAU24", "TELE5", "TEST", "VIVA", "VOX", "WDR",
                "ZDF", "ZDFINFO", "ZDFNEO", "ZDFKULTUR", "BBCWORLD", "CNBC", "CNN", "UKBBC",
                "UKBBC2", "UKBBC3", "UKBBC4", "UKCBBC", "UKCBSACTION", "UKCBSDRAMA", "UKCHANNEL4", "UKE4",
                "UKFILM4", "UKFIVE", "UKHORROR", "UKITV", "UKITV2", "UKITV3", "UKITV4", "UKMORE4",
                "USBOUNCETV", "USIONTV", "USNJTV", "USWABC", "USWCBS", "USWNBC", "USWNYE", "USWNYW",
                "USWPIX", "USWWOR", "USWFUT", "USWNJU", "USWXTV", "ARTEFR", "M6", "TF1",
                "TV5", "W9", "ITALIA1", "RAI1", "RAI2", "RAI3", "TVPHISTORIA", "TVPINFO",
                "TVPKULTURA", "TVPOLONIA", "2PLUS2", "PERWY", "RTRPLANETA", "TRT"
            });
            PrevPictureList = new List<Bitmap>();
            FilesToMove = new List<string>();
            StopBatchOperation = false;
            KeyConv = new KeysConverter();
            Fades = new List<Fade>();
            PicBoxOverlay = new PictureBox();
            LineOverlay = new Label();
            this.TransparentOverlay = new TransparentOverlay();
            MovePicBoxOverlay = false;
            CutlistRated = true;
            RecordingMakro = false;
            MakroActions = new List<string>();
            _BatchOperationWorking = false;
            MainFormShown = false;
            PlugIns = new List<Cutana.CutanaPlugin.ICutana>();
            tempRenameEntries = new List<OTRFile>();
            EditingCut = false;

            ToolStripButton cancelIndexingButton = new ToolStripButton();
            cancelIndexingButton.Name = "tsbCancelIndexing";
            cancelIndexingButton.Text = "";
            cancelIndexingButton.Image = Cutana.My.Resources.Resources.icon_cancel_indexing;
            cancelIndexingButton.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            cancelIndexingButton.Visible = false;
            tsbCancelIndexing = cancelIndexingButton;

            Cuts = new List<Cut>();
            Macros = new List<Cutana.Errors.Macro>();
            RenameEntries = new List<OTRFile>();
            OTRPatterns = new List<Cutana.Errors.OtrPattern>();
            CutlistUserRating = -1;
            CutlistAuthorRating = -1;
            BatchCheckCutsWorking = false;
            OTRFile = null;
            _DIRSEP = System.IO.Path.DirectorySeparatorChar;
            SeasonAndEpisodeRegexString = "((^|\\s|S|_|-|\\()(?<season>\\d{1,2})(\\.|x|E)(?<episode>\\d{1,2})(\\s|_|-|\\)|$)|(\\()(?<season>\\d{1,2})(-|\\.|x)(?<episode>\\d{1,2})(\\)))";

            CutWorker = CreateWorker();
            bgwIndexing = CreateWorker();
            bgwRenamerOpen = CreateWorker();
            bgwUpdater = CreateWorker();
            bgwCutRename = CreateWorker();
            bgwSearchTmdbTvShows = CreateWorker();
            bgwSearchTmdbMovies = CreateWorker();

            InitializeComponent();
            // Mono does not pass a click in the shared cut button menu on to the button that opened it.
            tsiDeleteCut.Click += (sender, e) => StatusCutButton_DropDownItemClicked(ctxCutButtons.OwnerItem, new ToolStripItemClickedEventArgs(tsiDeleteCut));
        }

        private static BackgroundWorker CreateWorker()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            return worker;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    // Mono's DataGridView clears its selection while it is disposed; the renamer
                    // must not react to that.
                    dgvCategory.SelectionChanged -= dgvCategory_SelectionChanged;
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
