/*
 * Runs batch jobs over the rows of dgvFiles: it extracts or demuxes audio, muxes audio back into a
 * video, fetches and uploads cutlists, and reviews cuts. The two audio methods rewrite
 * VDubScript.jobs in the startup folder for each row, start VirtualDubMod on it and pump UI events
 * until the process exits. Every batch loop except BatchCheckCuts reads StopBatchOperation after
 * finishing a row, resets it and stops. Each batch method writes results and progress into the
 * row's colStatus cell, pgbProgress and the window title, and clears BatchOperationWorking when it
 * returns normally. The cutlist and mux loops pick their rows by the colStatus text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TracerX;
using Cutana.My;

namespace Cutana
{
	partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// For each row, writes a one-job script that opens the video and writes each of its audio
		/// streams to a separate file, then runs VirtualDubMod. It then stores the first two output
		/// paths in the colAudio1/colAudio2 columns, which MuxAudio later reads. Demux keeps the
		/// codec's extension, and the other methods write .wav.
		/// </summary>
		private void SaveAudio(Functions.SaveAudioMethod Method)
		{
			using (var traceCall = Log.InfoCall("SaveAudio"))
			{
				// Nothing can run without the executable path. The flag is cleared here because
				// this exit skips the reset at the end of the method.
				if (MyProject.Forms.frmSettings.txtVDubModPath.Text == string.Empty)
				{
					Log.Error("VDubModPath in settings is empty");
					MessageBox.Show("Bitte geben Sie in den Einstellungen einen Pfad zur VirtualDubMod.exe an.", "VirtualDubMod nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					BatchOperationWorking = false;
					return;
				}
				Log.Info("Method: " + Method);
				Text = "0% " + MyProject.Application.Info.Title;
				int firstRow = 0;
				int lastRow = dgvFiles.RowCount - 1;
				// Every row is processed, whatever its status, unlike the loops in MuxAudio and
				// the cutlist methods.
				for (int loopcounter = firstRow; loopcounter <= lastRow; loopcounter++)
				{
					dgvFiles["colStatus", loopcounter].Style.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
					dgvFiles["colStatus", loopcounter].Value = "in Arbeit...";
					// Repaints the status now, because the UI thread stays busy in this loop until
					// the DoEvents wait below.
					dgvFiles.Refresh();

					// File.Create truncates the script each row, so the script holds only this
					// row's job.
					var fs = File.Create(Application.StartupPath + @"\VDubScript.jobs");
					var writer = new StreamWriter(fs);
					VDubCommands VCommands = new VDubCommands();
					List<string> DemuxPaths = new List<string>();

					writer.WriteLine(VCommands.Header(1));

					// Dateinamen in Variablen zwischenspeichern
					string FilePath = dgvFiles["colPath", loopcounter].Value.ToString();
					string FileName = System.Convert.ToString(dgvFiles["colFilename", loopcounter].Value);

					MediaInfo MI = new MediaInfo();
					MI.Open(FilePath);
					// The number of audio streams in the file sets how many output paths and
					// stream commands are written below.
					int AudioStreamCount = MI.Count_Get(StreamKind.Audio, uint.MaxValue);
					string Extension = Functions.GetAudioExtension(MI.Get_(StreamKind.General, 0, "Audio_Format_WithHint_List", InfoKind.Text, InfoKind.Name));
					// "error" marks an unknown audio codec. The return ends the whole batch, so
					// rows after this one are not processed.
					if (Extension == "error")
					{
						writer.Close();
						MI.Close();
						MessageBox.Show("Audiocodec in '" + FileName + "' nicht bekannt.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						BatchOperationWorking = false;
						return;
					}
					// Output names are numbered from 1, while stream indices passed to VCommands
					// start at 0. Example: C:\rec\show.avi with two streams under a WAV method
					// gives C:\\rec\\show_1.wav and C:\\rec\\show_2.wav. Backslashes are doubled
					// for the script, so every file-system use below undoes the doubling first.
					for (int i = 0; i <= AudioStreamCount - 1; i++)
					{
						switch (Method)
						{
							case Functions.SaveAudioMethod.Demux:
								DemuxPaths.Add((Path.GetDirectoryName(FilePath) + @"\" + Path.GetFileNameWithoutExtension(FilePath) + "_" + (i + 1) + Extension).Replace(@"\", @"\\"));
								break;
							default:
								DemuxPaths.Add((Path.GetDirectoryName(FilePath) + @"\" + Path.GetFileNameWithoutExtension(FilePath) + "_" + (i + 1) + ".wav").Replace(@"\", @"\\"));
								break;
						}
					}
					string AudioPath = String.Empty;
					// AudioPath is the input path with its extension swapped. It is used only as
					// the output name in JobHeader, while the streams themselves go to the paths
					// in DemuxPaths.
					switch (Method)
					{
						case Functions.SaveAudioMethod.Demux:
							AudioPath = FilePath.Replace(Path.GetExtension(FilePath), Extension);
							break;
						default:
							AudioPath = FilePath.Replace(Path.GetExtension(FilePath), ".wav");
							break;
					}

					// Jobs are numbered by 1-based row, so row index 2 becomes job 3.
					writer.WriteLine(VCommands.JobHeader((loopcounter + 1), FilePath, AudioPath));

					writer.WriteLine(VCommands.Open(FilePath));

					// The index is a byte because the VCommands stream methods take a byte stream
					// number.
					for (byte i = 0; i <= AudioStreamCount - 1; i++)
					{
						if (File.Exists(DemuxPaths[i].Replace(@"\\", @"\")))
						{
							// A stream's command is written only if ErrMsgOverrideFile returns
							// true for the existing file. Otherwise no command writes that stream,
							// but VirtualDubMod still runs for the other streams.
							if (Functions.ErrMsgOverrideFile(Path.GetFileName(DemuxPaths[i].Replace(@"\\", @"\"))))
							{
								switch (Method)
								{
									case Functions.SaveAudioMethod.Demux:
										writer.WriteLine(VCommands.Demux(DemuxPaths[i], i));
										break;
									case Functions.SaveAudioMethod.SaveWAV:
										writer.WriteLine(VCommands.SaveWAV(DemuxPaths[i], i));
										break;
									case Functions.SaveAudioMethod.SaveUncompressedWAV:
										writer.WriteLine(VCommands.SaveUncompressedWAV(DemuxPaths[i], i));
										break;
								}
							}
						}
						else
						{
							// No file is in the way, so the command is written without asking.
							switch (Method)
							{
								case Functions.SaveAudioMethod.Demux:
									writer.WriteLine(VCommands.Demux(DemuxPaths[i], i));
									break;
								case Functions.SaveAudioMethod.SaveWAV:
									writer.WriteLine(VCommands.SaveWAV(DemuxPaths[i], i));
									break;
								case Functions.SaveAudioMethod.SaveUncompressedWAV:
									writer.WriteLine(VCommands.SaveUncompressedWAV(DemuxPaths[i], i));
									break;
							}
						}
					}
					// The closing sequence is CloseVDub, a blank line, JobEnd and then ScriptEnd.
					// MediaInfo is closed in between, since it is no longer needed.
					writer.WriteLine(VCommands.CloseVDub());

					writer.WriteLine("");
					writer.WriteLine(VCommands.JobEnd());

					MI.Close();

					writer.WriteLine(VCommands.ScriptEnd());
					writer.Close();
					fs.Dispose();

					// The same VDubMod process object is reused for every row. The script path is
					// quoted so that a startup folder containing spaces still reaches
					// VirtualDubMod as a single argument.
					VDubMod.StartInfo.FileName = MyProject.Forms.frmSettings.txtVDubModPath.Text;
					VDubMod.StartInfo.Arguments = "/x/s\"" + Application.StartupPath + @"\VDubScript.jobs" + "\"";
					VDubMod.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
					VDubMod.Start();
					// The wait pumps UI messages so the form stays responsive, which lets a stop
					// request set StopBatchOperation. That flag is checked only after this row's
					// job has finished.
					while (!VDubMod.HasExited)
						Application.DoEvents();

					// Only the first two streams are listed in the grid. Files written for any
					// further streams are not recorded here.
					dgvFiles["colAudio1", loopcounter].Value = System.IO.Path.GetFileName(DemuxPaths[0].Replace("\\\\", "\\"));
					dgvFiles["colAudio1Path", loopcounter].Value = DemuxPaths[0].Replace("\\\\", "\\");
					if (AudioStreamCount >= 2)
					{
						dgvFiles["colAudio2", loopcounter].Value = System.IO.Path.GetFileName(DemuxPaths[1].Replace("\\\\", "\\"));
						dgvFiles["colAudio2Path", loopcounter].Value = DemuxPaths[1].Replace("\\\\", "\\");
					}
					DemuxPaths.Clear();

					// On a stop, the flag is reset so the next batch is not stopped at once, and
					// this row's status is blanked although its job ran. Leaving the loop then
					// reaches the reset code below.
					if (StopBatchOperation)
					{
						StopBatchOperation = false;
						var stoppedCell = dgvFiles["colStatus", loopcounter];
						stoppedCell.Value = string.Empty;
						stoppedCell.Style.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
						pgbProgress.Value = 0;
						Text = MyProject.Application.Info.Title;
						break;
					}
					var successCell = dgvFiles["colStatus", loopcounter];
					successCell.Value = "Erfolgreich";
					successCell.Style.ForeColor = Color.Green;
					// Progress is based on the row index. Example: with 4 rows, finishing index 1
					// gives 100/4*2 = 50. Convert.ToByte rounds the title value, so 3 rows give
					// 33% after the first row.
					pgbProgress.Value = (int)System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1));
					Text = System.Convert.ToString(System.Convert.ToByte(100d / dgvFiles.RowCount * (loopcounter + 1))) + "% " + MyProject.Application.Info.Title;
				}

				BatchOperationWorking = false;
				pgbProgress.Value = 0;
				Text = MyProject.Application.Info.Title;
			}
		}

		/// <summary>
		/// Puts each row's stored audio files back into its video. The method saves a copy with the
		/// video stream copied unchanged, under a name built from the txtMuxExtension text in
		/// settings.
		/// </summary>
		private void MuxAudio()
		{
			using (var traceCall = Log.InfoCall("MuxAudio"))
			{
				if (MyProject.Forms.frmSettings.txtVDubModPath.Text == string.Empty)
				{
					Log.Error("VDubModPath in settings is empty");
					MessageBox.Show("Bitte geben Sie in den Einstellungen einen Pfad zur VirtualDubMod.exe an.", "VirtualDubMod nicht gefunden", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					BatchOperationWorking = false;
					return;
				}

				Text = "0% " + MyProject.Application.Info.Title;

				int firstRow = 0;
				int lastRow = dgvFiles.RowCount - 1;
				for (int loopcounter = firstRow; loopcounter <= lastRow; loopcounter++)
				{
					// Only rows with a video, a first audio path and an empty status are muxed, so
					// rows already marked with any status are skipped. Convert.ToString turns a
					// null cell into an empty string, so null cells count as empty.
					if ((System.Convert.ToString(dgvFiles["colPath", loopcounter].Value) != string.Empty) & (System.Convert.ToString(dgvFiles["colAudio1Path", loopcounter].Value) != string.Empty) & (System.Convert.ToString(dgvFiles["colStatus", loopcounter].Value) == string.Empty))
					{
						dgvFiles["colStatus", loopcounter].Style.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
						dgvFiles["colStatus", loopcounter].Value = "in Arbeit...";
						dgvFiles.Refresh();

						var fs = File.Create(Application.StartupPath + @"\VDubScript.jobs");
						VDubCommands VCommands = new VDubCommands();
						var writer = new StreamWriter(fs);
						var AudioPaths = new List<string>();

						// Dateinamen in Variablen zwischenspeichern
						string FilePath = dgvFiles["colPath", loopcounter].Value.ToString();
						string FileName = System.Convert.ToString(dgvFiles["colFilename", loopcounter].Value);

						string NewFilePath = String.Empty;
						// If neither radio button is checked, NewFilePath stays empty and the job
						// is written with an empty output path.
						if (MyProject.Forms.frmSettings.rdbFilenameExtensionBefore.Checked)
						{
							// Examples: with "new_" placed before the name, C:\rec\show.avi
							// becomes C:\rec\new_show.avi. With "_mux" placed after the name, it
							// becomes C:\rec\show_mux.avi.
							NewFilePath = Path.GetDirectoryName(FilePath) + @"\" + MyProject.Forms.frmSettings.txtMuxExtension.Text + Path.GetFileName(FilePath);
						}
						else if (MyProject.Forms.frmSettings.rdbFilenameExtensionAfter.Checked)
						{
							NewFilePath = Path.GetDirectoryName(FilePath) + @"\" + Path.GetFileNameWithoutExtension(FilePath) + MyProject.Forms.frmSettings.txtMuxExtension.Text + Path.GetExtension(FilePath);
						}
						// If the user declines to overwrite, the row's status is blanked and the
						// row is skipped without updating progress. The script file has already
						// been truncated at this point.
						if (File.Exists(NewFilePath))
						{
							if (!Functions.ErrMsgOverrideFile(NewFilePath))
							{
								dgvFiles["colStatus", loopcounter].Value = "";
								writer.Close();
								continue;
							}
						}

						// Backslashes are doubled for the script, as in SaveAudio. A second audio
						// file is added only when colAudio2Path is filled.
						AudioPaths.Add(dgvFiles["colAudio1Path", loopcounter].Value.ToString().Replace(@"\", @"\\"));
						if ((System.Convert.ToString(dgvFiles["colAudio2Path", loopcounter].Value) != string.Empty))
							AudioPaths.Add(dgvFiles["colAudio2Path", loopcounter].Value.ToString().Replace(@"\", @"\\"));

						writer.WriteLine(VCommands.Header(1));
						// Each script holds a single job, so the job number is always 1 here,
						// unlike in SaveAudio.
						writer.WriteLine(VCommands.JobHeader(1, FilePath, NewFilePath));
						writer.WriteLine(VCommands.Open(FilePath));
						writer.WriteLine(VCommands.RemoveInputStreams());

						for (int i = 0; i <= AudioPaths.Count - 1; i++)
						{
							// Audio indices follow the AudioPaths order starting at 0, so
							// colAudio1Path becomes stream 0.
							writer.WriteLine(VCommands.AddAudioStream((byte)i, AudioPaths[i]));

						}
						writer.WriteLine(VCommands.SetVideoMode(Functions.VideoMode.DirectStreamCopy));
						writer.WriteLine(VCommands.SaveAVI(NewFilePath));
						writer.WriteLine(VCommands.CloseVDub());
						writer.WriteLine(VCommands.JobEnd());

						AudioPaths.Clear();

						writer.WriteLine(VCommands.ScriptEnd());
						writer.Close();
						fs.Dispose();


						VDubMod.StartInfo.FileName = MyProject.Forms.frmSettings.txtVDubModPath.Text;
						VDubMod.StartInfo.Arguments = "/x/s\"" + Application.StartupPath + @"\VDubScript.jobs" + "\"";
						VDubMod.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;

						VDubMod.Start();
						// This is the same responsive wait as in SaveAudio. A stop takes effect
						// only after this row's job has completed.
						while (!VDubMod.HasExited)
							Application.DoEvents();


						if (StopBatchOperation)
						{
							StopBatchOperation = false;
							var stoppedCell = dgvFiles["colStatus", loopcounter];
							stoppedCell.Value = string.Empty;
							stoppedCell.Style.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
							pgbProgress.Value = 0;
							Text = MyProject.Application.Info.Title;
							break;
						}

						var successCell = dgvFiles["colStatus", loopcounter];
						successCell.Value = "Erfolgreich";
						successCell.Style.ForeColor = Color.Green;
						// Percentages use the row index among all rows, so skipped rows leave
						// jumps. Example: with 4 rows where only the last qualifies, progress goes
						// straight from 0 to 100.
						pgbProgress.Value = (int)System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1));
						Text = System.Convert.ToString(System.Convert.ToByte(100d / dgvFiles.RowCount * (loopcounter + 1))) + "% " + MyProject.Application.Info.Title;
					}
				}

				BatchOperationWorking = false;
				pgbProgress.Value = 0;
				Text = MyProject.Application.Info.Title;
			}
		}

		/// <summary>
		/// Handles rows that have a video path, no cutlist yet and a status other than
		/// "Erfolgreich". For each, CutlistDownload runs for the row's video, and one row of
		/// frmCutlists.dgvCutlists is chosen automatically and accepted.
		/// </summary>
		private void BatchCutlistDownload(Functions.BatchMode Mode)
		{
			using (var traceCall = Log.InfoCall("CutlistDownload"))
			{
				Log.Info("Mode: " + Mode);
				Text = "0% " + MyProject.Application.Info.Title;

				int firstRow = 0;
				int lastRow = dgvFiles.RowCount - 1;
				for (int loopcounter = firstRow; loopcounter <= lastRow; loopcounter++)
				{
					// Wenn in der Zeile Wert in Pfad vorhanden, aber in Status noch nicht erfolgreich, dann...
					if (System.Convert.ToString(dgvFiles["colPath", loopcounter].Value) != string.Empty & System.Convert.ToString(dgvFiles["colCutlist", loopcounter].Value) == string.Empty & System.Convert.ToString(dgvFiles["colStatus", loopcounter].Value) != "Erfolgreich")
					{
						var workingCell = dgvFiles["colStatus", loopcounter];
						workingCell.Style.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
						workingCell.Value = "in Arbeit...";
						dgvFiles.Refresh();

						// Video is replaced per row, because CutlistDownload and frmCutlists work
						// on the form's Video.
						Video = new DirectShow(dgvFiles["colPath", loopcounter].Value.ToString());

						// Wenn CutlistDownload durchgelaufen ist...
						bool UserHasSelectedACutlist = false;
						if (CutlistDownload(Functions.BatchMode.BatchOperation))
						{
							// Schwarz- und Weißliste in Array schreiben
							List<string> Blacklist = new List<string>();
							List<string> Whitelist = new List<string>();
							var NoWhitelistedAuthor = true;
							// Missing list files are created empty so the readers below always
							// find a file. Empty lines are skipped, so blank lines never become
							// list entries.
							string BlacklistPath = Application.StartupPath + @"\CutterBlacklist.txt";
							string WhitelistPath = Application.StartupPath + @"\CutterWhitelist.txt";
							if (!File.Exists(BlacklistPath))
								File.Create(BlacklistPath).Dispose();
							if (!File.Exists(WhitelistPath))
								File.Create(WhitelistPath).Dispose();
							string LineString = string.Empty;
							var reader = new StreamReader(BlacklistPath);
							while (!reader.EndOfStream)
							{
								LineString = reader.ReadLine();
								if (!(LineString.Equals(string.Empty)))
									Blacklist.Add(LineString);
							}
							reader.Dispose();
							reader = new StreamReader(WhitelistPath);
							while (!reader.EndOfStream)
							{
								LineString = reader.ReadLine();
								if (!(LineString.Equals(string.Empty)))
									Whitelist.Add(LineString);
							}
							reader.Dispose();

							// Zunächst nach Whitelist-Einträgen überprüfen
							foreach (DataGridViewRow row in MyProject.Forms.frmCutlists.dgvCutlists.Rows)
							{
								// The whitelist wins first: the first cutlist row in grid order
								// whose author passes EqualsFromList is selected, and the break
								// stops the search there.
								if (Extensions.EqualsFromList(row.Cells["colCLAuthor"].Value.ToString(), Whitelist))
								{
									row.Selected = true;
									NoWhitelistedAuthor = false;
									UserHasSelectedACutlist = true;
									break;
								}
							}
							// Falls kein Eintrag aus Whitelist gefunden, dann prüfe nach Blacklist
							if (NoWhitelistedAuthor)
							{
								// Without a whitelisted author, the first row whose author passes
								// no ContainsFromList check against the blacklist is taken. If
								// every author is blacklisted, nothing is chosen.
								foreach (DataGridViewRow row in MyProject.Forms.frmCutlists.dgvCutlists.Rows)
								{
									if (!(Extensions.ContainsFromList(row.Cells["colCLAuthor"].Value.ToString(), Blacklist)))
									{
										row.Selected = true;
										UserHasSelectedACutlist = true;
										break;
									}
								}
							}
							// Wenn eine Cutlist im frmCutlists-DataGridView ausgewählt wurde, dann übernehme sie
							if ((UserHasSelectedACutlist))
							{
								// LoadCutlistToForm deaktivieren
								Functions.LoadCutlistToForm = false;
								// Simuliere Doppelklick durch btnOK_Click
								MyProject.Forms.frmCutlists.btnOK_Click(MyProject.Forms.frmCutlists.btnOK, new System.EventArgs());
								// LoadCutlistToForm wieder aktivieren
								Functions.LoadCutlistToForm = true;

								// Zeilen Wert für Cutlist aktualisieren
								dgvFiles["colCutlist", loopcounter].Value = Video.Cutlist.Filename;
								// Both grid values come from Video.Cutlist after btnOK_Click has
								// run with LoadCutlistToForm switched off. The flag is switched
								// back on before these lines.
								dgvFiles["colCutlistPath", loopcounter].Value = Video.Cutlist.Path;
								var successCell = dgvFiles["colStatus", loopcounter];
								successCell.Value = "Erfolgreich";
								successCell.Style.ForeColor = System.Drawing.Color.Green;
								pgbProgress.Value = (int)System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1));
								Text = System.Convert.ToString(System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1))) + "% " + MyProject.Application.Info.Title;
							}
						}
						// Wenn UserHasSelectedACutlist false ist, dann weise gleich "Keine CL gefunden!" zu

						if (!(UserHasSelectedACutlist))
						{
							// This branch is also reached when CutlistDownload returns false,
							// because the selection flag then stays false.
							var failedCell = dgvFiles["colStatus", loopcounter];
							failedCell.Value = "Keine CL gefunden!";
							failedCell.Style.ForeColor = System.Drawing.Color.DarkRed;
							pgbProgress.Value = (int)System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1));
							Text = System.Convert.ToString(System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1))) + "% " + MyProject.Application.Info.Title;
						}

						// The stop check comes after either outcome, so the row just handled loses
						// its status text.
						if (StopBatchOperation)
						{
							StopBatchOperation = false;
							var stoppedCell = dgvFiles["colStatus", loopcounter];
							stoppedCell.Value = string.Empty;
							stoppedCell.Style.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
							pgbProgress.Value = 0;
							Text = MyProject.Application.Info.Title;
							break;
						}
					}
				}

				BatchOperationWorking = false;
				pgbProgress.Value = 0;
				Text = MyProject.Application.Info.Title;
			}
		}
		/// <summary>
		/// Handles rows that have a video and a cutlist file, and a status other than
		/// "Erfolgreich". The result of CutlistUpload decides between success and failure text.
		/// Failed rows keep a non-success status, so a later run tries them again.
		/// </summary>
		private void BatchCutlistUpload(Functions.BatchMode Mode)
		{
			using (var traceCall = Log.InfoCall("BatchCutlistUpload"))
			{
				Text = "0% " + MyProject.Application.Info.Title;
				int firstRow = 0;
				int lastRow = dgvFiles.RowCount - 1;
				for (int loopcounter = firstRow; loopcounter <= lastRow; loopcounter++)
				{
					if ((System.Convert.ToString(dgvFiles["colPath", loopcounter].Value) != string.Empty) & (System.Convert.ToString(dgvFiles["colCutlistPath", loopcounter].Value) != string.Empty) & (System.Convert.ToString(dgvFiles["colStatus", loopcounter].Value) != "Erfolgreich"))
					{
						var workingCell = dgvFiles["colStatus", loopcounter];
						workingCell.Style.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
						workingCell.Value = "in Arbeit...";
						dgvFiles.Refresh();

						Video = new DirectShow(dgvFiles["colPath", loopcounter].Value.ToString());
						// The cutlist is read from the row's colCutlistPath and replaces the
						// Cutlist on the new DirectShow before the upload.
						Video.Cutlist = new Cutlist(dgvFiles["colCutlistPath", loopcounter].Value.ToString());

						if (CutlistUpload(Functions.BatchMode.BatchOperation))
						{
							var successCell = dgvFiles["colStatus", loopcounter];
							successCell.Value = "Erfolgreich";
							successCell.Style.ForeColor = Color.Green;
							pgbProgress.Value = (int)System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1));
							Text = System.Convert.ToString(System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1))) + "% " + MyProject.Application.Info.Title;
						}
						else
						{
							var failedCell = dgvFiles["colStatus", loopcounter];
							failedCell.Value = "Upload fehlgeschlagen";
							failedCell.Style.ForeColor = Color.DarkRed;
							pgbProgress.Value = (int)System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1));
							Text = System.Convert.ToString(System.Math.Round(100d / dgvFiles.RowCount * (loopcounter + 1))) + "% " + MyProject.Application.Info.Title;
						}

						if (StopBatchOperation)
						{
							StopBatchOperation = false;
							var stoppedCell = dgvFiles["colStatus", loopcounter];
							stoppedCell.Value = string.Empty;
							stoppedCell.Style.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
							pgbProgress.Value = 0;
							Text = MyProject.Application.Info.Title;
							break;
						}
					}
				}

				BatchOperationWorking = false;
				pgbProgress.Value = 0;
				Text = MyProject.Application.Info.Title;
			}

		}
		private void BatchCheckCuts()
		{
			// Each file opens a modal dialog, so the rows are reviewed one at a time in grid order:
			// the row's cut video with the cuts of the row's cutlist, read as LoadCutlist reads them.
			// The row's video is the form's meanwhile, as the cuts' times are converted through it.
			BatchCheckCutsWorking = true;
			// Releases the form's current video, since the loop reassigns Video for every row.
			// Unlike the other batches, this loop has no stop check and no status filter.
			DisposeVideo();

			int firstRow = 0;
			int lastRow = dgvFiles.RowCount - 1;
			for (int loopcounter = firstRow; loopcounter <= lastRow; loopcounter++)
			{
				Video = new DirectShow(dgvFiles["colPath", loopcounter].Value.ToString());
				string cutlist = System.Convert.ToString(dgvFiles["colCutlistPath", loopcounter].Value);
				var cuts = new List<Cut>();
				// Cut sections are numbered from Cut0, and a missing NoOfCuts reads as 0, which
				// gives no cuts. The end time is one frame before start plus duration. Example:
				// Start 10.0, Duration 5.0 and AverageTimePerFrame 0.04 give Cut(10.0, 14.96).
				for (int i = 0; i < Functions.IniFile.WertLesen("General", "NoOfCuts", "0", cutlist).ToInteger(); i++)
				{
					double start = Functions.IniFile.WertLesen("Cut" + i, "Start", "0", cutlist).ToDouble();
					cuts.Add(new Cut(start, start + Functions.IniFile.WertLesen("Cut" + i, "Duration", "0", cutlist).ToDouble() - Video.AverageTimePerFrame));
				}

				// A row without a cut video has nothing to check.
				if (Video.HasCuttedVideo)
				{
					MyProject.Forms.frmCheckCuts.InitializeVideo(Video.CuttedVideoPath, cuts);
					MyProject.Forms.frmCheckCuts.ShowDialog();
				}
				// Disposing and nulling the video per row means Video is null once the batch ends.
				Video.Dispose();
				Video = null;
			}
			BatchCheckCutsWorking = false;
			BatchOperationWorking = false;
		}

		private void btnChooseBatchOperation_Click(System.Object sender, System.EventArgs e)
		{
			// The menu's origin is relative to the clicked button, so it opens directly below the
			// button.
			ctxBatch.Show((Control)sender, new Point(0, ((Button)sender).Height));
		}

		private void dgvFiles_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			using (var traceCall = Log.InfoCall("dgvFiles_PreviewKeyDown"))
			{
				// Delete removes every selected row from the file grid.
				if (e.KeyCode == Keys.Delete)
				{
					Log.Info("Delete");
					foreach (DataGridViewRow row in dgvFiles.SelectedRows)
					{
						dgvFiles.Rows.Remove(row);
					}
				}
			}
		}
	}


}
