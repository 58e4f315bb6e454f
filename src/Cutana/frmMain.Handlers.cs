using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cutana.Errors;

namespace Cutana
{
    internal partial class frmMain
    {
        #region Start

        private void frmMain_Load(object sender, EventArgs e)
        {
            using (Log.InfoCall("MainLoad"))
            {
                Functions.Settings.OpenOrCreate(Application.StartupPath + DIRSEP + "settings.xml", "config");
                string languageFolder = Application.StartupPath + DIRSEP + "Language";
                Directory.CreateDirectory(languageFolder);
                Functions.Language.OpenOrCreate(languageFolder + DIRSEP + Functions.Settings.getValue("config/Settings/Language", "en English") + ".xml", "language");
                Functions.loadSettingsWindow();
                My.MyProject.Forms.frmSettings.ApplyTrackbarSettings();
                HotkeyInput = new HotkeyControl();
                components.Add(HotkeyInput);

                // Fenster wie beim letzten Beenden
                Width = Functions.Settings.getValue("config/MainForm/Width", Width.ToString()).ToInteger();
                Height = Functions.Settings.getValue("config/MainForm/Height", Height.ToString()).ToInteger();
                if (Functions.Settings.getValue("config/MainForm/Left", "") != "")
                {
                    StartPosition = FormStartPosition.Manual;
                    Location = new Point(Functions.Settings.getValue("config/MainForm/Left", "0").ToInteger(), Functions.Settings.getValue("config/MainForm/Top", "0").ToInteger());
                }
                if (Functions.Settings.getValue("config/MainForm/Max", "False").ToBoolean())
                {
                    WindowState = FormWindowState.Maximized;
                }

                // Schneiden
                nupSeconds.Value = Functions.Settings.getValue("config/Settings/SeekSeconds", nupSeconds.Value.ToString()).ToInteger();
                chkPauseMusicMain.Checked = Functions.Settings.getValue("config/Settings/PauseMusic", "False").ToBoolean();
                chkCheckCuts.Checked = Functions.Settings.getValue("config/Settings/CheckCutsOnTheFly", "False").ToBoolean();
                volVolume.Value = Functions.Settings.getValue("config/Settings/Volume", volVolume.Value.ToString()).ToInteger();
                txtSeeker.Text = My.MyProject.Forms.frmSettings.txtSeekerFrames.Text;
                LastSeeker = btnSeekerForward;
                LineOverlay.MouseDown += (s, args) => MovePicBoxOverlay = true;
                LineOverlay.MouseUp += (s, args) => MovePicBoxOverlay = false;
                LineOverlay.MouseMove += (s, args) => tabCut_MouseMove(LineOverlay, new MouseEventArgs(args.Button, args.Clicks, LineOverlay.Left + args.X, LineOverlay.Top + args.Y, args.Delta));
                stsStatusStrip.Items.Add(tsbCancelIndexing);
                mnuMainGo.DropDownClosed += FocusToTrackbar;
                // Mono keeps the old row selected when code selects another one, whatever MultiSelect says.
                DataGridViewRow[] selectedCut = new DataGridViewRow[0];
                dgvCuts.SelectionChanged += (s, args) =>
                {
                    foreach (DataGridViewRow row in selectedCut.Where(r => r.Selected && dgvCuts.SelectedRows.Count > 1))
                        row.Selected = false;
                    selectedCut = dgvCuts.SelectedRows.Cast<DataGridViewRow>().ToArray();
                };

                // Batch
                btnChooseBatchOperation.Tag = Functions.BatchOperation.NotChosen;
                Functions.BatchOperation batchOperation;
                ToolStripMenuItem[] batchItems = { tsiDemuxAudio, tsiSaveWAV, tsiSaveUncompressedWAV, tsiMuxAudio, tsiCut, tsiCheckCuts, tsiCutlistDownload, tsiCutlistUpload };
                if (Enum.TryParse(Functions.Settings.getValue("config/Settings/BatchOperation", "0"), out batchOperation) && batchOperation > Functions.BatchOperation.NotChosen && (int)batchOperation <= batchItems.Length)
                {
                    BatchOperationToolStripMenuItem_Click(batchItems[(int)batchOperation - 1], EventArgs.Empty);
                }

                // Renamer
                foreach (Panel panel in spcRenamer.Panel1.Controls.OfType<Panel>())
                {
                    panel.Bounds = new Rectangle(dgvCategory.Right + 6, dgvCategory.Top, spcRenamer.Panel1.ClientSize.Width - dgvCategory.Right - 9, dgvCategory.Height);
                    panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                }
                dgvCategory.Rows.Add(8);
                dgvCategory[0, (int)Functions.dgvRenamerCategory.ReplaceChars].Value = "Zeichen ersetzen";
                dgvCategory[0, (int)Functions.dgvRenamerCategory.InsertChars].Value = "Zeichen einfügen";
                dgvCategory[0, (int)Functions.dgvRenamerCategory.DeleteChars].Value = "Zeichen löschen";
                dgvCategory[0, (int)Functions.dgvRenamerCategory.NamesFromList].Value = "Namen aus Liste";
                dgvCategory[0, (int)Functions.dgvRenamerCategory.Numeration].Value = "Nummerierung";
                dgvCategory[0, (int)Functions.dgvRenamerCategory.ChangeExtension].Value = "Dateiendung ändern";
                dgvCategory[0, (int)Functions.dgvRenamerCategory.RenameOTR].Value = "OTR-Muster";
                dgvCategory[0, (int)Functions.dgvRenamerCategory.Makros].Value = "Makros";

                dgvRenamerSeriesFields.Rows.Add(17);
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.Seriesname].Value = "Titel";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.Season].Value = "Staffel";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.Episode].Value = "Episode";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.EpisodeAbsolut].Value = "Episode (absolut)";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.Episodename].Value = "Episodentitel";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.Quality].Value = "Qualität";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.AirDate].Value = "Datum";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.AirDay].Value = "Tag";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.AirMonth].Value = "Monat";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.AirYearShort].Value = "Jahr (kurz)";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.AirYearLong].Value = "Jahr (lang)";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.YearMovie].Value = "Erscheinungsjahr";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.AirTime].Value = "Uhrzeit";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.AirHour].Value = "Stunde";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.AirMinute].Value = "Minute";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.Station].Value = "Sender";
                dgvRenamerSeriesFields[0, (int)Functions.dgvRenamerSeriesFields.SourceName].Value = "Quellname";
                dgvRenamerSeriesFields.ClearSelection();

                chkRenamerReplaceCaseSensitive.Checked = Functions.Settings.getValue("config/Renamer/ReplaceCaseSensitive", "False").ToBoolean();

                for (int i = 1; Functions.Settings.getValue("config/Renamer/Macros/Macro" + i + "/Name", "") != ""; i++)
                {
                    var macro = new Macro(Functions.Settings.getValue("config/Renamer/Macros/Macro" + i + "/Name", ""));
                    for (int k = 1; Functions.Settings.getValue("config/Renamer/Macros/Macro" + i + "/Steps/Step" + k, "") != ""; k++)
                    {
                        macro.Steps.Add(Functions.Settings.getValue("config/Renamer/Macros/Macro" + i + "/Steps/Step" + k, ""));
                    }
                    Macros.Add(macro);
                }
                tsbRenameMakros.DropDown = ctxMakros;
                MacrosChangedEvent?.Invoke();

                for (int i = 1; Functions.Settings.getValue("config/Renamer/OTRPatterns/Pattern" + i + "/Name", "") != ""; i++)
                {
                    OTRPatterns.Add(new OtrPattern
                    {
                        Name = Functions.Settings.getValue("config/Renamer/OTRPatterns/Pattern" + i + "/Name", ""),
                        Pattern = Functions.Settings.getValue("config/Renamer/OTRPatterns/Pattern" + i + "/Pattern", "")
                    });
                }
                OTRPatternsChangedEvent?.Invoke();
                OtrPattern standard = OTRPatterns.Find(p => p.Name == "Standard");
                if (standard != null)
                {
                    txtRenamerOTRPatternName.Text = standard.Name;
                    txtRenamerOTRPattern.Text = standard.Pattern;
                }

                int category = Functions.Settings.getValue("config/Renamer/Category", "0").ToInteger();
                if (category >= 0 && category < dgvCategory.RowCount)
                {
                    dgvCategory.CurrentCell = dgvCategory[0, category];
                }

                // Plugins
                string pluginFolder = Application.StartupPath + DIRSEP + "Plugins";
                if (Directory.Exists(pluginFolder))
                {
                    PluginServices.AvailablePlugin[] found = PluginServices.FindPlugins(pluginFolder, typeof(CutanaPlugin.ICutana).FullName);
                    foreach (PluginServices.AvailablePlugin plugin in found ?? new PluginServices.AvailablePlugin[0])
                    {
                        var plg = PluginServices.CreateInstance(plugin) as CutanaPlugin.ICutana;
                        if (plg == null)
                            continue;
                        Log.Info("Plugin: " + plg.Name);
                        PlugIns.Add(plg);
                        var item = new ToolStripMenuItem(plg.Text) { Name = plg.Name };
                        item.Click += PlugInsMenuItemClick;
                        mnuMainPlugins.DropDownItems.Add(item);
                    }
                }
                mnuMainPlugins.Visible = PlugIns.Count > 0;

                int lastTab = Functions.Settings.getValue("config/MainForm/LastTab", "0").ToInteger();
                if (lastTab >= 0 && lastTab < tabContainer.TabCount)
                {
                    tabContainer.SelectedIndex = lastTab;
                }
                tabContainer_Selecting(tabContainer, new TabControlCancelEventArgs(tabContainer.SelectedTab, tabContainer.SelectedIndex, false, TabControlAction.Selecting));

                Functions.CheckForArguments(My.MyProject.Application.CommandLineArgs.ToArray());
            }
        }

        /// <summary>
        /// A video handed over from outside (command line or a second start) is opened on the Cut
        /// tab.
        /// </summary>
        public void OpenViaWindowsExplorer(string path)
        {
            using (Log.InfoCall("OpenViaWindowsExplorer"))
            {
                Log.Info("Path: " + path);
                tabContainer.SelectedTab = tabCut;
                Activate();
                CutOpenVideo(path);
            }
        }

        #endregion

        #region Video

        public bool CutOpenVideo(string path)
        {
            using (Log.InfoCall("CutOpenVideo"))
            {
                Log.Info("Path: " + path);
                DisposeVideo();
                Cursor = Cursors.WaitCursor;

                try
                {
                    Video = new DirectShow(path);
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is InvalidCastException)
                {
                    // MediaInfo gives no duration for a file that is no video or is missing, and no
                    // frame rate or count for one without a video stream.
                }
                if (Video == null || !Video.RenderFile(pnlVideo))
                {
                    Video?.Dispose();
                    Video = null;
                    Cursor = Cursors.Default;
                    MessageBox.Show("Das Video '" + Path.GetFileName(path) + "' konnte nicht geöffnet werden.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                Functions.Settings.SetValue("config/Settings/LastOpenPath", Path.GetDirectoryName(Path.GetFullPath(path)));
                Text = My.MyProject.Application.Info.Title + " [" + Video.Filename + "]";

                OTRFile = new OTRFile(path);
                txtRenameAfterCutting.Text = OTRFile.Output;
                kfList = new List<int>();
                trbTrackbar.Maximum = Video.DurationInFrames;
                trbTrackbar.CurrentFrame = 0;
                Label label = lblFrame;
                Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                lblFrame = label;
                label = lblTime;
                Functions.UpdateCurrentTimeLabel(Video, ref label);
                lblTime = label;
                txtSeeker.Text = My.MyProject.Forms.frmSettings.txtSeekerFrames.Text;
                volVolume_ValueChanged();

                // Cutlist neben dem Video bzw. im Cutlist-Ordner
                string cutlistFolder = Video.PathToFolder + "\\";
                if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                {
                    cutlistFolder = My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
                    if (!cutlistFolder.EndsWith("\\"))
                        cutlistFolder += "\\";
                }
                if (File.Exists(cutlistFolder + Video.FilenameWithoutExtension + ".cutlist"))
                {
                    Video.Cutlist = new Cutlist(cutlistFolder + Video.FilenameWithoutExtension + ".cutlist");
                    Text = My.MyProject.Application.Info.Title + " [" + Video.Filename + "] [" + Video.Cutlist.Filename + "]";
                    LoadCutlist();
                    LoadCutShortcutButtons();
                }

                if (My.MyProject.Forms.frmSettings.chkIndexing.Checked)
                {
                    while (bgwIndexing.IsBusy)
                        Application.DoEvents();
                    tslStatus.Text = "Keyframes werden indiziert...";
                    tsbCancelIndexing.Visible = true;
                    bgwIndexing.RunWorkerAsync(path);
                }

                tabContainer_Selecting(tabContainer, new TabControlCancelEventArgs(tabContainer.SelectedTab, tabContainer.SelectedIndex, false, TabControlAction.Selecting));
                Cursor = Cursors.Default;

                if (!Video.HasCutlist && My.MyProject.Forms.frmSettings.chkOpenCutlistDownloadAfterOpenVideo.Checked)
                {
                    mnuMainCutlistDownload.PerformClick();
                }
                return true;
            }
        }

        /// <summary>
        /// Closes the open video after asking about unsaved cuts, and puts the Cut tab back to its
        /// empty state.
        /// </summary>
        public void DisposeVideo()
        {
            using (Log.InfoCall("DisposeVideo"))
            {
                if (Video == null)
                    return;

                CheckUnsavedChanges();
                tmrPlay.Stop();
                if (bgwIndexing.IsBusy)
                    Functions.StopIndexing = true;
                chkSplitVideo.Checked = false;

                // CutsChanged converts times through the video, so it runs before the video goes.
                Cuts.Clear();
                CutsChangedEvent?.Invoke();

                Video.Dispose();
                Video = null;
                OTRFile = null;
                kfList = new List<int>();
                trbTrackbar.CurrentFrame = 0;
                lblFrame.Text = "0 | 0";
                lblTime.Text = "--:--:--:--- | --:--:--:---";
                tslKeyframe.Text = "";
                txtRenameAfterCutting.Text = "";
                btnPlayPause.Image = My.Resources.Resources.icon_play16;
                Text = My.MyProject.Application.Info.Title;
                pnlVideo.Refresh();
                tabContainer_Selecting(tabContainer, new TabControlCancelEventArgs(tabContainer.SelectedTab, tabContainer.SelectedIndex, false, TabControlAction.Selecting));
            }
        }

        public void gotoFrame(int Frame)
        {
            using (Log.InfoCall("gotoFrame"))
            {
                if (Video == null)
                    return;
                trbTrackbar.CurrentFrame = Frame;
                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                Label label = lblFrame;
                Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                lblFrame = label;
                label = lblTime;
                Functions.UpdateCurrentTimeLabel(Video, ref label);
                lblTime = label;
            }
        }

        private void tmrPlay_Tick(object sender, EventArgs e)
        {
            if (Video == null)
            {
                tmrPlay.Stop();
                return;
            }

            int frame = Video.GetCurrentFrame();
            // On-the-fly check: playback skips what the cuts leave out.
            if (chkCheckCuts.Checked && Cuts.Count > 0 && !Cuts.Any(c => frame >= c.StartFrame && frame <= c.EndFrame))
            {
                Cut next = Cuts.FirstOrDefault(c => c.StartFrame > frame);
                if (next == null)
                {
                    btnPlayPause.PerformClick();
                }
                else
                {
                    Video.SetCurrentPosition(next.StartSecond);
                    frame = next.StartFrame;
                }
            }

            // trbTrackbar_ValueChanged updates the labels when the frame changes.
            trbTrackbar.CurrentFrame = frame;
        }

        private void chkCheckCuts_CheckedChanged(object sender, EventArgs e)
        {
            if (Video != null && Video.PlayState == Functions.PlayState.Playing)
            {
                tmrPlay_Tick(tmrPlay, EventArgs.Empty);
            }
        }

        private void volVolume_ValueChanged()
        {
            if (Video != null)
            {
                Video.SetAudioVolume(volVolume.Value);
                btnMuteAudio.Image = My.Resources.Resources.icon_nomute;
            }
        }

        private void FocusToTrackbar(object sender, EventArgs e)
        {
            trbTrackbar.Focus();
        }

        private void txtSeeker_Click(object sender, EventArgs e)
        {
            txtSeeker.Text = My.MyProject.Forms.frmSettings.txtSeekerFrames.Text;
        }

        /// <summary>
        /// The split view lays a still of the video's current picture over its left part; the line
        /// between still and video can be dragged.
        /// </summary>
        private void chkSplitVideo_CheckedChanged(object sender, EventArgs e)
        {
            using (Log.InfoCall("chkSplitVideo_CheckedChanged"))
            {
                tabCut.Controls.Remove(PicBoxOverlay);
                tabCut.Controls.Remove(LineOverlay);
                if (!chkSplitVideo.Checked || Video == null)
                    return;

                var still = new Bitmap(pnlVideo.Width, pnlVideo.Height);
                pnlVideo.DrawToBitmap(still, pnlVideo.ClientRectangle);
                PicBoxOverlay.Image = still;
                PicBoxOverlay.Bounds = new Rectangle(pnlVideo.Left, pnlVideo.Top, pnlVideo.Width / 2, pnlVideo.Height);
                LineOverlay.BackColor = Color.Red;
                LineOverlay.Cursor = Cursors.VSplit;
                LineOverlay.Bounds = new Rectangle(PicBoxOverlay.Right, pnlVideo.Top, 2, pnlVideo.Height);
                tabCut.Controls.Add(PicBoxOverlay);
                tabCut.Controls.Add(LineOverlay);
                PicBoxOverlay.BringToFront();
                LineOverlay.BringToFront();
            }
        }

        private void tabCut_MouseMove(object sender, MouseEventArgs e)
        {
            if (MovePicBoxOverlay && chkSplitVideo.Checked)
            {
                int x = Math.Max(pnlVideo.Left, Math.Min(e.X, pnlVideo.Right - LineOverlay.Width));
                PicBoxOverlay.Width = x - pnlVideo.Left;
                LineOverlay.Left = x;
            }
        }

        #endregion

        #region Cuts

        public void AddCut(Cut cut)
        {
            using (Log.InfoCall("AddCut"))
            {
                Cuts.Add(cut);
                Cuts.Sort();
                CutsChangedEvent?.Invoke();
                dgvCuts.Rows[Cuts.IndexOf(cut)].Selected = true;
            }
        }

        public bool DeleteCut(int index)
        {
            using (Log.InfoCall("DeleteCut"))
            {
                if (index < 0 || index >= Cuts.Count)
                    return false;
                Cuts.RemoveAt(index);
                CutsChangedEvent?.Invoke();
                return true;
            }
        }

        /// <summary>
        /// True when the cutlist file holds the cuts of the list, read the way LoadCutlist reads
        /// them; without a cutlist only an empty list counts as saved.
        /// </summary>
        public bool CheckCutlistSaved()
        {
            using (Log.InfoCall("CheckCutlistSaved"))
            {
                if (Video == null)
                    return true;
                if (!Video.HasCutlist)
                    return Cuts.Count == 0;

                string path = Video.Cutlist.Path;
                if (Functions.IniFile.WertLesen("General", "NoOfCuts", "0", path).ToInteger() != Cuts.Count)
                    return false;
                for (int i = 0; i < Cuts.Count; i++)
                {
                    double start = Functions.IniFile.WertLesen("Cut" + i, "Start", "0", path).ToDouble();
                    double duration = Functions.IniFile.WertLesen("Cut" + i, "Duration", "0", path).ToDouble();
                    var saved = new Cut(start, start + duration - Video.AverageTimePerFrame);
                    if (saved.StartFrame != Cuts[i].StartFrame || saved.EndFrame != Cuts[i].EndFrame)
                        return false;
                }
                return true;
            }
        }

        #endregion

        #region Tabs, lists and hotkeys

        /// <summary>
        /// The toolbar shows the buttons of the tab being selected, and the Cut tab's buttons are
        /// enabled as far as video and cuts allow. Hotkeys are only registered on the Cut tab.
        /// </summary>
        private void tabContainer_Selecting(object sender, TabControlCancelEventArgs e)
        {
            int tab = e.TabPageIndex;
            bool cut = tab == (int)Functions.TabPage.Cut;
            foreach (ToolStripItem item in new ToolStripItem[] { mnuMainFileOpenCut, tsbCutOpenVideo, tssCut1, tsbCutOpenCutlist, tsbCutSaveCutlist, tsbCutDownloadCutlist, tsbCutUploadCutlist, tsbCutCutlistInfo, tsbCutRateCutlist, tssCut2, tsbCutCut, tsbCutCheckCuts, tsbCutCheckThisCut })
                item.Visible = cut;
            foreach (ToolStripItem item in new ToolStripItem[] { tssRenameAfterCutting, lblRenameAfterCutting, txtRenameAfterCutting, tsbSearchTmdb })
                item.Visible = cut && My.MyProject.Forms.frmSettings.chkRenameAfterCutting.Checked;
            foreach (ToolStripItem item in new ToolStripItem[] { mnuMainFileOpenBatch, tsbBatchOpen, tsbBatchLoadList, tssBatch1, tsbBatchStart, tsbBatchStop })
                item.Visible = tab == (int)Functions.TabPage.Batch;
            foreach (ToolStripItem item in new ToolStripItem[] { mnuMainFileOpenRename, tsbRenameOpen, tsbRenameSaveOTRPattern, tssRename2, tsbRenameMakros, tsbRenameRename, tslRenamer })
                item.Visible = tab == (int)Functions.TabPage.Renamer;
            stsCutButtons.Visible = cut;

            if (!BatchOperationWorking)
            {
                bool video = Video != null;
                bool cuts = video && Cuts.Count > 0;
                tsbCutOpenCutlist.Enabled = video;
                tsbCutDownloadCutlist.Enabled = video;
                tsbCutCutlistInfo.Enabled = video;
                tsbCutRateCutlist.Enabled = video && Video.HasCutlist;
                tsbCutSaveCutlist.Enabled = cuts;
                tsbCutUploadCutlist.Enabled = cuts;
                tsbCutCut.Enabled = cuts;
                tsbCutCheckCuts.Enabled = cuts;
                tsbCutCheckThisCut.Enabled = cuts;
            }

            if (cut && frmMain.GetForegroundWindow() == Handle)
                RegisterHotkeys();
            else
                UnregisterHotkeys();
        }

        /// <summary>
        /// A right click selects the row under the mouse before the list's context menu opens, so
        /// the menu acts on that row.
        /// </summary>
        private void List_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            var list = (DataGridView)sender;
            int row = list.HitTest(e.X, e.Y).RowIndex;
            if (row >= 0 && !list.Rows[row].Selected)
            {
                list.ClearSelection();
                list.Rows[row].Selected = true;
            }
        }

        private void tsiDelete_Click(object sender, EventArgs e)
        {
            using (Log.InfoCall("tsiDelete_Click"))
            {
                Control list = ctxDelete.SourceControl;
                if (list == dgvFiles)
                {
                    foreach (DataGridViewRow row in dgvFiles.SelectedRows)
                        dgvFiles.Rows.Remove(row);
                }
                else if (list == dgvMakros)
                {
                    foreach (int index in dgvMakros.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderByDescending(i => i))
                        Macros.RemoveAt(index);
                    MacrosChangedEvent?.Invoke();
                }
                else if (list == dgvMakroSteps && dgvMakros.SelectedRows.Count == 1)
                {
                    int macro = dgvMakros.SelectedRows[0].Index;
                    foreach (int index in dgvMakroSteps.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderByDescending(i => i))
                        Macros[macro].Steps.RemoveAt(index);
                    MacrosChangedEvent?.Invoke();
                    dgvMakros.Rows[macro].Selected = true;
                    dgvMakros_RowEnter(dgvMakros, new DataGridViewCellEventArgs(0, macro));
                }
            }
        }

        private void tsiDeleteAll_Click(object sender, EventArgs e)
        {
            using (Log.InfoCall("tsiDeleteAll_Click"))
            {
                Control list = ctxDelete.SourceControl;
                if (list == dgvFiles)
                {
                    dgvFiles.Rows.Clear();
                }
                else if (list == dgvMakros)
                {
                    Macros.Clear();
                    MacrosChangedEvent?.Invoke();
                }
                else if (list == dgvMakroSteps && dgvMakros.SelectedRows.Count == 1)
                {
                    int macro = dgvMakros.SelectedRows[0].Index;
                    Macros[macro].Steps.Clear();
                    MacrosChangedEvent?.Invoke();
                    dgvMakros.Rows[macro].Selected = true;
                    dgvMakros_RowEnter(dgvMakros, new DataGridViewCellEventArgs(0, macro));
                }
            }
        }

        private void HKC_HotkeyPressed(object sender, KeyEventArgs e)
        {
            using (Log.InfoCall("HKC_HotkeyPressed"))
            {
                Keys key = e.KeyData;
                Log.Info("Hotkey: " + KeyConv.ConvertToString(key));
                if (key == Keys.None)
                    return;

                if (key == Functions.KeyPlayPause) btnPlayPause.PerformClick();
                else if (key == Functions.KeySeekerBackward) btnSeekerBackward.PerformClick();
                else if (key == Functions.KeySeekerForward) btnSeekerForward.PerformClick();
                else if (key == Functions.KeySecondsBackward) btnSecondsBackward.PerformClick();
                else if (key == Functions.KeySecondsForward) btnSecondsForward.PerformClick();
                else if (key == Functions.KeySetCurrentFrom) btnSetCurrentFrom.PerformClick();
                else if (key == Functions.KeySetCurrentTo) btnSetCurrentTo.PerformClick();
                else if (key == Functions.KeySetCurrentPosition)
                {
                    // First press sets From, the second sets To and adds the cut.
                    if (trbTrackbar.StartFrame == -1)
                    {
                        btnSetCurrentFrom.PerformClick();
                    }
                    else
                    {
                        btnSetCurrentTo.PerformClick();
                        btnAddCut.PerformClick();
                    }
                }
                else if (key == Functions.KeySplitScreen) chkSplitVideo.Checked = !chkSplitVideo.Checked;
                else if (key == Functions.KeyPauseMusik) chkPauseMusicMain.Checked = !chkPauseMusicMain.Checked;
                else if (key == Functions.KeyCheckOnTheFly) chkCheckCuts.Checked = !chkCheckCuts.Checked;
                else if (key == Functions.KeyCut) mnuMainCutlistCut.PerformClick();
                else if (key == Functions.KeyCutInSingleClips) mnuMainCutlistCutToSingleClips.PerformClick();
                else if (key == Functions.KeyJumpCutForward) JumpCutForward();
                else if (key == Functions.KeyJumpCutBackward) JumpCutBackward();
                else if (key == Functions.KeyJumpKeyframeForward) JumpToKeyframeForward();
                else if (key == Functions.KeyJumpKeyframeBackward) JumpToKeyframeBackward();
                else if (key == Functions.KeyDownloadCutlist) mnuMainCutlistDownload.PerformClick();
                else if (key == Functions.KeyUploadCutlist) mnuMainCutlistUpload.PerformClick();
                else if (key == Functions.KeyRateCutlist) mnuMainCutlistRating.PerformClick();
                else if (key == Functions.KeyCheckCuts) mnuMainCutlistCheckCuts.PerformClick();
                else if (key == Functions.KeyCheckThisCut) mnuMainCutlistCheckThisCut.PerformClick();
                else if (key == Functions.KeyOpenVideo) mnuMainFileOpenCut.PerformClick();
                else if (key == Functions.KeyOpenCutlist) mnuMainCutlistOpen.PerformClick();
                else if (key == Functions.KeySaveCutlist) mnuMainCutlistSave.PerformClick();
                else if (key == Functions.KeyCloseVideo) mnuMainFileClose.PerformClick();
                else if (key == Functions.KeyAddCut) btnAddCut.PerformClick();
                else if (key == Functions.KeyDeleteCut) btnDeleteCut.PerformClick();
                else if (key == Functions.KeyReplaceCut) btnReplaceCut.PerformClick();
                else if (key == Functions.KeyCutlistInfo) mnuMainCutlistInfo.PerformClick();
                else if (key == Functions.KeyCloseWindow) Close();
                else if (key == Functions.KeySearchVideoOnline) tsbSearchTmdb.PerformClick();
                else if (key == Functions.KeyFrameStepOnClickForward) gotoFrame(trbTrackbar.CurrentFrame + trbTrackbar.OnClickFrames);
                else if (key == Functions.KeyFrameStepOnClickBackward) gotoFrame(trbTrackbar.CurrentFrame - trbTrackbar.OnClickFrames);
                else if (key == Functions.KeyFrameStepOnScrollForward) gotoFrame(trbTrackbar.CurrentFrame + trbTrackbar.OnMousewheelFrames);
                else if (key == Functions.KeyFrameStepOnScrollBackward) gotoFrame(trbTrackbar.CurrentFrame - trbTrackbar.OnMousewheelFrames);
                else if (key == Functions.KeyFrameStepOnScrollStrgForward) gotoFrame(trbTrackbar.CurrentFrame + trbTrackbar.OnMousewheelWithCtrlFrames);
                else if (key == Functions.KeyFrameStepOnScrollStrgBackward) gotoFrame(trbTrackbar.CurrentFrame - trbTrackbar.OnMousewheelWithCtrlFrames);
                else if (key == Functions.KeyFrameStepOnScrollStrgShiftForward) gotoFrame(trbTrackbar.CurrentFrame + trbTrackbar.OnMousewheelWithCtrlShiftFrames);
                else if (key == Functions.KeyFrameStepOnScrollStrgShiftBackward) gotoFrame(trbTrackbar.CurrentFrame - trbTrackbar.OnMousewheelWithCtrlShiftFrames);
                else if (key == Functions.KeyFrameStepOnMouseMoveForward) gotoFrame(trbTrackbar.CurrentFrame + trbTrackbar.OnMousemoveFrames);
                else if (key == Functions.KeyFrameStepOnMouseMoveBackward) gotoFrame(trbTrackbar.CurrentFrame - trbTrackbar.OnMousemoveFrames);
                else if (key == Functions.KeyFrameStepOnArrowForward) gotoFrame(trbTrackbar.CurrentFrame + trbTrackbar.OnArrowKeyFrames);
                else if (key == Functions.KeyFrameStepOnArrowBackward) gotoFrame(trbTrackbar.CurrentFrame - trbTrackbar.OnArrowKeyFrames);
            }
        }

        #endregion

        #region Toolbar

        private void tsbCutOpenVideo_Click(object sender, EventArgs e) { mnuMainFileOpenCut_Click(sender, e); }
        private void tsbCutOpenCutlist_Click(object sender, EventArgs e) { mnuMainCutlistOpen_Click(sender, e); }
        private void tsbCutSaveCutlist_Click(object sender, EventArgs e) { mnuMainCutlistSave_Click(sender, e); }
        private void tsbCutDownloadCutlist_Click(object sender, EventArgs e) { mnuMainCutlistDownload_Click(sender, e); }
        private void tsbCutUploadCutlist_Click(object sender, EventArgs e) { mnuMainCutlistUpload_Click(sender, e); }
        private void tsbCutCutlistInfo_Click(object sender, EventArgs e) { mnuMainCutlistInfo_Click(sender, e); }
        private void tsbCutRateCutlist_Click(object sender, EventArgs e) { mnuMainCutlistRating_Click(sender, e); }
        private void tsbCutCut_Click(object sender, EventArgs e) { mnuMainCutlistCut_Click(sender, e); }
        private void tsbCutCheckCuts_Click(object sender, EventArgs e) { mnuMainCutlistCheckCuts_Click(sender, e); }
        private void tsbCutCheckThisCut_Click(object sender, EventArgs e) { mnuMainCutlistCheckThisCut_Click(sender, e); }
        private void tsbBatchOpen_Click(object sender, EventArgs e) { mnuMainFileOpenBatch_Click(sender, e); }
        private void tsbBatchLoadList_Click(object sender, EventArgs e) { mnuMainBatchLoadList_Click(sender, e); }
        private void tsbBatchStart_Click(object sender, EventArgs e) { mnuMainBatchStart_Click(sender, e); }
        private void tsbBatchStop_Click(object sender, EventArgs e) { mnuMainBatchStop_Click(sender, e); }
        private void tsbRenameOpen_Click(object sender, EventArgs e) { mnuMainFileOpenRename_Click(sender, e); }
        private void tsbRenameRename_Click(object sender, EventArgs e) { mnuMainRenameStart_Click(sender, e); }
        private void tsbRenameSaveSeriesPattern_Click(object sender, EventArgs e) { mnuMainRenameSaveSeriesPattern_Click(sender, e); }

        private void tsbRenameMakros_Click(object sender, EventArgs e)
        {
            tsbRenameMakros.ShowDropDown();
        }

        /// <summary>
        /// The macro itself is started by ctxMakros_ItemClicked, the drop-down's own handler; here
        /// the drop-down is only closed before the macro's messages can appear.
        /// </summary>
        private void tsbRenameMakros_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Log.Info("Macro chosen: " + e.ClickedItem.Text);
            tsbRenameMakros.HideDropDown();
        }

        #endregion

        #region Menu

        private void mnuMainOpenVideoFolder_Click(object sender, EventArgs e)
        {
            if (Video != null)
            {
                Functions.OpenWithShell(Video.PathToFolder);
            }
        }

        private void mnuMainHelpTipps_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmHelp_Shortcuts.Show();
        }

        private void mnuMainHelpChangelog_Click(object sender, EventArgs e)
        {
            Functions.OpenWithShell("http://versioncheck.example/?do=changelog");
        }

        private void mnuMainHelpAbout_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.frmAbout.ShowDialog(this);
        }

        private void mnuMainDonate_Click(object sender, EventArgs e)
        {
            Functions.OpenWithShell("http://versioncheck.example/?do=donate");
        }

        private void mnuMainDevRaiseError_Click(object sender, EventArgs e)
        {
            throw new CutanaException("Testfehler aus dem Developer-Menü");
        }

        private void mnuMainDevStartPostCutScript_Click(object sender, EventArgs e)
        {
            using (Log.InfoCall("mnuMainDevStartPostCutScript_Click"))
            {
                string script = My.MyProject.Forms.frmSettings.txtPostScriptPath.Text;
                if (script == "")
                {
                    MessageBox.Show("Bitte geben Sie in den Einstellungen ein Skript für nach dem Schneiden an.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The cut code joins the path with backslashes; the script gets this system's separator.
                Process.Start(script, Video != null && Video.HasCuttedVideo ? "\"" + Video.CuttedVideoPath.Replace('\\', DIRSEP) + "\"" : "");
            }
        }

        #endregion
    }
}
