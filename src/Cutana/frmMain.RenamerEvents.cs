using Microsoft.VisualBasic.CompilerServices;

namespace Cutana
{
    internal partial class frmMain : System.Windows.Forms.Form
    {
        private void nupNumeration_ValueChanged(object sender, System.EventArgs e)
        {
            var nup = default(System.Windows.Forms.NumericUpDown);
            if (sender.Equals(this.nupNumPosition) | sender.Equals(this.nupNumStartAt) | sender.Equals(this.nupNumCount))
            {
                nup = (System.Windows.Forms.NumericUpDown)sender;
            }

            // The length of the longest filename without extension sets the upper bound for the
            // numbering position. With no entries it stays 0 and no bound applies.
            int intOTRMax = 0;
            int loopTo = RenameEntries.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                if (RenameEntries[i].FilenameWithoutExtension.Length > intOTRMax)
                    intOTRMax = RenameEntries[i].FilenameWithoutExtension.Length;
            }

            // The position only steps back by one when the position control itself was changed.
            // Example: names "abc" and "abcdef" give 6, so a position of 7 goes back to 6. The
            // non-short-circuit operators evaluate both sides.
            if (nupNumPosition.Value > intOTRMax & intOTRMax > 0)
            {
                if (nup.Equals(this.nupNumPosition))
                    this.nupNumPosition.Value -= 1.0m;
            }
            if (this.dgvCategory.SelectedRows.Count > 0)
            {
                // The selected row index is cast to the category enum, so the grid rows must be in
                // the same order as the enum values.
                RenamerUpdateOutput((Functions.dgvRenamerCategory)this.dgvCategory.SelectedRows[0].Index);
                // The handler is copied to a local first, so it cannot become null between the
                // check and the call.
                var handler = RenameEntriesChangedEvent;
                if (handler is object)
                    handler();
            }
        }
        /// <summary>
        /// Despite the name, this handles key presses. Setting Handled drops the typed character.
        /// </summary>
        private void RenamerTextboxes_TextChanged(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            var txt = (System.Windows.Forms.TextBox)sender;
            string strInvalidFilenameChars = string.Empty;
            if (txt.Equals(this.txtRenamerOTRPattern))
            {
                // The pattern box allows "\", "<" and ">", since patterns contain placeholders
                // such as "<title>".
                strInvalidFilenameChars = @"/:*?""|";
            }
            else
            {
                strInvalidFilenameChars = @"\/:*?""<>|";
            }
            if (strInvalidFilenameChars.Contains(Conversions.ToString(e.KeyChar)))
                e.Handled = true;
        }
        private void txtRenamerOTRPattern_TextChanged(object sender, System.EventArgs e)
        {
            if (this.dgvCategory.SelectedRows.Count > 0)
            {
                RenamerUpdateOutput((Functions.dgvRenamerCategory)this.dgvCategory.SelectedRows[0].Index);
                var handler = RenameEntriesChangedEvent;
                if (handler is object)
                    handler();
            }
        }

