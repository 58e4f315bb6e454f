using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TracerX;
using Cutana.Errors;

namespace Cutana
{
    partial class frmMain
    {

        /// <summary>
        /// Sets `Output` on every entry in `RenameEntries` from `Pattern`. Segments before the last
        /// backslash are copied unchanged, each followed by `DIRSEP`. Placeholders such as
        /// `&lt;title&gt;` are replaced only in the last segment. The original file's extension is
        /// then appended. Example: pattern `Serien\&lt;title&gt; S&lt;season&gt;E&lt;episode&gt;`
        /// on a series entry titled Foo, season 1, episode 5, with a `.avi` path gives `Serien` +
        /// `DIRSEP` + `Foo S01E05.avi`.
        /// </summary>
        private void RenamerOTR(string Pattern)
        {
            using (Log.InfoCall())
            {
                Log.Info("Pattern: " + Pattern);
                int i, j, j1;
                char[] csep = new char[] { '\\' };
                int part;

                // A null or empty pattern skips all substitution; the else branch resets each
                // output to the current filename.
                if (!string.IsNullOrEmpty(Pattern))
                {
                    for (i = 0; i <= RenameEntries.Count - 1; i++)
                    {
                        j = 0;
                        j1 = 0;

                        // The split uses only the pattern, so every entry gets the same list of
                        // segments.
                        IList<String> listPattern = Pattern.Split(csep).ToList();

                        string o = string.Empty;
                        for (j = 0; j <= listPattern.Count - 1; j++)
                        {
                            // Directory segments keep any `<...>` text literally, because the
                            // placeholder scan below runs only on the last segment.
                            if (j < listPattern.Count - 1)
                            {
                                o = o + listPattern[j] + DIRSEP;
                            }
                            else
                            {
                                // The non-greedy `<.*?>` makes each placeholder end at its first
                                // `>`. For example, `<title>-<season>` yields two matches, not a
                                // single match spanning both.
                                Regex rsep = new Regex(@"<.*?>");
                                MatchCollection find = rsep.Matches(listPattern[j]);
                                // `oldIndex` marks the end of the previous match, so the literal
                                // text between placeholders is copied exactly once.
                                int oldIndex = 0;
                                
                                for (j1 = 0; j1 <= find.Count - 1; j1++)
                                {
                                    // Copies the literal text from the previous match's end up to
                                    // this match's start. For `A<title>B`, that is `A` here, and
                                    // `B` later in the tail copy after the loop.
                                    o = o + listPattern[j].Substring(oldIndex, find[j1].Index - oldIndex);

                                    // `currentPart` picks which element of the per-part season,
                                    // episode and episode-name lists is used. A value of 0 is
                                    // treated as part 1, so index 0 is read.
                                    part = RenameEntries[i].currentPart;
                                    if (part == 0) part = 1;

                                    switch ( find[j1].Value)
                                        {
                                        case "<title>":
                                            o = o + RenameEntries[i].Title;
                                            break;
                                        case "<season>":
                                            // Non-series entries get `00` instead of a season
                                            // number. Series values are zero-padded to two digits,
                                            // so 3 becomes `03` and 12 stays `12`.
                                            if (RenameEntries[i].Type != Functions.OTRFileType.Series) o = o + "00";
                                            else o = o + RenameEntries[i].SeasonNumber[part - 1].ToString("D2");
                                            break;
                                        case "<episode>":
                                            if (RenameEntries[i].Type != Functions.OTRFileType.Series) o = o + "00";
                                            else o = o + RenameEntries[i].EpisodeNumber[part - 1].ToString("D2");
                                            break;
                                        // Unlike season and episode, the absolute episode number
                                        // is appended without padding.
                                        case "<episodeabsolute>":
                                            if (RenameEntries[i].Type != Functions.OTRFileType.Series) o = o + "00";
                                            else o = o + RenameEntries[i].AbsoluteEpisodeNumber[part - 1];
                                            break;
                                        case "<episodetitle>":
                                            // Non-series entries have no episode title, so this
                                            // placeholder adds nothing for them, nor for an episode
                                            // whose lookup found no name or was cancelled.
                                            if (RenameEntries[i].Type != Functions.OTRFileType.Series) o = o + "";
                                            else if (part <= RenameEntries[i].Episodename.Count) o = o + RenameEntries[i].Episodename[part - 1];
                                            break;
                                        case "<quality>":
                                            // Maps the quality enum's underlying value, minus one,
                                            // to a label. An underlying value of 1 gives `DivX`
                                            // and 3 gives `HD`. Any value outside 1 to 5 matches
                                            // no case, so nothing is appended.
                                            switch((int)RenameEntries[i].Quality - 1)
                                            {
                                                case 0:
                                                    o = o + "DivX";
                                                    break;
                                                case 1:
                                                    o = o + "HQ";
                                                    break;
                                                case 2:
                                                    o = o + "HD";
                                                    break;
                                                case 3:
                                                    o = o + "Other";
                                                    break;
                                                case 4:
                                                    o = o + "NoQuality";
                                                    break;
                                            }
                                            break;
                                        case "<date>":
                                            // `ToShortDateString` follows the current culture, so
                                            // the separators and order in the name depend on the
                                            // machine's regional settings.
                                            o = o + RenameEntries[i].AirDate.ToShortDateString();
                                            break;
                                        case "<day>":
                                            o = o + RenameEntries[i].AirDate.ToString("dd");
                                            break;
                                        case "<month>":
                                            o = o + RenameEntries[i].AirDate.ToString("MM");
                                            break;
                                        case "<yearshort>":
                                            o = o + RenameEntries[i].AirDate.ToString("yy");
                                            break;
                                        case "<yearlong>":
                                            o = o + RenameEntries[i].AirDate.ToString("yyyy");
                                            break;
                                        case "<yearmovie>":
                                            // A `ReleaseDate` equal to the default `DateTime`
                                            // counts as unset and produces `0000` instead of a
                                            // year.
                                            if(RenameEntries[i].ReleaseDate.CompareTo(new DateTime())!= 0)
                                            o = o + RenameEntries[i].ReleaseDate.ToString("yyyy");
                                            else o = o + "0000";
                                            break;
                                        case "<time>":
                                            // Hours and minutes are joined with a dot, so an air
                                            // time of 20:15 becomes `20.15`.
                                            o = o + RenameEntries[i].AirTime.ToString("HH") + "." + RenameEntries[i].AirTime.ToString("mm");
                                            break;
                                        case "<hour>":
                                            o = o + RenameEntries[i].AirTime.ToString("HH");
                                            break;
                                        case "<minute>":
                                            o = o + RenameEntries[i].AirTime.ToString("mm");
                                            break;
                                        case "<station>":
                                            o = o + RenameEntries[i].Station;
                                            break;
                                        case "<sourcename>":
                                            o = o + RenameEntries[i].FilenameWithoutExtension;
                                            break;
                                      
                                        default:
                                            //ignore the wrong place holders
                                            break;
                                        }

                                    // Advances past the whole placeholder. For `<title>` matched
                                    // at index 4, `oldIndex` becomes 11.
                                    oldIndex = find[j1].Index + find[j1].Length;
                                }

                                // Appends whatever literal text follows the last placeholder, or
                                // the whole segment if no placeholder matched.
                                o = o + listPattern[j].Substring(oldIndex) + ((j != listPattern.Count() - 1) ? "\\" : "");
                                // The extension is taken from `Path`, not from the pattern, so a
                                // pattern cannot change it.
                                RenameEntries[i].Output = o + ((j != listPattern.Count() - 1) ? "" : Path.GetExtension(RenameEntries[i].Path));
                            }
                        }
                    }
                }
                else
                {
                    // Empty pattern: the proposed name falls back to the entry's current filename.
                    for (int i2 = 0; i2 <= RenameEntries.Count - 1; i2++)
                        RenameEntries[i2].Output = RenameEntries[i2].Filename;
                }
            }
        }

