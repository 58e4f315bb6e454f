/*
 * Opening and renaming for the main form. BatchOpenFiles sorts dropped or chosen paths into videos
 * and cutlists, fills the file grid with them, and pairs each video with matching audio tracks and
 * a cutlist. The renamer handlers react to drags, category changes and option edits by recomputing
 * the preview through RenamerUpdateOutput and then raising RenameEntriesChangedEvent, which
 * rebuilds dgvRename from RenameEntries. While a macro is being recorded, leaving a category row
 * turns its settings into a step string in MakroActions and then makes the previewed names the new
 * inputs. The macro step buttons reorder Macros and restore the selection after the macro grids
 * have been rebuilt.
 */
using Cutana.My;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using TracerX;

namespace Cutana
{
    internal partial class frmMain : Form
    {
        /// <summary>
        /// Each path is classified by file extension. Videos whose path is already in colPath and
        /// cutlists whose path is already in colCutlistPath are skipped. The remaining files are
        /// then merged into dgvFiles row by row, after which videos that still have no cutlist get
        /// one looked up on disk.
        /// </summary>
        private void BatchOpenFiles(List<string> FilePaths)
        {
            using (Log.InfoCall("BatchOpenFiles"))
            {
                var AddVideos = new List<DirectShow>();
                var AddCutlists = new List<Cutlist>();
                // The Cut tab's video, which the Video field holds again at the end.
                DirectShow CutVideo = Video;

                Cursor = Cursors.WaitCursor;
                var StepCount = 0;
                foreach (var Path in FilePaths)
                {
                    var Filename = System.IO.Path.GetFileName(Path);
                    // Video extensions are checked first, so a name that matches both lists is
                    // treated as a video.
                    if (Filename.EndsWithFromList(Functions.VideoExtensions))
                    {
                        // The form-level Video field is overwritten on each iteration. An
                        // instance not kept in AddVideos is disposed at once, the kept ones at the
                        // end of the method.
                        Video = new DirectShow(Path);

                        if (!dgvFiles.Columns["colPath"].Contains(Video.Path))
                            AddVideos.Add(Video);
                        else
                            Video.Dispose();
                    }
                    else if (Filename.EndsWith(".cutlist"))
                    {
                        Cutlist Cutlist = new Cutlist(Path);
                        if (!dgvFiles.Columns["colCutlistPath"].Contains(Cutlist.Path))
                            AddCutlists.Add(Cutlist);
                    }

                    StepCount += 1;
                    // The bar shows the share of paths handled so far. For example, with 4 paths
                    // the bar reads 75 after the third one (100 / 4 * 3).
                    pgbProgress.Value = (int)Math.Round(100d / FilePaths.Count * StepCount);
                }

                foreach (DirectShow Video in AddVideos)
                {
                    // A video row is matched against the colCutlist column, so a video can land in
                    // the row that a cutlist opened earlier created. Otherwise the video gets a
                    // new row.
                    int RowIndex = dgvFiles.Columns["colCutlist"].GetIndexOf(Video.FilenameWithoutExtension);

                    if (RowIndex == -1)
                    {
                        dgvFiles.Rows.Add();
                        RowIndex = dgvFiles.RowCount - 1;

                        dgvFiles["colFilename", RowIndex].Value = Video.Filename;
                        dgvFiles["colPath", RowIndex].Value = Video.Path;
                    }
                    else
                    {
                        dgvFiles["colFilename", RowIndex].Value = Video.Filename;
                        dgvFiles["colPath", RowIndex].Value = Video.Path;
                    }

                    // Audio tracks are looked for next to the video as name_1 and name_2 plus each
                    // audio extension. For example, Show.avi with ".mp3" looks for Show_1.mp3 and
                    // Show_2.mp3. The loop does not stop at the first hit, so a match for a later
                    // extension overwrites an earlier one in the same row.
                    foreach (var Extension in Functions.AudioExtensions)
                    {
                        if (File.Exists(Video.PathToFolder + @"\" + Video.FilenameWithoutExtension + "_1" + Extension))
                        {
                            dgvFiles["colAudio1", RowIndex].Value = Video.FilenameWithoutExtension + "_1" + Extension;
                            dgvFiles["colAudio1Path", RowIndex].Value = Video.PathToFolder + @"\" + Video.FilenameWithoutExtension + "_1" + Extension;
                        }
                        if (File.Exists(Video.PathToFolder + @"\" + Video.FilenameWithoutExtension + "_2" + Extension))
                        {
                            dgvFiles["colAudio2", RowIndex].Value = Video.FilenameWithoutExtension + "_2" + Extension;
                            dgvFiles["colAudio2Path", RowIndex].Value = Video.PathToFolder + @"\" + Video.FilenameWithoutExtension + "_2" + Extension;
                        }
                    }
                }
                foreach (var Cutlist in AddCutlists)
                {
                    // A cutlist row is matched against colFilename. When it matches, the cutlist
                    // is attached to every video of this batch whose path equals that row's
                    // colPath.
                    int RowIndex = dgvFiles.Columns["colFilename"].GetIndexOf(Cutlist.FilenameWithoutExtension);

                    if (RowIndex == -1)
                    {
                        dgvFiles.Rows.Add();
                        RowIndex = dgvFiles.RowCount - 1;

                        dgvFiles["colCutlist", RowIndex].Value = Cutlist.Filename;
                        dgvFiles["colCutlistPath", RowIndex].Value = Cutlist.Path;
                    }
                    else
                    {
                        foreach (DirectShow Video in AddVideos.Where(v => v.Path == Convert.ToString(dgvFiles["colPath", RowIndex].Value)))
                            Video.Cutlist = Cutlist;

                        dgvFiles["colCutlist", RowIndex].Value = Cutlist.Filename;
                        dgvFiles["colCutlistPath", RowIndex].Value = Cutlist.Path;
                    }
                }
                foreach (DirectShow Video in AddVideos)
                {
                    // Only videos that no dropped cutlist was matched to get a lookup on disk.
                    if (Video.Cutlist == null)
                    {
                        string FilePath = string.Empty;
                        // With the folder-structure setting on, the lookup uses the configured
                        // cutlist folder. A trailing backslash is added and the folder is created
                        // if it does not exist. For example, "C:\Cuts" and video Show give
                        // "C:\Cuts\Show.cutlist". Otherwise the lookup uses Show.cutlist in the
                        // video's own folder.
                        if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                        {
                            string Folder = My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
                            if (!Folder.EndsWith(@"\"))
                                Folder += @"\";
                            if (!Directory.Exists(Folder))
                                Directory.CreateDirectory(Folder);
                            FilePath = Folder + Video.FilenameWithoutExtension + ".cutlist";
                        }
                        else
                            FilePath = Video.PathToFolder + @"\" + Video.FilenameWithoutExtension + ".cutlist";

                        if (File.Exists(FilePath))
                        {
                            var RowIndex = dgvFiles.Columns["colFilename"].GetIndexOf(Video.FilenameWithoutExtension);

                            Video.Cutlist = new Cutlist(FilePath);

                            dgvFiles["colCutlist", RowIndex].Value = Video.Cutlist.Filename;
                            dgvFiles["colCutlistPath", RowIndex].Value = Video.Cutlist.Path;
                        }
                    }
                }

                // The DirectShow instances are needed only while the grid is being filled, so they
                // are released here. The Cutlist objects attached to them are not disposed in this
                // method.
                AddVideos.ForEach(v => v.Dispose());
                AddVideos.Clear();
                AddCutlists.Clear();
                // Every DirectShow of the first loop is disposed by now, so the field only gets
                // the Cut tab's video back.
                Video = CutVideo;

                // Resetting the bar and cursor happens only at the end of the using block, after
                // all rows are written.
                pgbProgress.Value = 0;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A dropped file list is handed to RenameOpenFiles as a List. Drops that carry no file
        /// paths are ignored.
        /// </summary>
        private void TabRenamer_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var Files = (string[])e.Data.GetData(DataFormats.FileDrop);
                RenameOpenFiles(Files.ToList());
            }
        }

        /// <summary>
        /// Shows the copy cursor only for file drops, so other drag content cannot be dropped on
        /// the tab.
        /// </summary>
        private void TabRenamer_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Each dropped file name (without its folder) is added as a line of the name list, unless
        /// a line already equals it exactly.
        /// </summary>
        private void txtRenamerNameFromList_DragDrop(object sender, DragEventArgs e)
        {
            using (Log.InfoCall("txtRenamerNameFromList_DragDrop"))
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    var Files = ((string[])e.Data.GetData(DataFormats.FileDrop)).ToList();

                    for (int i = 0, loopTo = Files.Count - 1; i <= loopTo; i++)
                    {
                        var Filename = System.IO.Path.GetFileName(Files[i]);
                        var alreadyListed = false;
                        for (int j = 0, loopTo1 = txtRenamerNameFromList.Lines.Count() - 1; j <= loopTo1; j++)
                        {
                            if (txtRenamerNameFromList.Lines[j] != Filename)
                                continue;

                            alreadyListed = true;
                            break;
                        }
                        if (!alreadyListed)
                        {
                            // No separator is written when the box is empty or its last line is
                            // blank. For example, text "a.avi\r\n" gets "b.avi" appended directly,
                            // which avoids a blank line in between.
                            if (txtRenamerNameFromList.Lines.Count() == 0 || txtRenamerNameFromList.Lines[txtRenamerNameFromList.Lines.Count() - 1] == "")
                                txtRenamerNameFromList.Text += Filename;
                            else
                                txtRenamerNameFromList.Text += Environment.NewLine + Filename;
                        }
                        // Moves the caret to the end so that the newest name is visible.
                        txtRenamerNameFromList.Select(txtRenamerNameFromList.Text.Length, 0);

                        // The bar is only touched while bgwRenamerOpen is idle, so this drop does
                        // not overwrite that worker's progress. Convert.ToInt32 rounds to the
                        // nearest whole number; for example, with 3 files the first step gives 33.
                        if (!bgwRenamerOpen.IsBusy)
                            pgbProgress.Value = Convert.ToInt32(100d / Files.Count * (i + 1));
                    }

                    if (!bgwRenamerOpen.IsBusy)
                        pgbProgress.Value = 0;
                }
            }
        }

        private void txtRenamerNameFromList_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Starts recording. The current input names are copied into RenamerInputList as the
        /// macro's starting point, and MakroActions is emptied. Steps are added later by
        /// dgvCategory_RowLeave.
        /// </summary>
        private void btnRecordMakroStart_Click(object sender, EventArgs e)
        {
            using (Log.InfoCall("btnRecordMakroStart_Click"))
            {
                RecordingMakro = true;
                btnRecordMakroStart.Text = "Aufzeichnung läuft...";

                RenamerInputList = new List<string>();
                for (int i = 0, loopTo = RenameEntries.Count - 1; i <= loopTo; i++)
                    RenamerInputList.Add(RenameEntries[i].Filename);

                MakroActions = new List<string>();
                lblMacroHelp.Visible = true;
            }
        }

        private void btnMacroStepUp_Click(object sender, EventArgs e)
        {
            using (Log.InfoCall("btnMacroStepUp_Click"))
            {
                // Works only with exactly one selected step that is not already first. Its index
                // is therefore at least 1 below, so SelectedRowIndex - 1 is a valid position.
                if (dgvMakroSteps.SelectedRows.Count != 1)
                    return;

                if (dgvMakroSteps.SelectedRows[0].Index == 0)
                    return;

                int SelectedRowIndex = dgvMakroSteps.SelectedRows[0].Index;

                for (int i = 0, loopTo = Macros.Count - 1; i <= loopTo; i++)
                {
                    // The macro is found by comparing its Name with the first selected cell of
                    // dgvMakros, using a case-sensitive comparison.
                    if (!Operators.ConditionalCompareObjectEqual(Macros[i].Name, dgvMakros.SelectedCells[0].Value, false))
                        continue;

                    string tmpStep = Macros[i].Steps[SelectedRowIndex];
                    Macros[i].Steps.RemoveAt(SelectedRowIndex);
                    Macros[i].Steps.Insert(SelectedRowIndex - 1, tmpStep);
                    // Raising the event rebuilds the macro lists, and frmMain_MacrosChanged clears
                    // both grids and the selection. That is why the macro row is selected again
                    // and dgvMakros_RowEnter is called to refill the steps before the moved step
                    // can be selected at its new index.
                    MacrosChangedEvent?.Invoke();
                    dgvMakros.Rows[i].Selected = true;
                    dgvMakros_RowEnter(dgvMakros, new DataGridViewCellEventArgs(0, i));
                    dgvMakroSteps.Rows[SelectedRowIndex - 1].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Mirrors btnMacroStepUp_Click. The last step cannot move down, so SelectedRowIndex + 1
        /// always falls within the step list.
        /// </summary>
        private void btnMacroStepDown_Click(object sender, EventArgs e)
        {
            using (Log.InfoCall("btnMacroStepDown_Click"))
            {
                if (dgvMakroSteps.SelectedRows.Count != 1)
                    return;

                if (dgvMakroSteps.SelectedRows[0].Index == dgvMakroSteps.RowCount - 1)
                    return;

                int SelectedRowIndex = dgvMakroSteps.SelectedRows[0].Index;

                for (int i = 0, loopTo = Macros.Count - 1; i <= loopTo; i++)
                {
                    if (!Operators.ConditionalCompareObjectEqual(Macros[i].Name, dgvMakros.SelectedCells[0].Value, false))
                        continue;

                    string tmpStep = Macros[i].Steps[SelectedRowIndex];
                    Macros[i].Steps.RemoveAt(SelectedRowIndex);
                    Macros[i].Steps.Insert(SelectedRowIndex + 1, tmpStep);
                    MacrosChangedEvent?.Invoke();
                    dgvMakros.Rows[i].Selected = true;
                    dgvMakros_RowEnter(dgvMakros, new DataGridViewCellEventArgs(0, i));
                    dgvMakroSteps.Rows[SelectedRowIndex + 1].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the preview grid from scratch, so grid row i always shows RenameEntries[i].
        /// </summary>
        private void frmMain_RenameEntriesChanged()
        {
            using (Log.InfoCall("RenameEntriesChanged"))
            {
                dgvRename.Rows.Clear();
                for (int i = 0, loopTo = RenameEntries.Count - 1; i <= loopTo; i++)
                {
                    // A currentPart of 0 is treated as part 1, so the lists are read at index 0.
                    // Season and episode are padded to two digits, for example 3 becomes "03".
                    int TmpPart = RenameEntries[i].currentPart;
                    if (TmpPart == 0)
                        TmpPart = 1;

                    dgvRename.Rows.Add();
                    dgvRename.Rows[i].Cells["colInput"].Value = RenameEntries[i].Filename;
                    dgvRename.Rows[i].Cells["colOutput"].Value = RenameEntries[i].Output;

                    if (RenameEntries[i].Title != null)
                        dgvRename.Rows[i].Cells["colSeriesName"].Value = RenameEntries[i].Title;

                    if (RenameEntries[i].Type == Functions.OTRFileType.Series)
                    {
                        dgvRename.Rows[i].Cells["colSeason"].Value = RenameEntries[i].SeasonNumber[TmpPart - 1].ToString("D2");
                        dgvRename.Rows[i].Cells["colEpisode"].Value = RenameEntries[i].EpisodeNumber[TmpPart - 1].ToString("D2");
                        // The episode name is written only if the list has an entry for this part;
                        // otherwise the cell stays empty.
                        if (TmpPart <= RenameEntries[i].Episodename.Count)
                            dgvRename.Rows[i].Cells["colEpisodeName"].Value = RenameEntries[i].Episodename[TmpPart - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the macro grid and the toolstrip dropdown from Macros. Each menu item is named
        /// after its macro, and the grid is left with no current cell or selection.
        /// </summary>
        private void frmMain_MacrosChanged()
        {
            using (Log.InfoCall("MacrosChanged"))
            {
                dgvMakros.Rows.Clear();
                dgvMakroSteps.Rows.Clear();
                tsbRenameMakros.DropDownItems.Clear();

                for (int i = 0, loopTo = Macros.Count - 1; i <= loopTo; i++)
                {
                    dgvMakros.Rows.Add();
                    dgvMakros[0, dgvMakros.RowCount - 1].Value = Macros[i].Name;

                    var TSItem = new ToolStripMenuItem();
                    TSItem.Name = Macros[i].Name;
                    TSItem.Text = Macros[i].Name;
                    tsbRenameMakros.DropDownItems.Add(TSItem);
                }
                dgvMakros.CurrentCell = null;
                dgvMakros.ClearSelection();

                // Tells the settings form to refresh its own macro choices for after the cut.
                My.MyProject.Forms.frmSettings.RenewMacrosInPostCut();
            }
        }

        /// <summary>
        /// Refills the pattern grid from OTRPatterns, with the name in column 0 and the pattern in
        /// column 1.
        /// </summary>
        private void frmMain_OTRPatternsChanged()
        {
            using (Log.InfoCall("OTRPatternsChanged"))
            {
                dgvRenamerOTRPatterns.Rows.Clear();
                for (int i = 0, loopTo = OTRPatterns.Count - 1; i <= loopTo; i++)
                {
                    dgvRenamerOTRPatterns.Rows.Add();
                    dgvRenamerOTRPatterns[0, i].Value = OTRPatterns[i].Name;
                    dgvRenamerOTRPatterns[1, i].Value = OTRPatterns[i].Pattern;
                }
            }
        }

        /// <summary>
        /// Resets the view to a neutral state first: every panel in the left pane is hidden, the
        /// series columns are hidden, input and output take half the width each, and saving an OTR
        /// pattern is disabled. Without exactly one selected row, it stays in this state.
        /// </summary>
        private void dgvCategory_SelectionChanged(object sender, EventArgs e)
        {
            using (Log.InfoCall("dgvCategory_SelectionChanged"))
            {
                foreach (Control c in spcRenamer.Panel1.Controls)
                {
                    if (c is Panel)
                        c.Visible = false;
                }

                dgvRename.Columns["colSeriesName"].Visible = false;
                dgvRename.Columns["colSeason"].Visible = false;
                dgvRename.Columns["colEpisode"].Visible = false;
                dgvRename.Columns["colEpisodeName"].Visible = false;
                // Math.Round rounds halves to even, so a width of 801 gives 400 for each column.
                dgvRename.Columns["colInput"].Width = (int)Math.Round(dgvRename.Width / 2d);
                dgvRename.Columns["colOutput"].Width = (int)Math.Round(dgvRename.Width / 2d);

                mnuMainRenameSaveOTRPattern.Enabled = false;
                tsbRenameSaveOTRPattern.Enabled = false;

                if (dgvCategory.SelectedRows.Count != 1)
                    return;

                // The row index selects the panel. The OTR and macro categories also run their own
                // setup before the shared preview update. The same index is cast to
                // dgvRenamerCategory and stored under config/Renamer/Category.
                switch (dgvCategory.SelectedRows[0].Index)
                {
                    case 0:
                        pnlReplaceChars.Visible = true;
                        break;
                    case 1:
                        pnlInsertChars.Visible = true;
                        break;
                    case 2:
                        pnlDeleteChars.Visible = true;
                        break;
                    case 3:
                        pnlNameFromList.Visible = true;
                        break;
                    case 4:
                        pnlNumeration.Visible = true;
                        break;
                    case 5:
                        pnlChangeExtension.Visible = true;
                        break;
                    case 6:
                        pnlRenameOTR.Visible = true;
                        RenameSelectionChanged_RenameOTR();
                        break;
                    case 7:
                        pnlMakros.Visible = true;
                        RenameSelectionChanged_Makros();
                        break;
                }
                RenamerUpdateOutput((Functions.dgvRenamerCategory)dgvCategory.SelectedRows[0].Index);
                RenameEntriesChangedEvent?.Invoke();
                Functions.Settings.SetValue("config/Renamer/Category", dgvCategory.SelectedRows[0].Index.ToString());
            }
        }

        private void dgvCategory_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            using (Log.InfoCall("dgvCategory_RowLeave"))
            {
                // Column widths of the series fields are saved when leaving the OTR row (index 6).
                if (e.RowIndex == 6) // OTR
                    SaveSeriesColWidth();

                // While recording, the settings of the row being left become one step string.
                // Parts are separated by "?", and check states are written as True or False. For
                // example, search "a", replace "b", case-sensitive gives
                // ReplaceChars(SF:a?RW:b?CS:True). Empty settings add no step, except numbering,
                // which is always recorded.
                if (RecordingMakro)
                {
                    switch (e.RowIndex)
                    {
                        case 0:
                            {
                                if (!string.IsNullOrEmpty(txtSearchFor.Text))
                                    MakroActions.Add("ReplaceChars(SF:" + txtSearchFor.Text + "?RW:" + txtReplaceWith.Text + "?CS:" + chkRenamerReplaceCaseSensitive.Checked + ")");
                                break;
                            }

                        case 1:
                            {
                                if (!string.IsNullOrEmpty(txtInsertChars.Text))
                                    MakroActions.Add("InsertChars(Chrs:" + txtInsertChars.Text + "?Pos:" + Conversions.ToString(nupInsertCharsPosition.Value) + "?Beg:" + rdbInsertCharsAtBeginning.Checked + ")");
                                break;
                            }

                        case 2:
                            {
                                if (nupDeleteCharsCount.Value != 0m)
                                    MakroActions.Add("DeleteChars(Count:" + Conversions.ToString(nupDeleteCharsCount.Value) + "?Pos:" + Conversions.ToString(nupDeleteCharsPosition.Value) + "?Beg:" + rdbDeleteCharsAtBeginning.Checked + ")");
                                break;
                            }

                        case 3:
                            {
                                if (!string.IsNullOrEmpty(txtRenamerNameFromList.Text))
                                    MakroActions.Add("NFL()");
                                break;
                            }

                        case 4:
                            {
                                MakroActions.Add("Num(Pos:" + Conversions.ToString(nupNumPosition.Value) + "?Count:" + Conversions.ToString(nupNumCount.Value) + "?Start:" + Conversions.ToString(nupNumStartAt.Value) + "?Beg:" + rdbNumBeginning.Checked + ")");
                                break;
                            }

                        case 5:
                            {
                                if (!string.IsNullOrEmpty(txtExtension.Text))
                                    MakroActions.Add("CExt(Ext:" + txtExtension.Text + "?)");
                                break;
                            }

                        case 6:
                            {
                                // The OTR step is skipped while one of its own grids has focus.
                                if (!dgvRenamerSeriesFields.Focused && !dgvRenamerOTRPatterns.Focused && !string.IsNullOrEmpty(txtRenamerOTRPattern.Text))
                                    MakroActions.Add("OTR(Pattern:" + txtRenamerOTRPattern.Text + "?)");

                                break;
                            }
                    }

                    // The previewed output becomes each entry's input, so the next recorded
                    // category works on the already renamed names.
                    for (int i = 0, loopTo = RenameEntries.Count - 1; i <= loopTo; i++)
                    {
                        RenameEntries[i].Filename = RenameEntries[i].Output;
                        RenameEntries[i].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(RenameEntries[i].Output);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the preview for the selected category. Without a selected category row,
        /// nothing is done.
        /// </summary>
        private void txtReplace_TextChanged(object sender, EventArgs e)
        {
            if (dgvCategory.SelectedRows.Count <= 0)
                return;

            RenamerUpdateOutput((Functions.dgvRenamerCategory)dgvCategory.SelectedRows[0].Index);
            RenameEntriesChangedEvent?.Invoke();
        }

        /// <summary>
        /// Saves the case-sensitive option as "True" or "False".
        /// </summary>
        private void chkRenamerReplaceCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            Functions.Settings.SetValue("config/Renamer/ReplaceCaseSensitive", chkRenamerReplaceCaseSensitive.Checked.ToString());
        }

        private void txtExtension_TextChanged(object sender, EventArgs e)
        {
            if (dgvCategory.SelectedRows.Count <= 0)
                return;

            RenamerUpdateOutput((Functions.dgvRenamerCategory)dgvCategory.SelectedRows[0].Index);
            RenameEntriesChangedEvent?.Invoke();
        }

        /// <summary>
        /// Turning the wheel over the insert text box moves the insert position by one step, within
        /// the control's minimum and maximum. Marking the event handled keeps it from being
        /// processed further; at a limit it is left unhandled.
        /// </summary>
        private void txtInsertChars_MouseWheel(object sender, MouseEventArgs e)
        {
            var handledMouseWheel = (HandledMouseEventArgs)e;
            if (e.Delta > 0)
            {
                if (nupInsertCharsPosition.Value + 1m <= nupInsertCharsPosition.Maximum)
                {
                    nupInsertCharsPosition.Value += 1m;
                    handledMouseWheel.Handled = true;
                }
            }
            else if (e.Delta < 0)
            {
                if (nupInsertCharsPosition.Value - 1m >= nupInsertCharsPosition.Minimum)
                {
                    nupInsertCharsPosition.Value -= 1m;
                    handledMouseWheel.Handled = true;
                }
            }
        }

        /// <summary>
        /// Caps the insert position at the longest input name without extension. For example, with
        /// names of length 5 and 8, a position of 10 becomes 8. With no entries, or only empty
        /// names, no cap is applied.
        /// </summary>
        private void InsertChars_Changed(object sender, EventArgs e)
        {
            var Longest = 0;
            for (int i = 0, loopTo = RenameEntries.Count - 1; i <= loopTo; i++)
            {
                if (RenameEntries[i].FilenameWithoutExtension.Length > Longest)
                    Longest = RenameEntries[i].FilenameWithoutExtension.Length;
            }

            if (nupInsertCharsPosition.Value > Longest && Longest > 0)
                nupInsertCharsPosition.Value = Longest;

            if (dgvCategory.SelectedRows.Count > 0)
            {
                RenamerUpdateOutput((Functions.dgvRenamerCategory)dgvCategory.SelectedRows[0].Index);
                RenameEntriesChangedEvent?.Invoke();
            }
        }

        /// <summary>
        /// Steps the control that raised the event by one per wheel event: up for a positive delta
        /// and down otherwise, always within its bounds.
        /// </summary>
        private void nupDeleteCharsPosition_MouseWheel(object sender, MouseEventArgs e)
        {
            var handledMouseWheel = (HandledMouseEventArgs)e;
            var ctrl = (NumericUpDown)sender;

            if (e.Delta > 0)
            {
                if (ctrl.Value + 1m <= ctrl.Maximum)
                {
                    ctrl.Value += 1m;
                    handledMouseWheel.Handled = true;
                }
            }
            else if (ctrl.Value - 1m >= ctrl.Minimum)
            {
                ctrl.Value -= 1m;
                handledMouseWheel.Handled = true;
            }
        }

        private void nupDeleteChars_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown lastChanged = null;
            // Both comparisons are evaluated because of the non-short-circuit operator. A sender
            // that is neither control counts as a change of the position.
            if (sender.Equals(nupDeleteCharsPosition) | sender.Equals(nupDeleteCharsCount))
                lastChanged = (NumericUpDown)sender;
            else
                lastChanged = nupDeleteCharsPosition;
            var Longest = 0;
            for (int i = 0, loopTo = RenameEntries.Count - 1; i <= loopTo; i++)
            {
                if (RenameEntries[i].FilenameWithoutExtension.Length > Longest)
                    Longest = RenameEntries[i].FilenameWithoutExtension.Length;
            }

            // If position plus count would pass the longest name, the control changed last is
            // lowered by one. For example, position 5 and count 4 against a longest name of 8
            // gives 9 > 8, so it drops by one. Setting Value raises ValueChanged again, which
            // repeats the check until the sum fits.
            if (nupDeleteCharsPosition.Value + nupDeleteCharsCount.Value > Longest && Longest > 0)
            {
                if (lastChanged.Equals(nupDeleteCharsPosition))
                    nupDeleteCharsPosition.Value -= 1m;
                else if (lastChanged.Equals(nupDeleteCharsCount))
                    nupDeleteCharsCount.Value -= 1m;
            }

            if (dgvCategory.SelectedRows.Count > 0)
            {
                RenamerUpdateOutput((Functions.dgvRenamerCategory)dgvCategory.SelectedRows[0].Index);
                RenameEntriesChangedEvent?.Invoke();
            }
        }

        /// <summary>
        /// Any edit of the name list recomputes the preview right away.
        /// </summary>
        private void txtRenamerNameFromList_TextChanged(object sender, EventArgs e)
        {
            if (dgvCategory.SelectedRows.Count > 0)
            {
                RenamerUpdateOutput((Functions.dgvRenamerCategory)dgvCategory.SelectedRows[0].Index);
                RenameEntriesChangedEvent?.Invoke();
            }
        }

        /// <summary>
        /// Same wheel stepping as for the delete controls, applied to whichever numbering control
        /// raised the event.
        /// </summary>
        private void nupNumeration_MouseWheel(object sender, MouseEventArgs e)
        {
            var handledMouseWheel = (HandledMouseEventArgs)e;
            var ctrl = (NumericUpDown)sender;

            if (e.Delta > 0)
            {
                if (ctrl.Value + 1m <= ctrl.Maximum)
                {
                    ctrl.Value += 1m;
                    handledMouseWheel.Handled = true;
                }
            }
            else if (ctrl.Value - 1m >= ctrl.Minimum)
            {
                ctrl.Value -= 1m;
                handledMouseWheel.Handled = true;
            }
        }
    }
}