        private void dgvRenamerSeriesFields_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            string strFieldname = string.Empty;
            // Rows are matched by index against the field enum, so row order and enum order must
            // agree. Any other index, including the header row (-1), leaves the string empty.
            switch (e.RowIndex)
            {
                case (int)Functions.dgvRenamerSeriesFields.Seriesname:
                    {
                        strFieldname = "<title>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.Season:
                    {
                        strFieldname = "<season>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.Episode:
                    {
                        strFieldname = "<episode>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.EpisodeAbsolut:
                    {
                        strFieldname = "<episodeabsolute>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.Episodename:
                    {
                        strFieldname = "<episodetitle>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.Quality:
                    {
                        strFieldname = "<quality>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.AirDate:
                    {
                        strFieldname = "<date>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.AirDay:
                    {
                        strFieldname = "<day>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.AirMonth:
                    {
                        strFieldname = "<month>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.AirYearShort:
                    {
                        strFieldname = "<yearshort>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.AirYearLong:
                    {
                        strFieldname = "<yearlong>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.YearMovie:
                    {
                        strFieldname = "<yearmovie>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.AirTime:
                    {
                        strFieldname = "<time>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.AirHour:
                    {
                        strFieldname = "<hour>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.AirMinute:
                    {
                        strFieldname = "<minute>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.Station:
                    {
                        strFieldname = "<station>";
                        break;
                    }

                case (int)Functions.dgvRenamerSeriesFields.SourceName:
                    {
                        strFieldname = "<sourcename>";
                        break;
                    }
            }

            // This replaces the current selection, or inserts at the caret when nothing is
            // selected. Focus goes back to the box so typing can continue.
            this.txtRenamerOTRPattern.SelectedText = strFieldname;
            this.txtRenamerOTRPattern.Focus();
        }

        private void dgvRenamerSeriesPatternSave_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row. Column 0 holds the pattern name and column 1 the
            // pattern.
            if (e.RowIndex != -1)
            {
                this.txtRenamerOTRPatternName.Text = Conversions.ToString(this.dgvRenamerOTRPatterns[0, e.RowIndex].Value);
                this.txtRenamerOTRPattern.Text = Conversions.ToString(this.dgvRenamerOTRPatterns[1, e.RowIndex].Value);
            }
        }
        private void dgvRename_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            using var ci = Log.InfoCall();
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                Log.Info("Delete");
                var intIndexes = new System.Collections.Generic.List<int>();
                foreach (System.Windows.Forms.DataGridViewRow row in this.dgvRename.SelectedRows)
                    intIndexes.Add(row.Index);
                // SelectedRows comes in selection order, not row order, so the indexes are sorted
                // ascending before deleting.
                intIndexes.Sort();
                RenamerDeleteEntries(intIndexes);
            }
        }
        private void dgvMakros_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Rows are cleared and one row is added per step before it is filled, so row j always
            // exists when it is written.
            this.dgvMakroSteps.Rows.Clear();
            int loopTo = this.Macros.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                // The last argument false makes this a case-sensitive comparison of the names. The
                // break at the end shows only the first macro with a matching name.
                if (Operators.ConditionalCompareObjectEqual(Macros[i].GetName(), this.dgvMakros[0, e.RowIndex].Value, false))
                {
                    int loopTo1 = Macros[i].GetSteps().Count - 1;
                    for (int j = 0; j <= loopTo1; j++)
                    {
                        string strSentence = string.Empty;
                        string strStep = Macros[i].GetSteps()[j];
                        int intPos = 0;
                        this.dgvMakroSteps.Rows.Add();
                        // Each step has the form Cmd(key:value?key:value?key:value), so every step
                        // must contain "(". The command is the text before the first "(".
                        string strCmd = strStep.Substring(0, strStep.IndexOf(@"("));
                        if ((strCmd ?? "") == "ReplaceChars")
                        {
                            // Each field is the text between a ":" and the next "?", and intPos
                            // moves past that "?" for the next field. The last field ends at ")"
                            // instead. Example: "ReplaceChars(a:ab?b:cd?c:True)" gives "ab", "cd"
                            // and "True".
                            string strSearch = strStep.Substring(intPos + strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf("?", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            intPos = strStep.IndexOf(@"?", intPos) + 1;
                            string strReplace = strStep.Substring(strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf(@"?", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            intPos = strStep.IndexOf(@"?", intPos) + 1;
                            string strCaseSensitive = strStep.Substring(strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf(@")", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            // Only the exact text "True" selects the first wording, so "true" or
                            // "1" gives the second.
                            strSentence = "Ersetze '" + strSearch + "' durch '" + strReplace + "' unter " + ((strCaseSensitive ?? "") == "True" ? "Beachtung" : "Nichtbeachtung") + " der Groß-/Kleinschreibung.";
                        }
                        else if ((strCmd ?? "") == "InsertChars")
                        {
                            string strInsert = strStep.Substring(intPos + strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf("?", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            intPos = strStep.IndexOf(@"?", intPos) + 1;
                            string strPos = strStep.Substring(strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf("?", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            intPos = strStep.IndexOf(@"?", intPos) + 1;
                            string strReverse = strStep.Substring(strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf(@")", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            strSentence = "Füge '" + strInsert + "' an Position " + strPos + " ein, beginnend von " + ((strReverse ?? "") == "True" ? "vorne" : "hinten") + ".";
                        }
                        else if ((strCmd ?? "") == "DeleteChars")
                        {
                            string strCount = strStep.Substring(intPos + strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf("?", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            intPos = strStep.IndexOf(@"?", intPos) + 1;
                            string strStartIndex = strStep.Substring(strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf("?", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            intPos = strStep.IndexOf(@"?", intPos) + 1;
                            string strReverse = strStep.Substring(strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf(@")", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            strSentence = "Lösche " + strCount + " Zeichen ab Position " + strStartIndex + ", beginnend von " + ((strReverse ?? "") == "True" ? "vorne" : "hinten") + ".";
                        }
                        else if ((strCmd ?? "") == "NFL")
                        {
                            // This command carries no fields, so nothing is parsed.
                            strSentence = "Benenne nach Namen aus einer Liste.";
                        }
                        else if ((strCmd ?? "") == "CExt")
                        {
                            // Only the first field is read here, so the step must still have a "?"
                            // after it.
                            string strExtension = strStep.Substring(intPos + strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf("?", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            strSentence = "Ändere die Extension in '" + strExtension + "'.";
                        }
                        else if ((strCmd ?? "") == "OTR")
                        {
                            string strPattern = strStep.Substring(intPos + strStep.IndexOf(@":", intPos) + 1, strStep.IndexOf("?", intPos) - strStep.IndexOf(@":", intPos) - 1);
                            strSentence = "Benenne OTR nach folgendem Muster: " + strPattern;
                        }

                        this.dgvMakroSteps[0, j].Value = strSentence;
                    }

                    break;
                }
            }
        }

        private void ctxMakros_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            RenameStartMakro(e.ClickedItem.Text);
        }
        private void tsiRenameDelete_Click(object sender, System.EventArgs e)
        {
            using var ci = Log.InfoCall();
            var intIndexes = new System.Collections.Generic.List<int>();
            foreach (System.Windows.Forms.DataGridViewRow row in this.dgvRename.SelectedRows)
                intIndexes.Add(row.Index);
            RenamerDeleteEntries(intIndexes);
        }

        private void tsiRenameDeleteAll_Click(object sender, System.EventArgs e)
        {
            using var ci = Log.InfoCall();
            var intIndexes = new System.Collections.Generic.List<int>();
            foreach (System.Windows.Forms.DataGridViewRow row in this.dgvRename.Rows)
                intIndexes.Add(row.Index);
            RenamerDeleteEntries(intIndexes);
        }

        private void tsiOTRPatternsDelete_Click(object sender, System.EventArgs e)
        {
            using var ci = Log.InfoCall();
            var intIndexes = new System.Collections.Generic.List<int>();
            foreach (System.Windows.Forms.DataGridViewRow row in this.dgvRenamerOTRPatterns.SelectedRows)
                intIndexes.Add(row.Index);
            OTRPatternsDeleteEntries(intIndexes);
        }

        private void tsiOTRPatternsDeleteAll_Click(object sender, System.EventArgs e)
        {
            using var ci = Log.InfoCall();
            var intIndexes = new System.Collections.Generic.List<int>();
            foreach (System.Windows.Forms.DataGridViewRow row in this.dgvRenamerOTRPatterns.Rows)
                intIndexes.Add(row.Index);
            OTRPatternsDeleteEntries(intIndexes);
        }

        private void RenameOpenFiles(System.Collections.Generic.List<string> FilePaths)
        {
            using var ci = Log.InfoCall();
            for (int i = 0; i < FilePaths.Count; i++)
            {
                int loopTo1 = RenameEntries.Count - 1;
                for (int j = 0; j <= loopTo1; j++)
                {
                    if (RenameEntries[j].Path == FilePaths[i])
                    {
                        FilePaths.RemoveAt(i);
                        // After RemoveAt the next path moves into slot i. Stepping back makes sure
                        // it is checked too. The caller's list is changed in place, and paths are
                        // compared exactly, including case.
                        i -= 1;
                        break;
                    }
                }
            }
            // Only one open run can be active at a time. While it is busy, the given files are not
            // queued; the user is only told to wait.
            if (!this.bgwRenamerOpen.IsBusy)
            {
                Log.Info("bgwRenamerOpen ready. Start opening");
                this.bgwRenamerOpen.RunWorkerAsync(FilePaths);
            }
            else
            {
                Log.Warn("bgwRenamerOpen busy");
                System.Windows.Forms.MessageBox.Show("Es werden schon Dateien geöffnet. Bitte warten Sie einen Augenblick.", "Cutana", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private OTRFile GetMovieInfosFromOTRString(string Path)
        {
            using var ci = Log.InfoCall();
            var OTRFile = new OTRFile(Path);
            string strURL = "";
            Cutana.Errors.CutlistDownloader www = new Cutana.Errors.CutlistDownloader();
            string strSource = "";
            {
                // Spaces in the title become underscores to form the article path.
                strURL = "http://de.wikipedia.org/wiki/" + OTRFile.Title.Replace(" ", "_");
                www.SetUrl(strURL);
                strSource = www.GetSource();
                strURL = "http://google.de/?q=avatar+aufbruch+nach+pandora";
                www.SetUrl(strURL);
                strSource = www.GetSource();

                return null;
            }
        }

        private OTRFile GetSeriesInfosFromOTRString_NEW(string Path)
        {
            using var ci = Log.InfoCall("GetSeriesInfosFromOTR");
            OTRFile OTRFile = null;
            {
                var tester = new InternetTester();
                // Without a reachable test host nothing is parsed and null is returned.
                if (!tester.CheckFirewall("www.google.com", 1000))
                {
                    Log.Warn("No internet connection.");
                }
                else
                {
                    OTRFile = new OTRFile(Path);
                    string strURL = string.Empty;
                    string strStartDay;
                    string strStartMonth;
                    // The search range ends on the day after the air date. On the last day of a
                    // month it rolls to the 1st of the next month, and December rolls to month 1.
                    // Examples: 14 Mar gives td=15, tm=3; 31 Jan gives td=1, tm=2; 31 Dec gives
                    // td=1, tm=1.
                    if (OTRFile.AirDate.Day == System.DateTime.DaysInMonth(OTRFile.AirDate.Year, OTRFile.AirDate.Month))
                    {
                        strStartDay = "1";
                        if (OTRFile.AirDate.Month == 12)
                        {
                            strStartMonth = "1";
                        }
                        else
                        {
                            strStartMonth = Conversions.ToString(OTRFile.AirDate.Month + 1);
                        }
                    }
                    else
                    {
                        strStartDay = Conversions.ToString(OTRFile.AirDate.Day + 1);
                        strStartMonth = Conversions.ToString(OTRFile.AirDate.Month);
                    }

                    // intimefrom and intimeto are both the air hour, so the search covers only the
                    // hour the recording started in.
                    strURL = "http://www.onlinetvrecorder.com/v2/?go=list&tab=search&station=" + Functions.GetFormattedOTRStationName(OTRFile.Station) + "&date=all&actor=&director=&minutes=&title=" + OTRFile.Title.Replace(" ", "+") + "&year=" + OTRFile.AirDate.Year.ToString() + "&fd=" + OTRFile.AirDate.Day.ToString() + "&fm=" + OTRFile.AirDate.Month.ToString() + "&td=" + strStartDay + "&tm=" + strStartMonth + "&genre=&order=beginn ASC&format=&times=&intext=0&cbde=0&cbsing=1&cben=0&cbxy=0&cbfav=0&rating=&weekday=&searchmethod=match&indatefrom=0&indateto=0&intimefrom=" + OTRFile.AirTime.Hour.ToString() + "&intimeto=" + OTRFile.AirTime.Hour.ToString() + "&source=epg&wdh=&fsk=&filestate=&start=0&view=table&saveview=table";
                    var www = new Cutana.Errors.CutlistDownloader(strURL);
                    string strSource = www.GetSource();
                    {
                        // Singleline lets the lazy pattern span line breaks while stopping at the
                        // first "</tr>", so each match is one result row.
                        var rowRegex = new System.Text.RegularExpressions.Regex("<tr class='mylisttds' id='mylisttds.+?</tr>", System.Text.RegularExpressions.RegexOptions.Singleline);
                        var rx_matches = rowRegex.Matches(strSource);
                        int loopTo = rx_matches.Count - 1;
                        for (int i = 0; i <= loopTo; i++)
                        {
                            var timeRegex = new System.Text.RegularExpressions.Regex(@"\d{2}\:\d{2}");
                            {
                                var matches = timeRegex.Matches(rx_matches[i].Value);
                                // Only rows with exactly two hh:mm times are considered, and the
                                // first of them is taken as the start time.
                                if (matches.Count == 2)
                                {
                                    // ToShortTimeString follows the current culture, so this
                                    // matches only where that gives two-digit hh:mm such as
                                    // "20:15". A form like "8:15 PM" never matches.
                                    if (matches[0].Value == OTRFile.AirTime.ToShortTimeString())
                                    {
                                        var titleRegex = new System.Text.RegularExpressions.Regex("<span id='titletdspan.*(?<title><span.+?</span>).*</span>", System.Text.RegularExpressions.RegexOptions.Singleline);
                                        {
                                            matches = titleRegex.Matches(rx_matches[i].Value);
                                            if (matches.Count == 1)
                                            {
                                                string strTitle = matches[0].Groups["title"].Value;
                                                // Cutting the first and last character, then
                                                // everything up to the first ">", then everything
                                                // from the next "<", leaves the inner text. Example:
                                                // "<span class='x'>Tatort</span>" becomes "Tatort".
                                                strTitle = strTitle.Substring(1, strTitle.Length - 2);
                                                strTitle = strTitle.Substring(strTitle.IndexOf(">") + 1);
                                                strTitle = strTitle.Substring(0, strTitle.IndexOf(@"<"));
                                                // An empty title still counts as a series and
                                                // returns at once with zero and empty placeholders.
                                                if (string.IsNullOrEmpty(strTitle))
                                                {
                                                    OTRFile.SeasonNumber.Add(0);
                                                    OTRFile.EpisodeNumber.Add(0);
                                                    OTRFile.AbsoluteEpisodeNumber.Add(0);
                                                    OTRFile.Episodename.Add("");
                                                    OTRFile.Type = Functions.OTRFileType.Series;

                                                    return OTRFile;
                                                }

                                                // Lowercasing first matters because ToTitleCase at
                                                // the end leaves words that are all upper case as
                                                // they are.
                                                strTitle = strTitle.ToLower();
                                                // With exactly two slashes only the part between
                                                // them is kept. Example: "a/b/c" becomes "b".
                                                if (Extensions.Count(strTitle, '/') == 2)
                                                {
                                                    strTitle = strTitle.Substring(strTitle.IndexOf('/') + 1);
                                                    strTitle = strTitle.Substring(0, strTitle.IndexOf('/'));
                                                }
                                                // Franz, der ich werden wollte <- Franz.*: Episodenname -> Nur nachfolgenden Teil betrachten
                                                if (strTitle.Contains(",") & !strTitle.Contains(OTRFile.Title.ToLower()))
                                                {
                                                    strTitle = strTitle.Substring(strTitle.IndexOf(",") + 1);
                                                }
                                                // tatort,hotel adlon, (34/43) & in B... -> Vorhandenen Seriennamen aus dem String entgegen
                                                else if (strTitle.Contains(","))
                                                {
                                                    strTitle = strTitle.Substring(0, strTitle.IndexOf(","));
                                                    strTitle = strTitle.Replace(OTRFile.Title.ToLower(), "");
                                                }

                                                strTitle = strTitle.Trim();
                                                strTitle = strTitle.Replace("zuerst", "zulerst");
                                                strTitle = strTitle.Replace("statue", "statule");
                                                strTitle = strTitle.Replace("feuer", "feuler");
                                                strTitle = strTitle.Replace("ae", "ä").Replace("oe", "ö").Replace("ue", "ü");
                                                strTitle = strTitle.Replace("zulerst", "zuerst");
                                                strTitle = strTitle.Replace("statule", "statue");
                                                strTitle = strTitle.Replace("feuler", "feuer");
                                                strTitle = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(strTitle);
                                                // The series is searched by its recorded title with
                                                // spaces as "+".
                                                strURL = "http://thetvdb.com/?string=" + OTRFile.Title.Replace(" ", "+") + "&tab=listseries&function=Search";
                                                www = new Cutana.Errors.CutlistDownloader(strURL);
                                                strSource = www.GetSource();
                                                var rx = new System.Text.RegularExpressions.Regex("<table width=\"100%\".+?id=\"listtable\".+?</table>", System.Text.RegularExpressions.RegexOptions.Singleline);
                                                rx_matches = rx.Matches(strSource);
                                                if (rx_matches.Count == 1)
                                                {
                                                    rx = new System.Text.RegularExpressions.Regex("<a href.+?>(?<title>.+?)</a>");
                                                    rx_matches = rx.Matches(rx_matches[0].Value);
                                                    string strFirstResultURL = "";
                                                    {
                                                        int loopTo1 = rx_matches.Count - 1;
                                                        for (int j = 0; j <= loopTo1; j++)
                                                        {
                                                            System.Console.WriteLine(rx_matches[j].Groups["title"].Value);
                                                            // Only the first link containing "lid=14" is kept,
                                                            // lowercased.
                                                            if (rx_matches[j].Value.Contains("lid=14"))
                                                            {
                                                                strFirstResultURL = rx_matches[j].Value.ToLower();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }

                                                OTRFile.Episodename.Add(strTitle);
                                                OTRFile.Type = Functions.OTRFileType.Series;
                                                // Season, episode and absolute number are each
                                                // appended as 1, so every list grows by one entry
                                                // per call.
                                                OTRFile.SeasonNumber.Add(1);
                                                OTRFile.EpisodeNumber.Add(1);
                                                OTRFile.AbsoluteEpisodeNumber.Add(1);
                                                return OTRFile;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when no row matched. It returns null when the connection check failed.
                return OTRFile;
            }
        }

    }
}
