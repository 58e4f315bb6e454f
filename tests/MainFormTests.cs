/*
 * Starts the main form through TestSupport.StartMain after deleting settings.xml, then checks that
 * a settings file now exists and that the renamer grids, the batch button and the tabs are in
 * their first-start state. The second test changes the window, the tab, the batch operation,
 * several controls, a macro and an OTR pattern. It closes the form, which writes that state, and
 * starts a new form to check that each value comes back. Both tests delete the settings file
 * first, so neither depends on what an earlier test left behind.
 */
using System.IO;
using System.Windows.Forms;
using Cutana.Errors;
using Xunit;

// Functions.Settings and the other program-wide state are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cutana.Tests
{
    /// <summary>The program's start through the main form as MyApplication creates it, and its closing.</summary>
    public class MainFormTests
    {
        /// <summary>
        /// The settings file the program keeps next to its executable; without it the next start
        /// begins from defaults.
        /// </summary>
        private static readonly string SettingsFile = Path.Combine(Application.StartupPath, "settings.xml");

        [Fact]
        public void StartCreatesTheSettingsAndFillsTheRenamerGrids()
        {
            // Deleting first is what lets the File.Exists check show that the start itself wrote
            // the file.
            File.Delete(SettingsFile);

            frmMain form = TestSupport.StartMain();

            Assert.True(File.Exists(SettingsFile));
            Assert.Equal(8, form.dgvCategory.RowCount);
            // The category grid's rows follow the enum's values, so the row at Numeration carries
            // its label in column 0.
            Assert.Equal("Nummerierung", form.dgvCategory[0, (int)Functions.dgvRenamerCategory.Numeration].Value);
            Assert.Equal(17, form.dgvRenamerSeriesFields.RowCount);
            // The batch button's Tag holds the chosen BatchOperation, and a new start has none
            // chosen.
            Assert.Equal(Functions.BatchOperation.NotChosen, form.btnChooseBatchOperation.Tag);
            Assert.Equal(3, form.tabContainer.TabCount);
            form.Close();
        }

        [Fact]
        public void ClosingWritesTheStateThatTheNextStartRestores()
        {
            File.Delete(SettingsFile);
            frmMain form = TestSupport.StartMain();
            form.Bounds = new System.Drawing.Rectangle(40, 30, 900, 700);
            form.tabContainer.SelectedIndex = (int)Functions.TabPage.Batch;
            form.tsiCut.PerformClick();
            form.nupSeconds.Value = 25;
            form.chkPauseMusicMain.Checked = true;
            form.chkCheckCuts.Checked = true;
            form.volVolume.Value = 40;
            var macro = new Macro("Serie");
            macro.Steps.Add("ReplaceChars(SF:_?RW: ?CS:False)");
            macro.Steps.Add("CExt(Ext:avi?)");
            form.Macros.Add(macro);
            form.OTRPatterns.Add(new OtrPattern { Name = "Standard", Pattern = "<title> S<season>E<episode>" });
            // Closing writes the state; the variable is then replaced by a second start that reads
            // it back.
            form.Close();

            form = TestSupport.StartMain();

            Assert.Equal(new System.Drawing.Rectangle(40, 30, 900, 700), form.Bounds);
            Assert.Equal((int)Functions.TabPage.Batch, form.tabContainer.SelectedIndex);
            // The restored tab also decides the toolbar: the batch start button is shown and the
            // cut tab's open button is hidden.
            Assert.True(form.tsbBatchStart.Visible);
            Assert.False(form.tsbCutOpenVideo.Visible);
            Assert.Equal(Functions.BatchOperation.Cut, form.btnChooseBatchOperation.Tag);
            Assert.Equal(25, form.nupSeconds.Value);
            Assert.True(form.chkPauseMusicMain.Checked);
            Assert.True(form.chkCheckCuts.Checked);
            Assert.Equal(40, form.volVolume.Value);
            Assert.Equal("Serie", Assert.Single(form.Macros).Name);
            // The restored macro keeps both step strings, equal and in the same order.
            Assert.Equal(macro.Steps, form.Macros[0].Steps);
            Assert.Equal("Serie", form.tsbRenameMakros.DropDownItems[0].Text);
            Assert.Equal("<title> S<season>E<episode>", form.txtRenamerOTRPattern.Text);
            form.Close();
        }
    }
}
