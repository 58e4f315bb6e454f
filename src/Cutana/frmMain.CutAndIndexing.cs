/*
 * Builds a VirtualDub job script from cut ranges, runs VirtualDub on it, and waits for it to
 * finish; it also scans a video through DirectShow to collect a per-frame keyframe list. CutFile
 * does the cut on the calling thread and reads its options straight from the settings form.
 * bgwCut_DoWork does the same work on a worker thread, with options passed in as strings, and
 * hands a relocated video back through e.Result, which bgwCut_RunWorkerCompleted stores in Video.
 * Both cut paths write the same VDubScript.jobs file, start the shared VirtualDubProcess, and
 * clear BatchOperationWorking when they abort. They also honour StopBatchOperation and add
 * originals they fail to move to FilesToMove. The indexing worker reports the growing keyframe
 * list as progress, and on completion the grid marks cut boundaries that fall on a zero entry.
 */
using Cutana.My;
using Cutana.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Cutana
{
    internal partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns false when Video is null, the VirtualDub path is empty, the codec data reports
        /// an error, the user declines to overwrite, or VirtualDub fails to start; every abort
        /// except the null-video case also clears BatchOperationWorking. It returns true once
        /// VirtualDub has exited, even when the batch was stopped in the meantime. It blocks the
        /// caller until then.
        /// </summary>
        public bool CutFile(Functions.BatchMode Mode)
        {
            using (var ce = Log.InfoCall("CutFile"))
            {
                if (Video is object)
                {
                    var newcomm = new VDubCommands();
                    var Part = 0;
                    // For a recording split into several parts, the end of the last cut relative
                    // to the whole video picks the part number for the "_PARTn" suffix. This reads
                    // Cuts[Cuts.Count - 1], so at least one cut must exist here.
                    if (OTRFile is object && OTRFile.Parts > 1)
                    {
                        // Teile Schnitt automatisch auf mehrere Ausgabedateien auf
                        int j = OTRFile.Parts;
                        while (j >= 1)
                        {
                            // Example with Parts = 3 and 90000 frames. A last cut ending at frame
                            // 30000 gives 0.333, which is below 1/3 + 0.1, so the loop stops at j
                            // = 3 and Part = 1. An end of 49500 (0.55) fails at j = 3 and passes
                            // at j = 2 (below 0.6), giving Part = 2.
                            if (Cuts[Cuts.Count - 1].EndFrame / (double)Video.DurationInFrames < 1d / (double)j + 0.1)
                            {
                                Part = OTRFile.Parts - j + 1;
                                break;
                            }

                            j = j - 1;
                        }
                    }

                    // Name example: extension text "cut_", video "show.avi", Part 2. Placed
                    // before, the name is "cut_show_PART2.avi". Placed after, it is
                    // "show_PART2cut_.avi". When Part is 0, no suffix is added.
                    string name = string.Empty;
                    string folder = string.Empty;
                    string filePath = string.Empty;
                    if (My.MyProject.Forms.frmSettings.chkDateinamenerweiterung.Checked)
                    {
                        // Dateinamensendung einstellen
                        if (My.MyProject.Forms.frmSettings.rdbFilenameExtensionBefore.Checked)
                            name = My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + Video.FilenameWithoutExtension + (Part > 0 ? "_PART" + Part : "") + Video.Extension;
                        else
                            name = Video.FilenameWithoutExtension + (Part > 0 ? "_PART" + Part : "") + My.MyProject.Forms.frmSettings.txtFilenameExtension.Text + Video.Extension;
                    }
                    else
                        name = Video.FilenameWithoutExtension + (Part > 0 ? "_PART" + Part : "") + Video.Extension;
                    // The trailing backslash is added in both branches because filePath is built
                    // by plain concatenation of folder and name.
                    if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                    {
                        folder = My.MyProject.Forms.frmSettings.txtOutputFolder.Text;
                        if (!folder.EndsWith(@"\"))
                            folder += @"\";
                        if (!Directory.Exists(folder))
                            Directory.CreateDirectory(folder);
                    }
                    else
                    {
                        folder = Video.PathToFolder; // Speicherort = Speicherort quellvideo
                        if (!folder.EndsWith(@"\"))
                            folder += @"\";
                    }

                    filePath = folder + name;
                    // The checks below run before the job file is touched. Each one clears
                    // BatchOperationWorking so a running batch stops.
                    if (My.MyProject.Forms.frmSettings.txtVDubPath.Text == "")
                    {
                        Log.Error("No path to VirtualDub in settings");
                        MessageBox.Show("Bitte geben Sie in den Einstellungen einen Pfad zur VirtualDub.exe an.", "VirtualDub nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        BatchOperationWorking = false;
                        return false;
                    }

                    // SetCompData is called here only to test its text for "error". It is called
                    // again further down to write the actual script line.
                    if (newcomm.SetCompData().Contains("error"))
                    {
                        Log.Error("Wrong codec settings");
                        MessageBox.Show("Bitte nehmen Sie in den Einstellungen die nötigen" + Environment.NewLine + "Codec-Einstellungen vor.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        BatchOperationWorking = false;
                        return false;
                    }

                    // When the overwrite setting is off, the user is asked, and refusing aborts
                    // the cut. When the setting is on, the existing file is overwritten without a
                    // prompt.
                    if (File.Exists(filePath))
                    {
                        Log.Info("File already exists: " + filePath);
                        if (!My.MyProject.Forms.frmSettings.chkOverwriteCuttedVideo.Checked)
                        {
                            if (!Functions.ErrMsgOverrideFile(Path.GetFileName(filePath)))
                            {
                                Log.Info("Don't overwrite existing file");
                                BatchOperationWorking = false;
                                return false;
                            }
                        }

                        Log.Info("Overwrite existing file");
                    }

                    // File.Create truncates any earlier script. The fixed path under the startup
                    // folder is the same one passed to VirtualDub in the arguments below.
                    var Jobfile = File.Create(Application.StartupPath + @"\VDubScript.jobs");
                    using (var wtr = new StreamWriter(Jobfile))
                    {
                        // The commands go out in this order: header, job header, open, audio,
                        // video mode, smart rendering, compression, range clear, the ranges, range
                        // set, save, close, and job and script end.
                        wtr.WriteLine(newcomm.Header(1));
                        string path = Video.Path;
                        wtr.WriteLine(newcomm.JobHeader(1, path, filePath));
                        wtr.WriteLine(newcomm.Open(path));
                        wtr.WriteLine(newcomm.SetAudioSource(1));
                        wtr.WriteLine(newcomm.SetVideoMode(Functions.VideoMode.FastRecompress));
                        wtr.WriteLine(newcomm.SmartRendering(Video.SmartRendering));
                        wtr.WriteLine(newcomm.SetCompression(null));
                        wtr.WriteLine(newcomm.SetCompData());
                        wtr.WriteLine(newcomm.ClearRange());
                        // In batch mode the cuts come from the cutlist INI file. "NoOfCuts" in
                        // section General gives the count, and each section "CutN" holds Start and
                        // Duration in seconds, which are converted to frames. A missing count
                        // reads as "0", so the loop bound becomes -1 and no range is added.
                        if (Mode == Functions.BatchMode.BatchOperation)
                        {
                            int n;
                            // Vorgegebene Schnitte (Cutlist)
                            var loopTo = Functions.IniFile.WertLesen("General", "NoOfCuts", "0", Video.Cutlist.Path, 1024).ToInteger() - 1;
                            for (n = 0; n <= loopTo; n++)
                                wtr.WriteLine(newcomm.AddRange(Conversions.ToInteger(Functions.GetTime(Functions.IniFile.WertLesen("Cut" + n, "Start", "0", Video.Cutlist.Path, 1024), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame)), Conversions.ToInteger(Functions.GetTime(Functions.IniFile.WertLesen("Cut" + n, "Duration", "0", Video.Cutlist.Path, 1024), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame))));
                        }
                        else if (Mode == Functions.BatchMode.SingleFile)
                        {
                            // Einzeldatei-Erstellung: vom User eingestellte Schnitte
                            {
                                int m;
                                // In single-file mode each cut in Cuts adds its start frame and
                                // frame duration in list order.
                                var loopTo1 = Cuts.Count - 1;
                                for (m = 0; m <= loopTo1; m++)
                                    wtr.WriteLine(newcomm.AddRange(Cuts[m].StartFrame, Cuts[m].DurationFrame));
                            }
                        }

                        wtr.WriteLine(newcomm.SetRange());
                        wtr.WriteLine(newcomm.SaveAVI(filePath));
                        wtr.WriteLine(newcomm.CloseVDub());
                        wtr.WriteLine(newcomm.JobEnd());
                        wtr.WriteLine(newcomm.ScriptEnd());
                        // The writer is closed and the stream disposed here, before VirtualDub
                        // starts, so the script is complete on disk when VirtualDub opens it.
                        wtr.Close();
                        Jobfile.Dispose();
                        Log.Info("VirtualDub script file created");
                        // The options are set on the StartInfo of the shared VirtualDubProcess
                        // component, and the quoted script path is passed in the arguments. A
                        // minimised or normal window follows the main-window setting.
                        var x = VirtualDubProcess.StartInfo;
                        x.FileName = My.MyProject.Forms.frmSettings.txtVDubPath.Text;
                        x.Arguments = @"/x/s""" + Application.StartupPath + @"\VDubScript.jobs""";
                        if (My.MyProject.Forms.frmSettings.chkShowVDubMainWindow.Checked == false)
                            x.WindowStyle = ProcessWindowStyle.Minimized;
                        else if (My.MyProject.Forms.frmSettings.chkShowVDubMainWindow.Checked == true)
                            x.WindowStyle = ProcessWindowStyle.Normal;
                        try
                        {
                            VirtualDubProcess.Start();
                            Log.Info("VirtualDub started");
                            if (My.MyProject.Forms.frmSettings.chkShowVDubStatusWindow.Checked)
                            {
                                Log.Info("Show VirtualDub status window");
                                // Fast mode polls for up to 30 rounds over the VirtualDub
                                // processes found at this moment. For each process, a window title
                                // containing "virtualdub status" ends the search. Otherwise it
                                // sleeps 150 ms and sends the show-status command to the main
                                // window. With one process the longest wait is about 30 × 150 ms =
                                // 4.5 s.
                                if (My.MyProject.Forms.frmSettings.chkShowVDubStatusWindowFast.Checked)
                                {
                                    Log.Info("Show it fast");
                                    bool hwndFound = false;
                                    int attempt = 1;
                                    Process[] localByName = Process.GetProcessesByName("VirtualDub");
                                    do
                                    {
                                        // The break inside the window loop only leaves that loop.
                                        // The hwndFound checks after it leave the process loop and
                                        // then the attempt loop.
                                        foreach (Process p in localByName)
                                        {
                                            var windows = Functions.GetOpenWindowsFromPID(p.Id);
                                            foreach (var window in windows)
                                            {
                                                if (window.Value.ToLower().Contains("virtualdub status"))
                                                {
                                                    hwndFound = true;
                                                    Log.Info("VirtualDub status window detected");
                                                    break;
                                                }
                                            }

                                            if (hwndFound)
                                                break;
                                            Thread.Sleep(150);
                                            Log.Info("Sending message to show VirtualDub status window. Attempt " + attempt);
                                            SendMessage(VirtualDubProcess.MainWindowHandle, 273, ID_OPTIONS_SHOWSTATUSWINDOW, (IntPtr)0);
                                        }

                                        if (hwndFound)
                                            break;
                                        attempt = attempt + 1;
                                    }
                                    while (attempt <= 30);
                                }
                                else
                                {
                                    // Without fast mode, a single command is sent after a fixed
                                    // one-second wait.
                                    Thread.Sleep(1000);
                                    Log.Info("Sending message to show VirtualDub status window.");
                                    SendMessage(VirtualDubProcess.MainWindowHandle, 273, ID_OPTIONS_SHOWSTATUSWINDOW, (IntPtr)0);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from starting VirtualDub or sending the window message
                            // is reported as a wrong VirtualDub path and aborts the cut.
                            Log.Error("VirtualDub error. Message: " + ex.Message);
                            MessageBox.Show("Der Pfad zur VirtualDub.exe scheint fehlerhaft zu sein." + Environment.NewLine + "Bitte berichtigen Sie ihn.", "VirtualDub.exe", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            BatchOperationWorking = false;
                            return false;
                        }

                        // Waits for VirtualDub while the window stays responsive, so the batch can be
                        // stopped; the result is taken as written only if it was not stopped meanwhile.
                        while (!VirtualDubProcess.HasExited)
                            Application.DoEvents();
                        // The half-second pause follows the exit before the output path is
                        // recorded and the original is moved.
                        Log.Info("VirtualDub exited");
                        Thread.Sleep(500);
                        // Only a run that was not stopped records the output path on Video and
                        // moves the original. A stopped run still reaches the return true below.
                        if (!StopBatchOperation)
                        {
                            Video.CuttedVideoPath = filePath;
                            Video.HasCuttedVideo = true;
                            if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                            {
                                // Originalordner anlegen und dorthin verschieben
                                Log.Info("Use folder structure");
                                // The originals folder gets the same trailing backslash and is
                                // created if missing, before the move into it.
                                string folderOriginals = My.MyProject.Forms.frmSettings.txtOriginaleFolder.Text;
                                Log.Info("Originals folder: " + folderOriginals);
                                if (!folderOriginals.EndsWith(@"\"))
                                    folderOriginals += @"\";
                                if (!Directory.Exists(folderOriginals))
                                    Directory.CreateDirectory(folderOriginals);
                                // A leftover "temp_" copy next to the source is deleted before the
                                // original is moved.
                                if (File.Exists(Video.PathToFolder + @"\temp_" + Video.Filename))
                                    File.Delete(Video.PathToFolder + @"\temp_" + Video.Filename);
                                try
                                {
                                    Log.Info("Try to move original video");
                                    // After a successful move, SetNewPath keeps Video pointing at
                                    // the file's new location. If the move fails, the old path is
                                    // queued in FilesToMove once, because duplicates are skipped.
                                    File.Move(Video.Path, folderOriginals + Video.Filename);
                                    Video.SetNewPath(folderOriginals + Video.Filename);
                                    Log.Info("Successfully moved");
                                }
                                catch (Exception ex)
                                {
                                    Log.Error("Moving failed. Put on queue. Exception says: " + ex.Message);
                                    if (!FilesToMove.Contains(Video.Path))
                                        FilesToMove.Add(Video.Path);
                                }
                            }
                        }

                        return true;
                    }
                }

                // Reached only when Video is null.
                return false;
            }
        }

        /// <summary>
        /// e.Argument is read by late-bound indexing: element 0 is a string dictionary of settings
        /// and cut data, and element 2 is the DirectShow video to cut. Unlike CutFile, this method
        /// adds no part suffix, always asks before overwriting, and passes the video to
        /// SetCompression. It returns the moved video through e.Result instead of a bool.
        /// </summary>
        private void bgwCut_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var args = (Dictionary<string, string>)NewLateBinding.LateIndexGet(e.Argument, new object[] { 0 }, null);
            DirectShow theVideo = (DirectShow)NewLateBinding.LateIndexGet(e.Argument, new object[] { 2 }, null);
            // The "Mode" string is turned into an integer and then cast to BatchMode, so it must
            // hold the enum's numeric value.
            var Mode = (Functions.BatchMode)args["Mode"].ToInteger();
            if (theVideo is object)
            {
                var newcomm = new VDubCommands();
                string filePath = string.Empty;
                // With a folder structure, the output keeps the plain source filename in the
                // output folder. Otherwise it goes next to the source with the extension text:
                // "cut_" with "show.avi" gives "cut_show.avi" when placed before, or
                // "showcut_.avi" when placed after.
                if (Convert.ToBoolean(args["Ordnerstruktur"]))
                {
                    string folder = args["OutputFolder"];
                    if (!folder.EndsWith(@"\"))
                        folder += @"\";
                    if (!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                    filePath = folder + theVideo.Filename;
                }
                else if (true == Convert.ToBoolean(args["FilenameExtensionBefore"]))
                    filePath = theVideo.PathToFolder + @"\" + args["FilenameExtension"] + theVideo.Filename;
                else
                    filePath = theVideo.PathToFolder + @"\" + theVideo.FilenameWithoutExtension + args["FilenameExtension"] + theVideo.Extension;
                if (string.IsNullOrEmpty(args["VDubPath"]))
                {
                    MessageBox.Show("Bitte geben Sie in den Einstellungen einen Pfad zur VirtualDub.exe an.", "VirtualDub nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    BatchOperationWorking = false;
                    return;
                }

                if (File.Exists(filePath))
                {
                    if (!Functions.ErrMsgOverrideFile(Path.GetFileName(filePath)))
                    {
                        BatchOperationWorking = false;
                        return;
                    }
                }

                // This writes the same script file and the same command sequence as CutFile, so
                // the two must not run at the same time.
                var Jobfile = File.Create(Application.StartupPath + @"\VDubScript.jobs");
                using (var wtr = new StreamWriter(Jobfile))
                {
                    wtr.WriteLine(newcomm.Header(1));
                    var path = theVideo.Path;
                    wtr.WriteLine(newcomm.JobHeader(1, path, filePath));
                    wtr.WriteLine(newcomm.Open(path));
                    wtr.WriteLine(newcomm.SetAudioSource(1));
                    wtr.WriteLine(newcomm.SetVideoMode(Functions.VideoMode.FastRecompress));
                    wtr.WriteLine(newcomm.SmartRendering(theVideo.SmartRendering));
                    wtr.WriteLine(newcomm.SetCompression(theVideo));
                    wtr.WriteLine(newcomm.SetCompData());
                    wtr.WriteLine(newcomm.ClearRange());
                    // Schnitte übernehmen
                    if (Mode == Functions.BatchMode.BatchOperation)
                    {
                        int n;
                        var loopTo = Functions.IniFile.WertLesen("General", "NoOfCuts", "0", theVideo.Cutlist.Path, 1024).ToInteger() - 1;
                        for (n = 0; n <= loopTo; n++)
                            wtr.WriteLine(newcomm.AddRange(Conversions.ToInteger(Functions.GetTime(Functions.IniFile.WertLesen("Cut" + n, "Start", "0", theVideo.Cutlist.Path, 1024), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame)), Conversions.ToInteger(Functions.GetTime(Functions.IniFile.WertLesen("Cut" + n, "Duration", "0", theVideo.Cutlist.Path, 1024), Functions.TimeFormat.Seconds, Functions.TimeFormat.Frame))));
                    }
                    else if (Mode == Functions.BatchMode.SingleFile)
                    {
                        int n;
                        // Single-file cuts arrive as "CutN" strings in the form start.duration,
                        // split at the first dot. For example, "1200.350" becomes AddRange(1200,
                        // 350). "CutCount" gives how many there are.
                        var loopTo1 = args["CutCount"].ToInteger() - 1;
                        for (n = 0; n <= loopTo1; n++)
                        {
                            var cut = args["Cut" + n];
                            wtr.WriteLine(newcomm.AddRange(Conversions.ToInteger(cut.Substring(0, cut.IndexOf("."))), Conversions.ToInteger(cut.Substring(cut.IndexOf(".") + 1, cut.Length - cut.IndexOf(".") - 1))));
                        }
                    }

                    wtr.WriteLine(newcomm.SetRange());
                    wtr.WriteLine(newcomm.SaveAVI(filePath));
                    wtr.WriteLine(newcomm.CloseVDub());
                    wtr.WriteLine(newcomm.JobEnd());
                    wtr.WriteLine(newcomm.ScriptEnd());
                    wtr.Close();
                    Jobfile.Dispose();
                }

                {
                    Console.WriteLine(args["VDubPath"]); // DEBUG
                    {
                        // Same start options as CutFile, read from the dictionary instead of the
                        // settings form.
                        var x = VirtualDubProcess.StartInfo;
                        x.FileName = args["VDubPath"];
                        x.Arguments = @"/x/s""" + Application.StartupPath + @"\VDubScript.jobs""";
                        if (Convert.ToBoolean(args["ShowVDubMainWindow"]) == false)
                            x.WindowStyle = ProcessWindowStyle.Minimized;
                        else if (Convert.ToBoolean(args["ShowVDubMainWindow"]) == true)
                            x.WindowStyle = ProcessWindowStyle.Normal;
                    }

                    try
                    {
                        VirtualDubProcess.Start();

                        if (Convert.ToBoolean(args["ShowVDubStatusWindow"]))
                        {
                            if (Convert.ToBoolean(args["ShowVDubStatusWindowFast"]))
                            {
                                bool hwndFound = false;
                                int attempt = 1;
                                // Same status-window polling as in CutFile: up to 30 rounds, a 150
                                // ms sleep, and one command per process checked, without log
                                // output.
                                Process[] localByName = Process.GetProcessesByName("VirtualDub");
                                do
                                {
                                    foreach (Process p in localByName)
                                    {
                                        var windows = Functions.GetOpenWindowsFromPID(p.Id);
                                        foreach (var window in windows)
                                        {
                                            if (window.Value.ToLower().Contains("virtualdub status"))
                                            {
                                                hwndFound = true;
                                                break;
                                            }
                                        }

                                        if (hwndFound)
                                            break;
                                        Thread.Sleep(150);
                                        SendMessage(VirtualDubProcess.MainWindowHandle, 273, ID_OPTIONS_SHOWSTATUSWINDOW, (IntPtr)0);
                                    }

                                    if (hwndFound)
                                        break;
                                    attempt = attempt + 1;
                                }
                                while (attempt <= 30);
                            }
                            else
                            {
                                Thread.Sleep(1000);
                                SendMessage(VirtualDubProcess.MainWindowHandle, 273, ID_OPTIONS_SHOWSTATUSWINDOW, (IntPtr)0);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On a failed start, the message box is shown, BatchOperationWorking is
                        // cleared, and the worker ends with no result.
                        Console.WriteLine(ex.Message);
                        MessageBox.Show("Der Pfad zur VirtualDub.exe scheint fehlerhaft zu sein." + Environment.NewLine + "Bitte berichtigen Sie ihn.", "VirtualDub.exe", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        BatchOperationWorking = false;
                        return;
                    }
                }

                // WaitForExit blocks this worker thread until VirtualDub ends, so the UI stays
                // free without a DoEvents loop.
                VirtualDubProcess.WaitForExit();
                Thread.Sleep(500);
                if (!StopBatchOperation)
                {
                    if (Convert.ToBoolean(args["Ordnerstruktur"]))
                    {
                        // Originalordner anlegen und dorthin verschieben
                        string folderOriginals = args["OriginaleFolder"];
                        if (!folderOriginals.EndsWith(@"\"))
                            folderOriginals += @"\";
                        if (!Directory.Exists(folderOriginals))
                            Directory.CreateDirectory(folderOriginals);
                        // Deleting the "temp_" file sits inside the try here, so a failure there
                        // also sends the original to the FilesToMove queue.
                        try
                        {
                            if (File.Exists(theVideo.PathToFolder + @"\temp_" + theVideo.Filename))
                                File.Delete(theVideo.PathToFolder + @"\temp_" + theVideo.Filename);
                            File.Move(theVideo.Path, folderOriginals + theVideo.Filename);
                            // The cutlist path is saved before theVideo is replaced with a new
                            // DirectShow on the moved file, then attached again as a new Cutlist
                            // when one existed.
                            string cutlistPath = string.Empty;
                            if (theVideo.Cutlist is object)
                                cutlistPath = theVideo.Cutlist.Path;
                            theVideo = new DirectShow(folderOriginals + theVideo.Filename);
                            if (!string.IsNullOrEmpty(cutlistPath))
                                theVideo.Cutlist = new Cutlist(cutlistPath);
                            // e.Result is set only after a successful move. Otherwise it stays
                            // null and the completed handler leaves Video unchanged.
                            e.Result = theVideo;
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Moving failed. Put on queue. Exception says: " + ex.Message);
                            if (!FilesToMove.Contains(theVideo.Path))
                                FilesToMove.Add(theVideo.Path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects the progress state to be an open StreamWriter and appends the compression and
        /// codec-data commands to it.
        /// </summary>
        private void bgwCut_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            var newcomm = new VDubCommands();
            var Jobfile = (StreamWriter)e.UserState;
            Jobfile.WriteLine(newcomm.SetCompression(null));
            Jobfile.WriteLine(newcomm.SetCompData());
        }

        /// <summary>
        /// Video is replaced only when the worker ended without an exception and produced a moved
        /// video.
        /// </summary>
        private void bgwCut_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && e.Result != null)
                Video = (DirectShow)e.Result;
        }

        /// <summary>
        /// The file is played through a DirectShow graph built for indexing, and events are polled
        /// until playback completes or StopIndexing is set. Each growth of kfList is reported, and
        /// the video's COM filters are released at the end.
        /// </summary>
        private void bgwIndexing_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            TracerX.Logger.ThreadName = "T_Indexing";
            using (var ce = Log.InfoCall("bgwIndexing_DoWork"))
            {
                int KeyframeCountBefore;
                // Clearing the flag here means a stop request left from an earlier run does not
                // end this run at once.
                Functions.StopIndexing = false;
                var video = new DirectShow(Conversions.ToString(e.Argument));
                video.RenderFile(null);
                var SrcFilter = video.GetFilter(Functions.FilterType.SourceFilter);
                var Splitter = video.GetFilter(Functions.FilterType.Splitter);
                KeyframeCountBefore = 0;
                // A failed graph build sets StopIndexing, so playback never starts and the loop
                // below exits on its first pass. Only ".mkv" paths get the splitter hint.
                if (video.BuildGraphForIndexing(SrcFilter, Splitter) == false)
                {
                    Functions.StopIndexing = true;
                    if (video.Path.EndsWith(".mkv"))
                        MessageBox.Show("Die Indexerstellung ist fehlgeschlagen." + Environment.NewLine + "Es wird empfohlen einen mit MKV-Dateien kompatiblen Splitter wie beispielsweise den 'Haali Media Splitter' zu installieren", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                if (!Functions.StopIndexing)
                    video.RunPlayback();
                DirectShowLib.EventCode Code = default(DirectShowLib.EventCode);
                IntPtr param1 = IntPtr.Zero;
                IntPtr param2 = IntPtr.Zero;
                while (true)
                {
                    // The stop flag is checked before each GetEvent call, so a cancel from the UI
                    // ends playback on the next pass.
                    if (Functions.StopIndexing)
                    {
                        video.StopPlayback(false);
                        break;
                    }

                    video.GetEvent(ref Code, ref param1, ref param2);
                    if (Code == DirectShowLib.EventCode.Complete)
                    {
                        video.StopPlayback(false);
                        break;
                    }

                    // These are cleared after each check, so the next comparison sees only what
                    // the following GetEvent call writes.
                    Code = default(DirectShowLib.EventCode);
                    param1 = IntPtr.Zero;
                    param2 = IntPtr.Zero;
                    // Progress is reported only when the list has grown since the last report. The
                    // list object itself is passed as the state, so the UI reads the same instance
                    // the worker keeps filling.
                    if (video.kfList.Count > KeyframeCountBefore)
                    {
                        KeyframeCountBefore = video.kfList.Count;
                        bgwIndexing.ReportProgress(0, video.kfList);
                    }
                }

                // A stopped run leaves e.Result null.
                if (!Functions.StopIndexing)
                {
                    e.Result = video.kfList;
                }

                if (SrcFilter is object && Marshal.IsComObject(SrcFilter))
                    Marshal.ReleaseComObject(SrcFilter);
                if (Splitter is object && Marshal.IsComObject(Splitter))
                    Marshal.ReleaseComObject(Splitter);
                video.Dispose();
            }
        }

        private void bgwIndexing_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (!Functions.StopIndexing && Video is object)
            {
                kfList = (List<int>)e.UserState;
                // Scales the number of list entries against the frame count. For example, Maximum
                // 100, 90000 frames and 45000 entries give a value of 50.
                pgbProgress.Value = (int)(Math.Round(pgbProgress.Maximum / (double)Video.DurationInFrames * kfList.Count));
            }
        }

        private void bgwIndexing_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            using (var ce = Log.InfoCall("bgwIndexing_Completed"))
            {
                // On success the final list replaces kfList. After a stop, or with no video
                // loaded, the flag is reset for the next run and kfList keeps what progress
                // reports last set.
                if (!Functions.StopIndexing && Video is object)
                {
                    kfList = (List<int>)e.Result;
                }
                else
                {
                    Functions.StopIndexing = false;
                }

                tslStatus.Text = "";
                tsbCancelIndexing.Visible = false;
                try
                {
                    // Any exception from resetting the progress bar is ignored.
                    pgbProgress.Value = 0;
                }
                catch (Exception)
                {
                }

                // Highlighting runs only when Cuts and the grid rows have the same count, so index
                // n is valid in both.
                if (Video is object && Cuts.Count == dgvCuts.Rows.Count)
                {
                    var cs1 = new DataGridViewCellStyle();
                    // The highlight colour comes from the settings, with "#ff9900" as the default,
                    // and is used for both normal and selected text.
                    var color1 = ColorTranslator.FromHtml(Functions.Settings.getValue("config/Manual/KeyframeHighlightColor", "#ff9900"));
                    cs1.ForeColor = color1;
                    cs1.SelectionForeColor = color1;
                    {
                        var loopTo = dgvCuts.Rows.Count - 1;
                        for (int n = 0; n <= loopTo; n++)
                        {
                            var r = dgvCuts.Rows[n];
                            // kfList is indexed by frame number. A zero entry at a cut's start
                            // frame colours its "colFrom" cell, and frames beyond the list are
                            // skipped.
                            if (kfList.Count > Cuts[n].StartFrame)
                            {
                                if (kfList[Cuts[n].StartFrame] == 0)
                                {
                                    r.Cells["colFrom"].Style = cs1;
                                }
                            }

                            // The end is checked at the frame after EndFrame, and a zero there
                            // colours the "colTo" cell.
                            if (kfList.Count > Cuts[n].EndFrame + 1)
                            {
                                if (kfList[Cuts[n].EndFrame + 1] == 0)
                                {
                                    r.Cells["colTo"].Style = cs1;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
