/*
 * Shows a read-only grid of cutlists and, when OK is clicked or a row is double-clicked, downloads
 * the selected cutlist, reformats it and saves it beside the video or in a chosen folder. Load
 * restores the form size and column widths from settings, and FormClosing writes them back. Column
 * widths are stored as percentages of the grid width minus 2. After saving, the new Cutlist is
 * attached to the main form's video and, if a flag is set, loaded into the main form.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Cutana
{
    internal partial class frmCutlists
    {
        /// <summary>
        /// Load and FormClosing are attached here. The grid and button handlers are attached by the
        /// property setters that InitializeComponent runs.
        /// </summary>
        public frmCutlists()
        {
            FormClosing += frmCutlists_FormClosing;
            Load += frmCutlists_Load;
            InitializeComponent();
        }

        /// <summary>
        /// Each visible column's width is stored as a percentage of the grid width minus 2, the
        /// same base Load uses. For example, a grid 746 wide gives 744, so a column 291 wide is
        /// saved as 100/744*291, about 39.1. The hidden ID column is skipped.
        /// </summary>
        private void frmCutlists_FormClosing(object sender, FormClosingEventArgs e)
        {
            Functions.Settings.SetValue("config/CutlistForm/Height", Height.ToString());
            Functions.Settings.SetValue("config/CutlistForm/Width", Width.ToString());

            int cTotalWidth = 0;
            cTotalWidth = dgvCutlists.Columns["colCLNumber"].Width + dgvCutlists.Columns["colCLName"].Width + dgvCutlists.Columns["colCLUserRating"].Width + dgvCutlists.Columns["colCLUserRatingCount"].Width + dgvCutlists.Columns["colCLAuthorRating"].Width + dgvCutlists.Columns["colCLAuthor"].Width + dgvCutlists.Columns["colCLComment"].Width + dgvCutlists.Columns["colCLSuggestedName"].Width + dgvCutlists.Columns["colCLDownloadCount"].Width;

            foreach (DataGridViewColumn col in dgvCutlists.Columns)
            {
                if (col.Visible)
                    Functions.Settings.SetValue("config/CutlistFormColumns/" + col.Name, Convert.ToString(100d / (dgvCutlists.Width - 2) * col.Width));
            }
        }

        private void frmCutlists_Load(object sender, EventArgs e)
        {
            // When no setting exists, the fallback is MinimumSize, which is 778 by 233 from the
            // designer.
            Height = Functions.Settings.getValue("config/CutlistForm/Height", MinimumSize.Height.ToString()).ToInteger();
            Width = Functions.Settings.getValue("config/CutlistForm/Width", MinimumSize.Width.ToString()).ToInteger();

            // Centres this form on the main form. With the main form at Left 100 and Width 1200,
            // and this form 778 wide, Left is 100 + 600 - 389 = 311.
            Left = Convert.ToInt32(My.MyProject.Forms.frmMain.Left + (My.MyProject.Forms.frmMain.Width / 2d - Width / 2d));
            Top = Convert.ToInt32(My.MyProject.Forms.frmMain.Top + (My.MyProject.Forms.frmMain.Height / 2d - Height / 2d));

            // A stored percentage is multiplied by this base. For example, colCLName's default of
            // 39 on a base of 744 gives 290.16, which rounds to 290.
            double d = dgvCutlists.Width - 2;
            dgvCutlists.Columns["colCLNumber"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLNumber"].Name, "4").ToDouble() / 100d));
            dgvCutlists.Columns["colCLName"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLName"].Name, "39").ToDouble() / 100d));
            dgvCutlists.Columns["colQuality"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colQuality"].Name, "10").ToDouble() / 100d));
            dgvCutlists.Columns["colCLUserRating"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLUserRating"].Name, "10").ToDouble() / 100d));
            dgvCutlists.Columns["colCLUserRatingCount"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLUserRatingCount"].Name, "6").ToDouble() / 100d));
            dgvCutlists.Columns["colCLAuthorRating"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLAuthorRating"].Name, "10").ToDouble() / 100d));
            dgvCutlists.Columns["colCLAuthor"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLAuthor"].Name, "7").ToDouble() / 100d));
            dgvCutlists.Columns["colCLComment"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLComment"].Name, "16").ToDouble() / 100d));
            dgvCutlists.Columns["colCLSuggestedName"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLSuggestedName"].Name, "16").ToDouble() / 100d));
            dgvCutlists.Columns["colCLDownloadCount"].Width = Convert.ToInt32(d * (Functions.Settings.getValue("config/CutlistFormColumns/" + dgvCutlists.Columns["colCLDownloadCount"].Name, "9").ToDouble() / 100d));
        }

        /// <summary>
        /// A double-click on any cell takes the same download-and-save path as the OK button.
        /// </summary>
        private void dgvCutlists_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnOK.PerformClick();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Works out the target path, asks before overwriting, then downloads, reformats and saves
        /// the selected cutlist. The form closes only if every step succeeds; an exception leaves
        /// it open after the finally block runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public void btnOK_Click(object sender, EventArgs e)
        {
            var v = My.MyProject.Forms.frmMain.Video;

            // With the folder option on, a folder "C:\cl" and video "show.avi" give
            // "C:\cl\show.cutlist". Otherwise the video's extension in its path is replaced with
            // ".cutlist".
            string Pfad;
            if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
            {
                Pfad = My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
                if (!Pfad.EndsWith(@"\"))
                    Pfad += @"\";
                Pfad += v.FilenameWithoutExtension + ".cutlist";
            }
            else
                Pfad = v.Path.Replace(v.Extension, ".cutlist");
            // If the user declines to overwrite, the method returns before the cursor or progress
            // bar change, and nothing is downloaded.
            if (System.IO.File.Exists(Pfad))
                if (!Functions.ErrMsgOverrideFile(Pfad))
                    return;

            Cursor = Cursors.WaitCursor;
            try
            {
                // The marquee style is used only if no determinate progress is showing. The style is
                // set back to Continuous at the end, also when the download or the check fails.
                if (My.MyProject.Forms.frmMain.pgbProgress.Value == 0)
                    My.MyProject.Forms.frmMain.pgbProgress.Style = ProgressBarStyle.Marquee;
                Cutana.Errors.CutlistDownloader Request;
                System.IO.FileStream cutlistStream;
                System.IO.StreamWriter Dateischreiben;

                // If no row is selected, the first row is used. With an empty grid, Rows[0] throws
                // inside the try, and the finally block still runs.
                if (dgvCutlists.SelectedRows.Count == 0)
                    dgvCutlists.Rows[0].Selected = true;
                // now loading cutlist
                string Filecontent = "http://cutlist.at/getfile.php?id=" + dgvCutlists["colCLID", dgvCutlists.SelectedRows[0].Index].Value.ToString();
                // The response is decoded as ISO-8859-1, the same encoding the writer below uses,
                // so each byte is written back unchanged.
                Request = new Cutana.Errors.CutlistDownloader(Filecontent, Encoding.GetEncoding("ISO-8859-1"));
                Filecontent = Request.GetResponseContentAsString();
                // checking cutlist
                int i;
                int position = 0;
                int cAnzCuts = 0;
                // The entry count is read as two characters, with a fallback to one, so counts above
                // 99 are not supported. If the key is missing, position is -1 and the read starts at offset
                // 8 of the file.
                position = Filecontent.ToLower().IndexOf("noofcuts=");

                try
                {
                    // "NoOfCuts=12" yields "12". For "NoOfCuts=3" followed by a line break, the
                    // two characters "3\r" fail to convert, and the fallback reads only "3".
                    cAnzCuts = Convert.ToInt32(Filecontent.Substring(position + "noofcuts=".Length, 2));
                }
                catch
                {
                    cAnzCuts = Convert.ToInt32(Filecontent.Substring(position + "noofcuts=".Length, 1));

                }

                // A blank line goes before [Info] and before each [CutN] section, so that sections are
                // spaced out in the saved file. If a section is missing, IndexOf returns -1 and
                // Substring throws, which aborts the save; the finally below resets the cursor.
                position = Filecontent.ToLower().IndexOf("[info]");
                // The search runs on a lowercased copy, but the position is applied to the
                // original text, so the section names keep their case.
                Filecontent = Filecontent.Substring(0, position) + Environment.NewLine + Filecontent.Substring(position, Filecontent.Length - position);
                var loopTo = cAnzCuts - 1;
                // Cut sections are numbered from zero, so a count of 3 looks for [cut0], [cut1]
                // and [cut2].
                for (i = 0; i <= loopTo; i++)
                {
                    position = Filecontent.ToLower().IndexOf("[cut" + i + "]");
                    Filecontent = Filecontent.Substring(0, position) + Environment.NewLine + Filecontent.Substring(position, Filecontent.Length - position);
                }

                // Adds a [Server] section built from the selected row: its ID, user rating and
                // user rating count.
                Filecontent = Filecontent + Environment.NewLine + "[Server]" + Environment.NewLine + "ID=" + dgvCutlists["colCLID", dgvCutlists.SelectedRows[0].Index].Value + Environment.NewLine + "Rating=" + dgvCutlists["colCLUserRating", dgvCutlists.SelectedRows[0].Index].Value + Environment.NewLine + "RatingCount=" + dgvCutlists["colCLUserRatingCount", dgvCutlists.SelectedRows[0].Index].Value;


                // detecting path and create cutlist

                if (My.MyProject.Forms.frmSettings.chkOrdnerstruktur.Checked)
                {
                    // shoud i save all cutlists seperately?
                    Pfad = My.MyProject.Forms.frmSettings.txtCutlistFolder.Text;
                    if (!Pfad.EndsWith(@"\"))
                        Pfad += @"\";
                    // The folder is created if missing, so the first save into a new cutlist
                    // folder does not fail.
                    if (!System.IO.Directory.Exists(Pfad))
                        System.IO.Directory.CreateDirectory(Pfad);
                    cutlistStream = System.IO.File.Create(Pfad + v.FilenameWithoutExtension + ".cutlist");
                }
                else
                    cutlistStream = System.IO.File.Create(v.Path.Replace(v.Extension, ".cutlist"));

                // Closing the writer flushes the content before the path is handed to Cutlist, and
                // cutlistStream.Name still gives the path afterwards.
                Dateischreiben = new System.IO.StreamWriter(cutlistStream, Encoding.GetEncoding("ISO-8859-1"));
                Dateischreiben.WriteLine(Filecontent);
                Dateischreiben.Close();
                v.Cutlist = new Cutlist(cutlistStream.Name);
                cutlistStream.Dispose();

                // add cutlist to list (if enabled)
                if (Functions.LoadCutlistToForm == true) 
                {
                    // Sets the main window title to "Title [video file] [cutlist file]". The
                    // cutlist is then loaded into the main form and its rated flag is cleared.
                    // setCurrentPart is called only when an OTR file is set.
                    My.MyProject.Forms.frmMain.Text = My.MyProject.Application.Info.Title + " [" + v.Filename + "]" + " [" + v.Cutlist.Filename + @"]";
                    My.MyProject.Forms.frmMain.LoadCutlist();
                    My.MyProject.Forms.frmMain.CutlistRated = false;
                    if (My.MyProject.Forms.frmMain.OTRFile != null) 
                    {
                        My.MyProject.Forms.frmMain.setCurrentPart();
                    }
                }
            }
            finally
            {
                // These run on success and on any exception, so the cursor and the progress bar
                // style are always restored.
                Cursor = Cursors.Default;
                My.MyProject.Forms.frmMain.pgbProgress.Style = ProgressBarStyle.Continuous;
            }
            Close();
        }
    }
}
