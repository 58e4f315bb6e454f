using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Cutana
{
    internal partial class frmMain
    {
        /// <summary>
        /// Schneiden. SingleFile cuts the open video by the cuts of the list; BatchOperation cuts
        /// every row of the batch list that has a video and a cutlist, each by its cutlist. The
        /// settings of "Nach dem Schneiden" apply after each cut.
        /// </summary>
        public void Cut(Functions.BatchMode Mode)
        {
            using (Log.InfoCall("Cut"))
            {
                if (Mode == Functions.BatchMode.SingleFile)
                {
                    if (!CutFile(Mode))
                        return;
                    string renamed = Path.GetDirectoryName(Video.CuttedVideoPath) + "\\" + txtRenameAfterCutting.Text;
                    if (My.MyProject.Forms.frmSettings.chkRenameAfterCutting.Checked && txtRenameAfterCutting.Text != "" && !File.Exists(renamed))
                    {
                        Log.Info("Rename cut video to " + renamed);
                        Directory.CreateDirectory(Path.GetDirectoryName(renamed));
                        File.Move(Video.CuttedVideoPath, renamed);
                        Video.CuttedVideoPath = renamed;
                    }
                    AfterCut();
                    if (My.MyProject.Forms.frmSettings.chkShowCheckCutsAfterCutting.Checked)
                        mnuMainCutlistCheckCuts_Click(this, EventArgs.Empty);
                    if (My.MyProject.Forms.frmSettings.chkPlaySound.Checked)
                        Functions.PlaySound("SystemExclamation", UIntPtr.Zero, (int)(Functions.SoundFlags.SND_ALIAS | Functions.SoundFlags.SND_ASYNC));
                    return;
                }

                DisposeVideo();
                Text = "0% " + My.MyProject.Application.Info.Title;
                for (int row = 0; row < dgvFiles.RowCount; row++)
                {
                    if (Convert.ToString(dgvFiles["colPath", row].Value) == "" || Convert.ToString(dgvFiles["colCutlistPath", row].Value) == "" || Convert.ToString(dgvFiles["colStatus", row].Value) == "Erfolgreich")
                        continue;
                    var status = dgvFiles["colStatus", row];
                    status.Style.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
                    status.Value = "in Arbeit...";
                    dgvFiles.Refresh();

                    Video = new DirectShow(dgvFiles["colPath", row].Value.ToString());
                    Video.Cutlist = new Cutlist(dgvFiles["colCutlistPath", row].Value.ToString());
                    bool cut = CutFile(Mode);
                    if (cut && !StopBatchOperation)
                        AfterCut();
                    Video.Dispose();
                    Video = null;

                    if (StopBatchOperation)
                    {
                        StopBatchOperation = false;
                        status.Value = string.Empty;
                        break;
                    }
                    if (!cut)
                    {
                        status.Value = "Schneiden fehlgeschlagen";
                        status.Style.ForeColor = Color.DarkRed;
                        break;
                    }
                    status.Value = "Erfolgreich";
                    status.Style.ForeColor = Color.Green;
                    pgbProgress.Value = (int)Math.Round(100d / dgvFiles.RowCount * (row + 1));
                    Text = Math.Round(100d / dgvFiles.RowCount * (row + 1)) + "% " + My.MyProject.Application.Info.Title;
                }

                BatchOperationWorking = false;
                pgbProgress.Value = 0;
                Text = My.MyProject.Application.Info.Title;
            }
        }

        /// <summary>
        /// Originals that could not be moved after an earlier cut (FilesToMove) are moved to the
        /// originals folder now, and the post-cut script runs on the cut video.
        /// </summary>
        private void AfterCut()
        {
            string folderOriginals = My.MyProject.Forms.frmSettings.txtOriginaleFolder.Text;
            if (!folderOriginals.EndsWith("\\"))
                folderOriginals += "\\";
            foreach (string file in FilesToMove.ToList())
            {
                try
                {
                    File.Move(file, folderOriginals + Path.GetFileName(file));
                    FilesToMove.Remove(file);
                }
                catch (Exception ex)
                {
                    Log.Error("Moving " + file + " failed again: " + ex.Message);
                }
            }
            if (My.MyProject.Forms.frmSettings.txtPostScriptPath.Text != "")
                mnuMainDevStartPostCutScript_Click(this, EventArgs.Empty);
        }
    }
}
