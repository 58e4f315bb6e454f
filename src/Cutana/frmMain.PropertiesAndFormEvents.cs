using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Cutana.Errors;
using TracerX;

namespace Cutana
{
	internal partial class frmMain : Form
    {

#region Fields, Events & Properties

/// <summary>
/// Synchronized accessors lock on the form instance, so concurrent add/remove calls cannot lose a
/// handler.
/// </summary>
public event RenameEntriesChangedEventHandler RenameEntriesChanged
{
	[MethodImpl(MethodImplOptions.Synchronized)]
	add {
		RenameEntriesChangedEvent += value;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	remove {
		RenameEntriesChangedEvent -= value;
	}
}

public event OTRPatternsChangedEventHandler OTRPatternsChanged
{
	[MethodImpl(MethodImplOptions.Synchronized)]
	add {
		OTRPatternsChangedEvent += value;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	remove {
		OTRPatternsChangedEvent -= value;
	}
}

/// <summary>
/// Swapping the control moves the HotkeyPressed subscription: the old control is detached so it no
/// longer raises HKC_HotkeyPressed on this form.
/// </summary>
internal virtual HotkeyControl HotkeyInput {
	get {
		return _HKC;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		// A new delegate still unsubscribes correctly, because delegates to the same method and
		// target compare equal.
		KeyEventHandler handler = new KeyEventHandler(HKC_HotkeyPressed);
		if (_HKC != null) {
			_HKC.HotkeyPressed -= handler;
		}
		_HKC = value;
		if (_HKC != null) {
			_HKC.HotkeyPressed += handler;
		}
	}
}

/// <summary>
/// The Click handler follows the button when it is replaced; the same detach-then-attach pattern as
/// HotkeyInput.
/// </summary>
private ToolStripButton tsbCancelIndexing
{
	get { return _tsbCancelIndexing; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		EventHandler handler = new EventHandler(tsbCancelIndexing_Click);
		if (_tsbCancelIndexing != null) {
			_tsbCancelIndexing.Click -= handler;
		}
		_tsbCancelIndexing = value;
		if (_tsbCancelIndexing != null) {
			_tsbCancelIndexing.Click += handler;
		}
	}
}
public DirectShow Video { get; set; }
public imgGrab imgGrabber { get; set; }
public List<System.Int32> kfList { get; set; }

/// <summary>
/// True disables every batch context item, the main menu and every toolbar button. False re-enables
/// all of them, whatever state they had before.
/// </summary>
public bool BatchOperationWorking {
	get { return _BatchOperationWorking; }
	set {
		_BatchOperationWorking = value;
	
		if (BatchOperationWorking == true) {
			//disables all Buttons and menus while batch-work
			foreach (ToolStripItem myButton in ctxBatch.Items) {
				myButton.Enabled = false;
			}
			mnuMain.Enabled = false;
			foreach (ToolStripItem myButton in tspMain.Items) {
				myButton.Enabled = false;
			}
			//stop-button must be enabled
			tsbBatchStop.Enabled = true;
		} else {
			//enables all Buttons and menus after batch-work
			foreach (ToolStripItem myButton in ctxBatch.Items) {
				myButton.Enabled = true;
			}
			mnuMain.Enabled = true;
			foreach (ToolStripItem myButton in tspMain.Items) {
				myButton.Enabled = true;
			}
		}
	}
}

public bool StopBatchOperation { get; set; }

public Process VirtualDubProcess
{
	get { return _VirtualDubProcess; }
	set { _VirtualDubProcess = value; }
}

public Process VDubMod { get; set; }

public Size VidSize
{
	get { return _vidSize; }
	set { _vidSize = value; }
}


public bool CutlistRated { get; set; }

public List<string> OTRStations { get; set; }

public List<Cut> Cuts { get; set; }

public List<Macro> Macros { get; set; }

public List<OTRFile> RenameEntries { get; set; }

public List<OtrPattern> OTRPatterns { get; set; }

public int CutlistUserRating { get; set; }

public int CutlistAuthorRating { get; set; }

public bool BatchCheckCutsWorking { get; set; }

public OTRFile OTRFile { get; set; }

public char DIRSEP
{
	get {
		return _DIRSEP;
	}
}

private String SeasonAndEpisodeRegexString { get; set; }

/// <summary>
/// Moves all three worker handlers to the new worker, so the replaced worker no longer runs
/// bgwCut_DoWork or reports to this form.
/// </summary>
private BackgroundWorker CutWorker
{
	get { return _bgwCut; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		RunWorkerCompletedEventHandler RunWorkerCompletedHandler = new RunWorkerCompletedEventHandler(bgwCut_RunWorkerCompleted);
		ProgressChangedEventHandler ProgressChangedHandler = new ProgressChangedEventHandler(bgwCut_ProgressChanged);
		DoWorkEventHandler DoWorkHandler = new DoWorkEventHandler(bgwCut_DoWork);
		if (_bgwCut != null) {
			_bgwCut.RunWorkerCompleted -= RunWorkerCompletedHandler;
			_bgwCut.ProgressChanged -= ProgressChangedHandler;
			_bgwCut.DoWork -= DoWorkHandler;
		}
		_bgwCut = value;
		if (_bgwCut != null) {
			_bgwCut.RunWorkerCompleted += RunWorkerCompletedHandler;
			_bgwCut.ProgressChanged += ProgressChangedHandler;
			_bgwCut.DoWork += DoWorkHandler;
		}
	}
}

public virtual BackgroundWorker bgwIndexing
{
	get { return _bgwIndexing; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		RunWorkerCompletedEventHandler RunWorkerCompletedHandler = new RunWorkerCompletedEventHandler(bgwIndexing_RunWorkerCompleted);
		ProgressChangedEventHandler ProgressChangedHandler = new ProgressChangedEventHandler(bgwIndexing_ProgressChanged);
		DoWorkEventHandler DoWorkHandler = new DoWorkEventHandler(bgwIndexing_DoWork);
		if (_bgwIndexing != null) {
			_bgwIndexing.RunWorkerCompleted -= RunWorkerCompletedHandler;
			_bgwIndexing.ProgressChanged -= ProgressChangedHandler;
			_bgwIndexing.DoWork -= DoWorkHandler;
		}
		_bgwIndexing = value;
		if (_bgwIndexing != null) {
			_bgwIndexing.RunWorkerCompleted += RunWorkerCompletedHandler;
			_bgwIndexing.ProgressChanged += ProgressChangedHandler;
			_bgwIndexing.DoWork += DoWorkHandler;
		}
	}
}

public virtual BackgroundWorker bgwRenamerOpen
{
	get { return _bgwRenamerOpen; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		RunWorkerCompletedEventHandler RunWorkerCompletedHandler = new RunWorkerCompletedEventHandler(bgwRenamerOpen_RunWorkerCompleted);
		ProgressChangedEventHandler ProgressChangedHandler = new ProgressChangedEventHandler(bgwRenamerOpen_ProgressChanged);
		DoWorkEventHandler DoWorkHandler = new DoWorkEventHandler(bgwRenamerOpen_DoWork);
		if (_bgwRenamerOpen != null) {
			_bgwRenamerOpen.RunWorkerCompleted -= RunWorkerCompletedHandler;
			_bgwRenamerOpen.ProgressChanged -= ProgressChangedHandler;
			_bgwRenamerOpen.DoWork -= DoWorkHandler;
		}
		_bgwRenamerOpen = value;
		if (_bgwRenamerOpen != null) {
			_bgwRenamerOpen.RunWorkerCompleted += RunWorkerCompletedHandler;
			_bgwRenamerOpen.ProgressChanged += ProgressChangedHandler;
			_bgwRenamerOpen.DoWork += DoWorkHandler;
		}
	}
}

public virtual BackgroundWorker bgwUpdater
{
	get { return _bgwUpdater; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		RunWorkerCompletedEventHandler RunWorkerCompletedHandler = new RunWorkerCompletedEventHandler(bgwUpdater_RunWorkerCompleted);
		ProgressChangedEventHandler ProgressChangedHandler = new ProgressChangedEventHandler(bgwUpdater_ProgressChanged);
		DoWorkEventHandler DoWorkHandler = new DoWorkEventHandler(bgwUpdater_DoWork);
		if (_bgwUpdater != null) {
			_bgwUpdater.RunWorkerCompleted -= RunWorkerCompletedHandler;
			_bgwUpdater.ProgressChanged -= ProgressChangedHandler;
			_bgwUpdater.DoWork -= DoWorkHandler;
		}
		_bgwUpdater = value;
		if (_bgwUpdater != null) {
			_bgwUpdater.RunWorkerCompleted += RunWorkerCompletedHandler;
			_bgwUpdater.ProgressChanged += ProgressChangedHandler;
			_bgwUpdater.DoWork += DoWorkHandler;
		}
	}
}

/// <summary>
/// This setter wires no handlers, so assigning a worker here attaches nothing to it.
/// </summary>
public virtual BackgroundWorker bgwCutRename
{
	get { return _bgwCutRename; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		_bgwCutRename = value;
	}
}

/// <summary>
/// Only DoWork and RunWorkerCompleted are wired; progress reports from this worker reach no
/// handler.
/// </summary>
public virtual BackgroundWorker bgwSearchTmdbTvShows
{
	get { return _bgwSearchTmdbTvShows; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		RunWorkerCompletedEventHandler RunWorkerCompletedHandler = new RunWorkerCompletedEventHandler(bgwSearchTmdb_RunWorkerCompleted);
		DoWorkEventHandler DoWorkHandler = new DoWorkEventHandler(bgwSearchTmdbTvShows_DoWork);
		if (_bgwSearchTmdbTvShows != null) {
			_bgwSearchTmdbTvShows.RunWorkerCompleted -= RunWorkerCompletedHandler;
			_bgwSearchTmdbTvShows.DoWork -= DoWorkHandler;
		}
		_bgwSearchTmdbTvShows = value;
		if (_bgwSearchTmdbTvShows != null) {
			_bgwSearchTmdbTvShows.RunWorkerCompleted += RunWorkerCompletedHandler;
			_bgwSearchTmdbTvShows.DoWork += DoWorkHandler;
		}
	}
}

/// <summary>
/// Uses the same wiring as the TV-show search: no ProgressChanged handler.
/// </summary>
public virtual BackgroundWorker bgwSearchTmdbMovies
{
	get { return _bgwSearchTmdbMovies; }
	[MethodImpl(MethodImplOptions.Synchronized)]
	set {
		RunWorkerCompletedEventHandler RunWorkerCompletedHandler = new RunWorkerCompletedEventHandler(bgwSearchTmdbMovies_RunWorkerCompleted);
		DoWorkEventHandler DoWorkHandler = new DoWorkEventHandler(bgwSearchTmdbMovies_DoWork);
		if (_bgwSearchTmdbMovies != null) {
			_bgwSearchTmdbMovies.RunWorkerCompleted -= RunWorkerCompletedHandler;
			_bgwSearchTmdbMovies.DoWork -= DoWorkHandler;
		}
		_bgwSearchTmdbMovies = value;
		if (_bgwSearchTmdbMovies != null) {
			_bgwSearchTmdbMovies.RunWorkerCompleted += RunWorkerCompletedHandler;
			_bgwSearchTmdbMovies.DoWork += DoWorkHandler;
		}
	}
}

#endregion

        /// <summary>
        /// Hotkeys are held only while the form is active and not minimized; every exit path
        /// unregisters them.
        /// </summary>
        private void frmMain_Leave(object sender, EventArgs e)
        {
            UnregisterHotkeys();
        }

		private void frmMain_Shown(object sender, EventArgs e)
        {
            // Falls back to 225 when no splitter distance has been saved.
            spcRenamer.SplitterDistance = Extensions.ToInteger(Functions.Settings.getValue("config/Renamer/SplitterDistance", "225"));

            MainFormShown = true;

			//fires SelectionChanged event manually, if selected tab is renamer tab
			if (tabContainer.SelectedIndex == (int)Functions.TabPage.Renamer && dgvCategory.SelectedRows[0].Index == (int)Functions.dgvRenamerCategory.RenameOTR)
            {
                dgvCategory_SelectionChanged(dgvCategory, new EventArgs());
            }

            //check if plugin should be loaded
            int z = 0;
            // A plugin loads only when its config/PlugIns/<name>/show value is true; a missing
            // entry defaults to False.
            for (z = 0; z <= PlugIns.Count - 1; z++)
            {
                if (Extensions.ToBoolean(Functions.Settings.getValue("config/PlugIns/" + PlugIns[z].Name + "/show", "False")))
                {
                    loadPlugin(PlugIns[z].Name);
                }
            }

            // The flag is reset right after the message, so the success notice appears once per
            // update.
            if (Extensions.ToBoolean(Functions.Settings.getValue("config/Settings/UpdateInProgress", "False")))
            {
                MessageBox.Show("Update auf Version " + My.MyProject.Application.Info.Version.ToString() + " erfolgreich.",
                    "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Functions.Settings.SetValue("config/Settings/UpdateInProgress", "False");
            }
			Log.Info("Starting update check");
            // Shown fires once per form instance, so the updater is started once; RunWorkerAsync
            // throws if the worker is still busy.
            bgwUpdater.RunWorkerAsync();
        }

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DisposeVideo runs before the settings are written, so the video is released even if
            // a later save throws.
            using (CallEnder ce = Log.InfoCall("MainClosing")) {
                DisposeVideo();

                //save the columnwith of series-view
                if (tabContainer.SelectedIndex == (int)Functions.TabPage.Renamer && dgvCategory.SelectedRows[0].Index == (int)Functions.dgvRenamerCategory.RenameOTR)
                {
                    SaveSeriesColWidth();
                }

                //save main-window-size and -pos.
                if (tabContainer.SelectedIndex == (int)Functions.TabPage.Renamer) Functions.Settings.SetValue("config/Renamer/SplitterDistance", spcRenamer.SplitterDistance.ToString());
                // Geometry is saved only in the normal state. When maximized, only Max=True is
                // written and the earlier size and position entries are kept.
                if (this.WindowState != FormWindowState.Maximized)
                {
                    Functions.Settings.SetValue("config/MainForm/Height", this.Height.ToString());
                    Functions.Settings.SetValue("config/MainForm/Width", this.Width.ToString());
                    Functions.Settings.SetValue("config/MainForm/Top", this.Top.ToString());
                    Functions.Settings.SetValue("config/MainForm/Left", this.Left.ToString());
                    Functions.Settings.SetValue("config/MainForm/Max", "False");
                }
                else
                {
                    Functions.Settings.SetValue("config/MainForm/Max", "True");
                }

                //save last tab
                if (tabContainer.SelectedIndex == (int)Functions.TabPage.Cut || tabContainer.SelectedIndex == (int)Functions.TabPage.Batch || tabContainer.SelectedIndex == (int)Functions.TabPage.Renamer)
                {
                    // Stores the tab's index in TabPages. Other tabs leave the previously saved
                    // value untouched.
                    Functions.Settings.SetValue("config/MainForm/LastTab", tabContainer.TabPages.IndexOf(tabContainer.SelectedTab).ToString());
                }

                //save value of selected batch-operation
                Functions.Settings.SetValue("config/Settings/BatchOperation", Conversions.ToString(btnChooseBatchOperation.Tag));

                //save value of jump-value
                Functions.Settings.SetValue("config/Settings/SeekSeconds", nupSeconds.Value.ToString());

                //save value of pause-music-checkbox
                Functions.Settings.SetValue("config/Settings/PauseMusic", chkPauseMusicMain.Checked.ToString());

                //save value of check-on-fly-checkbox
                Functions.Settings.SetValue("config/Settings/CheckCutsOnTheFly", chkCheckCuts.Checked.ToString());

                //save current volume
                Functions.Settings.SetValue("config/Settings/Volume", volVolume.Value.ToString());

                //save custom rename-steps
                Functions.Settings.deleteElement("config/Renamer/Macros");
                // The element was deleted first, so macros removed this session do not survive.
                // Entries are 1-based: macro 0, step 0 is saved as Macro1/Steps/Step1.
                int i = 0;
                int k = 0;
                for (i = 0; i <= Macros.Count - 1; i++)
                {
                    Functions.Settings.SetValue("config/Renamer/Macros/Macro" + Conversions.ToString(i + 1) + "/Name", Macros[i].GetName());
                    for (k = 0; k <= Macros[i].GetSteps().Count - 1; k++)
                    {
                        Functions.Settings.SetValue("config/Renamer/Macros/Macro" + Conversions.ToString(i + 1) + "/Steps/Step" + Conversions.ToString(k + 1), Macros[i].GetSteps()[k]);
                    }
                }

                //save OTR-Patterns
                Functions.Settings.deleteElement("config/Renamer/OTRPatterns");
                // Rewritten from scratch like the macros: pattern 0 becomes Pattern1 with Name and
                // Pattern children.
                int l = 0;
                for (l = 0; l <= OTRPatterns.Count - 1; l++)
                {
                    string p = "config/Renamer/OTRPatterns/Pattern" + Convert.ToString(l + 1);
                    Functions.Settings.SetValue(p + "/Name", OTRPatterns[l].GetName());
                    Functions.Settings.SetValue(p + "/Pattern", OTRPatterns[l].GetPattern());
                }
            }
        }

		private void frmMain_Resize(object sender, EventArgs e)
        {
            //change visibility of IMAGE-OVERLAY if form is resized and vertical split is checked
            if (chkSplitVideo.Checked == true)
            {
                // Both overlays are removed, then the CheckedChanged handler runs again with the
                // box still checked.
                tabCut.Controls.Remove(PicBoxOverlay);
                tabCut.Controls.Remove(LineOverlay);
                chkSplitVideo_CheckedChanged(chkSplitVideo, new EventArgs());
            }

            //resizes the video
            if (this.Video != null)
            {
                this.Video.SetVideoSize(pnlVideo.ClientRectangle);
            }

            // Minimizing does not raise Deactivate, so hotkeys are released here as well.
            if (System.Windows.Forms.FormWindowState.Minimized == WindowState)
            {
                UnregisterHotkeys();
            }
        }

        private void frmMain_Activated(object sender, EventArgs e)
        {
            // Hotkeys are registered only while the cut tab is shown and this window is really in
            // the foreground.
            if (tabContainer.SelectedIndex == (int)Functions.TabPage.Cut && frmMain.GetForegroundWindow() == this.Handle)
            {
                RegisterHotkeys();
            }
        }

        private void frmMain_Deactivate(object sender, EventArgs e)
        {
            UnregisterHotkeys();
        }

		/// <summary>
		/// A drop opens at most one video: the first file ending in a VideoExtensions entry. If it
		/// fails to open, the rest of the drop, cutlists included, is ignored.
		/// </summary>
		private void TabCut_DragDrop(object sender, DragEventArgs e)
        {
            using (CallEnder ce = Log.InfoCall("TabCut_DragDrop")) {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    int i = 0;
                    for (i = 0; i <= files.Count() - 1; i++)
                    {
                        Log.Info("File " + Conversions.ToString(i + 1) + ": " + files[i]);
                    }
                    foreach (string file in files)
                    {
                        if (file.EndsWithFromList(Functions.VideoExtensions))
                        {
                            //CUTTING!!!
                            if (CutOpenVideo(file))
                            {
                                break;
                            }
                            return;
                            //CUTTING!!!
                        }
                    }
                    // Runs even when the drop held no video, so a dropped cutlist applies to the
                    // video already open.
                    if (Video != null)
                    {
                        foreach (string file in files)
                        {
                            // EndsWith here is case-sensitive, so a file ending in ".CUTLIST" is
                            // not picked up.
                            if (file.EndsWith(".cutlist"))
                            {
                                Video.Cutlist = new Cutlist(file);
                                this.Text = My.MyProject.Application.Info.Title + " [" + Video.Filename + "] [" + Video.Cutlist.Filename + "]";
                                LoadCutlist();
                                LoadCutShortcutButtons();
                                break;
                            }
                        }
                    }

                    // With no cutlist dropped, <video name>.cutlist is looked up in the configured
                    // cutlist folder or next to the video.
                    if (Video != null && Video.Cutlist == null)
                    {
                        string cut = "";
                        if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                        {
                            string ziel_ordner = My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
                            // Ensures the trailing separator before concatenating, and creates the
                            // folder so later saves there succeed.
                            if (!ziel_ordner.EndsWith(@"\")) ziel_ordner += @"\";
                            if (!Directory.Exists(ziel_ordner)) Directory.CreateDirectory(ziel_ordner);
                            cut = ziel_ordner + Video.FilenameWithoutExtension + ".cutlist";
                        }
                        else
                        {
                            cut = Video.PathToFolder + "\\" + Video.FilenameWithoutExtension + ".cutlist";
                        }
                        if (File.Exists(cut))
                        {
                            Video.Cutlist = new Cutlist(cut);
                            this.Text = My.MyProject.Application.Info.Title + " [" + Video.Filename + "] [" + Video.Cutlist.Filename + "]";
                            LoadCutlist();
                            LoadCutShortcutButtons();
                        }
                    }

                    if (Video == null)
                    {
                        MessageBox.Show("Bitte fügen Sie zuerst einen Videoclip hinzu.", "Hinzufügen", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
        }

		private void TabCut_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

		private void btnPlayPause_Click(object sender, EventArgs e)
        {
            using (CallEnder ce = Log.InfoCall("btnPlayPause")) {
                // With no video loaded, Video is null; the NullReferenceException is swallowed, so
                // the click does nothing.
                try {
                    if (Video.PlayState == Functions.PlayState.Playing)
                    {
                        Video.PausePlayback();
                        tmrPlay.Stop();

                        //if option is checked --> play/pause music (song must already playing)
                        if (chkPauseMusicMain.Checked == true)
                        {
                            // The same key event is sent on pause and on resume, so the music
                            // toggles in step with the video.
                            Functions.keybd_event(System.Convert.ToByte(179), 0, 0, 0);
                        }

                        btnPlayPause.Image = My.Resources.Resources.icon_play16;

                        // Syncs the trackbar to the frame where playback paused.
                        trbTrackbar.CurrentFrame = Video.GetCurrentFrame();

                    } else {

                        //if option is checked --> play/pause music (song must already playing)
                        if (chkPauseMusicMain.Checked == true)
                        {
                            Functions.keybd_event(System.Convert.ToByte(179), 0, 0, 0);
                        }

                        Video.RunPlayback();
                        tmrPlay.Start();
                        btnPlayPause.Image = My.Resources.Resources.icon_pause16;

                    }
                } catch (NullReferenceException ex) {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

		private void btnStop_Click(object sender, EventArgs e)
        {
            using (CallEnder ce = Log.InfoCall("btnStop")) {
                try {
                    if (Video.PlayState != Functions.PlayState.Stopped)
                    {
                        //if option is checked and audio was playing --> play/pause music (song must already playing)
                        if (chkPauseMusicMain.Checked == true && Video.PlayState != Functions.PlayState.Paused)
                        {
                            Functions.keybd_event(System.Convert.ToByte(179), 0, 0, 0);
                        }

                        Video.StopPlayback(true);
                        tmrPlay.Stop();
                        btnPlayPause.Image = My.Resources.Resources.icon_play16;
                        trbTrackbar.CurrentFrame = 0;
                        // Labels go through locals because the helpers take them by ref; the
                        // possibly replaced label is written back afterwards.
                        Label frameLabel = lblFrame;
                        Functions.UpdateCurrentFrameLabel(Video, ref frameLabel, kfList);
                        lblFrame = frameLabel;
                        Label timeLabel = lblTime;
                        Functions.UpdateCurrentTimeLabel(Video, ref timeLabel);
                        lblTime = timeLabel;
                    }
                } catch (Exception exc) {
                    ProjectData.SetProjectError(exc);
                    ProjectData.ClearProjectError();
                }
            }
        }

		private void btnMuteAudio_Click(object sender, EventArgs e)
        {
            using (CallEnder ce = Log.InfoCall("btnMuteAudio")) {
                if (Video != null)
                {
                    // A volume of -5000 or higher counts as audible and gets muted. Anything lower
                    // counts as muted and gets unmuted.
                    int z = Video.GetAudioVolume();
                    if (z >= -5000)
                    {
                        Video.MuteAudio(Functions.MuteAudio.Mute);
                        btnMuteAudio.Image = My.Resources.Resources.icon_mute16;
                    }
                    else
                    {
                        Video.MuteAudio(Functions.MuteAudio.UnMute);
                        btnMuteAudio.Image = My.Resources.Resources.icon_nomute;
                    }
                }
            }
        }

		private void btnAddCut_Click(object sender, EventArgs e)
        {
            using (CallEnder ce = Log.InfoCall("btnAddCut")) {
                if (Video != null)
                {
                    // Element 0 of each Tag is read late-bound, so both Tags must hold indexable
                    // values.
                    object toFrame = NewLateBinding.LateIndexGet(txtTo.Tag, new object[] { 0 }, null);
                    object fromFrame = NewLateBinding.LateIndexGet(txtFrom.Tag, new object[] { 0 }, null);
                    // Only forward cuts are added: from 100 to 250 gives 150 > 0 and is added,
                    // while from 250 to 250 gives 0 and is ignored.
                    if (Operators.ConditionalCompareObjectGreater(Operators.SubtractObject(toFrame, fromFrame), 0, false))
                    {
                        Cut aCut = new Cut(txtFrom.Text, txtTo.Text);
                        AddCut(aCut);
                        this.UncolorReplaceButton();

                        // The auto-save runs only when the setting is on and the video already has
                        // a cutlist to write to.
                        if (Cutana.My.MyProject.Forms.frmSettings.chkAlwaysSaveChangesInCutlist.Checked && Video.HasCutlist)
                        {
                            Functions.SaveCutlist(false, Video.Cutlist.Path);
                        }
                    }
                }
            }
        }

	}
}
