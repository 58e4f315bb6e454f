/*
 * Saves, uploads, rates and reloads the cutlist of the open video, and turns a loaded cutlist into
 * cuts, ratings, status-bar buttons and series details on the main form. Cutlist files are INI
 * files read through Functions.IniFile.WertLesen, with sections such as General, CutN, Info and
 * Server. Settings are read directly from the shared frmSettings form instance, and dialogs come
 * from the shared My.MyProject.Forms instances. After LoadCutlist fills Cuts, a season/episode
 * pattern in the suggested movie name can mark OTRFile as a series and start background lookups.
 * loadEpisodeDetails resolves a series id, caches the episode list as an XML file whose name
 * carries title, id and a Unix timestamp, and then adds matching episode names to OTRFile.
 */
using Cutana.Errors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using TracerX;

namespace Cutana
{
    internal partial class frmMain : Form
    {
        /// <summary>
        /// Returns false if the cutlist info dialog is cancelled, on a connection error, a 404, any
        /// exception, or a failed upload in batch mode. It returns true on success and also after a
        /// failed single-file upload, once the server reply has been shown.
        /// </summary>
        public bool CutlistUpload(Functions.BatchMode Mode)
        {
            using (Log.InfoCall("CutlistUpload"))
            {
                Log.Info("Mode: " + Mode);
                if (Video.HasCutlist == true)
                {
                    // With an existing cutlist, only single-file mode saves it again before
                    // upload. Batch mode uploads the file already on disk.
                    if (Mode == Functions.BatchMode.SingleFile)
                    {
                        Functions.SaveCutlist(false, Video.Cutlist.Path);
                    }
                }
                else
                {
                    // A new cutlist is named after the video's base name, so "Show.avi" gives
                    // "Show.cutlist".
                    string CutlistPath = string.Empty;
                    // Speicherort der Cutlist laut Einstellung wählen
                    if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked == true)
                    {
                        CutlistPath = My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
                        // The trailing backslash lets the file name be appended directly, e.g.
                        // "D:\Cuts" becomes "D:\Cuts\Show.cutlist".
                        if (CutlistPath.EndsWith("\\") == false)
                        {
                            CutlistPath += "\\";
                        }
                        if (Directory.Exists(CutlistPath) == false)
                        {
                            // CreateDirectory also creates any missing parent folders.
                            Directory.CreateDirectory(CutlistPath);
                        }
                        CutlistPath += Video.FilenameWithoutExtension + ".cutlist";
                    }
                    else
                    {
                        // Without the folder-structure option, the cutlist sits beside the video
                        // file.
                        CutlistPath = Video.PathToFolder + "\\" + Video.FilenameWithoutExtension + ".cutlist";
                    }

                    // Cancelling the info dialog aborts everything: no file is written and
                    // Video.Cutlist stays unset.
                    if (My.MyProject.Forms.frmCutlistInfo.ShowDialog() == DialogResult.OK)
                    {
                        // Cutlist speichern
                        Functions.SaveCutlist(true, CutlistPath);
                        // ins Objekt laden
                        Video.Cutlist = new Cutlist(CutlistPath);
                    }
                    else
                    {
                        // Puts the cursor and progress bar back to their idle state before
                        // returning false.
                        Cursor = Cursors.Default;
                        pgbProgress.Style = ProgressBarStyle.Continuous;
                        return false;
                    }
                }

                // Upload der Cutlist
                string antwort = string.Empty;
                // The script name is appended directly, so the configured server URL has to end
                // with a path separator.
                string cutlistAtUploadAddress = My.MyProject.Forms.frmSettings.txtCutlistURL.Text + "index.php?upload=2";
                // The reply text is decoded as ISO-8859-1.
                CutlistDownloader CurlRequest = new CutlistDownloader(cutlistAtUploadAddress, Encoding.GetEncoding("ISO-8859-1"));
                CurlRequest.SetRequestOption(RequestOption.Post);
                // Both branches above leave Video.Cutlist set, so its path is the file sent in the
                // "userfile[]" post field.
                CurlRequest.GetPostParameters().AddFile("userfile[]", Video.Cutlist.Path);
                try
                {
                    antwort = CurlRequest.ExecuteToText();

                    // Success is detected only by this substring in the reply text, not by a
                    // status code.
                    if (antwort.Contains("Upload erfolgreich"))
                    {
                        // erfolgreich
                        if (Mode == Functions.BatchMode.SingleFile)
                        {
                            // Window title becomes, for example, "Cutana [Show.avi]
                            // [Show.cutlist]".
                            Text = My.MyProject.Application.Info.Title + " [" + Video.Filename + "] [" + Video.Cutlist.Filename + "]";
                        }
                    }
                    else
                    {
                        if (antwort == null || string.IsNullOrEmpty(antwort))
                        {
                            Functions.ErrMsgNoInternetConnection();
                            Cursor = Cursors.Default;
                            pgbProgress.Style = ProgressBarStyle.Continuous;
                            return false;
                        }
                        // These exact strings are compared as returned by CutlistDownloader. Any
                        // other text falls through and is treated as an error message from the
                        // server.
                        switch (antwort)
                        {
                            case "no connection":
                                Functions.ErrMsgNoInternetConnection();
                                Cursor = Cursors.Default;
                                pgbProgress.Style = ProgressBarStyle.Continuous;
                                return false;
                            // In batch mode a 404 is only logged, so no dialog interrupts the run.
                            case "404":
                                Log.Warn("cutlist.at returned 404");
                                if (Mode == Functions.BatchMode.SingleFile)
                                {
                                    MessageBox.Show("Es konnte keine Verbindung zu cutlist.at aufgebaut werden." + Environment.NewLine + "Bitte versuchen Sie es später noch einmal.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                return false;
                        }

                        // Only single-file mode shows the raw reply. Execution then continues to
                        // the final return true.
                        if (Mode == Functions.BatchMode.SingleFile)
                        {
                            MessageBox.Show("Upload fehlgeschlagen" + Environment.NewLine + Environment.NewLine + "Message:" + Environment.NewLine + antwort, "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            return false;
                        }
                    }


                }
                catch (Exception ex)
                {
                    // Errors from the request or from reading its reply are shown by message and
                    // count as a failed upload.
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the rating chosen in frmCutlistRating for the cutlist's server ID. Every path
        /// closes the rating dialog. A rating text starting with "4" sends rating=4, because only
        /// the first character is used.
        /// </summary>
        public void RateCutlist()
        {
            using (Log.InfoCall("RateCutlist"))
            {
                // WertLesen returns "error" when Server/ID is missing. That marker then ends up in
                // the URL and is caught just below.
                string url = My.MyProject.Forms.frmSettings.txtCutlistURL.Text + "rate.php?rate=" + Functions.IniFile.WertLesen("Server", "ID", "error", Video.Cutlist.Path) + "&rating=" + My.MyProject.Forms.frmCutlistRating.cbbRating.Text.Substring(0, 1);
                // This substring test covers the whole URL, including the configured base address.
                if (url.Contains("error"))
                {
                    My.MyProject.Forms.frmCutlistRating.Close();
                    return;
                }
                CutlistDownloader request = new CutlistDownloader(url);
                string responseText = request.ExecuteToText();

                // "no connection" and "404" are matched exactly, in the same way as in
                // CutlistUpload.
                if (responseText == "no connection")
                {
                    Log.Warn("No connection");
                    Functions.ErrMsgNoInternetConnection();
                    My.MyProject.Forms.frmCutlistRating.Close();
                }
                else if (responseText == "404")
                {
                    Log.Warn("cutlist.at returned 404");
                    MessageBox.Show("Es konnte keine Verbindung zu cutlist.at aufgebaut werden." + Environment.NewLine + "Bitte versuchen Sie es später noch einmal.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    My.MyProject.Forms.frmCutlistRating.Close();
                }
                else
                {
                    // A reply containing "vielen dank" in any letter case counts as success and is
                    // not shown. Any other reply text is shown as is.
                    if (responseText.ToLower().Contains("vielen dank") == false)
                    {
                        MessageBox.Show(responseText, "Cutlist Bewerten", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    My.MyProject.Forms.frmCutlistRating.Close();
                }
            }
        }

        /// <summary>
        /// Does nothing unless a video is open and CheckCutlistSaved reports unsaved changes. If
        /// so, it saves them automatically when the setting is on, or after the user agrees. A
        /// video without a cutlist first needs the info dialog, then gets a new file at the
        /// location rule used in CutlistUpload. Unlike CutlistUpload, it does not load the new file
        /// into Video.Cutlist.
        /// </summary>
        public void CheckUnsavedChanges()
        {
            // The local Log shadows the static frmMain.Log, which is why the static one is
            // qualified here.
            using (var Log = frmMain.Log.InfoCall("CheckUnsavedChanges"))
            {
                // Bei geöffnetem Video auf Änderungen prüfen
                if (Video != null)
                {
                    if (CheckCutlistSaved() == false)
                    {

                        {
                            bool onlySave = false;
                            // The always-save setting skips the question entirely.
                            if (My.MyProject.Forms.frmSettings.chkAlwaysSaveChangesInCutlist.Checked)
                            {
                                // Änderungen werden automatisch gespeichert -> ohne Nachfrage
                                onlySave = true;
                            }
                            else
                            {
                                // Änderungen liegen vor -> Benutzer fragen
                                if (Functions.ErrMsgSaveChanges() == true)
                                {
                                    // If the user declines, the changes stay unsaved and nothing
                                    // else happens.
                                    onlySave = true;
                                }
                            }
                            // Änderungen speichern
                            if (onlySave == true)
                            {
                                // ist eine Cutlist vorhanden?
                                if (Video.HasCutlist == false)
                                {
                                    // Nein
                                    // Cutlist Informationen sammeln
                                    if (My.MyProject.Forms.frmCutlistInfo.ShowDialog() == DialogResult.OK)
                                    {
                                        // Cutlist speichern
                                        string CutlistPath = string.Empty;
                                        // Speicherort der Cutlist laut Einstellung wählen
                                        if (true == My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                                        {
                                            // Same folder handling as in CutlistUpload: add a
                                            // trailing backslash, create the folder, then append
                                            // "<video base name>.cutlist".
                                            string cutlistFolder = My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
                                            if (cutlistFolder.EndsWith("\\") == false)
                                            {
                                                cutlistFolder += "\\";
                                            }
                                            if (Directory.Exists(cutlistFolder) == false)
                                            {
                                                Directory.CreateDirectory(cutlistFolder);
                                            }
                                            CutlistPath = cutlistFolder + Video.FilenameWithoutExtension + ".cutlist";
                                        }
                                        else
                                        {
                                            CutlistPath = Video.PathToFolder + "\\" + Video.FilenameWithoutExtension + ".cutlist";
                                        }

                                        // If the info dialog was cancelled, this point is not
                                        // reached and nothing is saved.
                                        Functions.SaveCutlist(true, CutlistPath);
                                    }
                                }
                                else
                                {
                                    // Ja -> Cutlist wird gespeichert
                                    Functions.SaveCutlist(false, Video.Cutlist.Path);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires Video.Cutlist to be set. Replaces all cuts with those in the file, raises
        /// CutsChanged, reads both ratings, can jump to the first cut, updates season/episode from
        /// the suggested name and can start a background lookup.
        /// </summary>
        public void LoadCutlist()
        {
            using (var Log = frmMain.Log.InfoCall("LoadCutlist"))
            {
                double tmpStartTime;
                double tmpEndTime;
                Cut tmpCut;

                // aktuelle Informationen löschen
                Cuts.Clear();
                // Grid rows and trackbar selection are reset together with Cuts, so no stale row
                // or selected index survives the reload.
                dgvCuts.Rows.Clear();
                trbTrackbar.SelectedCut(-1);
                // Cutlist-Datei lesen
                for (int i = 0, loopTo = Conversions.ToInteger(Functions.IniFile.WertLesen("General", "NoOfCuts", "0", Video.Cutlist.Path)) - 1; i <= loopTo; i++)
                {
                    // A missing NoOfCuts gives "0", and then no cuts are read.
                    tmpStartTime = (Functions.IniFile.WertLesen("Cut" + Conversions.ToString(i), "Start", "error", Video.Cutlist.Path)).ToDouble();
                    // The end is Start + Duration minus one frame time, so it falls on the last
                    // kept frame. For example, Start 10.0, Duration 5.0 and 0.04 s per frame give
                    // an end of 14.96.
                    tmpEndTime = (Functions.IniFile.WertLesen("Cut" + Conversions.ToString(i), "Start", "error", Video.Cutlist.Path)).ToDouble() + (Functions.IniFile.WertLesen("Cut" + Conversions.ToString(i), "Duration", "error", Video.Cutlist.Path)).ToDouble() - Video.AverageTimePerFrame;
                    tmpCut = new Cut(tmpStartTime, tmpEndTime);
                    Cuts.Add(tmpCut);
                }

                {
                    // Cutlist-Änderung melden
                    var handler = CutsChangedEvent;
                    // The test uses the local copy taken just above, so a listener removed in
                    // between cannot turn the call into a null call.
                    if (handler is not null)
                    {
                        handler();
                    }
                    // Selection is cleared after the listeners have run.
                    dgvCuts.ClearSelection();
                }

                {
                    // A missing or empty Server/Rating gives -1. Otherwise the value is rounded
                    // with Math.Round's default banker's rounding, so "3.6" gives 4 and "2.5"
                    // gives 2.
                    string tmpUserRating = Functions.IniFile.WertLesen("Server", "Rating", "", Video.Cutlist.Path);
                    // The author rating defaults to "5" when the key is missing.
                    string tmpAutorRating = Functions.IniFile.WertLesen("Info", "RatingByAuthor", "5", Video.Cutlist.Path);

                    if (tmpUserRating != "")
                    {
                        CutlistUserRating = (int)Math.Round(Extensions.ToDouble(tmpUserRating));
                    }
                    else
                    {
                        CutlistUserRating = -1;
                    }

                    CutlistAuthorRating = Extensions.ToInteger(tmpAutorRating);

                }
                // Optionen prüfen
                if (My.MyProject.Forms.frmSettings.chkJumpToFirstCutAfterCutlistDownload.Checked == true && Cuts.Count > 0)
                {
                    // The jump is only made when the first cut starts after frame 0 and within the
                    // video's length.
                    int firstFrame = Cuts[0].StartFrame;
                    if (firstFrame > 0 && firstFrame <= Video.DurationInFrames)
                    {
                        trbTrackbar.CurrentFrame = firstFrame;
                        // The video is aligned only after the trackbar frame has been set, because
                        // it reads the trackbar's current frame.
                        Functions.AlignVideoToTrackbar(Video, trbTrackbar.CurrentFrame);
                        var frameLabel = lblFrame;
                        // The label is passed by ref through a local and assigned back afterwards.
                        // The time label below is handled the same way.
                        Functions.UpdateCurrentFrameLabel(Video, ref frameLabel, kfList);
                        lblFrame = frameLabel;
                        var timeLabel = lblTime;
                        Functions.UpdateCurrentTimeLabel(Video, ref timeLabel);
                        lblTime = timeLabel;
                        // Grenzen setzen
                        txtFrom.Text = Conversions.ToString(Functions.GetTime(Cuts[0].StartFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp));
                        // Each bound box's Tag holds a pair: the frame number, then that frame
                        // converted to seconds.
                        txtFrom.Tag = new object[] { Cuts[0].StartFrame, Functions.GetTime(Cuts[0].StartFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds) };
                        txtTo.Text = Conversions.ToString(Functions.GetTime(Cuts[0].EndFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.TimeStamp));
                        txtTo.Tag = new object[] { Cuts[0].EndFrame, Functions.GetTime(Cuts[0].EndFrame.ToString(), Functions.TimeFormat.Frame, Functions.TimeFormat.Seconds) };
                        {
                            // Selects the grid row of the first cut, matching the bounds just
                            // filled in.
                            dgvCuts.Rows[0].Selected = true;
                        }
                    }
                }
                // OTR-Datei checken
                string suggestedMovieName = Functions.IniFile.WertLesen("Info", "SuggestedMovieName", "", Video.Cutlist.Path);

                // SeasonAndEpisodeRegexString has to define the named groups "season" and
                // "episode". OTRFile is changed only when there is exactly one match; zero or
                // several matches leave it as it is.
                var rgx = new Regex(SeasonAndEpisodeRegexString, RegexOptions.IgnoreCase);
                MatchCollection m = rgx.Matches(suggestedMovieName);
                if (m.Count == 1)
                {
                    int seasonNum = m[0].Groups["season"].Value.ToInteger();
                    int episodeNum = m[0].Groups["episode"].Value.ToInteger();
                    // The lists are replaced only when they are empty or their first entry
                    // differs. So an existing multi-episode list whose first pair matches is kept.
                    if (OTRFile.EpisodeNumber.Count == 0 || OTRFile.SeasonNumber[0] != seasonNum || OTRFile.EpisodeNumber[0] != episodeNum)
                    {
                        OTRFile.SeasonNumber.Clear();
                        OTRFile.EpisodeNumber.Clear();
                        OTRFile.SeasonNumber.Add(Conversions.ToInteger(m[0].Groups["season"].Value));
                        OTRFile.EpisodeNumber.Add(Conversions.ToInteger(m[0].Groups["episode"].Value));
                        OTRFile.Type = Functions.OTRFileType.Series;
                    }
                }
                // A series lookup starts only with rename-after-cutting enabled and the worker
                // idle. The status text and loading icon show that it is running.
                if (My.MyProject.Forms.frmSettings.chkRenameAfterCutting.Checked == true && OTRFile.Type == Functions.OTRFileType.Series && bgwSearchTmdbTvShows.IsBusy == false)
                {
                    bgwSearchTmdbTvShows.RunWorkerAsync(OTRFile);
                    txtRenameAfterCutting.Text = "Informationen zur Sendung werden gesucht...";
                    FitRenameAfterCuttingToText();
                    tsbLoading.Visible = true;
                }
                // A movie lookup also needs a non-empty title.
                if (My.MyProject.Forms.frmSettings.chkRenameAfterCutting.Checked == true && OTRFile.Type != Functions.OTRFileType.Series && string.IsNullOrEmpty(OTRFile.Title) == false && bgwSearchTmdbMovies.IsBusy == false)
                {
                    bgwSearchTmdbMovies.RunWorkerAsync(OTRFile);
                    txtRenameAfterCutting.Text = "Informationen zur Sendung werden gesucht...";
                    FitRenameAfterCuttingToText();
                    tsbLoading.Visible = true;
                }
            }
        }

        /// <summary>
        /// Takes the form's own OTRFile when null is passed, and writes that back through the ref.
        /// Returns false after a server error message or when a cache path would fall outside the
        /// series folder. Returns true once the file is classified as a movie or its episode data
        /// has been read.
        /// </summary>
        private bool loadEpisodeDetails([Optional, DefaultParameterValue(null)] ref OTRFile OTRFile)
        {
            string url;

            if (OTRFile == null)
            {
                OTRFile = this.OTRFile;
            }

            // Ordnerstruktur prüfen
            string pathToShowList = Application.StartupPath + DIRSEP + "renamer" + DIRSEP;
            // The cache lives under renamer\series in the application's start folder. Both levels
            // are created on demand.
            if (Directory.Exists(pathToShowList) == false)
            {
                Directory.CreateDirectory(pathToShowList);
            }
            string pathToSeriesShowList = pathToShowList + "series" + DIRSEP;
            if (Directory.Exists(pathToSeriesShowList) == false)
            {
                Directory.CreateDirectory(pathToSeriesShowList);
            }

            // Cache files are named Title.id.unixtime.lang.xml, for example "Show.42.1000.de.xml".
            string[] existingShowXML = System.IO.Directory.GetFiles(pathToSeriesShowList, OTRFile.Title + ".*.*.??.xml");
            string pathToExistingShowXML = "";

            // Die XML Datei darf nicht öfter als 1x gefunden worden sein.(sonst löschen). Danach löschen lassen
            if (existingShowXML.Length > 1)
            {
                // With several matches every copy is deleted, so no cached file is used and the
                // series is looked up again.
                foreach (string item in existingShowXML)
                {
                    File.Delete(item);
                }
            }

            // Wenn die XML Datei vorhanden ist, in die variable laden
            if (existingShowXML.Length == 1)
            {
                // The name is later split by position. The title length marks the dot before the
                // id: title "A.B" in "A.B.42.1000.de.xml" gives id "42" and timestamp 1000.
                pathToExistingShowXML = existingShowXML[0];
            }

            // Einige initialisierungen
            string thetvdbResponseSeriesByName = "";
            string seriesName = "";
            string id = "";
            // Stays 0 when no cache file was found, so the age check further down always triggers
            // a download.
            int alterInSeconds = 0;
            // Wenn die Suchdatei existiert.
            if (string.IsNullOrEmpty(pathToExistingShowXML) == false)
            {
                // Dateiname auseinander nehmen.
                string fileNameWithoutPath = System.IO.Path.GetFileName(pathToExistingShowXML);
                // der . nach dem Titel (der Titel selbst kann Punkte enthalten)
                int firstPointpos = OTRFile.Title.Length;
                // Das zweite Vorkommen finden.
                int secondPointPos = fileNameWithoutPath.IndexOf(".", firstPointpos + 1);
                // die ID abholen (eindeutiges Erkennungsmerkmal)
                id = fileNameWithoutPath.Substring(firstPointpos + 1, secondPointPos - firstPointpos - 1);
                // nach dem dritten . suchen
                int thirdPointPos = fileNameWithoutPath.IndexOf(".", secondPointPos + 1);
                // aus der XML-Datei das Alter ermiten (UnixTime)
                alterInSeconds = (fileNameWithoutPath.Substring(secondPointPos + 1, thirdPointPos - secondPointPos - 1).ToInteger());
            }
            else
            {
                // Suchanfrage machen, um die ID des Titels zu bekommen
                url = @"http://thetvdb.com/api/GetSeries.php?language=de&seriesname=" + Uri.EscapeDataString(OTRFile.Title ?? "");
                // The reply is read as UTF-8. The title is escaped for the query string, and a
                // null title is sent as an empty value.
                CutlistDownloader CurlRequest = new CutlistDownloader(url, Encoding.UTF8);
                thetvdbResponseSeriesByName = CurlRequest.ExecuteToText();

                // Fehlermeldung aus der PHP Datei, wenn sie eine Fehler ausgibt, dann wie 0 behandeln.
                if (thetvdbResponseSeriesByName.ToLower().Contains("fehler") || thetvdbResponseSeriesByName.ToLower().Contains("origin unreachable") || thetvdbResponseSeriesByName.ToLower().Contains("could not connect: too many connections") || thetvdbResponseSeriesByName.ToLower().Contains("origin connection time-out"))
                {
                    // The XML declaration is removed so that only the error text is shown.
                    string errormsg = thetvdbResponseSeriesByName.Replace("<?xml version=\"1.0\" encoding=\"UTF-8\" ?>", "");
                    MessageBox.Show("Es konnten keine Informationen von thetvdb.com bezogen werden. Die Webseite hat einen Fehler gemeldet. Bitte versuchen Sie es zu einem späteren Zeitpunkt erneut." + Environment.NewLine + Environment.NewLine + "Fehlermeldung: " + Environment.NewLine + errormsg, "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    // xml nach <Data> durchsuchen. Daten initialisieren.
                    var tvdbResponseXml = new XmlTheTvDb();
                    tvdbResponseXml.loadFromString(thetvdbResponseSeriesByName);
                    // Datei Nodes erstellen.
                    List<Dictionary<string, string>> nodes = tvdbResponseXml.getSeriesNamesAndIds();
                    // Prüfen ob sie in den Nodes die SeriesName hat.
                    foreach (var node in nodes)
                    {
                        // An id is accepted only if every exact title match carries the same id.
                        // The first differing id clears it and stops the loop, which sends the
                        // user to the chooser.
                        if (node["name"] == OTRFile.Title)
                        {
                            if (id == "")
                            {
                                id = node["id"];
                            }
                            else
                            {
                                if (id == node["id"])
                                {
                                    // muss die ID sein
                                }
                                else
                                {
                                    id = "";
                                    break;
                                }
                            }
                        }
                    }
                    // Without a unique id, every search result is offered in the chooser as "name
                    // (year)" together with its id.
                    if (id == "")
                    {
                        // keine eindeutige Serie gefunden
                        // Benutzer fragen
                        foreach (var node in nodes)
                        {
                            My.MyProject.Forms.frmTmdbResultChooser.dgvNames.Rows.Add();
                            var dgvrow = My.MyProject.Forms.frmTmdbResultChooser.dgvNames.Rows[My.MyProject.Forms.frmTmdbResultChooser.dgvNames.Rows.Count - 1];
                            dgvrow.Cells["id"].Value = node["id"];
                            dgvrow.Cells["seriesName"].Value = node["name"] + " (" + node["year"] + ")";
                        }
                        // With no results, a single placeholder row with an empty id is shown and
                        // the search text is selected.
                        if (nodes.Count == 0)
                        {
                            My.MyProject.Forms.frmTmdbResultChooser.dgvNames.Rows.Clear();
                            My.MyProject.Forms.frmTmdbResultChooser.dgvNames.Rows.Add();
                            var dgvrow = My.MyProject.Forms.frmTmdbResultChooser.dgvNames.Rows[My.MyProject.Forms.frmTmdbResultChooser.dgvNames.Rows.Count - 1];
                            dgvrow.Cells["id"].Value = "";
                            dgvrow.Cells["seriesName"].Value = "Keine Sendung gefunden...";
                            My.MyProject.Forms.frmTmdbResultChooser.txtSearch.SelectAll();
                        }
                        else
                        {
                            My.MyProject.Forms.frmTmdbResultChooser.dgvNames.Select();
                        }
                        // Suchtext
                        My.MyProject.Forms.frmTmdbResultChooser.txtSearch.Text = OTRFile.Title;
                        // Dialog anzeigen
                        if (My.MyProject.Forms.frmTmdbResultChooser.ShowDialog() == DialogResult.OK)
                        {
                            // Choosing the placeholder row (empty id) or cancelling the dialog
                            // classifies the recording as a movie.
                            id = Conversions.ToString(My.MyProject.Forms.frmTmdbResultChooser.dgvNames.SelectedRows[0].Cells["id"].Value);
                            if (id == "")
                            {
                                OTRFile.Type = Functions.OTRFileType.Movie;
                                return true;
                            }
                        }
                        else
                        {
                            // Keine Serie gewählt.
                            OTRFile.Type = Functions.OTRFileType.Movie;
                            return true;
                        }
                    }
                }
            }

            // Aktualisierungsdatum
            System.DateTime now = System.DateTime.Now;
            // Current Unix seconds are taken from the local clock and rounded by Convert.ToInt32,
            // the same unit as the cache-name timestamp.
            System.DateTime epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
            System.TimeSpan diff = now - epoch;
            int unixNow = Convert.ToInt32(diff.TotalSeconds);

            // For example, cached stamp 1000 and now 2000 give 1000, which is more than 900
            // seconds, so the file is downloaded again. Without a cache the difference is simply
            // now.
            int difference = unixNow - alterInSeconds;

            // Prüfen ob datei z.b älter als 15min ist, und neu laden.
            // Wenn die Datei nicht vorhanden war, die Datei grundsätzlich herunterladen, 
            // Wenn sie älter als 15 Minuten ist, die Datei herunterladen, und neu speichern.
            if (difference > 60 * 15)
            {
                // Dateiname erstellen
                string filename = pathToSeriesShowList + OTRFile.Title + "." + id + "." + unixNow + ".de.xml";
                // Willkürlichen Name des Zip files erstellen
                string zipfileName = pathToSeriesShowList + OTRFile.Title + "." + id + ".de.zip";

                // Aborts if either built name does not resolve directly inside the series folder,
                // for example because the title or id contains a directory separator or "..".
                if (IsInsideFolder(filename, pathToSeriesShowList) == false || IsInsideFolder(zipfileName, pathToSeriesShowList) == false)
                {
                    return false;
                }

                // URl erstellen
                url = @"http://www.thetvdb.com/api/YOUR_THETVDB_API_KEY/series/" + id + "/all/de.zip";

                // The zip archive is read into memory first and then written to the series folder.
                CutlistDownloader curlRequest = new CutlistDownloader(url);
                // Das Zip-File holen.
                MemoryStream zipFile = curlRequest.streamToMemory();


                // Zip Datei schreiben.
                FileStream fs = new FileStream(zipfileName, FileMode.Create);
                zipFile.WriteTo(fs);
                fs.Close();

                // Extraction goes to a temp subfolder, which is deleted afterwards together with
                // the zip file.
                string TempextractPath = Path.GetDirectoryName(zipfileName) + DIRSEP + "temp" + DIRSEP;
                // Zip datei extrahieren für de.xml
                Unzip xmlDownload = new Unzip(zipfileName, TempextractPath);
                xmlDownload.UnzipNow();

                // Extrahierte Datei in gewünschten Ordner verschieben mit gewünschtem namen.
                string xmlfileextracted = TempextractPath + "de.xml";

                // Prüfen ob DE existiert, da nicht alle shows in de sind.
                if (System.IO.File.Exists(TempextractPath + "de.xml") == false)
                {
                    // Eng nehmen.
                    xmlfileextracted = TempextractPath + "en.xml";
                }

                // The German episode list is used when present, otherwise the English one. It is
                // moved in under the timestamped cache name.
                System.IO.File.Move(xmlfileextracted, filename);

                // rest aufräumen.
                System.IO.Directory.Delete(TempextractPath, true);
                System.IO.File.Delete(zipfileName);

                // Datei von alter löschen.
                if (string.IsNullOrEmpty(pathToExistingShowXML) == false)
                {
                    // The outdated cache file is removed, so only the fresh one matches the search
                    // pattern next time.
                    System.IO.File.Delete(pathToExistingShowXML);
                }

                // Neue als alte speichern.
                pathToExistingShowXML = filename;
            }

            // Xml File OTRFileXml laden
            var otrFileXml = new XmlTheTvDb();
            // Opens the cached or freshly downloaded file. The title is then replaced by the
            // series name stored in it, or by "" when the name is missing.
            otrFileXml.OpenOrCreate(pathToExistingShowXML);

            // Head einlesen. Titel vergleichen.
            OTRFile.Title = otrFileXml.getValue("Data/Series/SeriesName", "");

            // Staffeln und episode einlesen.
            List<Dictionary<string, string>> episodesResponseXml = otrFileXml.getAllEpisodesInfo();
            // Die einzelne Episode von der Anzahl an episoden im OTR File die Staffel und Episode prüfen
            foreach (var episodeInfoResult in episodesResponseXml)
            {
                // Each episode in the XML is compared with every requested season/episode pair.
                // Matches are appended in the XML's order, so one recording covering two episodes
                // gets two names.
                for (int i = 0, loopTo = OTRFile.EpisodeNumber.Count - 1; i <= loopTo; i++)
                {
                    if (episodeInfoResult["SeasonNumber"].ToInteger() == OTRFile.SeasonNumber[i] && episodeInfoResult["EpisodeNumber"].ToInteger() == OTRFile.EpisodeNumber[i])
                    {
                        // soll gefunden wurde
                        OTRFile.Episodename.Add(episodeInfoResult["EpisodeName"]);
                        OTRFile.AbsoluteEpisodeNumber.Add(episodeInfoResult["absolute_number"].ToInteger());
                        OTRFile.Type = Functions.OTRFileType.Series;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// True only if path, fully resolved, lies directly in folder and not in a subfolder,
        /// compared case-insensitively. Folder "C:\r\s" accepts "C:\r\s\a.xml", rejects
        /// "C:\r\s\x\a.xml" because of the directory test, and rejects "C:\r\s2\a.xml" because of
        /// the trailing separator.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            string fullFolder = Path.GetFullPath(folder);
            if (fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
            {
                fullFolder += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase)
                && Path.GetDirectoryName(fullPath).TrimEnd(Path.DirectorySeparatorChar).Equals(fullFolder.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Rebuilds the status-bar cut buttons: it removes every split button, then adds one button
        /// per cut, numbered from 1, each showing the shared ctxCutButtons menu.
        /// </summary>
        private void LoadCutShortcutButtons()
        {
            using (var Log = frmMain.Log.InfoCall("LoadCutShortcutButtons"))
            {
                // Neuladen:
                // vorherige Steuerelemente entfernen
                var tmpControlStorage = new List<ToolStripSplitButton>();

                // The buttons are first collected and then removed, because changing Items while
                // enumerating it would throw.
                foreach (ToolStripItem item in stsCutButtons.Items)
                {
                    if (item is ToolStripSplitButton)
                    {
                        tmpControlStorage.Add((ToolStripSplitButton)item);
                    }
                }

                foreach (var item in tmpControlStorage)
                {
                    stsCutButtons.Items.Remove(item);
                }

                tmpControlStorage.Clear();
                var loopTo = Cuts.Count - 1;
                for (int index = 0; index <= loopTo; index++)
                {
                    var nButton = new ToolStripSplitButton();
                    {
                        nButton.Name = "StatusCutButton" + (index + 1).ToString();
                        nButton.Text = "Cut " + (index + 1).ToString();
                        // Tag holds the cut's start and end frame as an int pair.
                        nButton.Tag = new[] { Cuts[index].StartFrame, Cuts[index].EndFrame };
                        nButton.DropDown = ctxCutButtons;
                        nButton.MouseUp += StatusCutButton_MouseUp;
                        // The shared menu's click is passed on to the button that opened it (see tsiDeleteCut.Click).
                        nButton.DropDownOpening += (s, a) => ctxCutButtons.OwnerItem = (ToolStripItem)s;
                        // Clicking a button returns keyboard focus to the trackbar.
                        nButton.Click += FocusToTrackbar;
                        stsCutButtons.Items.Add(nButton);
                    }
                }
            }
        }

        /// <summary>
        /// Estimates which part of a multi-part recording the cuts belong to, from the position of
        /// the last cut's end. For Parts 3, an end at 30% of the frames first passes at i=3 (0.43),
        /// giving part 1. At 55% it passes at i=2 (0.60), giving part 2. At 60% it only passes at
        /// i=1, giving part 3. With Parts of 1 or less, or an end ratio of at least 1.1, the result
        /// stays 0.
        /// </summary>
        public void setCurrentPart()
        {
            int currentpart = 0; // erstmal auf 0 setzen.
            // Prüfen ob Parts größer 1 ist.
            if (this.OTRFile.Parts > 1)
            {
                // prüfen in welchen part die letzte wichtige cut (NICHT DIE CREDITS ENDE) reinfällt
                for (int i = this.OTRFile.Parts; i >= 1; i--)
                {
                    // The casts to double avoid integer division, which would make the ratio 0 for
                    // any end before the last frame.
                    if (((double)Cuts[Cuts.Count - 1].EndFrame / (double)Video.DurationInFrames) < ((1.00 / i) + 0.10))
                    {
                        currentpart = this.OTRFile.Parts - i + 1;
                        break;
                    }
                }
            }
            // aktuellen Part der OTRDatei zuordnen.
            if (this.OTRFile is object)
            {
                this.OTRFile.currentPart = currentpart;
            }
        }
    }
}
