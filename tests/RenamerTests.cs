/*
 * Drives the main form's Renamer tab. Files are made in a temp recordings folder and dropped on
 * the rename grid by invoking its protected OnDragDrop through reflection. They are renamed with a
 * category's settings, and the folder's file names are compared afterwards. A server process
 * started on a data folder answers the TMDB lookups. The constructor deletes settings.xml and
 * renamer/tvshows.xml, so each test starts without stored settings or shows, and opens the main
 * form on the Renamer tab. WhenShown answers modal dialogs and must be set up before the action
 * that opens them; Dispose closes the form, kills the server and deletes the temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Cutana.Errors;
using Xunit;

namespace Cutana.Tests
{
    /// <summary>The Renamer tab on files dropped on it, its macros, and the TMDB lookups against the server stand-in.</summary>
    public class RenamerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cutana-renamer-" + Guid.NewGuid().ToString("N"));
        private readonly string recordings;
        private readonly Process server;
        private readonly frmMain form;

        public RenamerTests()
        {
            recordings = Path.Combine(dir, "Aufnahmen");
            Directory.CreateDirectory(recordings);
            server = TestSupport.StartServer(Path.Combine(dir, "data"));
            File.Delete(Path.Combine(Application.StartupPath, "settings.xml"));
            // Deleted so a later check sees only what this test's lookups wrote to it.
            File.Delete(Path.Combine(Application.StartupPath, "renamer", "tvshows.xml"));
            form = TestSupport.StartMain();
            form.tabContainer.SelectedIndex = (int)Functions.TabPage.Renamer;
        }

        public void Dispose()
        {
            form.Close();
            server.Kill();
            server.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Pumps messages without sleeping until the condition holds or 30 seconds pass; the last
        /// Assert.True fails the test on a timeout.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 30)
                Application.DoEvents();
            Assert.True(done());
        }

        /// <summary>
        /// Looks up a non-public instance method by name whose one parameter is exactly the runtime
        /// type of args and calls it, to fire events such as OnDragDrop that have no public
        /// trigger; without such a method GetMethod returns null and the Invoke call throws.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>Acts on the dialog of type T as soon as the program shows it.</summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // Polls every 100 ms for a visible modal form of type T; a form shown without
            // ShowDialog is not matched.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (shown == null)
                    return;
                // Disposed before act runs, so a dialog opened from within act cannot trigger a
                // second call.
                timer.Dispose();
                act(shown);
            };
            timer.Start();
        }

        private void Drop(params string[] names)
        {
            string[] files = names.Select(n => Path.Combine(recordings, n)).ToArray();
            // Names that are already folders are dropped as they are; every other name becomes an
            // empty file.
            foreach (string file in files.Where(f => !Directory.Exists(f)))
                File.WriteAllText(file, "");
            // The entries expected after the drop: for example, three names on an empty grid means
            // waiting for 3 entries and an idle open worker.
            int count = form.RenameEntries.Count + files.Length;
            Raise(form.dgvRename, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Until(() => form.RenameEntries.Count == count && !form.bgwRenamerOpen.IsBusy);
        }

        private void Category(Functions.dgvRenamerCategory category)
        {
            // Choosing a category means making its row current; rows follow the enum's values.
            form.dgvCategory.CurrentCell = form.dgvCategory[0, (int)category];
        }

        private string[] Rename()
        {
            form.tsbRenameRename.PerformClick();
            // Directory.GetFiles lists files only, so a renamed folder is checked separately.
            return Directory.GetFiles(recordings).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void ReplacingInsertingAndDeletingCharactersRenamesTheFiles()
        {
            Directory.CreateDirectory(Path.Combine(recordings, "Staffel_1.2"));
            Drop("Alpha_01.txt", "Beta_02.txt", "Staffel_1.2");

            // Each Rename works on the names the one before produced, so the steps build on each
            // other.
            Category(Functions.dgvRenamerCategory.ReplaceChars);
            form.txtSearchFor.Text = "_";
            form.txtReplaceWith.Text = " - ";
            // "_" becomes " - ": Alpha_01.txt turns into "Alpha - 01.txt", and the dropped folder
            // is renamed the same way.
            Assert.Equal(new[] { "Alpha - 01.txt", "Beta - 02.txt" }, Rename());
            Assert.True(Directory.Exists(Path.Combine(recordings, "Staffel - 1.2")));

            Category(Functions.dgvRenamerCategory.InsertChars);
            form.txtInsertChars.Text = "Folge ";
            Assert.Equal(new[] { "Folge Alpha - 01.txt", "Folge Beta - 02.txt" }, Rename());

            Category(Functions.dgvRenamerCategory.DeleteChars);
            form.rdbDeleteCharsAtEnding.Checked = true;
            form.nupDeleteCharsCount.Value = 5;
            // Removing 5 characters from the end of "Folge Alpha - 01" drops " - 01" and leaves
            // the extension: "Folge Alpha.txt".
            Assert.Equal(new[] { "Folge Alpha.txt", "Folge Beta.txt" }, Rename());
        }

        [Fact]
        public void TheOpenDialogStartsInTheFolderOfTheFilesOpenedBefore()
        {
            File.WriteAllText(Path.Combine(recordings, "a.txt"), "");
            Functions.Settings.SetValue("config/Settings/LastOpenPath", dir);
            WhenShown<Form>(dialog =>
            {
                // The open dialog's file name box is the combo box in DropDown style; typing a
                // full path there opens that file.
                dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(recordings, "a.txt");
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            form.mnuMainFileOpenRename.PerformClick();
            Until(() => form.RenameEntries.Count == 1 && !form.bgwRenamerOpen.IsBusy);

            string folder = null;
            WhenShown<Form>(dialog =>
            {
                // The control whose type is named DirComboBox shows the folder the dialog started
                // in.
                folder = dialog.Controls.Cast<Control>().First(c => c.GetType().Name == "DirComboBox").Text;
                dialog.Close();
            });
            form.mnuMainFileOpenRename.PerformClick();
            Assert.Equal("Aufnahmen", folder);
        }

        [Fact]
        public void ExtensionNamesFromListAndNumberingRenameTheEntriesLeft()
        {
            Drop("a.txt", "b.txt", "c.txt");
            form.dgvRename.ClearSelection();
            form.dgvRename.Rows[1].Selected = true;
            // Deleting the selected entry b.txt from the grid leaves a.txt and c.txt, and b.txt
            // keeps its name in all three renames.
            form.tsiRenameDelete.PerformClick();

            Category(Functions.dgvRenamerCategory.ChangeExtension);
            form.txtExtension.Text = "md";
            Assert.Equal(new[] { "a.md", "b.txt", "c.md" }, Rename());

            Category(Functions.dgvRenamerCategory.NamesFromList);
            form.txtRenamerNameFromList.Text = "Eins\r\nZwei";
            // The list's lines go to the entries in order, and the extension stays: a.md becomes
            // Eins.md and c.md becomes Zwei.md.
            Assert.Equal(new[] { "b.txt", "Eins.md", "Zwei.md" }, Rename());

            Category(Functions.dgvRenamerCategory.Numeration);
            form.nupNumStartAt.Value = 7;
            form.nupNumCount.Value = 2;
            // Counting from 7 with a count of 2 gives two-digit prefixes: 07 and 08.
            Assert.Equal(new[] { "07Eins.md", "08Zwei.md", "b.txt" }, Rename());
        }

        [Fact]
        public void RecordedMacroRunsAgainFromTheMakrosMenu()
        {
            Drop("Alpha_01.txt", "Beta_02.txt");
            Category(Functions.dgvRenamerCategory.Makros);
            form.btnRecordMakroStart.PerformClick();
            Category(Functions.dgvRenamerCategory.ReplaceChars);
            form.txtSearchFor.Text = "_";
            form.txtReplaceWith.Text = " ";
            Category(Functions.dgvRenamerCategory.Numeration);
            form.nupNumStartAt.Value = 5;
            form.nupNumCount.Value = 2;
            // Choosing Makros again ends the recording and asks for the macro's name in
            // frmInputBox, so the handler is set up before that.
            WhenShown<frmInputBox>(box =>
            {
                box.txtInput.Text = "Serie";
                box.btnOK.PerformClick();
            });
            Category(Functions.dgvRenamerCategory.Makros);
            Until(() => form.Macros.Count == 1);
            Assert.Equal(new[] { "Alpha_01.txt", "Beta_02.txt" }, form.RenameEntries.Select(f => f.Output));

            form.dgvMakros.CurrentCell = form.dgvMakros[0, 0];
            form.dgvMakroSteps.CurrentCell = form.dgvMakroSteps[0, 1];
            // The recorded steps are ReplaceChars and then Num; moving the second one up makes Num
            // run first.
            form.btnMacroStepUp.PerformClick();
            Assert.StartsWith("Num(", form.Macros[0].Steps[0]);

            // The click is raised on the drop-down, where macro items are handled, because a click
            // on the item alone is not enough.
            Raise(form.tsbRenameMakros.DropDown, "OnItemClicked", new ToolStripItemClickedEventArgs(form.tsbRenameMakros.DropDownItems[0]));
            // Numbering first, then replacing: Alpha_01.txt becomes 05Alpha_01.txt and then
            // 05Alpha 01.txt.
            Assert.Equal(new[] { "05Alpha 01.txt", "06Beta 02.txt" }, Directory.GetFiles(recordings).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void SeriesLookupFillsTheOtrPatternAndTheChooserFindsTheShow()
        {
            WhenShown<TmdbResultChooserForm>(chooser =>
            {
                chooser.txtSearch.Text = "Who";
                chooser.btnSearch.PerformClick();
                chooser.dgvNames.CurrentCell = chooser.dgvNames[1, 0];
                chooser.dgvNames.Focus();
                System.Drawing.Point at = chooser.dgvNames.PointToScreen(new System.Drawing.Point(50, 30));
                // xdotool moves the real pointer into the grid and sends an actual Return key
                // press to the focused grid, the way a user confirms a row.
                Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " key Return").WaitForExit();
            });
            // The last title's Base64 ends in '/'.
            Drop("Die_Simpsons_S01E02_21.01.01_20-15_pro7_30_TVOON_DE.mpg.mkv", "Doctor_Who_S01E01_21.02.03_18-00_zdf_45_TVOON_DE.mpg.mkv", "Wer_weiß_denn_sowas?_S01E01_21.03.04_18-00_ard_45_TVOON_DE.mpg.mkv");
            // The show chosen in the chooser is stored with its id in tvshows.xml.
            Assert.Contains("<id>121</id>", File.ReadAllText(Path.Combine(Application.StartupPath, "renamer", "tvshows.xml")));
            // A movie search whose query contains "+" still returns a single result.
            Assert.Equal(454, Functions.getTmdbMovies("Romeo + Julia").results.Single().id);

            Category(Functions.dgvRenamerCategory.RenameOTR);
            form.txtRenamerOTRPattern.Text = @"..\Serien\<title> S<season>E<episode> ";
            // The caret is placed at the end of the pattern, so the double-clicked field is
            // inserted after the trailing space.
            form.txtRenamerOTRPattern.Select(form.txtRenamerOTRPattern.TextLength, 0);
            Raise(form.dgvRenamerSeriesFields, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, (int)Functions.dgvRenamerSeriesFields.Episodename));
            form.txtRenamerOTRPatternName.Text = "Serien";
            form.tsbRenameSaveOTRPattern.PerformClick();
            form.txtRenamerOTRPattern.Text = "";
            // The pattern is restored from the saved row after the text box was cleared, so the
            // rename uses the saved copy.
            Raise(form.dgvRenamerOTRPatterns, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            form.tsbRenameRename.PerformClick();

            // The "..\Serien\" prefix moves the renamed files into a Serien folder next to the
            // recordings folder.
            Assert.Equal(new[] { "Die Simpsons S01E02 Bart wird ein Genie.mkv", "Doctor Who S01E01 An Unearthly Child.mkv", "Wer weiß denn sowas? S01E01 Folge 1.mkv" }, Directory.GetFiles(Path.Combine(dir, "Serien")).Select(Path.GetFileName).OrderBy(n => n));
            form.tsiOTRPatternsDelete.PerformClick();
            Assert.Empty(form.OTRPatterns);

            // OK on the "no show found" row chooses no show, not the one chosen before.
            WhenShown<TmdbResultChooserForm>(chooser => chooser.btnOk.PerformClick());
            Drop("Unbekannt_S01E01_21.03.04_18-00_ard_45_TVOON_DE.mpg.mkv");
            // Still exactly one stored entry with that id: the unknown show did not take the show
            // chosen earlier.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(Path.Combine(Application.StartupPath, "renamer", "tvshows.xml")), "<id>121</id>"));
        }

        [Fact]
        public void SuggestedNameComesFromTheTypedEpisodeAndItsCancelOrFailureKeepsTheFileName()
        {
            var macro = new Macro("Serie");
            macro.Steps.Add("OTR(Pattern:<title> S<season>E<episode> <episodetitle>?)");
            form.Macros.Add(macro);
            // With this macro active for series and rename after cutting on, the cut tab builds
            // its suggested name from the OTR pattern.
            Functions.Settings.SetValue("config/Settings/ActivePostCutMacroForSeries", "Serie");
            My.MyProject.Forms.frmSettings.chkRenameAfterCutting.Checked = true;
            form.tabContainer.SelectedIndex = (int)Functions.TabPage.Cut;
            form.OTRFile = new OTRFile(Path.Combine(recordings, "Die_Simpsons_21.01.01_20-15_pro7_30_TVOON_DE.mpg.mkv"));

            form.txtRenameAfterCutting.Text = "Die Simpsons 1x2";
            form.tsbSearchTmdb.PerformClick();
            Until(() => !form.tsbLoading.Visible);
            // "1x2" is read as season 1, episode 2, and the episode title comes from the lookup.
            Assert.Equal("Die Simpsons S01E02 Bart wird ein Genie.mkv", form.txtRenameAfterCutting.Text);

            // An episode TMDB does not know takes no name from the lookup before.
            form.txtRenameAfterCutting.Text = "Die Simpsons 1x9";
            form.tsbSearchTmdb.PerformClick();
            Until(() => !form.tsbLoading.Visible);
            Assert.Equal("Die_Simpsons_21.01.01_20-15_pro7_30_TVOON_DE.mpg.mkv", form.txtRenameAfterCutting.Text);

            // SIGSTOP freezes the server, so the lookup hangs until the click on tsbLoading
            // cancels it; SIGCONT then lets the worker finish.
            Process.Start("kill", "-STOP " + server.Id).WaitForExit();
            form.txtRenameAfterCutting.Text = "Die Simpsons 1x3";
            form.tsbSearchTmdb.PerformClick();
            form.tsbLoading.PerformClick();
            Process.Start("kill", "-CONT " + server.Id).WaitForExit();
            Until(() => !form.bgwSearchTmdbTvShows.IsBusy);
            // One more message pump lets the worker's completion handler run before the name is
            // checked.
            Application.DoEvents();
            Assert.Equal("Die_Simpsons_21.01.01_20-15_pro7_30_TVOON_DE.mpg.mkv", form.txtRenameAfterCutting.Text);

            // A lookup that fails (no server answers) keeps the file name too.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            form.txtRenameAfterCutting.Text = "Die Simpsons 1x2";
            form.tsbSearchTmdb.PerformClick();
            Until(() => !form.tsbLoading.Visible);
            Assert.Equal("Die_Simpsons_21.01.01_20-15_pro7_30_TVOON_DE.mpg.mkv", form.txtRenameAfterCutting.Text);
            // The setting lives on the frmSettings instance from My.MyProject.Forms, not on this
            // test's form, so it is turned off again here.
            My.MyProject.Forms.frmSettings.chkRenameAfterCutting.Checked = false;
        }
    }
}
