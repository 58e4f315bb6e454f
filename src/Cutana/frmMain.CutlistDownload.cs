using Cutana.Errors;
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace Cutana
{
    internal partial class frmMain
    {
        /// <summary>
        /// Searches the cutlist server for the open video, by file name or by file size as the
        /// settings say, and fills frmCutlists.dgvCutlists with the hits, best rated first. True
        /// when at least one cutlist was found. Messages are shown only for a single file.
        /// </summary>
        public bool CutlistDownload(Functions.BatchMode Mode)
        {
            using (Log.InfoCall("CutlistDownload"))
            {
                Log.Info("Mode: " + Mode);
                string url = My.MyProject.Forms.frmSettings.txtCutlistURL.Text + "search.php?";
                if (My.MyProject.Forms.frmSettings.rdbCutlistSearchByBytes.Checked)
                {
                    url += "size=" + Video.Filesize;
                }
                else
                {
                    url += "name=" + Uri.EscapeDataString(Video.Filename);
                }
                Log.Info("URL: " + url);

                Cursor = Cursors.WaitCursor;
                string antwort = new CutlistDownloader(url, Encoding.UTF8).ExecuteToText();
                Cursor = Cursors.Default;

                if (string.IsNullOrEmpty(antwort) || antwort == "no connection")
                {
                    Log.Warn("No connection");
                    if (Mode == Functions.BatchMode.SingleFile)
                    {
                        Functions.ErrMsgNoInternetConnection();
                    }
                    return false;
                }

                XDocument answer;
                try
                {
                    answer = XDocument.Parse(antwort);
                }
                catch (XmlException)
                {
                    Log.Warn("cutlist.at answered: " + antwort);
                    if (Mode == Functions.BatchMode.SingleFile)
                    {
                        MessageBox.Show("Es konnte keine Verbindung zu cutlist.at aufgebaut werden." + Environment.NewLine + "Bitte versuchen Sie es später noch einmal.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }

                DataGridView dgv = My.MyProject.Forms.frmCutlists.dgvCutlists;
                dgv.Rows.Clear();
                foreach (XElement cutlist in answer.Root.Elements("cutlist"))
                {
                    Func<string, string> field = name => (string)cutlist.Element(name) ?? string.Empty;
                    dgv.Rows.Add(field("id"), dgv.Rows.Count + 1, field("name"), field("quality"), field("rating"), field("ratingcount"), field("ratingbyauthor"), field("author"), field("usercomment"), field("suggestedname"), field("downloadcount"));
                }
                dgv.ClearSelection();
                Log.Info("Cutlists found: " + dgv.Rows.Count);

                if (dgv.Rows.Count == 0)
                {
                    if (Mode == Functions.BatchMode.SingleFile)
                    {
                        MessageBox.Show("Für diese Datei wurde keine Cutlist gefunden.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return false;
                }
                return true;
            }
        }
    }
}
