/*
 * Holds the main form's menu handlers and the background worker that identifies files for
 * renaming. The File, Batch, Renamer and Cutlist menus open videos, batch lists and files to
 * rename, start or stop batch operations, move renamed entries on disk, save naming patterns, and
 * download, upload, edit, rate or open cutlists. For renaming, bgwRenamerOpen_DoWork identifies
 * each file on the worker thread. ProgressChanged then appends each result to RenameEntries and
 * redraws the output, and mnuMainRenameStart_Click later moves every entry to its Output path. The
 * handlers share the form's Video, RenameEntries, progress bar and window title, and they read and
 * write folder paths through Functions.Settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using TracerX;
using System.Media;
using System.Runtime.CompilerServices;
using Cutana.Errors;

namespace Cutana
{
    partial class frmMain
    {
        #region Gespeicherte Spaltenbreite für die Rename-Serie

        /// <summary>
        /// Stores each renamer column width under its column name, plus their total under Sum. It
        /// does this only after the form has been shown and only while the RenameOTR category row
        /// is selected, so widths from other category layouts never overwrite the series widths.
        /// </summary>
        private void SaveSeriesColWidth()
        {
            // Reads SelectedRows[0], so a category row must be selected whenever MainFormShown is
            // true.
            if (MainFormShown && dgvCategory.SelectedRows[0].Index == (int)Functions.dgvRenamerCategory.RenameOTR)
            {
                var SummarizedWidth = 0;

                foreach (DataGridViewColumn col in dgvRename.Columns)
                {
                    Cutana.Functions.Settings.SetValue("config/Renamer/SeriesColWidth/" + col.Name, col.Width.ToString());
                    SummarizedWidth = SummarizedWidth + col.Width;
                }

                Cutana.Functions.Settings.SetValue("config/Renamer/SeriesColWidth/Sum", SummarizedWidth.ToString());
            }
        }

        #endregion

        #region BackgroundWorker - Renamer: Öffnen der Dateien

        /// <summary>
        /// Runs on the worker thread and touches no controls; each identified file is handed to
        /// ProgressChanged through ReportProgress.
        /// </summary>
        private void bgwRenamerOpen_DoWork(object sender, DoWorkEventArgs e)
        {
            TracerX.Logger.ThreadName = "T_RenameOpen";
			using(Log.InfoCall("bgwRenamerOpen_DoWork"))
			{
				// The argument must be a List<string> of paths; an empty list reports nothing, so
				// only RunWorkerCompleted runs.
				var Files = (List<string>)e.Argument;

				for(int i = 0; i <= Files.Count - 1; i++)
				{
					OTRFile OtrFile = null;
					// Up to two attempts per file. A file with neither episode numbers nor a title
					// keeps its fresh OTRFile and stops after the first pass. A lookup that
					// returns null is retried once, and if the second try is also null, null is
					// what gets reported.
					for(int j = 0; j <= 1; j++)
					{
						//Identifizieren
						OtrFile = new OTRFile(Files[i]);

						// Episode numbers mark the file as a TV episode for the TMDb show lookup;
						// otherwise a non-empty title sends it to the movie lookup.
						if(OtrFile.EpisodeNumber.Count != 0)
						{
							OtrFile = getOtrFileWithTmdbTvShowInformation(OtrFile);
						}
						else if(!string.IsNullOrEmpty(OtrFile.Title))
						{
							OtrFile = getOtrFileWithTmdbMovieInformation(OtrFile);
						}

						if(OtrFile != null)
							break;
					}

					// Percent after file i is 100 / Count * (i + 1), rounded; with 3 files the
					// reports are 33, 67 and 100, so the last file always reports 100.
					bgwRenamerOpen.ReportProgress((int)Math.Round((100d / Files.Count) * (i + 1)), OtrFile);
				}
			}
        }

		/// <summary>
		/// Runs on the thread that started the worker, so it may update RenameEntries and the
		/// controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void bgwRenamerOpen_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            using(Log.InfoCall("bgwRenamerOpen_ProgressChanged")) 
			{
				int ProgressPercentage = e.ProgressPercentage;
				OTRFile OtrFile = (OTRFile)e.UserState;

				RenameEntries.Add(OtrFile);
				// The output grid is rebuilt for whichever renamer category is selected now, so a
				// selected row is required here.
				RenamerUpdateOutput((Functions.dgvRenamerCategory)dgvCategory.SelectedRows[0].Index);

                if(RenameEntriesChangedEvent != null)
                    RenameEntriesChangedEvent();

				pgbProgress.Value = ProgressPercentage;

				// The percentage goes into the window title only when the first tab is not shown,
				// because the progress bar stays visible for that tab.
				if(tabContainer.SelectedIndex != 0)
					Text = ProgressPercentage + "% " + My.MyProject.Application.Info.Title;
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void bgwRenamerOpen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using(Log.InfoCall("bgwRenamerOpen_Completed")) 
			{
				// Resets the progress bar, and the title if a percentage was shown there, once all
				// files have been reported or the worker has ended.
				pgbProgress.Value = 0;

				if(tabContainer.SelectedIndex != 0)
					Text = My.MyProject.Application.Info.Title;
			}
        }

        #endregion

        #region Menü - Datei

        /// <summary>
        /// Opens one video for cutting; the dialog starts in LastOpenPath, which this handler reads
        /// but does not update.
        /// </summary>
        private void mnuMainFileOpenCut_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainFileOpenCut_Click")) 
			{
			
				using(OpenFileDialog dlgOpenFile = new OpenFileDialog())
				{
					dlgOpenFile.AddExtension = true;
					dlgOpenFile.CheckFileExists = true;
					dlgOpenFile.Multiselect = false;
					dlgOpenFile.InitialDirectory = Functions.Settings.getValue("config/Settings/LastOpenPath", "");
					dlgOpenFile.Filter = "All supported video files (*.avi; *.mp4; *.m4v; *.mp4v; *.wmv; *.divx)|*.avi; *.mp4; *.m4v; *.mp4v; *.wmv; *.divx|Avi files (*.avi)|*.avi|Mp4 files (*.mp4; *.m4v; *.mp4v)|*.mp4; *.m4v; *.mp4v|Windows Media (*.wmv)|*.wmv|DivX (*.divx)|*.divx";
					
					if(dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						CutOpenVideo(dlgOpenFile.FileName);
					}
				}
			}
        }

        /// <summary>
        /// Passes every selected cutlist or video file to BatchOpenFiles, then stores the folder of
        /// the first selected file as the next starting VideoFolder.
        /// </summary>
        private void mnuMainFileOpenBatch_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainFileOpenBatch_Click")) 
			{
			
				using(OpenFileDialog dlgOpenFile = new OpenFileDialog())
				{
					dlgOpenFile.AddExtension = true;
					dlgOpenFile.CheckFileExists = true;
					dlgOpenFile.Multiselect = true;
					dlgOpenFile.InitialDirectory = Functions.Settings.getValue("config/Settings/VideoFolder", "");
					dlgOpenFile.Filter = "All supported files (*.cutlist; *.avi; *.mp4; *.m4v; *.mp4v; *.wmv; *.divx)|*.cutlist; *.avi; *.mp4; *.m4v; *.mp4v; *.wmv; *.divx|Cutlist (*.cutlist)|*.cutlist|Avi files (*.avi)|*.avi|Mp4 files (*.mp4; *.m4v; *.mp4v)|*.mp4; *.m4v; *.mp4v|Windows Media (*.wmv)|*.wmv|DivX (*.divx)|*.divx";
					if(dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						//BatchList
						BatchOpenFiles(dlgOpenFile.FileNames.ToList());
						Functions.Settings.SetValue("config/Settings/VideoFolder", Path.GetDirectoryName(dlgOpenFile.FileName));
					}
				}
			}
        }

        /// <summary>
        /// Accepts any file type; the selected paths go to RenameOpenFiles, and their folder
        /// becomes the new LastOpenPath shared with the cut and cutlist dialogs.
        /// </summary>
        private void mnuMainFileOpenRename_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainFileOpenRename_Click")) 
			{
			
				using(OpenFileDialog dlgOpenFile = new OpenFileDialog())
				{
					dlgOpenFile.AddExtension = true;
					dlgOpenFile.CheckFileExists = true;
					dlgOpenFile.Multiselect = true;
					dlgOpenFile.InitialDirectory = Functions.Settings.getValue("config/Settings/LastOpenPath", "");
					dlgOpenFile.Filter = "All files (*.*)|*.*";
					if(dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						//Rename
						RenameOpenFiles(dlgOpenFile.FileNames.ToList());
						Functions.Settings.SetValue("config/Settings/LastOpenPath", Path.GetDirectoryName(dlgOpenFile.FileName));
					}
				}
			}
        }

        private void mnuMainFileClose_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainFileClose_Click")) 
			{
				DisposeVideo();
			}
        }

        private void mnuMainFileExit_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainFileExit_Click")) 
			{
				Close();
			}
        }

        #endregion

        #region Menü - Springen

        /// <summary>
        /// KeyPress fires before the text changes, so each branch builds the text the box would
        /// hold and jumps there at once. It always assumes the key acts at the end of the text,
        /// whatever the caret position. Setting Handled drops the key: any key without a video, any
        /// non-digit other than backspace, backspace on an empty box, and digits that would reach
        /// trbTrackbar.Maximum or beyond.
        /// </summary>
        private void mnuMainGoGotoFrame_KeyPress(object sender, KeyPressEventArgs e)
        {
            var gotoFrame = (ToolStripTextBox)sender;

            if(Video != null)
            {
                if(!char.IsDigit(e.KeyChar))
                {
                    // Character 8 is backspace; it is the only non-digit allowed through.
                    if(!e.KeyChar.Equals(Convert.ToChar(8)))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if(gotoFrame.Text != "")
                        {
                            // The frame is the text minus its last character. For example, "125"
                            // becomes frame 12 if that is below Maximum; if nothing is left, the
                            // frame becomes 0.
                            if(gotoFrame.Text.Substring(0, gotoFrame.TextLength - 1) != "")
                            {
                                if(Convert.ToInt32(gotoFrame.Text.Substring(0, gotoFrame.TextLength - 1)) < trbTrackbar.Maximum)
                                {
                                    trbTrackbar.CurrentFrame = Convert.ToInt32(gotoFrame.Text.Substring(0, gotoFrame.TextLength - 1));
                                    // Moves the video to the new trackbar frame, then calls the
                                    // ValueChanged handler directly so the rest of the form
                                    // updates as if the trackbar had moved.
                                    Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                                    trbTrackbar_ValueChanged(sender, new EventArgs());
                                }
                            }
                            else
                            {
                                trbTrackbar.CurrentFrame = 0;
                                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                                trbTrackbar_ValueChanged(sender, new EventArgs());
                            }
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
                else if(Convert.ToInt32(gotoFrame.Text + Convert.ToString(e.KeyChar)) < trbTrackbar.Maximum)
                {
                    trbTrackbar.CurrentFrame = Convert.ToInt32(gotoFrame.Text + Convert.ToString(e.KeyChar));
                    Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                    trbTrackbar_ValueChanged(sender, new EventArgs());
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the caption shown in the box so typed digits start from an empty text.
        /// </summary>
        private void GotoFrameToolStripMenuItem_GotFocus(object sender, EventArgs e)
        {
            var gotoFrame = (ToolStripTextBox)sender;
            gotoFrame.Text = "";
        }

        /// <summary>
        /// Puts back the localized "Goto frame" caption once the box loses focus.
        /// </summary>
        private void GotoFrameToolStripMenuItem_LostFocus(object sender, EventArgs e)
        {
            var gotoFrame = (ToolStripTextBox)sender;
            gotoFrame.Text = Cutana.Functions.Language.getValue("language/MainForm/Menu/Go/GotoFrame", "Goto frame");
        }

        #endregion

        #region Menü - Batch Operation

        /// <summary>
        /// Lists the batch folder set on the settings form and opens its files as a batch; with no
        /// folder set it shows an error and stops.
        /// </summary>
        private void mnuMainBatchLoadList_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainBatchLoadList_Click")) 
			{
				if(Cutana.My.MyProject.Forms.frmSettings.txtBatchFolder.Text == string.Empty)
				{
					Functions.ErrMsgBatchFolderNotSet();
					return;
				}

				string WorkingPath = Cutana.My.MyProject.Forms.frmSettings.txtBatchFolder.Text;
				// A trailing backslash is added so the path names a folder for GetFiles.
				if(!WorkingPath.EndsWith("\\"))
				{
					WorkingPath = WorkingPath + "\\";
				}

				// A folder that does not exist yet is created, so GetFiles returns an empty list
				// instead of failing.
				if(!Directory.Exists(WorkingPath))
				{
					Directory.CreateDirectory(WorkingPath);
				}

				// GetFiles returns only files directly in the folder, not those in subfolders.
				var Files = Directory.GetFiles(WorkingPath);
				
				//BatchList
				BatchOpenFiles(Files.ToList());
			}
        }

        /// <summary>
        /// Runs the operation stored in the batch button's Tag; with no operation chosen, it opens
        /// the choice menu under the button instead.
        /// </summary>
        private void mnuMainBatchStart_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainBatchStart_Click")) 
			{
				if(!Equals(btnChooseBatchOperation.Tag, Functions.BatchOperation.NotChosen) &&
				!Equals(btnChooseBatchOperation.Tag, Functions.BatchOperation.CutlistDownload) &&
				!Equals(btnChooseBatchOperation.Tag, Functions.BatchOperation.CutlistUpload))
				{
					BatchOperationWorking = true; //Fortschrittbalken wird nicht bei Cutlist* aktiv!
				}

				var batchOperation = btnChooseBatchOperation.Tag;

				// An error in the operation reaches the error report; the menus, disabled while the
				// batch works, are enabled again first.
				try
				{
					if(Equals(batchOperation, Functions.BatchOperation.NotChosen))
					{
						ctxBatch.Show(btnChooseBatchOperation, new Point(0, btnChooseBatchOperation.Height));
					}
					else if(Equals(batchOperation, Functions.BatchOperation.Demux))
					{
						SaveAudio(Functions.SaveAudioMethod.Demux);
					}
					else if(Equals(batchOperation, Functions.BatchOperation.SaveWAV))
					{
						SaveAudio(Functions.SaveAudioMethod.SaveWAV);
					}
					else if(Equals(batchOperation, Functions.BatchOperation.SaveUncompressedWAV))
					{
						SaveAudio(Functions.SaveAudioMethod.SaveUncompressedWAV);
					}
					else if(Equals(batchOperation, Functions.BatchOperation.Mux))
					{
						MuxAudio();
					}
					else if(Equals(batchOperation, Functions.BatchOperation.Cut))
					{
						Cut(Functions.BatchMode.BatchOperation);
					}
					else if(Equals(batchOperation, Functions.BatchOperation.CheckCuts))
					{
						BatchCheckCuts();
					}
					else if(Equals(batchOperation, Functions.BatchOperation.CutlistDownload))
					{
						BatchCutlistDownload(Functions.BatchMode.BatchOperation);
					}
					else if(Equals(batchOperation, Functions.BatchOperation.CutlistUpload))
					{
						BatchCutlistUpload(Functions.BatchMode.BatchOperation);
					}
				}
				catch
				{
					BatchOperationWorking = false;
					throw;
				}

				// The system exclamation sound plays asynchronously after any branch that returns
				// normally, including the NotChosen branch, which only opens the menu.
				if(Cutana.My.MyProject.Forms.frmSettings.chkPlaySound.Checked)
				{
					Functions.PlaySound("SystemExclamation", System.UIntPtr.Zero, (int)(Functions.SoundFlags.SND_ALIAS | Functions.SoundFlags.SND_ASYNC));
				}
			}
        }

        /// <summary>
        /// Kills both external processes. Each Kill has its own try so that a failure on the first
        /// still lets the second run. StopBatchOperation is set only after a Kill succeeds.
        /// </summary>
        private void mnuMainBatchStop_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainBatchStop_Click")) 
			{
				try
				{
					VDubMod.Kill();
					StopBatchOperation = true;
				}
				catch(Exception) { }

				try
				{
					VirtualDubProcess.Kill();
					StopBatchOperation = true;
				}
				catch(Exception) { }
			}
        }

        #endregion

        #region Menü - Umbenennen

        /// <summary>
        /// Moves every queued entry to its Output name, collects the entries that fail, and reports
        /// them together at the end.
        /// </summary>
        private void mnuMainRenameStart_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainRenameStart_Click")) 
			{
				var ErrorFiles = new List<string>();  //Files which failed to be renamed 

				Log.Info(RenameEntries.Count.ToString() + " file(s) in queue to rename.");
				for(int i = 0; i <= RenameEntries.Count - 1; i++)
				{
					Log.Info("File " + Convert.ToString(i + 1) + " outputs: " + RenameEntries[i].Output);
					
					// upfolders is the count that Output's Count method returns for this marker
					// string; each pass of the loop below drops one trailing folder from the
					// entry's directory.
					int upfolders = RenameEntries[i].Output.Count("\\.\\.\\" + System.IO.Path.DirectorySeparatorChar);

					Log.Info("Please go " + (upfolders) + "folder up.");

					// The new path is built from the entry's current folder, not from the folder
					// of the selected files.
					var NewPath = Path.GetDirectoryName(RenameEntries[i].Path);

					Log.Info("Building new path: " + NewPath);

					// Each step cuts the path at its last separator. Markers beyond the root
					// stay at the root, as ".." does there.
					for(int x = 0; x <= upfolders - 1 && NewPath.LastIndexOf(Path.DirectorySeparatorChar) >= 0; x++)
						NewPath = NewPath.Substring(0, NewPath.LastIndexOf(Path.DirectorySeparatorChar));

					// Example: with Path C:\A\B\f.avi and upfolders 1, the loop leaves C:\A.
					// Output "..\New\x.avi" loses its "..\" and gives C:\A\New\x.avi; the next
					// line collapses any doubled separator.
					NewPath = NewPath + Path.DirectorySeparatorChar + RenameEntries[i].Output.Replace(".."+Path.DirectorySeparatorChar,"");
					NewPath = NewPath.Replace(Path.DirectorySeparatorChar.ToString() + Path.DirectorySeparatorChar, Path.DirectorySeparatorChar.ToString());

					Log.Info("Finished building new path: " + NewPath);
                    
					// The target folder is created first because File.Move and Directory.Move need
					// it to exist.
					if(!Directory.Exists(Path.GetDirectoryName(NewPath)))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(NewPath));
					}

					try
					{
						// An existing file is moved with File.Move; anything else is taken to be a
						// folder and moved with Directory.Move.
						if(File.Exists(RenameEntries[i].Path))
						{
							File.Move(RenameEntries[i].Path, NewPath);
						}
						else
						{
							Directory.Move(RenameEntries[i].Path, NewPath);
						}

						// After a move succeeds, the entry's path parts are refreshed from the new
						// path, and Output is reset to the new file name so a second run keeps the
						// name.
						RenameEntries[i].Path = NewPath;
						RenameEntries[i].Filename = Path.GetFileName(NewPath);
						RenameEntries[i].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(NewPath);
						RenameEntries[i].Extension = Path.GetExtension(NewPath);

						RenameEntries[i].Output = RenameEntries[i].Filename;										
					}
					catch (Exception ex)
					{
						// A failed entry keeps its old path and output and is listed in the
						// message; the loop goes on with the next entry.
						Log.Error("Failed to rename. Path: " + RenameEntries[i].Path);
						Log.Error("Error msg: " + ex.Message);
						ErrorFiles.Add(RenameEntries[i].Path);
					}
					// Progress uses the same rounded 100 / Count * (i + 1) formula as the open
					// worker.
					pgbProgress.Value = (int)Math.Round((100d / RenameEntries.Count) * (i + 1));
				}

				if(ErrorFiles.Count > 0)
				{
					var errMsg = string.Empty;
					// The German message switches between one file and several; all failed paths
					// follow it, one per line.
					if(ErrorFiles.Count == 1)
					{
						errMsg = "Das Umbenennen ist bei folgender Datei fehlgeschlagen." + Environment.NewLine + "Möglicherweise war die Datei von einem anderem Programm in Benutzung." + Environment.NewLine;
					}
					else
					{
						errMsg = "Das Umbenennen ist bei folgenden Dateien fehlgeschlagen." + Environment.NewLine + "Möglicherweise waren die Dateien von einem anderem Programm in Benutzung." + Environment.NewLine;
					}

					for(int i = 0; i <= ErrorFiles.Count - 1; i++)
					{
						errMsg = errMsg + Environment.NewLine + ErrorFiles[i];
					}

					MessageBox.Show(errMsg, "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

				pgbProgress.Value = 0;

				// RenameEntriesChangedEvent is raised only when the first tab is not shown.
				if(tabContainer.SelectedIndex != 0)
				{
					if(RenameEntriesChangedEvent != null)
						RenameEntriesChangedEvent();
				}
			}
        }

		/// <summary>
		/// Adds the typed pattern under the typed name, keeps the list sorted and notifies
		/// listeners; both fields must be filled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void mnuMainRenameSaveSeriesPattern_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainRenameSaveSeriesPattern_Click")) 
			{
				if(!txtRenamerOTRPattern.Text.Equals(string.Empty) && !txtRenamerOTRPatternName.Text.Equals(string.Empty))
				{
					for(int i = 0; i <= OTRPatterns.Count - 1; i++)
					{
						// Names are compared ordinally, so the check is case-sensitive: "Serie"
						// and "serie" can both exist.
						if(string.CompareOrdinal(OTRPatterns[i].Name, txtRenamerOTRPatternName.Text) == 0)
						{
							MessageBox.Show("Ein Muster mit dem selben Namen ist bereits vorhanden.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return;
						}
					}

					OTRPatterns.Add(new OtrPattern
					{
						Name = txtRenamerOTRPatternName.Text,
						Pattern = txtRenamerOTRPattern.Text
					});

					// The list is sorted by OtrPattern's own comparison before listeners are told
					// of the change.
					OTRPatterns.Sort();

					if(OTRPatternsChangedEvent != null)
					{
						OTRPatternsChangedEvent();
					}
				}
				else
				{
					MessageBox.Show("Bitte geben Sie einen Namen sowie das Muster ein.", My.MyProject.Application.Info.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}

			}
        }
        #endregion

        #region Menü - Cutlist

        /// <summary>
        /// Works only with a loaded video; the cutlist window opens only when CutlistDownload
        /// returns true, and it opens with no row selected.
        /// </summary>
        private void mnuMainCutlistDownload_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainCutlistDownload_Click")) 
			{
				if(Video != null)
				{
					if(CutlistDownload(Functions.BatchMode.SingleFile))
					{
						Cutana.My.MyProject.Forms.frmCutlists.Show();
						Cutana.My.MyProject.Forms.frmCutlists.dgvCutlists.ClearSelection();
					}
				}

			}
        }

        /// <summary>
        /// Needs a loaded video and at least one cut. It saves the cuts as a cutlist file, attaches
        /// that file to the video and uploads it. A wait cursor and marquee bar are shown
        /// meanwhile, and each exit path after that point sets them back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void mnuMainCutlistUpload_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainCutlistUpload_Click")) 
			{
            
				if(Video != null)
				{
					if(dgvCuts.RowCount > 0)
					{
						//Cursor 
						Cursor = Cursors.WaitCursor;
						pgbProgress.Style = ProgressBarStyle.Marquee;

						// By default the cutlist sits next to the video, named after the video
						// without its extension; with the folder-structure option it goes into the
						// cutlist folder from settings instead.
						string CutlistPath = Video.PathToFolder + "\\" + Video.FilenameWithoutExtension + ".cutlist";

						//Ordnerstruktur
						if(Cutana.My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
						{
							string WorkingPath = Cutana.My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
							if(!WorkingPath.EndsWith("\\"))
							{
								WorkingPath = WorkingPath + "\\";
							}

							if(!Directory.Exists(WorkingPath))
							{
								Directory.CreateDirectory(WorkingPath);
							}

							CutlistPath = WorkingPath + Video.FilenameWithoutExtension + ".cutlist";
						}

						//If changed then delete the existing file.. if choosen by user
						bool DeleteExistingFile = false;
						// An existing file is replaced silently when the always-save option is on;
						// otherwise the user must agree, and a refusal ends the upload before the
						// info dialog opens.
						if(File.Exists(CutlistPath))
						{
							if(Cutana.My.MyProject.Forms.frmSettings.chkAlwaysSaveChangesInCutlist.Checked)
							{
								DeleteExistingFile = true;
							}
							else
							{
								if(!Cutana.Functions.ErrMsgOverrideFile(CutlistPath))
								{
									Cursor = Cursors.Default;
									pgbProgress.Style = ProgressBarStyle.Continuous;
									return;
								}
								else
								{
									DeleteExistingFile = true;
								}
							}
						}
                  
						//Cutlist Info
						if(Cutana.My.MyProject.Forms.frmCutlistInfo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							// The old file is deleted only after the info dialog is confirmed, so
							// cancelling that dialog leaves it in place.
							if(DeleteExistingFile)
							{
								File.Delete(CutlistPath);
							}

							Functions.SaveCutlist(true, CutlistPath);

							// The saved file is reloaded as the video's cutlist and named in the
							// title before CutlistUpload runs.
							Video.Cutlist = new Cutlist(CutlistPath);
							Text = Cutana.My.MyProject.Application.Info.Title + " [" + Video.Filename + "] [" + Video.Cutlist.Filename + "]";

							//Upload Cutlist
							CutlistUpload(Functions.BatchMode.SingleFile);
						}

						//Cursor 
						Cursor = Cursors.Default;
						pgbProgress.Style = ProgressBarStyle.Continuous;
					}
				}
			}
        }

        /// <summary>
        /// Saves the info dialog's changes to the video's current cutlist file, or to a new file
        /// next to the video if it has none yet.
        /// </summary>
        private void mnuMainCutlistInfo_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainCutlistInfo_Click")) 
			{
				if(Video != null)
				{
					if(Cutana.My.MyProject.Forms.frmCutlistInfo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						if(Video.HasCutlist)
						{
							Cutana.Functions.SaveCutlist(true, Video.Cutlist.Path);
						}
						else
						{
							Cutana.Functions.SaveCutlist(true, Video.PathToFolder + "\\" + Video.FilenameWithoutExtension + ".cutlist");
						}

					}
				}
			}
        }

        /// <summary>
        /// Rating needs a video that already has a cutlist; CutlistRated is set only after the
        /// dialog is confirmed and RateCutlist has returned.
        /// </summary>
        private void mnuMainCutlistRating_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainCutlistRating_Click")) 
			{
				if(Video != null)
				{
					if(Video.HasCutlist)
					{
						if(Cutana.My.MyProject.Forms.frmCutlistRating.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							RateCutlist();
							CutlistRated = true;
						}

					}
				}
			}
        }

		/// <summary>
		/// Lets the user deal with unsaved changes first, even when no video is loaded, then
		/// attaches the chosen cutlist to the current video.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void mnuMainCutlistOpen_Click(object sender, EventArgs e)
        {
            using(Log.InfoCall("mnuMainCutlistOpen_Click")) 
			{
				
				CheckUnsavedChanges();

				if(Video != null)
				{
					using(OpenFileDialog dlgOpenFile = new OpenFileDialog())
					{
						dlgOpenFile.AddExtension = true;
						dlgOpenFile.CheckFileExists = true;
						dlgOpenFile.Multiselect = false;
						dlgOpenFile.InitialDirectory = Functions.Settings.getValue("config/Settings/LastOpenPath", "");
						dlgOpenFile.Filter = "Cutlist (*.cutlist)|*.cutlist";
                  
						if(dlgOpenFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							Cursor = Cursors.WaitCursor;
							// Video.Cutlist is replaced and named in the title before LoadCutlist
							// and LoadCutShortcutButtons run, in that order.
							Video.Cutlist = new Cutlist(dlgOpenFile.FileName);
							Text = Cutana.My.MyProject.Application.Info.Title + " [" + Video.Filename + "] [" + Video.Cutlist.Filename + "]";

							LoadCutlist();
							LoadCutShortcutButtons();

							Cursor = Cursors.Default;
						}
					}
				}
			}
        }
        #endregion
    }
}
