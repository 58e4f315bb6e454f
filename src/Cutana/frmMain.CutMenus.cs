/*
 * Menu handlers of the main form that act on the loaded Video and its Cuts list. They save a
 * cutlist, start a cut, render each cut as its own clip, build short preview files for checking
 * cuts, and gather logs for an error report. Every folder, filename extension, VirtualDub path,
 * codec choice and window option is read live from the controls of the settings form. The clip and
 * preview handlers share one pattern: write a one-job VirtualDubScript.jobs file into the
 * application folder, start VirtualDubProcess on it, optionally ask VirtualDub to show its status
 * window, then block until the process exits. The preview handler writes a temp_ file beside the
 * video, and the clip handler deletes that file before moving the original away.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Cutana
{
    partial class frmMain : Form
    {

        #region event controllers

        /// <summary>
        /// Saves the current cuts as a .cutlist file named after the video, either next to the
        /// video or in the cutlist folder from the settings, and then reloads that file as the
        /// video's cutlist. Nothing happens when no video is loaded.
        /// </summary>
        private void mnuMainCutlistSave_Click(System.Object sender, System.EventArgs e)
        {
            using (var tc = Log.InfoCall())
            {
                if (Video != null)
                {
                    // By default the target sits next to the video. For example, folder C:\rec and
                    // FilenameWithoutExtension Show give C:\rec\Show.cutlist.
                    string cutlistPath = Video.PathToFolder + "\\" + Video.FilenameWithoutExtension + ".cutlist";

                    // Set output folder as cutlist folder if checked
                    if (Cutana.My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                    {
                        string path = Cutana.My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
                        // The settings text may or may not end in a backslash, so one is added
                        // only when it is missing, which leaves a single separator before the
                        // filename.
                        if (!path.EndsWith("\\"))
                        {
                            path += "\\";
                        }
                        // The cutlist folder is created on demand so the later save has somewhere
                        // to write.
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        cutlistPath = path + Video.FilenameWithoutExtension + ".cutlist";
                    }

                    bool overrideCutlist = false;
                    // An existing file needs consent first. When ErrMsgOverrideFile returns false,
                    // the whole save is dropped before the info dialog is shown.
                    if (File.Exists(cutlistPath))
                    {
                        if (!Functions.ErrMsgOverrideFile(cutlistPath))
                        {
                            return;
                        }
                        // The old file is only deleted later, after the info dialog is confirmed,
                        // so cancelling that dialog leaves the existing cutlist untouched.
                        overrideCutlist = true;
                    }

                    // Saving happens only when frmCutlistInfo closes with OK. Any other result
                    // leaves both the disk and the window title unchanged.
                    if (My.MyProject.Forms.frmCutlistInfo.ShowDialog() == DialogResult.OK)
                    {
                        if (overrideCutlist)
                        {
                            File.Delete(cutlistPath);
                        }

                        Functions.SaveCutlist(true, cutlistPath);
                        // Reloading from the written file makes Video.Cutlist reflect what is on
                        // disk, and its Filename then appears in the window title next to the
                        // video name.
                        Video.Cutlist = new Cutlist(cutlistPath);
                        Text = Cutana.My.MyProject.Application.Info.Title + " [" + Video.Filename + "] [" + Video.Cutlist.Filename + "]";
                    }
                }
            }
        }

        /// <summary>
        /// Cuts the whole video in one run through Cut in single-file batch mode, but only when a
        /// video is loaded and the grid holds at least one cut.
        /// </summary>
        private void mnuMainCutlistCut_Click(System.Object sender, System.EventArgs e)
        {
            using (var tc = Log.InfoCall())
            {
                if (Video != null && dgvCuts.RowCount > 0)
                {
                    // Both the toolbar button and the menu item are disabled for the duration of
                    // the Cut call so the cut cannot be started twice; they are enabled again as
                    // soon as Cut returns.
                    tsbCutCut.Enabled = false;
                    mnuMainCutlistCut.Enabled = false;
                    Cut(Functions.BatchMode.SingleFile);
                    tsbCutCut.Enabled = true;
                    mnuMainCutlistCut.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Renders each row of the cuts grid as its own numbered clip with VirtualDub, one process
        /// run per cut, and waits for each run to exit before starting the next. A failed check or
        /// a start error resets BatchOperationWorking and leaves the handler, which skips the
        /// remaining clips and the closing sound.
        /// </summary>
        private void mnuMainCutlistCutToSingleClips_Click(System.Object sender, System.EventArgs e)
        {
            using (var tc = Log.InfoCall())
            {
                if (Video != null && dgvCuts.RowCount > 0)
                {
                    // Row index i also indexes Cuts, so the grid rows and the Cuts list have to
                    // stay in the same order and count.
                    for (int i = 0, loopTo = dgvCuts.RowCount - 1; i <= loopTo; i++)
                    {
                        // A fresh VDubCommands per clip supplies the script lines for this clip's
                        // job.
                        var vdub = new VDubCommands();
                        string filename = string.Empty;
                        string folder = string.Empty;
                        string filepath = string.Empty;

                        // Set filename extension if checked
                        if (Cutana.My.MyProject.Forms.frmSettings.chkDateinamenerweiterung.Checked)
                        {
                            // Clip names carry a 1-based number after a space. Take
                            // FilenameWithoutExtension Show, Extension .avi and extension text
                            // -cut. The second cut becomes -cutShow 2.avi when the text goes
                            // before, Show-cut 2.avi when it goes after, and Show 2.avi when the
                            // extension option is off.
                            if (Cutana.My.MyProject.Forms.frmSettings.rdbFilenameExtensionBefore.Checked)
                            {
                                filename = Cutana.My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + Video.FilenameWithoutExtension + " " + Conversions.ToString(i + 1) + Video.Extension;
                            }
                            else
                            {
                                filename = Video.FilenameWithoutExtension + Cutana.My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + " " + Conversions.ToString(i + 1) + Video.Extension;
                            }
                        }
                        else
                        {
                            filename = Video.FilenameWithoutExtension + " " + Conversions.ToString(i + 1) + Video.Extension;
                        }

                        // Set output folder
                        if (Cutana.My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                        {
                            // With the folder structure option on, clips go to the configured
                            // output folder, which is created if needed; otherwise they are
                            // written beside the source video.
                            folder = Cutana.My.MyProject.Forms.frmSettings.txtOutputFolder.Text;
                            if (!folder.EndsWith("\\"))
                            {
                                folder += "\\";
                            }
                            if (!Directory.Exists(folder))
                            {
                                Directory.CreateDirectory(folder);
                            }
                        }
                        else
                        {
                            folder = Video.PathToFolder;
                            if (!folder.EndsWith("\\"))
                            {
                                folder += "\\";
                            }
                        }

                        // Generate filepath for this clip
                        filepath = folder + filename;

                        // Validate VirtualDub, codec settings and file override
                        if (Operators.CompareString(Cutana.My.MyProject.Forms.frmSettings.txtVDubPath.Text, "", false) == 0)
                        {
                            // An empty VirtualDub path stops the run before any jobs file is
                            // written.
                            MessageBox.Show("Bitte geben Sie in den Einstellungen einen Pfad zur VirtualDub.exe an.", "VirtualDub nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // BatchOperationWorking is cleared on every early exit from this loop.
                            BatchOperationWorking = false;
                            return;
                        }
                        else if (vdub.SetCompData().Contains("error"))
                        {
                            // SetCompData is called here only to look for "error" in its text; the
                            // same call is made again when the jobs file is written.
                            MessageBox.Show("Bitte nehmen Sie in den Einstellungen die nötigen" + Environment.NewLine + "Codec-Einstellungen vor.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            BatchOperationWorking = false;
                            return;
                        }
                        else if (File.Exists(filepath) && !Functions.ErrMsgOverrideFile(Path.GetFileName(filepath)))
                        {
                            // Declining to overwrite an existing clip ends the whole run here, not
                            // just this clip.
                            BatchOperationWorking = false;
                            return;
                        }
                        else
                        {
                            // Create jobs file.
                            var JobsFile = File.Create(Application.StartupPath + "\\VDubScript.jobs");

                            // Write jobs file.
                            var JobsWriter = new StreamWriter(JobsFile);
                            // The script is written as one job: headers, opening the source, audio
                            // source, fast recompress mode, smart rendering, compression and codec
                            // data, then the frame range, the save target and the closing lines.
                            JobsWriter.WriteLine(vdub.Header(1));
                            JobsWriter.WriteLine(vdub.JobHeader(1, Video.Path, filepath));
                            JobsWriter.WriteLine(vdub.Open(Video.Path));
                            JobsWriter.WriteLine(vdub.SetAudioSource(1));
                            JobsWriter.WriteLine(vdub.SetVideoMode(Functions.VideoMode.FastRecompress));
                            JobsWriter.WriteLine(vdub.SmartRendering(Video.SmartRendering));
                            JobsWriter.WriteLine(vdub.SetCompression());
                            JobsWriter.WriteLine(vdub.SetCompData());
                            JobsWriter.WriteLine(vdub.ClearRange());
                            // The range is cleared first and then gets exactly one entry,
                            // DurationFrame frames starting at StartFrame of cut i.
                            JobsWriter.WriteLine(vdub.AddRange(Cuts[i].StartFrame, Cuts[i].DurationFrame));
                            JobsWriter.WriteLine(vdub.SetRange());
                            JobsWriter.WriteLine(vdub.SaveAVI(filepath));
                            JobsWriter.WriteLine(vdub.CloseVDub());
                            JobsWriter.WriteLine(vdub.JobEnd());
                            JobsWriter.WriteLine(vdub.ScriptEnd());
                            // Closing the writer flushes the script to disk before VirtualDub is
                            // started on it. The same jobs file path is overwritten for every
                            // clip.
                            JobsWriter.Close();
                            JobsFile.Dispose();

                            // Initialize VirtualDub.
                            VirtualDubProcess.StartInfo.FileName = Cutana.My.MyProject.Forms.frmSettings.txtVDubPath.Text;
                            // The jobs file path is quoted so that a startup folder containing
                            // spaces stays one argument.
                            VirtualDubProcess.StartInfo.Arguments = "/x" + @"/s""" + Application.StartupPath + "\\VDubScript.jobs" + @"""";
                            // The main window is minimized unless the settings ask to show it. The
                            // second test reads the same checkbox, so checked always means Normal.
                            if (!Cutana.My.MyProject.Forms.frmSettings.chkShowVDubMainWindow.Checked)
                            {
                                VirtualDubProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                            }
                            else if (Cutana.My.MyProject.Forms.frmSettings.chkShowVDubMainWindow.Checked.Equals(true))
                            {
                                VirtualDubProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                            }

                            // Try to start VirtualDub...
                            try
                            {
                                // ... and start cutting.
                                VirtualDubProcess.Start();
                                // With the fast option, the status window is requested repeatedly
                                // until it appears; otherwise a single request follows a
                                // one-second wait.
                                if (Cutana.My.MyProject.Forms.frmSettings.chkShowVDubStatusWindow.Checked)
                                {
                                    if (Cutana.My.MyProject.Forms.frmSettings.chkShowVDubStatusWindowFast.Checked)
                                    {
                                        bool found = false;
                                        // The list of running VirtualDub processes is taken once,
                                        // before polling starts, so a process that appears later
                                        // is not searched.
                                        var processesByName = Process.GetProcessesByName("VirtualDub");
                                        // There are up to 30 rounds. Each round checks every
                                        // listed process's window titles, in lower case, for
                                        // "virtualdub status". When a process shows no match, the
                                        // handler waits 150 ms and sends
                                        // ID_OPTIONS_SHOWSTATUSWINDOW to the started process's
                                        // main window again. With one listed process and no match,
                                        // that is about 4.5 seconds at most; with none listed, the
                                        // rounds pass without waiting.
                                        for (int j = 1; j <= 30; j++)
                                        {
                                            foreach (var process in processesByName)
                                            {
                                                var openWindows = Functions.GetOpenWindowsFromPID(process.Id);
                                                foreach (var window in openWindows)
                                                {
                                                    if (window.Value.ToLower().Contains("virtualdub status"))
                                                    {
                                                        found = true;
                                                        break;
                                                    }
                                                }
                                                // This break leaves the process loop, and the check
                                                // after that loop leaves the round loop as well.
                                                if (found)
                                                    break;
                                                Thread.Sleep(150);
                                                if (!VirtualDubProcess.HasExited)
                                                    SendMessage(VirtualDubProcess.MainWindowHandle, 0x111, ID_OPTIONS_SHOWSTATUSWINDOW, (IntPtr)0);
                                                // Writes the round number to the console as a trace.
                                                Console.WriteLine(j);
                                            }
                                            if (found) break;
                                        }
                                    }
                                    else
                                    {
                                        Thread.Sleep(1000);
                                        // Fixed one-second wait before asking for the status
                                        // window. VirtualDub may already have finished a short
                                        // clip within it; the message is only sent while it is
                                        // still running.
                                        if (!VirtualDubProcess.HasExited)
                                            SendMessage(VirtualDubProcess.MainWindowHandle, 0x111, ID_OPTIONS_SHOWSTATUSWINDOW, (IntPtr)0);
                                    }
                                }
                            }
                            catch (Exception e1)
                            {
                                // Any exception while starting or while requesting the status
                                // window is treated as a bad VirtualDub path. The message is
                                // printed, the user is told to correct the path, and the run ends.
                                Console.WriteLine(e1.Message);
                                MessageBox.Show("Der Pfad zur VirtualDub.exe scheint fehlerhaft zu sein." + Environment.NewLine + "Bitte berichtigen Sie ihn.", "VirtualDub.exe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                BatchOperationWorking = false;
                                return;
                            }

                            // Wait until VirtualDub has exited.
                            VirtualDubProcess.WaitForExit();
                            // Adds a half-second pause between VirtualDub's exit and the file
                            // moves below.
                            Thread.Sleep(500);

                            // Move original file if checked
                            if (StopBatchOperation.Equals(false) && Cutana.My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                            {
                                string path = Cutana.My.MyProject.Forms.frmSettings.txtOriginaleFolder.Text;
                                if (!path.EndsWith("\\"))
                                {
                                    path += "\\";
                                }
                                if (!Directory.Exists(path))
                                {
                                    Directory.CreateDirectory(path);
                                }
                                // Removes the temp_ preview file that the check-this-cut handler
                                // writes beside the video, before the original leaves that folder.
                                if (File.Exists(Video.PathToFolder + "\\temp_" + Video.Filename))
                                {
                                    File.Delete(Video.PathToFolder + "\\temp_" + Video.Filename);
                                }
                                try
                                {
                                    // A failed move is not reported. Instead, the path is added to
                                    // FilesToMove and Video keeps its old path.
                                    File.Move(Video.Path, path + Video.Filename);
                                    Video.SetNewPath(path + Video.Filename);
                                }
                                catch (Exception e2)
                                {
                                    FilesToMove.Add(Video.Path);
                                }
                            }
                            vdub = null;
                        }
                    }

                    // Play sound if checked
                    if (Cutana.My.MyProject.Forms.frmSettings.chkPlaySound.Checked)
                    {
                        // The sound plays asynchronously, once, after the last clip. Runs that end
                        // early through a failed check return before reaching it.
                        Functions.PlaySound("SystemExclamation", UIntPtr.Zero, (int)Functions.SoundFlags.SND_ASYNC);
                    }
                }

            }
        }

        /// <summary>
        /// Proof the cuts for errors in cutting.
        /// </summary>
        private void mnuMainCutlistCheckCuts_Click(System.Object sender, System.EventArgs e)
        {
            // Opens the check-cuts dialog on the already cut video and needs a video and at least
            // one cut. First it fits any _PART number in the stored path to the current part. If
            // that file is missing, it rebuilds the path from the output settings, and as a last
            // resort it asks the user to pick a file.
            using (var tc = Log.InfoCall())
            {
                if (Video != null & Cuts.Count > 0)
                {
                    // For part videos
                    if (LikeOperator.LikeString(Video.CuttedVideoPath, "*_PART*.*", CompareMethod.Binary))
                    {
                        string bearbeitet = Video.CuttedVideoPath;
                        // The number comes from the text between the last _PART and the last dot.
                        // For C:\out\Show_PART2.avi that text is _PART2 and its digits give 2.
                        // With OTRFile.currentPart at 3, every _PART2 in the path is replaced,
                        // giving C:\out\Show_PART3.avi.
                        int part = Extensions.RemoveNonDigitChars(bearbeitet.Substring(bearbeitet.LastIndexOf("_PART"), bearbeitet.LastIndexOf(".") - bearbeitet.LastIndexOf("_PART")));
                        if (OTRFile.currentPart != part)
                        {
                            Video.CuttedVideoPath = bearbeitet.Replace(bearbeitet.Substring(bearbeitet.LastIndexOf("_PART"), bearbeitet.LastIndexOf(".") - bearbeitet.LastIndexOf("_PART")), "_PART" + OTRFile.currentPart);
                        }
                    }
                    // A missing file triggers a rebuild of the path the cut output would have
                    // under the current settings. The rebuilt path replaces the stored one even
                    // when it does not exist either.
                    if (File.Exists(Video.CuttedVideoPath).Equals(false))
                    {
                        bool cuttedVideoPathExists = false;
                        if (Cutana.My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                        {
                            // With the folder structure option, the file is looked for in the
                            // output folder, with the extension text placed before or after the
                            // name when the extension option is on.
                            if (Cutana.My.MyProject.Forms.frmSettings.chkDateinamenerweiterung.Checked)
                            {
                                if (Cutana.My.MyProject.Forms.frmSettings.rdbFilenameExtensionBefore.Checked)
                                {
                                    Video.CuttedVideoPath = Cutana.My.MyProject.Forms.frmSettings.txtOutputFolder.Text + "\\" + Cutana.My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + Video.Filename;
                                }
                                else if (Cutana.My.MyProject.Forms.frmSettings.rdbFilenameExtensionAfter.Checked)
                                {
                                    Video.CuttedVideoPath = Cutana.My.MyProject.Forms.frmSettings.txtOutputFolder.Text + "\\" + Video.FilenameWithoutExtension + Cutana.My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + Video.Extension;
                                }
                            }
                            else
                            {
                                Video.CuttedVideoPath = Cutana.My.MyProject.Forms.frmSettings.txtOutputFolder.Text + "\\" + Video.Filename;
                            }
                        }
                        else
                        {
                            // Without the folder structure option, the video's own folder is used
                            // and the radio buttons alone decide where the extension text goes. If
                            // neither button is checked, the path is left as it was.
                            if (Cutana.My.MyProject.Forms.frmSettings.rdbFilenameExtensionBefore.Checked)
                            {
                                Video.CuttedVideoPath = Video.PathToFolder + "\\" + Cutana.My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + Video.Filename;
                            }
                            else if (Cutana.My.MyProject.Forms.frmSettings.rdbFilenameExtensionAfter.Checked)
                            {
                                Video.CuttedVideoPath = Video.PathToFolder + "\\" + Video.FilenameWithoutExtension + Cutana.My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + Video.Extension;
                            }
                        }
                        // The output folder setting may already end in a backslash, and the "\\"
                        // added above would then double it. This collapses the doubled
                        // backslashes, but not the leading pair of a network share path.
                        Video.CuttedVideoPath = System.Text.RegularExpressions.Regex.Replace(Video.CuttedVideoPath, @"(?<!^)\\\\", @"\");
                        if (File.Exists(Video.CuttedVideoPath))
                        {
                            cuttedVideoPathExists = true;
                        }
                        if (cuttedVideoPathExists.Equals(false))
                        {
                            // If the rebuilt path does not exist either, the user picks a file,
                            // starting in the video's folder. Cancelling ends the handler. A
                            // picked file without a listed video extension is ignored, and the
                            // rebuilt path is kept.
                            var openFileDialog = new OpenFileDialog();
                            openFileDialog.InitialDirectory = Video.PathToFolder;
                            if (openFileDialog.ShowDialog(this).Equals(DialogResult.OK))
                            {
                                if (openFileDialog.FileName.EndsWithFromList(Functions.VideoExtensions))
                                {
                                    Video.CuttedVideoPath = openFileDialog.FileName;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    // The dialog is initialised with whatever path is stored at this point and
                    // shown modeless, so the main form stays usable.
                    Cutana.My.MyProject.Forms.frmCheckCuts.InitializeVideo(Video.CuttedVideoPath);

                    // Show check cuts dialog.
                    Cutana.My.MyProject.Forms.frmCheckCuts.Show();
                }
            }
        }

        /// <summary>
        /// Proof the origin of the cuts for errors in cutting
        /// </summary>
        private void mnuMainCutlistCheckThisCut_Click(object sender, EventArgs e)
        {
            // Builds a short preview around one boundary of the selected cut, renders it to a
            // temp_ file next to the video with VirtualDub, and opens it in the check-cuts dialog
            // as a single cut. Each side of the boundary lasts the number of seconds set on that
            // dialog, converted to frames.
            using (var tc = Log.InfoCall())
            {
                // A selected row is required; otherwise the user is asked to pick a cut in the
                // status bar or the list.
                if (!dgvCuts.SelectedRows.Count.Equals(0))
                {
                    if (!dgvCuts.RowCount.Equals(0))
                    {
                        int startframe_video = 0;
                        int startframe_cut = 0;
                        int frames_from_video = 0;
                        int frames_from_cut = 0;
                        int duration; // duration in seconds

                        // The preview length is read from the check-cuts dialog's own numeric
                        // field, so it is whatever value was last set there.
                        duration = Convert.ToInt32(Cutana.My.MyProject.Forms.frmCheckCuts.nupDuration.Value);
                        int currentcut = dgvCuts.SelectedRows[0].Index;
                        Cut cut = Cuts[currentcut];
                        // The midpoint of the cut decides which boundary is shown. With StartFrame
                        // 1000 and DurationFrame 501, the value is 1250.5, which Math.Round's
                        // default to-even rounding turns into 1250. A current frame of 1200 then
                        // shows the start boundary, and 1300 shows the end boundary.
                        int center = (int)Math.Round(cut.StartFrame + cut.DurationFrame / 2.0);

                        // If the current frame ist smaller than the "center" of the current cut then we have to take the first frames of the current cut and the last frames of the previous cut
                        if (Video.GetCurrentFrame() < center)
                        {
                            // The first cut has no earlier cut, so only its opening frames are
                            // used, and the second range keeps start 0 and length 0.
                            if (currentcut == 0) // if there is no previous cut, then we only take the first frames of the current cut
                            {
                                startframe_video = cut.StartFrame;
                                frames_from_video = Conversions.ToInteger(Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame));
                            }
                            else // if there is a previous cut, then we have to take the last frames of the previous cut and the first frames of the current cut
                            {
                                // This range ends on the previous cut's EndFrame. If the duration
                                // converts to 125 frames and that EndFrame is 899, the range
                                // starts at 899 - 125 + 1 = 775 and covers frames 775 to 899. The
                                // current cut then adds 125 frames from its StartFrame. GetTime's
                                // result is combined through the late-bound Operators helpers and
                                // converted back to an int.
                                startframe_video = Conversions.ToInteger(Operators.AddObject(Operators.SubtractObject(Cuts[currentcut - 1].EndFrame, Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame)), 1));
                                frames_from_video = Conversions.ToInteger(Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame));
                                startframe_cut = cut.StartFrame;
                                frames_from_cut = Conversions.ToInteger(Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame));
                            }
                        }
                        else // If the current frame ist bigger than the "center" of the current cut then we have to take the last frames of the current cut and the first frames of the next cut
                        {
                            // For the last cut, only its closing frames are used; with EndFrame
                            // 2000 and 125 frames, the range starts at 1876.
                            if (currentcut == Cuts.Count - 1) // if there is no further cut, then we only take the last frames of the current cut
                            {
                                startframe_video = Conversions.ToInteger(Operators.AddObject(Operators.SubtractObject(cut.EndFrame, Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame)), 1));
                                frames_from_video = Conversions.ToInteger(Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame));
                            }
                            else // if there is a further cut, then we have to take the last frames of the current cut and the first frames of the further cut
                            {
                                startframe_video = Conversions.ToInteger(Operators.AddObject(Operators.SubtractObject(cut.EndFrame, Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame)), 1));
                                frames_from_video = Conversions.ToInteger(Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame));
                                // Otherwise, the closing frames of this cut are followed by the
                                // opening frames of the next cut.
                                startframe_cut = Cuts[currentcut + 1].StartFrame;
                                frames_from_cut = Conversions.ToInteger(Functions.GetTime(duration.ToString(), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame));
                            }
                        }
                        cut = null;

                        var vdub = new VDubCommands();
                        // The preview goes beside the video as temp_ plus the video's filename,
                        // and no overwrite prompt is shown for it.
                        string filepath = Video.PathToFolder + "\\temp_" + Video.Filename;

                        // Validate VirtualDub and codec settings
                        if (Operators.CompareString(Cutana.My.MyProject.Forms.frmSettings.txtVDubPath.Text, "", false) == 0)
                        {
                            // These are the same settings checks as in the clip handler, but a
                            // failed check only shows a message and nothing is written.
                            MessageBox.Show("Bitte geben Sie in den Einstellungen einen Pfad zur VirtualDub.exe an.", "VirtualDub nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else if (vdub.SetCompData().Contains("error"))
                        {
                            MessageBox.Show("Bitte nehmen Sie in den Einstellungen die nötigen" + Environment.NewLine + "Codec-Einstellungen vor.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            // File.Create truncates the shared jobs file left by an earlier run.
                            var JobsFile = File.Create(Application.StartupPath + "\\VDubScript.jobs");
                            var JobsWriter = new StreamWriter(JobsFile);

                            // Write jobs file.
                            JobsWriter.WriteLine(vdub.Header(1));
                            JobsWriter.WriteLine(vdub.JobHeader(1, Video.Path, filepath));
                            JobsWriter.WriteLine(vdub.Open(Video.Path));
                            JobsWriter.WriteLine(vdub.SetAudioSource(1));
                            JobsWriter.WriteLine(vdub.SetVideoMode(Functions.VideoMode.FastRecompress));
                            JobsWriter.WriteLine(vdub.SmartRendering(Video.SmartRendering));
                            JobsWriter.WriteLine(vdub.SetCompression());
                            JobsWriter.WriteLine(vdub.SetCompData());
                            JobsWriter.WriteLine(vdub.ClearRange());
                            // The two ranges are added in order, so the preview joins the frames
                            // before the boundary to those after it. For a first or last cut, the
                            // second range has zero frames.
                            JobsWriter.WriteLine(vdub.AddRange(startframe_video, frames_from_video));
                            JobsWriter.WriteLine(vdub.AddRange(startframe_cut, frames_from_cut));
                            JobsWriter.WriteLine(vdub.SetRange());
                            JobsWriter.WriteLine(vdub.SaveAVI(filepath));
                            JobsWriter.WriteLine(vdub.CloseVDub());
                            JobsWriter.WriteLine(vdub.JobEnd());
                            JobsWriter.WriteLine(vdub.ScriptEnd());
                            JobsWriter.Close();
                            JobsFile.Dispose();

                            // Initialize VirtualDub.
                            VirtualDubProcess.StartInfo.FileName = Cutana.My.MyProject.Forms.frmSettings.txtVDubPath.Text;
                            VirtualDubProcess.StartInfo.Arguments = "/x" + @"/s""" + Application.StartupPath + "\\VDubScript.jobs" + @"""";
                            if (!Cutana.My.MyProject.Forms.frmSettings.chkShowVDubMainWindow.Checked)
                            {
                                VirtualDubProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                            }
                            else if (Cutana.My.MyProject.Forms.frmSettings.chkShowVDubMainWindow.Checked.Equals(true))
                            {
                                VirtualDubProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                            }

                            // Try to start VirtualDub...
                            try
                            {
                                // ... and start cutting.
                                VirtualDubProcess.Start();
                                if (Cutana.My.MyProject.Forms.frmSettings.chkShowVDubStatusWindow.Checked)
                                {
                                    if (Cutana.My.MyProject.Forms.frmSettings.chkShowVDubStatusWindowFast.Checked)
                                    {
                                        bool found = false;
                                        var processesByName = Process.GetProcessesByName("VirtualDub");
                                        for (int i = 1; i <= 30; i++)
                                        {
                                            foreach (var process in processesByName)
                                            {
                                                var openWindows = Functions.GetOpenWindowsFromPID(process.Id);
                                                foreach (var window in openWindows)
                                                {
                                                    if (window.Value.ToLower().Contains("virtualdub status"))
                                                    {
                                                        found = true;
                                                        break;
                                                    }
                                                }
                                                if (found)
                                                    break;
                                                Thread.Sleep(150);
                                                if (!VirtualDubProcess.HasExited)
                                                    SendMessage(VirtualDubProcess.MainWindowHandle, 0x111, ID_OPTIONS_SHOWSTATUSWINDOW, (IntPtr)0);
                                                Console.WriteLine(i);
                                            }
                                            if (found) break;
                                        }
                                    }
                                    else
                                    {
                                        Thread.Sleep(1000);
                                        if (!VirtualDubProcess.HasExited)
                                            SendMessage(VirtualDubProcess.MainWindowHandle, 0x111, ID_OPTIONS_SHOWSTATUSWINDOW, (IntPtr)0);
                                    }
                                }
                            }
                            catch (Exception e1)
                            {
                                // A start or status-window error is reported as a wrong VirtualDub
                                // path, and the preview is dropped.
                                Console.WriteLine(e1.Message);
                                MessageBox.Show("Der Pfad zur VirtualDub.exe scheint fehlerhaft zu sein." + Environment.NewLine + "Bitte berichtigen Sie ihn.", "VirtualDub.exe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // Wait until VirtualDub has exited.
                            VirtualDubProcess.WaitForExit();
                            // The dialog is shown only when VirtualDub actually produced the
                            // preview file.
                            if (File.Exists(filepath))
                            {
                                Cutana.My.MyProject.Forms.frmCheckCuts.InitializeVideo(filepath);
                                // The preview gets one cut built from frame 0 and the total frame
                                // count minus one. For example, 125 + 125 frames give 0 and 249,
                                // so the dialog treats the whole temp file as one cut.
                                var previewCut = new Cut(0, frames_from_video + frames_from_cut - 1);
                                var cuts = new List<Cut>();
                                cuts.Add(previewCut);
                                Cutana.My.MyProject.Forms.frmCheckCuts.InitializeCuts(cuts);

                                // Show check cuts dialog.
                                Cutana.My.MyProject.Forms.frmCheckCuts.Show();
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Bitte markieren Sie zuerst einen Cut indem Sie den entsprechenden Cut in der Statusleiste mit der linken oder rechten Maustaste anklicken oder in der Liste einen Cut auswählen.", Cutana.My.MyProject.Application.Info.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Opens the settings form modally; the handlers in this form read its controls directly
        /// the next time they run.
        /// </summary>
        private void mnuMainOptionsSettings_Click(System.Object sender, System.EventArgs e)
        {
            using (var tc = Log.InfoCall())
                Cutana.My.MyProject.Forms.frmSettings.ShowDialog();
        }

        /// <summary>
        /// Loads the selected plug-in.
        /// </summary>
        private void PlugInsMenuItemClick(System.Object sender, EventArgs e)
        {
            using (var tc = Log.InfoCall())
            {
                // The clicked menu item's Name is passed to loadPlugin as the plug-in to load, so
                // each plug-in item has to carry the matching Name.
                var tmpMenu = (System.Windows.Forms.ToolStripMenuItem)sender;
                loadPlugin(tmpMenu.Name);
            }
        }

        /// <summary>
        /// Combines the newest log file, in reverse line order, with the settings file into one
        /// text and opens the error report dialog with it. Nothing happens when the Log folder
        /// holds no files.
        /// </summary>
        private void mnuMainHelpReportError_Click(System.Object sender, System.EventArgs e)
        {
            // get the most recent log file
            string logfilesfolder = Application.StartupPath + @"\Log";
            var logfiles = Directory.GetFiles(logfilesfolder).ToList();
            if (logfiles.Count > 0)
            {
                // Starting from 1 January 1900, any .txt file written later becomes the candidate.
                // On equal times the file found first is kept, since only a strictly newer time
                // replaces it.
                var lastwrite = new DateTime(1900, 1, 1);
                string mostrecentlogfile = "";
                var loopTo = logfiles.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    string filename = logfiles[i];
                    if (filename.EndsWith(".txt"))
                    {
                        DateTime writeTime = File.GetLastWriteTime(logfiles[i]);
                        int result = DateTime.Compare(writeTime, lastwrite);
                        if (result == 1)
                        {
                            lastwrite = File.GetLastWriteTime(logfiles[i]);
                            mostrecentlogfile = logfiles[i];
                        }
                    }
                }
                // Every failure in copying or reading is caught and printed, and the dialog still
                // opens with whatever text was built before the failure. If no .txt file was
                // found, the path stays empty, the copy throws, and the report opens with an empty
                // log.
                string logText = "";
                try
                {
                    // copy, open and attach the log file
                    File.Copy(mostrecentlogfile, Path.GetDirectoryName(mostrecentlogfile) + @"\temp.txt", true);
                    using (var logfile = File.OpenRead(Path.GetDirectoryName(mostrecentlogfile) + @"\temp.txt"))
                    {
                        using (var reader = new StreamReader(logfile))
                        {
                            var lines = new List<string>();
                            reader.BaseStream.Position = 0;
                            while (!reader.EndOfStream)
                            {
                                lines.Add(reader.ReadLine());
                            }
                            // Reversing puts the newest lines first, under a "Log:" heading.
                            lines.Reverse();
                            string before = "Log:" + Environment.NewLine;
                            logText = before + string.Join(Environment.NewLine, lines.ToArray());
                        }
                    }
                    File.Delete(Path.GetDirectoryName(mostrecentlogfile) + @"\temp.txt");

                    // open and attach the settings file
                    using (var settingsFile = File.OpenRead(Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "settings.xml"))
                    {
                        using (var reader = new StreamReader(settingsFile))
                        {
                            logText = logText + Environment.NewLine + Environment.NewLine + "User settings:" + Environment.NewLine + reader.ReadToEnd();
                        }
                    }
                }
                catch (Exception e1)
                {
                    Console.WriteLine(e1.Message);
                }
                // The report dialog gets a fixed subject and the built text, and it is shown
                // modally over the main form.
                Cutana.My.MyProject.Forms.frmUnhandledException.SetEmailSubject("Custom Error");
                Cutana.My.MyProject.Forms.frmUnhandledException.SetLogText(logText);
                Cutana.My.MyProject.Forms.frmUnhandledException.ShowDialog(this);
            }
        }

        #endregion
    }
}