        /// <summary>
        /// Used for the Makros category; it resets every proposed name to the current filename.
        /// </summary>
        private void RenamerMakro()
        {
            using (Log.InfoCall())
            {
                for (int i = 0; i <= RenameEntries.Count - 1; i++)
                    RenameEntries[i].Output = RenameEntries[i].Filename;
            }
        }

        /// <summary>
        /// Replays the steps of the first macro named `MakroName`. Each step is a string in the
        /// form `Key(label:value?label:value?...)`. The text before `(` selects the action, and
        /// each field value runs from a colon to the next `?`; the last field of most keys ends at
        /// `)`. If no macro has that name, nothing happens.
        /// </summary>
        public void RenameStartMakro(string MakroName)
        {
            using (Log.InfoCall())
            {
                Log.Info("Macro name: " + MakroName);
                for (int i = 0; i <= Macros.Count - 1; i++)
                {
                    if (Macros[i].GetName() == MakroName)
                    {
                        // Checks every step before running any of them, so an `NFL()` step with an
                        // empty names list aborts the macro without partial renaming.
                        foreach (string s in Macros[i].GetSteps())
                        {
                            if ((s == "NFL()") && (txtRenamerNameFromList.Text == ""))
                            {
                                Log.Error("Chosen NamesFromList but no entries in list");
                                MessageBox.Show("Im Makro '" + MakroName + "' befindet sich der Arbeitsschritt 'Namen aus Liste'." + Environment.NewLine + "Bitte füllen Sie die Liste mit Werten bevor Sie das Makro ausführen.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Selects the cell at column 0, row 3 of the category grid before
                                // returning.
                                this.dgvCategory[0, 3].Selected = true;
                                return;
                            }
                        }

                        for (int i2 = 0; i2 <= Macros[i].GetSteps().Count - 1; i2++)
                        {
                            string s = Macros[i].GetSteps()[i2];
                            int currentPosition = 0;

                            // Each step must contain `(`, because the key is the text before it.
                            switch (s.Substring(0, s.IndexOf("(")))
                            {
                                case "ReplaceChars":
                                    Log.Info("ReplaceChars");
                                    // Worked example: for `ReplaceChars(a:x?b:y?c:True)`, the
                                    // first colon is at 14 and the first `?` at 16, giving `x`.
                                    // `currentPosition` becomes 17, so the next field reads `y`.
                                    // From 21 the last field runs from the colon at 22 to `)` at
                                    // 27, giving `True`.
                                    string searchfor = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                    string replacewith = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                   // The last field must be the text `True` or `False`, because
                                   // `Convert.ToBoolean` parses it.
                                   string casesensitive = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf(")", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    RenamerReplace(searchfor, replacewith, Convert.ToBoolean(casesensitive));
                                    // Clicks the rename-start menu item after every step, so its
                                    // handler runs once per step and not once per macro.
                                    this.mnuMainRenameStart.PerformClick();
                                    break;

                                case "InsertChars":
                                    Log.Info("InserChars");
                                    string inserttext = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                    string position = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                    string beginning = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf(")", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    RenamerInsertChars(inserttext, position.ToInteger(), Convert.ToBoolean(beginning));
                                    this.mnuMainRenameStart.PerformClick();
                                    break;

                                case "DeleteChars":
                                    Log.Info("DeleteChars");
                                    // The stored field order is count, then position, then the
                                    // at-beginning flag. The call below passes position before
                                    // count.
                                    string deleteCount = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                    string deletePosition = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                    string deleteAtBeginning = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf(")", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    RenamerDeleteChars(deletePosition.ToInteger(), deleteCount.ToInteger(), Convert.ToBoolean(deleteAtBeginning));
                                    this.mnuMainRenameStart.PerformClick();
                                    break;

                                case "NFL":
                                    Log.Info("NFL");
                                    // Calls the names-list text-changed handler directly, as if
                                    // the user had edited the list, before clicking rename start.
                                    this.txtRenamerNameFromList_TextChanged(this.txtRenamerNameFromList, new EventArgs());
                                    this.mnuMainRenameStart.PerformClick();
                                    break;

                                case "Num":
                                    Log.Info("Numeration");
                                    // Fields are stored as position, count, start value and
                                    // at-beginning flag. `RenamerNumeration` takes position, start
                                    // value, count and flag, so the middle two are swapped in the
                                    // call.
                                    string numPosition = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                    string numCount = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                    string numStartAt = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    currentPosition = s.IndexOf("?", currentPosition) + 1;
                                    string numAtBeginning = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf(")", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    RenamerNumeration(numPosition.ToInteger(), numStartAt.ToInteger(), numCount.ToInteger(), Convert.ToBoolean(numAtBeginning));
                                    this.mnuMainRenameStart.PerformClick();
                                    break;

                                case "CExt":
                                    Log.Info("Change extension");
                                    // The extension field ends at `?`, not at `)`, so a `CExt`
                                    // step string must contain a `?` after the extension.
                                    string extension = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    RenamerExtension(extension);
                                    this.mnuMainRenameStart.PerformClick();
                                    break;

                                case "OTR":
                                    // An OTR step runs only when the `config/Code` setting equals
                                    // this fixed string. Otherwise the step is skipped without
                                    // logging or clicking.
                                    if (Functions.Settings.getValue("config/Code", "") != "UNLOCK_CODE_PLACEHOLDER") break;
                                    Log.Info("OTR");
                                    string pattern = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                    RenamerOTR(pattern);
                                    this.mnuMainRenameStart.PerformClick();
                                    break;

                            }
                        }
                        // Stops after the first macro with a matching name; any later duplicates
                        // are never run.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the rename grid to pattern mode. It enables the save-pattern menu item and
        /// toolbar button, shows the series, season, episode and episode-name columns, and scales
        /// saved column widths to the current grid width.
        /// </summary>
        private void RenameSelectionChanged_RenameOTR()
        {
            using (Log.InfoCall())
            {
                this.mnuMainRenameSaveOTRPattern.Enabled = true;
                this.tsbRenameSaveOTRPattern.Enabled = true;

                DataGridViewColumnCollection cols = this.dgvRename.Columns;
                cols["colSeriesName"].Visible = true;
                cols["colSeason"].Visible = true;
                cols["colEpisode"].Visible = true;
                cols["colEpisodeName"].Visible = true;

                // The ratio is the grid width divided by the saved width sum plus 2. The default
                // sum is width minus 2, so the ratio is 1 when no sum is saved. Example: width 800
                // with saved sum 598 gives 800/600 ≈ 1.333.
                double colRatio = (double)dgvRename.Width / (double)(Functions.Settings.getValue("config/Renamer/SeriesColWidth/Sum", Convert.ToString(dgvRename.Width - 2)).ToInteger() + 1 + 1);
                // Each column's saved width is multiplied by the ratio and rounded. With the ratio
                // above, a saved width of 150 becomes 200. A column with no saved width defaults
                // to the grid width divided by the column count.
                foreach (DataGridViewColumn thisColumn in dgvRename.Columns)
                    thisColumn.Width =  (int)Math.Round(Functions.Settings.getValue("config/Renamer/SeriesColWidth/" + thisColumn.Name, Convert.ToString((double)dgvRename.Width / (double)dgvRename.Columns.Count)).ToInteger() * colRatio);
            }
            
        }

        /// <summary>
        /// Saves a recording as a macro when `MakroActions` holds recorded actions, then resets the
        /// recording UI. In every case it clears the selection in both macro grids.
        /// </summary>
        private void RenameSelectionChanged_Makros()
        {
            using (Log.InfoCall())
            {
                if (MakroActions.Count > 0)
                {
                    Log.Info("Recorded macro");
                    this.lblMacroHelp.Visible = false;
                    bool foundMakro = false;
                    bool breakloop = false;
                    // Keeps prompting until a new name is saved or the dialog is cancelled.
                    do
                    {
                        using (frmInputBox input = new frmInputBox())
                        {
                            input.lblPrompt.Text = "Bitte geben Sie einen Namen für das Makro ein.";
                            input.Text = "Cutana";
                            input.txtInput.Select();
                            // A duplicate name shows a message and loops again. An empty name
                            // clears the recorded actions and also loops again. Cancel clears the
                            // actions and ends the loop.
                            if (input.ShowDialog(this) == DialogResult.OK)
                            {
                                if (!string.IsNullOrEmpty(input.txtInput.Text))
                                {
                                    // Names are compared with `==`, so the check is
                                    // case-sensitive: `Test` and `test` count as different names.
                                    for (int i = 0; i <= Macros.Count - 1; i++)
                                    {
                                        if (Macros[i].GetName() == input.txtInput.Text)
                                        {
                                            foundMakro = true;
                                            MessageBox.Show("Es existiert bereits ein Makro mit dem Namen '" + input.txtInput.Text + "'." + Environment.NewLine + "Bitte geben Sie einen anderen Namen ein.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            break;
                                        }
                                    }

                                    // Steps are copied in recording order; that order is the order
                                    // `RenameStartMakro` later replays them in.
                                    if (!foundMakro)
                                    {
                                        Macro makro = new Macro(input.txtInput.Text);
                                        for (int i = 0; i <= this.MakroActions.Count - 1; i++)
                                            makro.GetSteps().Add(MakroActions[i]);

                                        Macros.Add(makro);
                                        // Sorting happens before the change event fires, so
                                        // listeners see the list already in sorted order.
                                        Macros.Sort();
                                        if (MacrosChangedEvent != null)
                                            MacrosChangedEvent();
                                        breakloop = true;
                                    }
                                }
                                else
                                {
                                    MakroActions.Clear();
                                    breakloop = false;
                                }
                            }
                            else
                            {
                                breakloop = true;
                                MakroActions.Clear();
                            }
                        }
                        // Reset after each pass; without it, one duplicate name would block every
                        // later name the user tries.
                        foundMakro = false;
                    }
                    while (!breakloop == true);
                    
                    // Restores the entries to the input filenames, undoing the renames applied
                    // while recording. This happens only when the two lists have the same length,
                    // because they are matched by index.
                    if (RenameEntries.Count == RenamerInputList.Count)
                    {
                        for (int i = 0; i <= RenameEntries.Count - 1; i++)
                        {
                            RenameEntries[i].Filename = RenamerInputList[i];
                            RenameEntries[i].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(RenamerInputList[i]);
                            RenameEntries[i].Output = RenameEntries[i].Filename;
                        }
                        if (RenameEntriesChangedEvent != null)
                            RenameEntriesChangedEvent();
                    }
                    // Recording stops and the start button text is reset whether or not a macro
                    // was saved.
                    RecordingMakro = false;
                    this.MakroActions.Clear();
                    this.btnRecordMakroStart.Text = "Aufzeichnung starten";

                    // Clears the step input controls so the next recording does not start from the
                    // last step's values.
                    this.txtSearchFor.Text = string.Empty;
                    this.txtReplaceWith.Text = string.Empty;
                    this.txtInsertChars.Text = string.Empty;
                    this.nupInsertCharsPosition.Value = 0;
                    this.nupDeleteCharsCount.Value = 0;
                    this.nupDeleteCharsPosition.Value = 0;
                    this.txtRenamerNameFromList.Text = string.Empty;
                    this.txtExtension.Text = string.Empty;
                }

                this.dgvMakros.ClearSelection();
                this.dgvMakroSteps.ClearSelection();
            }      
        }

        /// <summary>
        /// Removes entries at the given positions and then raises `RenameEntriesChangedEvent` once.
        /// </summary>
        private void RenamerDeleteEntries(List<int> Indexes)
        {
            using (Log.InfoCall())
            {
                // Removing from the back keeps earlier positions valid when `Indexes` is in
                // ascending order. For `[1, 3]`, index 3 is removed before index 1, so index 1
                // still refers to the intended item.
                for (int i = Indexes.Count - 1; i >= 0; i += -1)
                    RenameEntries.RemoveAt(Indexes[i]);

                if (RenameEntriesChangedEvent != null)
                    RenameEntriesChangedEvent();
            }
        }

        /// <summary>
        /// Same back-to-front removal as `RenamerDeleteEntries`, applied to `OTRPatterns`, followed
        /// by `OTRPatternsChangedEvent`.
        /// </summary>
        private void OTRPatternsDeleteEntries(List<int> Indexes)
        {
            using (Log.InfoCall())
            {
                for (int i = Indexes.Count - 1; i >= 0; i += -1)
                    OTRPatterns.RemoveAt(Indexes[i]);

                if (OTRPatternsChangedEvent != null)
                    OTRPatternsChangedEvent();
            }
        }

        /// <summary>
        /// Recomputes the proposed names for the selected renamer category, using that category's
        /// current control values as arguments.
        /// </summary>
        private void RenamerUpdateOutput(Functions.dgvRenamerCategory Category)
        {
            using (Log.InfoCall())
            {
                switch (Category)
                {
                    case Functions.dgvRenamerCategory.ReplaceChars:
                        this.RenamerReplace(this.txtSearchFor.Text, this.txtReplaceWith.Text, this.chkRenamerReplaceCaseSensitive.Checked);
                        break;

                    case Functions.dgvRenamerCategory.InsertChars:
                        this.RenamerInsertChars(this.txtInsertChars.Text, Convert.ToInt32(this.nupInsertCharsPosition.Value), this.rdbInsertCharsAtBeginning.Checked);
                        break;

                    case Functions.dgvRenamerCategory.DeleteChars:
                        this.RenamerDeleteChars(Convert.ToInt32(this.nupDeleteCharsPosition.Value), Convert.ToInt32(this.nupDeleteCharsCount.Value), this.rdbDeleteCharsAtBeginning.Checked);
                        break;

                    case Functions.dgvRenamerCategory.NamesFromList:
                        this.RenamerNamesFromList(this.txtRenamerNameFromList.Lines.ToList<string>());
                        break;

                    case Functions.dgvRenamerCategory.Numeration:
                        this.RenamerNumeration(Convert.ToInt32(this.nupNumPosition.Value), Convert.ToInt32(this.nupNumStartAt.Value), Convert.ToInt32(this.nupNumCount.Value), this.rdbNumBeginning.Checked);
                        break;

                    case Functions.dgvRenamerCategory.ChangeExtension:
                        this.RenamerExtension(this.txtExtension.Text);
                        break;

                    case Functions.dgvRenamerCategory.RenameOTR:
                        this.RenamerOTR(this.txtRenamerOTRPattern.Text);
                        break;

                    // In the Makros category, the preview shows the current filenames unchanged.
                    case Functions.dgvRenamerCategory.Makros:
                        this.RenamerMakro();
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the name the macro `Macroname` would produce for one file, without touching the
        /// real entries. The real list is moved aside and a clone of `OTRFile` becomes the only
        /// entry, so the step methods, which work on `RenameEntries`, process just that clone. The
        /// real list is restored afterwards.
        /// </summary>
        public string RenamerUpdateOutput(OTRFile OTRFile, string Macroname)
        {
            // Fake-Renameventries erstellen
            List<OTRFile> currentRenameEntries = new List<OTRFile>();
            // Keeps references to the real entries so the list can be rebuilt in the same order at
            // the end.
            for (int i = 0; i <= RenameEntries.Count - 1; i++)
                currentRenameEntries.Add(RenameEntries[i]);
            RenameEntries.Clear();
            // The step methods edit the object returned by `Clone`, not the caller's `OTRFile`
            // instance.
            RenameEntries.Add((OTRFile)OTRFile.Clone());

            // Renamer-Schritte abarbeiten
            for (int i = 0; i <= Macros.Count - 1; i++)
            {
                // Uses the same first-match rule and step-string format as `RenameStartMakro`.
                if (Macros[i].GetName() == Macroname)
                {
                    for (int i2 = 0; i2 <= Macros[i].GetSteps().Count - 1; i2++)
                    {
                        string s = Macros[i].GetSteps()[i2];
                        int currentPosition = 0;

                        // This switch has no `NFL` case, so names-from-list steps are skipped
                        // here. There is no menu click after a step. The OTR step has no settings
                        // check.
                        switch (s.Substring(0, s.IndexOf("(")))
                        {
                            case "ReplaceChars":
                                Log.Info("ReplaceChars");
                                string searchfor = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string replacewith = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string casesensitive = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf(")", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                RenamerReplace(searchfor, replacewith, Convert.ToBoolean(casesensitive));
                                // Fake-Renameentries aktualisieren
                                RenameEntries[0].Filename = RenameEntries[0].Output;
                                RenameEntries[0].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(RenameEntries[0].Output);
                                break;

                            case "InsertChars":
                                Log.Info("InserChars");
                                string inserttext = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string position = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string beginning = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf(")", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                RenamerInsertChars(inserttext, position.ToInteger(), Convert.ToBoolean(beginning));
                                // Fake-Renameentries aktualisieren
                                RenameEntries[0].Filename = RenameEntries[0].Output;
                                RenameEntries[0].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(RenameEntries[0].Output);
                                break;

                            case "DeleteChars":
                                Log.Info("DeleteChars");
                                string deleteCount = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string deletePosition = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string deleteAtBeginning = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf(")", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                RenamerDeleteChars(deletePosition.ToInteger(), deleteCount.ToInteger(), Convert.ToBoolean(deleteAtBeginning));
                                // Fake-Renameentries aktualisieren
                                RenameEntries[0].Filename = RenameEntries[0].Output;
                                RenameEntries[0].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(RenameEntries[0].Output);
                                break;

                            case "Num":
                                Log.Info("Numeration");
                                string numPosition = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string numCount = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string numStartAt = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                currentPosition = s.IndexOf("?", currentPosition) + 1;
                                string numAtBeginning = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf(")", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                RenamerNumeration(numPosition.ToInteger(), numStartAt.ToInteger(), numCount.ToInteger(), Convert.ToBoolean(numAtBeginning));
                                // Fake-Renameentries aktualisieren
                                RenameEntries[0].Filename = RenameEntries[0].Output;
                                RenameEntries[0].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(RenameEntries[0].Output);
                                break;

                            case "CExt":
                                Log.Info("Change extension");
                                string extension = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                RenamerExtension(extension);
                                // Fake-Renameentries aktualisieren
                                RenameEntries[0].Filename = RenameEntries[0].Output;
                                RenameEntries[0].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(RenameEntries[0].Output);
                                break;

                            // The pattern field ends at `?`, so a pattern containing `?` would be
                            // cut short at that point.
                            case "OTR":
                                Log.Info("OTR");
                                string pattern = s.Substring(s.IndexOf(":", currentPosition) + 1, s.IndexOf("?", currentPosition) - s.IndexOf(":", currentPosition) - 1);
                                RenamerOTR(pattern);
                                // Fake-Renameentries aktualisieren
                                RenameEntries[0].Filename = RenameEntries[0].Output;
                                RenameEntries[0].FilenameWithoutExtension = Path.GetFileNameWithoutExtension(RenameEntries[0].Output);
                                break;

                        }
                    }
                    break;
                }
            }

            // die aktuellen Umbenennungsdaten zurückgeben
            OTRFile = RenameEntries[0];

            // das Array von echten RenameEntries zurückbauen
            RenameEntries.Clear();
            // Puts the saved real entries back, keeping their original order.
            for (int i = 0; i <= currentRenameEntries.Count - 1; i++)
                RenameEntries.Add(currentRenameEntries[i]);

            return OTRFile.Output;
        }

    }
}
