/*
 * Edits and navigates the cut list shown in dgvCuts. The two marks, txtFrom and txtTo, pair a
 * timestamp text with a Tag array whose element 0 is a frame number and element 1 is a position in
 * seconds. Most handlers read element 0 through late binding because the Tag is sometimes a
 * double[], sometimes an object[] and after a reset an int[]. Replace and delete change Cuts by
 * grid row index, which relies on frmMain_CutsChanged adding one row per cut in Cuts order.
 * Navigation handlers move trbTrackbar.CurrentFrame, call Functions.AlignVideoToTrackbar, then
 * refresh the frame and time labels. LastSeeker, EditingCut, trbTrackbar.StartFrame and the
 * replace button's colour carry state between handlers.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Cutana
{
    internal partial class frmMain
    {
        /// <summary>
        /// Replaces the selected cut with one built from the two marks' timestamps, but only when
        /// the marks span a positive number of frames. The old entry is removed by its grid index,
        /// and Sort puts the new cut back in order before CutsChangedEvent is raised.
        /// </summary>
        private void btnReplaceCut_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnReplaceCut");
            if (dgvCuts.SelectedRows.Count > 0)
            {
                // Compares the frame numbers stored in element 0 of each mark's Tag. For example,
                // From frame 100 and To frame 250 give 150 > 0, so the replace goes ahead. Equal
                // frames, or To before From, leave the list untouched.
                if (Operators.ConditionalCompareObjectGreater(Operators.SubtractObject(NewLateBinding.LateIndexGet(txtTo.Tag, new object[] { 0 }, null), NewLateBinding.LateIndexGet(txtFrom.Tag, new object[] { 0 }, null)), 0, false))
                {
                    int index = dgvCuts.SelectedRows[0].Index;
                    Cuts.RemoveAt(index);
                    var cut = new Cut(txtFrom.Text, txtTo.Text);
                    Cuts.Add(cut);
                    Cuts.Sort();
                    CutsChangedEvent?.Invoke();
                    dgvCuts.Rows[index].Selected = true;
                    UncolorReplaceButton();
                    // Auto-save runs only when the settings checkbox is ticked and the video
                    // already has a cutlist, and it overwrites that cutlist's existing path.
                    if (My.MyProject.Forms.frmSettings.chkAlwaysSaveChangesInCutlist.Checked && Video.HasCutlist)
                    {
                        Functions.SaveCutlist(false, Video.Cutlist.Path);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the cut at the selected grid row's index, so grid rows must stay in the same
        /// order as Cuts. The same auto-save rule as replace follows.
        /// </summary>
        private void btnDeleteCut_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnDeleteCut");
            if (dgvCuts.SelectedRows.Count > 0)
            {
                int index = dgvCuts.SelectedRows[0].Index;
                DeleteCut(index);
                UncolorReplaceButton();
                if (My.MyProject.Forms.frmSettings.chkAlwaysSaveChangesInCutlist.Checked && Video.HasCutlist)
                {
                    Functions.SaveCutlist(false, Video.Cutlist.Path);
                }
            }
        }

        /// <summary>
        /// Sets the From mark to the current video position. If that puts From after To, To is
        /// pulled up to the same point. The handler then checks whether the marks now describe a
        /// changed version of an existing cut that has the same end frame.
        /// </summary>
        private void btnSetCurrentFrom_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnSetCurrentFrom");
            if (Video != null && Video.Loaded)
            {
                txtFrom.Text = Conversions.ToString(Functions.GetTime(Conversions.ToString(Video.GetCurrentPosition()), Functions.TimeFormat.Seconds, Functions.TimeFormat.TimeStamp));
                // Tag keeps the exact frame and seconds. The frame comparisons below instead
                // re-derive frames from the timestamp texts.
                txtFrom.Tag = new double[] { Video.GetCurrentFrame(), Video.GetCurrentPosition() };
                trbTrackbar.StartFrame = Video.GetCurrentFrame();
                trbTrackbar.Invalidate();
                if (Operators.ConditionalCompareObjectLess(Functions.GetTime(txtTo.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame), Functions.GetTime(txtFrom.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame), false))
                {
                    txtTo.Text = txtFrom.Text;
                    // The marks now share one array object. That is harmless because every handler
                    // replaces a Tag with a new array rather than writing into it.
                    txtTo.Tag = RuntimeHelpers.GetObjectValue(txtFrom.Tag);
                    // Restores the seeker step to the configured frame count when the marks
                    // collapse to one point.
                    txtSeeker.Text = My.MyProject.Forms.frmSettings.txtSeekerFrames.Text;
                }
                int cuttingStartFrame = Conversions.ToInteger(Functions.GetTime(txtFrom.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame));
                int cuttingEndFrame = Conversions.ToInteger(Functions.GetTime(txtTo.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame));
                int i = 0;
                int lastIndex = Cuts.Count - 1;
                while (i <= lastIndex)
                {
                    // Only the first cut that ends on the To frame and starts before the From
                    // frame counts. For example, with cut 100–250 and marks 120–250 the button is
                    // coloured, because the start differs. With marks 100–250 it is uncoloured. If
                    // no cut matches, the button's colour is left as it was.
                    if ((cuttingEndFrame == Cuts[i].EndFrame) && (cuttingStartFrame < Cuts[i].EndFrame))
                    {
                        if (cuttingStartFrame != Cuts[i].StartFrame)
                        {
                            ColorReplaceButton();
                        }
                        else
                        {
                            UncolorReplaceButton();
                        }
                        return;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Mirror of btnSetCurrentFrom for the To mark. If To would fall before From, From is
        /// pulled down to it, and the trackbar's start marker follows.
        /// </summary>
        private void btnSetCurrentTo_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnSetCurrentTo");
            if (Video != null && Video.Loaded)
            {
                txtTo.Text = Conversions.ToString(Functions.GetTime(Conversions.ToString(Video.GetCurrentPosition()), Functions.TimeFormat.Seconds, Functions.TimeFormat.TimeStamp));
                txtTo.Tag = new double[] { Video.GetCurrentFrame(), Video.GetCurrentPosition() };
                if (Operators.ConditionalCompareObjectLess(Functions.GetTime(txtTo.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame), Functions.GetTime(txtFrom.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame), false))
                {
                    txtFrom.Text = txtTo.Text;
                    txtFrom.Tag = RuntimeHelpers.GetObjectValue(txtTo.Tag);
                    txtSeeker.Text = My.MyProject.Forms.frmSettings.txtSeekerFrames.Text;
                    trbTrackbar.StartFrame = Video.GetCurrentFrame();
                    trbTrackbar.Invalidate();
                }
                int cuttingStartFrame = Conversions.ToInteger(Functions.GetTime(txtFrom.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame));
                int cuttingEndFrame = Conversions.ToInteger(Functions.GetTime(txtTo.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame));
                int i = 0;
                int lastIndex = Cuts.Count - 1;
                while (i <= lastIndex)
                {
                    // Here the match is on the start frame instead. For example, with cut 100–250
                    // and marks 100–300 the button is coloured, and with marks 100–250 it is
                    // uncoloured.
                    if ((cuttingStartFrame == Cuts[i].StartFrame) && (cuttingEndFrame > Cuts[i].StartFrame))
                    {
                        if (cuttingEndFrame != Cuts[i].EndFrame)
                        {
                            ColorReplaceButton();
                        }
                        else
                        {
                            UncolorReplaceButton();
                        }
                        return;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Moves the trackbar to the frame stored in the From mark's Tag, aligns the video to it
        /// and refreshes both labels.
        /// </summary>
        private void btnJumpFrom_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnJumpFrom");
            if (Video != null && Video.Loaded)
            {
                trbTrackbar.CurrentFrame = Conversions.ToInteger(NewLateBinding.LateIndexGet(txtFrom.Tag, new object[] { 0 }, null));
                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                var label = lblFrame;
                Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                lblFrame = label;
                label = lblTime;
                Functions.UpdateCurrentTimeLabel(Video, ref label);
                lblTime = label;
            }
        }

        /// <summary>
        /// Moves the trackbar to the frame stored in the To mark's Tag and aligns the video. This
        /// handler does not refresh the labels.
        /// </summary>
        private void btnJumpTo_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnJumpTo");
            if (Video != null && Video.Loaded)
            {
                trbTrackbar.CurrentFrame = Conversions.ToInteger(NewLateBinding.LateIndexGet(txtTo.Tag, new object[] { 0 }, null));
                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
            }
        }

        /// <summary>
        /// Converts the seconds in nupSeconds to a frame count with GetTime and steps back by that
        /// many frames. For example, if GetTime yields 125 frames, frame 1000 becomes 875.
        /// </summary>
        private void btnBackwardSeconds_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnBackwardSeconds");
            if (Video is not null)
            {
                trbTrackbar.CurrentFrame = Conversions.ToInteger(Operators.SubtractObject(trbTrackbar.CurrentFrame, Functions.GetTime(Conversions.ToString(nupSeconds.Value), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame)));
                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                var label = lblFrame;
                Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                lblFrame = label;
                label = lblTime;
                Functions.UpdateCurrentTimeLabel(Video, ref label);
                lblTime = label;
            }
        }

        /// <summary>
        /// Same as the backward step but adds the frame count, so frame 1000 becomes 1125 in that
        /// example.
        /// </summary>
        private void btnForwardSeconds_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnForwardSeconds");
            if (Video is not null)
            {
                trbTrackbar.CurrentFrame = Conversions.ToInteger(Operators.AddObject(trbTrackbar.CurrentFrame, Functions.GetTime(Conversions.ToString(nupSeconds.Value), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame)));
                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                var label = lblFrame;
                Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                lblFrame = label;
                label = lblTime;
                Functions.UpdateCurrentTimeLabel(Video, ref label);
                lblTime = label;
            }
        }

        /// <summary>
        /// The seeker step narrows like a search: each change of direction halves the step in
        /// txtSeeker, with a floor of 1.
        /// </summary>
        private void btnSeekerForward_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnSeekerForward");
            if (Video is not null)
            {
                // At frame 0 the last seeker is set to this button, so the first forward press
                // from the start keeps the full step. LastSeeker must already be set for the
                // Equals call below.
                if (trbTrackbar.CurrentFrame == 0)
                {
                    LastSeeker = btnSeekerForward;
                }

                if (!LastSeeker.Equals(RuntimeHelpers.GetObjectValue(sender)))
                {
                    // Math.Round rounds halves to even. So 64 becomes 32, 5 (2.5) becomes 2, 3
                    // (1.5) becomes 2, and 1 (0.5) becomes 0, which the next check raises to 1.
                    txtSeeker.Text = Conversions.ToString((int)Math.Round(Convert.ToInt32(txtSeeker.Text) / 2.0));
                    if (Operators.CompareString(txtSeeker.Text, "0", false) == 0)
                    {
                        txtSeeker.Text = "1";
                    }
                }
                // Adjust trackbar to move the video forward
                trbTrackbar.CurrentFrame += Convert.ToInt32(txtSeeker.Text);
                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                var label = lblFrame;
                Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                lblFrame = label;
                label = lblTime;
                Functions.UpdateCurrentTimeLabel(Video, ref label);
                lblTime = label;
                // Remembers which button moved last, so the next press in the other direction
                // halves the step.
                LastSeeker = (Control)sender;
            }
        }

        private void btnSeekerBackward_Click(object sender, EventArgs e)
        {
            using var _enter = Log.InfoCall("btnSeekerBackward");
            // Backward seeking is ignored at frame 0. Otherwise it follows the same
            // halve-on-reversal rule as the forward button.
            if (Video is not null && trbTrackbar.CurrentFrame != 0)
            {
                if (!LastSeeker.Equals(RuntimeHelpers.GetObjectValue(sender)))
                {
                    txtSeeker.Text = Conversions.ToString((int)Math.Round(Convert.ToInt32(txtSeeker.Text) / 2.0));
                    if (Operators.CompareString(txtSeeker.Text, "0", false) == 0)
                    {
                        txtSeeker.Text = "1";
                    }
                }
                // Adjust trackbar to move the video backward
                trbTrackbar.CurrentFrame -= Convert.ToInt32(txtSeeker.Text);
                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                var label = lblFrame;
                Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                lblFrame = label;
                label = lblTime;
                Functions.UpdateCurrentTimeLabel(Video, ref label);
                lblTime = label;
                LastSeeker = (Control)sender;
            }
        }

        /// <summary>
        /// Handles clicks on a per-cut split button whose Tag holds the cut's start frame at
        /// element 0 and end frame at element 1. A left click jumps to the start and a right click
        /// jumps to the end. Either way, both marks are loaded with the cut and its grid row is
        /// selected.
        /// </summary>
        public void StatusCutButton_MouseUp(object sender, MouseEventArgs e)
        {
            using var _enter = Log.InfoCall("StatusCutButton_MouseUp");
            if ((e.Button.Equals(MouseButtons.Left)) || (e.Button.Equals(MouseButtons.Right)))
            {
                var tsButton = (ToolStripSplitButton)sender;
                Rectangle buttonBounds = tsButton.DropDownButtonBounds;
                // Clicks inside the drop-down arrow area are skipped here and left to the
                // drop-down menu.
                if (!buttonBounds.Contains(e.Location))
                {
                    switch (e.Button)
                    {
                        case MouseButtons.Left:
                            {
                                Log.Info("Leftclick on button " + tsButton.Text);
                                trbTrackbar.CurrentFrame = Conversions.ToInteger(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 0 }, null));
                                break;
                            }

                        case MouseButtons.Right:
                            {
                                Log.Info("Rightclick on button " + tsButton.Text);
                                trbTrackbar.CurrentFrame = Conversions.ToInteger(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 1 }, null));
                                break;
                            }
                    }

                    Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                    var label = lblFrame;
                    Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                    lblFrame = label;
                    label = lblTime;
                    Functions.UpdateCurrentTimeLabel(Video, ref label);
                    lblTime = label;
                    txtFrom.Text = Conversions.ToString(Functions.GetTime(Conversions.ToString(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 0 }, null)), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp));
                    // Builds the mark's Tag as object[] {frame, seconds}, with the seconds derived
                    // from the frame by GetTime. This is one reason other handlers index Tags
                    // through late binding.
                    txtFrom.Tag = new object[] { RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 0 }, null)), RuntimeHelpers.GetObjectValue(Functions.GetTime(Conversions.ToString(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 0 }, null)), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds)) };
                    txtTo.Text = Conversions.ToString(Functions.GetTime(Conversions.ToString(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 1 }, null)), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp));
                    txtTo.Tag = new object[] { RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 1 }, null)), RuntimeHelpers.GetObjectValue(Functions.GetTime(Conversions.ToString(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 1 }, null)), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds)) };
                    int i = 0;
                    int lastIndex = Cuts.Count - 1;
                    while (i <= lastIndex)
                    {
                        // Finds the grid row by comparing each cut's start frame with the button's
                        // start frame. The object comparison is needed because the Tag element's
                        // type is not fixed. Only the first match is selected.
                        if (Operators.ConditionalCompareObjectEqual(Cuts[i].StartFrame, NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 0 }, null), false))
                        {
                            dgvCuts.Rows[i].Selected = true;
                            break;
                        }
                        i++;
                    }
                    UncolorReplaceButton();
                    // Setting StartFrame makes trbTrackbar_ValueChanged show the length preview
                    // for this cut, and it marks the trackbar's open start position.
                    trbTrackbar.StartFrame = Conversions.ToInteger(NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 0 }, null));
                }
            }
        }

        /// <summary>
        /// Deletes the cut behind a split button through its drop-down menu.
        /// </summary>
        public void StatusCutButton_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            using var _enter = Log.InfoCall("StatusCutButton_DropDownItemClicked");
            var tsButton = (ToolStripSplitButton)sender;
            // Only a click on tsiDeleteCut is handled; all other items are ignored.
            if (e.ClickedItem.Equals(tsiDeleteCut))
            {
                Log.Info("'Delete cut' clicked");
                int i = 0;
                int lastIndex = Cuts.Count - 1;
                while (i <= lastIndex)
                {
                    // Selects the row whose start frame equals the button's start frame, so that
                    // the PerformClick below deletes that cut through the normal delete path,
                    // including auto-save.
                    if (Operators.ConditionalCompareObjectEqual(Cuts[i].StartFrame, NewLateBinding.LateIndexGet(tsButton.Tag, new object[] { 0 }, null), false))
                    {
                        dgvCuts.Rows[i].Selected = true;
                        break;
                    }
                    i++;
                }
                btnDeleteCut.PerformClick();
            }
        }

        /// <summary>
        /// Sets the shared Functions.StopIndexing flag and hides the cancel button. The indexing
        /// itself is not stopped from here.
        /// </summary>
        private void tsbCancelIndexing_Click(object sender, EventArgs e)
        {
            Functions.StopIndexing = true;
            tsbCancelIndexing.Visible = false;
        }

        /// <summary>
        /// Rebuilds everything derived from Cuts. The grid gets one row per cut in list order, each
        /// cut becomes a trackbar segment, the total length is recomputed and the shortcut buttons
        /// are reloaded. Finally the marks are reset, so any edit in progress is discarded.
        /// </summary>
        private void frmMain_CutsChanged()
        {
            using var _enter = Log.InfoCall("CutsChanged");
            dgvCuts.Rows.Clear();
            trbTrackbar.SelectedSegment = -1;
            int length = 0;
            int i = 0;
            int lastIndex = Cuts.Count - 1;
            while (i <= lastIndex)
            {
                dgvCuts.Rows.Add();
                var row = dgvCuts.Rows[dgvCuts.Rows.Count - 1];
                row.Cells["colFrom"].Value = Cuts[i].StartTimeStamp;
                row.Cells["colTo"].Value = Cuts[i].EndTimeStamp;
                row.Cells["colDuration"].Value = Cuts[i].DurationTimeStamp;
                var foreStyle = new DataGridViewCellStyle();
                // The highlight colour comes from settings, with "#00aa00" as the fallback. It is
                // used for both normal and selected text.
                var selForeColor = System.Drawing.ColorTranslator.FromHtml(Functions.Settings.getValue("config/Manual/KeyframeHighlightColor", "#00aa00"));
                foreStyle.ForeColor = selForeColor;
                foreStyle.SelectionForeColor = selForeColor;
                // Highlights the From cell when kfList holds 0 at the cut's start frame. The Count
                // check keeps the index in range when kfList is shorter than the video.
                if (kfList.Count > Cuts[i].StartFrame && kfList[Cuts[i].StartFrame] == 0)
                {
                    row.Cells["colFrom"].Style = foreStyle;
                }

                // Checks the frame after the end, so for a cut ending at 249 the To cell is
                // coloured when kfList[250] is 0.
                if (kfList.Count > Cuts[i].EndFrame + 1 && kfList[Cuts[i].EndFrame + 1] == 0)
                {
                    row.Cells["colTo"].Style = foreStyle;
                }

                trbTrackbar.AddCutSegment(Cuts[i].StartFrame, Cuts[i].EndFrame);
                // Sums DurationFrame over all cuts. For example, cuts with durations 150 and 100
                // give 250 frames, which GetTime then shows as a timestamp.
                length += Cuts[i].DurationFrame;
                i++;
            }
            lblResultingLength.Text = Functions.GetTime(Conversions.ToString(length), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp).ToString();
            // Drops the length-preview tooltip that trbTrackbar_ValueChanged sets while a start
            // mark is open.
            tolLblResultingLength.RemoveAll();
            // Update the ShortcutButtons
            LoadCutShortcutButtons();
            // Reset current cutting marks
            txtFrom.Text = NULLTIMESTAMP;
            // Resets the marks to frame 0 and second 0. StartFrame -1 means no start mark is open,
            // which turns off the preview in trbTrackbar_ValueChanged.
            txtFrom.Tag = new int[] { 0, 0 };
            txtTo.Text = NULLTIMESTAMP;
            txtTo.Tag = new int[] { 0, 0 };
            trbTrackbar.StartFrame = -1;
            // Calls the tab-selection handler directly for the current tab, with the event not
            // cancelled, so its logic runs again after the rebuild.
            tabContainer_Selecting(tabContainer, new TabControlCancelEventArgs(tabContainer.SelectedTab, tabContainer.SelectedIndex, false, TabControlAction.Selecting));
        }

        /// <summary>
        /// While the user drags, the video follows the trackbar, and the overlay is redrawn. If the
        /// setting is on, the cut under the current frame is also selected.
        /// </summary>
        private void trbTrackbar_Scroll(object sender, EventArgs e)
        {
            if (Video != null)
            {
                Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                trbTrackbar.Refresh();    // This is absolutely necessary in order to reflect currentframe changes correctly.
                TransparentOverlay.Invalidate();

                if (My.MyProject.Forms.frmSettings.chkSelectActiveCutInDgvCuts.Checked)
                {
                    SelectCutAtTrackbarFrame();
                }
            }
        }

        /// <summary>
        /// While playing, the video is not re-aligned to the trackbar; only the labels and the
        /// overlay are refreshed.
        /// </summary>
        private void trbTrackbar_ValueChanged(object sender, EventArgs e)
        {
            if (Video != null)
            {
                if (Video.PlayState != Functions.PlayState.Playing)
                {
                    Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                }
                var label = lblFrame;
                Functions.UpdateCurrentFrameLabel(Video, ref label, kfList);
                lblFrame = label;
                label = lblTime;
                Functions.UpdateCurrentTimeLabel(Video, ref label);
                lblTime = label;
                TransparentOverlay.Invalidate();

                // While a start mark is open, the tooltip previews the total length as if the open
                // cut ended at the current frame. Cuts starting at StartFrame are left out of the
                // sum so the cut being edited is not counted twice. For example, with StartFrame
                // 500, current frame 599 and 250 frames in the other cuts, the preview is 250 +
                // 100 = 350 frames.
                if (trbTrackbar.StartFrame > -1)
                {
                    int length = 0;
                    foreach (var cut in Cuts)
                    {
                        if (cut.StartFrame != trbTrackbar.StartFrame)
                        {
                            length += cut.DurationFrame;
                        }
                    }
                    length += Video.GetCurrentFrame() - trbTrackbar.StartFrame + 1;
                    tolLblResultingLength.SetToolTip(lblResultingLength, Conversions.ToString(Functions.GetTime(Conversions.ToString(length), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp)));
                }

                if (My.MyProject.Forms.frmSettings.chkSelectActiveCutInDgvCuts.Checked)
                {
                    SelectCutAtTrackbarFrame();
                }
            }
        }

        /// <summary>
        /// Selects the cut that holds the trackbar's frame and loads it into both marks.
        /// </summary>
        private void SelectCutAtTrackbarFrame()
        {
            // Both bounds are inclusive, so for cut 100–249, frame 249 selects it and frame 250
            // does not. Only the first matching cut is used. If none matches, the selection and
            // the marks stay unchanged, and StartFrame is never changed here.
            int iFrame = trbTrackbar.CurrentFrame;
            int i = 0;
            int lastIndex = Cuts.Count - 1;
            while (i <= lastIndex)
            {
                if (iFrame >= Cuts[i].StartFrame && iFrame <= Cuts[i].EndFrame)
                {
                    dgvCuts.Rows[i].Selected = true;
                    txtFrom.Text = Functions.GetTime(Cuts[i].StartFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp).ToString();
                    txtFrom.Tag = new double[] { Cuts[i].StartFrame, Cuts[i].StartSecond };
                    txtTo.Text = Functions.GetTime(Cuts[i].EndFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp).ToString();
                    txtTo.Tag = new double[] { Cuts[i].EndFrame, Cuts[i].EndSecond };
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Loads the clicked cut into both marks and the trackbar's start marker. The first click
        /// only sets EditingCut; later clicks reset the replace button to its default look.
        /// </summary>
        private void dgvCuts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            using var _enter = Log.InfoCall("dgvCuts_CellClick");
            // Header clicks arrive with RowIndex -1 and are ignored. The row index is used
            // directly as the index into Cuts.
            if (dgvCuts.RowCount > 0 && e.RowIndex >= 0)
            {
                int index = e.RowIndex;
                Log.Info("Rowindex: " + Conversions.ToString(index));
                var cut = Cuts[index];
                txtFrom.Text = cut.StartTimeStamp;
                txtFrom.Tag = new double[] { cut.StartFrame, cut.StartSecond };
                txtTo.Text = cut.EndTimeStamp;
                txtTo.Tag = new double[] { cut.EndFrame, cut.EndSecond };
                trbTrackbar.StartFrame = Cuts[index].StartFrame;
                trbTrackbar.Invalidate();
                if (EditingCut)
                {
                    btnReplaceCut.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
                    btnReplaceCut.UseVisualStyleBackColor = true;
                }
                else
                {
                    EditingCut = true;
                }
            }
        }

        /// <summary>
        /// In check-cuts mode, and only when there is more than one cut, plays the lead-up to the
        /// selected cut's end. Playback is paused first, then the position is set, then playback
        /// resumes. For example, with EndSecond 300 and a duration of 5, playback starts at 295.
        /// </summary>
        private void dgvCuts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            using var _enter = Log.InfoCall("dgvCuts_CellDoubleClick");
            if (dgvCuts.RowCount > 0)
            {
                // Uses the selected row rather than the clicked row's index. The CellClick that
                // precedes the double click normally makes these the same.
                int index = dgvCuts.SelectedRows[0].Index;
                Log.Info("Rowindex: " + Conversions.ToString(index));
                if (Cuts.Count > 1 && chkCheckCuts.Checked)
                {
                    if (Video.PlayState == Functions.PlayState.Playing)
                    {
                        btnPlayPause.PerformClick();
                    }

                    Video.SetCurrentPosition(Cuts[index].EndSecond - Convert.ToDouble(My.MyProject.Forms.frmCheckCuts.nupDuration.Value));
                    if (Video.PlayState != Functions.PlayState.Playing)
                    {
                        btnPlayPause.PerformClick();
                    }
                }
            }
        }
    }
}
