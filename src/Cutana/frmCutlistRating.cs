/*
 * Shows a fixed-size dialog where the user picks a cutlist rating from a drop-down list. On load
 * it shows the system information icon, centres itself over the main form, fills the list from
 * Functions.getCutlistRatingTexts, preselects a rating taken from the main form and plays the
 * exclamation sound. OK hides the form with DialogResult OK, and Cancel closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Cutana;

namespace Cutana
{
    class frmCutlistRating : Form
    {
        public frmCutlistRating()
        {
            Load += frmCutlistRating_Load;
            InitializeComponent();

            // Add handlers to buttons
            this.btnCancel.Click += btnCancel_Click;
            this.btnOK.Click += btnOK_Click;
        }

        void frmCutlistRating_Load(object sender, EventArgs e)
        {
            imgIcon.Image = SystemIcons.Information.ToBitmap();
            // Centres on the main form: with the main form at Left 100 and Width 800 and this
            // dialog 500 wide, Left is 100 + 400 - 250 = 250.
            this.Left = (int)Math.Round(My.MyProject.Forms.frmMain.Left + ((My.MyProject.Forms.frmMain.Width / 2.0) - (this.Width / 2.0)));
            this.Top = (int)Math.Round(My.MyProject.Forms.frmMain.Top + ((My.MyProject.Forms.frmMain.Height / 2.0) - (this.Height / 2.0)));
            // Removes the designer's items, so only the texts from Functions remain.
            cbbRating.Items.Clear();

            var list = Functions.getCutlistRatingTexts();
            for (int i = 0; i <= list.Count - 1; i++)
            {
                cbbRating.Items.Add(list[i]);
            }

            // -1 means no user rating, so the author's rating is used instead; either value must
            // be a valid index into the list.
            if (My.MyProject.Forms.frmMain.CutlistUserRating != -1)
            {
                cbbRating.Text = cbbRating.Items[My.MyProject.Forms.frmMain.CutlistUserRating].ToString();
            }
            else
            {
                cbbRating.Text = cbbRating.Items[My.MyProject.Forms.frmMain.CutlistAuthorRating].ToString();
            }

            Functions.PlaySound(@"SystemExclamation", UIntPtr.Zero, (int)Functions.SoundFlags.SND_ASYNC);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        private System.ComponentModel.IContainer components = null;
        internal ComboBox cbbRating;
        internal Label Label1;
        internal Button btnOK;
        internal Button btnCancel;
        internal Label lblOne;
        internal Label lblTwo;
        internal PictureBox imgIcon;
        internal Panel Panel2;

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls; the rating items added here are replaced on load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCutlistRating));
            this.cbbRating = new ComboBox();
            this.Label1 = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.lblOne = new Label();
            this.lblTwo = new Label();
            this.imgIcon = new PictureBox();
            this.Panel2 = new Panel();
            ((System.ComponentModel.ISupportInitialize)this.imgIcon).BeginInit();
            this.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbbRating
            // 
            this.cbbRating.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbRating.FormattingEnabled = true;
            this.cbbRating.Items.AddRange(new object[] {
                "0 - Test, do not use, or dummy cutlist to save only information about the movie (see below)",
                "1 - I trimmed beginning and end, but there may be one or more commercials still in the movie",
                "2 - All commercials cut out, but i did the cutting very roughly (+/- 5 sec.)",
                "3 - I did the cutting fairly accurate (+/- 1 sec.)",
                "4 - I did the cutting very accurate (to frame)",
                "5 - ... and I removed duplicate scenes if necessary"});
            this.cbbRating.Location = new Point(54, 91);
            this.cbbRating.Name = "cbbRating";
            this.cbbRating.Size = new Size(465, 21);
            this.cbbRating.TabIndex = 3;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(7, 94);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(41, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Rating:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(363, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(444, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblOne
            // 
            this.lblOne.AutoSize = true;
            this.lblOne.Location = new Point(65, 29);
            this.lblOne.Name = "lblOne";
            this.lblOne.Size = new Size(197, 13);
            this.lblOne.TabIndex = 7;
            this.lblOne.Text = "Bitte geben Sie eine faire Bewertung ab.";
            // 
            // lblTwo
            // 
            this.lblTwo.AutoSize = true;
            this.lblTwo.Location = new Point(65, 44);
            this.lblTwo.Name = "lblTwo";
            this.lblTwo.Size = new Size(55, 13);
            this.lblTwo.TabIndex = 8;
            this.lblTwo.Text = "                ";
            // 
            // imgIcon
            // 
            this.imgIcon.BackColor = Color.White;
            this.imgIcon.Location = new Point(25, 26);
            this.imgIcon.Name = "imgIcon";
            this.imgIcon.Size = new Size(32, 32);
            this.imgIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgIcon.TabIndex = 9;
            this.imgIcon.TabStop = false;
            // 
            // Panel2
            // 
            this.Panel2.BackColor = Color.White;
            this.Panel2.Controls.Add(this.imgIcon);
            this.Panel2.Controls.Add(this.lblOne);
            this.Panel2.Controls.Add(this.lblTwo);
            this.Panel2.Location = new Point(0, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new Size(532, 84);
            this.Panel2.TabIndex = 10;
            // 
            // frmCutlistRating
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(532, 148);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbbRating);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCutlistRating";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cutlist Bewerten";
            ((System.ComponentModel.ISupportInitialize)this.imgIcon).EndInit();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
