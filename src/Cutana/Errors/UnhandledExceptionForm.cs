/*
 * Shows a modal error dialog for an unexpected failure and lets the user either read a log text or
 * post it, with an optional description and sender name, to a web mail script. The caller hands in
 * the log text and a mail subject through the setter methods before showing the form. Both text
 * boxes start with gray placeholder text that the focus handlers swap out and back in. The send
 * handler treats that exact placeholder text as "nothing entered". The report viewer builds a
 * throwaway read-only window around the same log text.
 */
namespace Cutana.Errors
{
    using Cutana.My;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Designer-style dialog. Each control field is reached only through its property, and the
    /// setters of the interactive controls attach the click and focus handlers, so a control's
    /// wiring follows whatever instance is assigned.
    /// </summary>
    [DesignerGenerated]
    public class UnhandledExceptionForm : Form
    {
        private IContainer components;
        [AccessedThroughProperty("Panel1")]
        private Panel _Panel1;
        [AccessedThroughProperty("imgIcon")]
        private PictureBox _imgIcon;
        [AccessedThroughProperty("lblText")]
        private Label _lblText;
        [AccessedThroughProperty("btnClose")]
        private Button _btnClose;
        [AccessedThroughProperty("btnShowErrorReport")]
        private Button _btnShowErrorReport;
        [AccessedThroughProperty("btnSendReportViaEmail")]
        private Button _btnSendReportViaEmail;
        [AccessedThroughProperty("txtSender")]
        private TextBox _txtSender;
        [AccessedThroughProperty("Label2")]
        private Label _Label2;
        [AccessedThroughProperty("txtCustomErrorMessage")]
        private TextBox _txtCustomErrorMessage;
        /// <summary>
        /// Placeholders are also sentinels. The send handler compares the box text to these exact
        /// strings, so if a user types the placeholder text verbatim, it counts as empty.
        /// </summary>
        private const string SenderPlaceholder = "Absendername...";
        private const string CustomMessagePlaceholder = "Eigene Fehlerbeschreibung...";
        private bool errorReportVisible;
        /// <summary>
        /// Report text supplied by the caller. It fills the report viewer and is appended to the
        /// mail; string concatenation turns an unset null value into nothing.
        /// </summary>
        private string _logText;
        /// <summary>
        /// Caller-supplied tail of the mail subject, placed after the application version.
        /// </summary>
        private string _emailSubject;

        public UnhandledExceptionForm()
        {
            // Load fires when the form is first shown, after InitializeComponent has created the
            // controls that the handler touches.
            this.Load += new EventHandler(this.frmUnhandledException_Load);
            this.errorReportVisible = false;
            this.InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool Disposing)
        {
            try
            {
                // components stays null unless a container is assigned, so normally only the base
                // disposal runs.
                if (Disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(Disposing);
            }
        }

        /// <summary>
        /// Assigns every control through its property so the setters hook up events, then lays out
        /// the form. Panel1 sits at -1,-1 and is 684 wide in a 682-wide client area, so the white
        /// band overhangs each side by one pixel. The panel is added last, which puts it lowest in
        /// z-order, so the icon and label added before it draw on top of it. The buttons and sender
        /// box are anchored to the bottom, and the description box is anchored on all sides, so
        /// only it grows when the window is resized above the 522x300 minimum.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.Panel1 = new Panel();
            this.imgIcon = new PictureBox();
            this.lblText = new Label();
            this.btnClose = new Button();
            this.btnShowErrorReport = new Button();
            this.btnSendReportViaEmail = new Button();
            this.txtSender = new TextBox();
            this.Label2 = new Label();
            this.txtCustomErrorMessage = new TextBox();
            ((ISupportInitialize)this.imgIcon).BeginInit();
            base.SuspendLayout();
            this.Panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Panel1.BackColor = Color.White;
            this.Panel1.Location = new Point(-1, -1);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new Size(684, 84);
            this.Panel1.TabIndex = 0;
            this.imgIcon.BackColor = Color.White;
            this.imgIcon.Location = new Point(25, 26);
            this.imgIcon.Name = "imgIcon";
            this.imgIcon.Size = new Size(32, 32);
            this.imgIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgIcon.TabIndex = 10;
            this.imgIcon.TabStop = false;
            this.lblText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblText.BackColor = Color.White;
            this.lblText.Location = new Point(65, 29);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(605, 39);
            this.lblText.TabIndex = 11;
            this.lblText.Text = "Es ist ein unerwarteter Fehler aufgetreten. Bitte senden Sie eine möglichst ausführliche Fehlerbeschreibung an den Entwickler, damit dieser Fehler behoben werden kann. Vielen Dank.";
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new Point(595, 342);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnShowErrorReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnShowErrorReport.Location = new Point(489, 342);
            this.btnShowErrorReport.Name = "btnShowErrorReport";
            this.btnShowErrorReport.Size = new Size(100, 23);
            this.btnShowErrorReport.TabIndex = 3;
            this.btnShowErrorReport.Text = "Bericht anzeigen";
            this.btnShowErrorReport.UseVisualStyleBackColor = true;
            this.btnSendReportViaEmail.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSendReportViaEmail.Location = new Point(387, 342);
            this.btnSendReportViaEmail.Name = "btnSendReportViaEmail";
            this.btnSendReportViaEmail.Size = new Size(96, 23);
            this.btnSendReportViaEmail.TabIndex = 2;
            this.btnSendReportViaEmail.Text = "per Email senden";
            this.btnSendReportViaEmail.UseVisualStyleBackColor = true;
            this.txtSender.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSender.Location = new Point(12, 344);
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new Size(369, 20);
            this.txtSender.TabIndex = 1;
            this.Label2.AutoSize = true;
            this.Label2.Location = new Point(9, 92);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(139, 13);
            this.Label2.TabIndex = 13;
            this.Label2.Text = "Eigene Fehlerbeschreibung:";
            this.txtCustomErrorMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCustomErrorMessage.Location = new Point(12, 108);
            this.txtCustomErrorMessage.Multiline = true;
            this.txtCustomErrorMessage.Name = "txtCustomErrorMessage";
            this.txtCustomErrorMessage.Size = new Size(658, 228);
            this.txtCustomErrorMessage.TabIndex = 14;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(682, 375);
            base.Controls.Add(this.txtCustomErrorMessage);
            base.Controls.Add(this.Label2);
            base.Controls.Add(this.txtSender);
            base.Controls.Add(this.btnSendReportViaEmail);
            base.Controls.Add(this.btnShowErrorReport);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.lblText);
            base.Controls.Add(this.imgIcon);
            base.Controls.Add(this.Panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(522, 300);
            this.Name = "frmUnhandledException";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Cutana";
            ((ISupportInitialize)this.imgIcon).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        internal virtual Panel Panel1
        {
            get
            {
                return this._Panel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Panel1 = value;
            }
        }

        internal virtual PictureBox imgIcon
        {
            get
            {
                return this._imgIcon;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._imgIcon = value;
            }
        }

        internal virtual Label lblText
        {
            get
            {
                return this._lblText;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblText = value;
            }
        }

        /// <summary>
        /// Only the button properties and the two text box properties have setters with event
        /// wiring; the other controls are plain holders.
        /// </summary>
        internal virtual Button btnClose
        {
            get
            {
                return this._btnClose;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate for the same instance method compares equal to the one attached
                // earlier, so the -= below detaches it from the old button before the new button
                // is wired.
                EventHandler handler = new EventHandler(this.btnClose_Click);
                if (this._btnClose != null)
                {
                    this._btnClose.Click -= handler;
                }
                this._btnClose = value;
                if (this._btnClose != null)
                {
                    this._btnClose.Click += handler;
                }
            }
        }

        internal virtual Button btnShowErrorReport
        {
            get
            {
                return this._btnShowErrorReport;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.btnShowErrorReport_Click);
                if (this._btnShowErrorReport != null)
                {
                    this._btnShowErrorReport.Click -= handler;
                }
                this._btnShowErrorReport = value;
                if (this._btnShowErrorReport != null)
                {
                    this._btnShowErrorReport.Click += handler;
                }
            }
        }

        internal virtual Button btnSendReportViaEmail
        {
            get
            {
                return this._btnSendReportViaEmail;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.btnSendReportViaEmail_Click);
                if (this._btnSendReportViaEmail != null)
                {
                    this._btnSendReportViaEmail.Click -= handler;
                }
                this._btnSendReportViaEmail = value;
                if (this._btnSendReportViaEmail != null)
                {
                    this._btnSendReportViaEmail.Click += handler;
                }
            }
        }

        internal virtual TextBox txtSender
        {
            get
            {
                return this._txtSender;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The sender box needs both focus events, one to clear the placeholder and one to
                // restore it.
                EventHandler handler = new EventHandler(this.txtSender_LostFocus);
                EventHandler handler2 = new EventHandler(this.txtSender_GotFocus);
                if (this._txtSender != null)
                {
                    this._txtSender.LostFocus -= handler;
                    this._txtSender.GotFocus -= handler2;
                }
                this._txtSender = value;
                if (this._txtSender != null)
                {
                    this._txtSender.LostFocus += handler;
                    this._txtSender.GotFocus += handler2;
                }
            }
        }

        internal virtual Label Label2
        {
            get
            {
                return this._Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label2 = value;
            }
        }

        internal virtual TextBox txtCustomErrorMessage
        {
            get
            {
                return this._txtCustomErrorMessage;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = new EventHandler(this.txtCustomErrorMessage_LostFocus);
                EventHandler handler2 = new EventHandler(this.txtCustomErrorMessage_GotFocus);
                if (this._txtCustomErrorMessage != null)
                {
                    this._txtCustomErrorMessage.LostFocus -= handler;
                    this._txtCustomErrorMessage.GotFocus -= handler2;
                }
                this._txtCustomErrorMessage = value;
                if (this._txtCustomErrorMessage != null)
                {
                    this._txtCustomErrorMessage.LostFocus += handler;
                    this._txtCustomErrorMessage.GotFocus += handler2;
                }
            }
        }

        /// <summary>
        /// Returns whatever was last set, or null if nothing was set; no validation is done.
        /// </summary>
        public string GetLogText()
        {
            return this._logText;
        }

        public void SetLogText(string value)
        {
            this._logText = value;
        }

        public string GetEmailSubject()
        {
            return this._emailSubject;
        }

        public void SetEmailSubject(string value)
        {
            this._emailSubject = value;
        }

        /// <summary>
        /// Sets the error icon, centres the dialog over the main form, shows the placeholders in
        /// gray and plays the system error sound without waiting for it.
        /// </summary>
        private void frmUnhandledException_Load(object sender, EventArgs e)
        {
            this.imgIcon.Image = SystemIcons.Error.ToBitmap();
            // Centres by hand over frmMain, not over any owner. For example, a main form at Left
            // 100 and 800 wide with this form 682 wide gives 100 + (400 - 341) = 159. Half-pixel
            // results are rounded to even.
            this.Left = (int)Math.Round(MyProject.Forms.frmMain.Left + (MyProject.Forms.frmMain.Width / 2.0 - this.Width / 2.0));
            this.Top = (int)Math.Round(MyProject.Forms.frmMain.Top + (MyProject.Forms.frmMain.Height / 2.0 - this.Height / 2.0));
            this.txtSender.Text = SenderPlaceholder;
            this.txtSender.ForeColor = Color.Gray;
            this.txtCustomErrorMessage.Text = CustomMessagePlaceholder;
            this.txtCustomErrorMessage.ForeColor = Color.Gray;
            // The async flag lets loading continue while the sound plays.
            Functions.PlaySound("SystemError", UIntPtr.Zero, (int)Functions.SoundFlags.SND_ASYNC);
        }

        /// <summary>
        /// Confirms with OK and closes, so a caller using ShowDialog receives OK however the dialog
        /// is dismissed this way.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Builds a plain-text mail from the description and log, posts it together with a sender
        /// line and a subject, and reports the outcome in a message box. The wait cursor covers the
        /// blocking request.
        /// </summary>
        private void btnSendReportViaEmail_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string subject = this.GetEmailSubject();
            // The body starts with a heading line, then the typed description, or "-" when the box
            // still shows its placeholder. After that come a blank line and the log text.
            string message = "Eigene Fehlerbeschreibung:" + Environment.NewLine;
            if (this.txtCustomErrorMessage.Text != CustomMessagePlaceholder)
            {
                message = message + this.txtCustomErrorMessage.Text;
            }
            else
            {
                message = message + "-";
            }
            message = message + Environment.NewLine + Environment.NewLine + this.GetLogText();
            string senderName;
            // The sender is always identified by account and domain, for example "U - D". A name
            // typed by the user is appended as "U - D - Name".
            if (this.txtSender.Text == SenderPlaceholder)
            {
                senderName = Environment.UserName + " - " + Environment.UserDomainName;
            }
            else
            {
                senderName = Environment.UserName + " - " + Environment.UserDomainName + " - " + this.txtSender.Text;
            }
            // The request is sent as a POST with four form fields: to, from, subject and msg.
            CutlistDownloader downloader = new CutlistDownloader("http://reports.example/mail.php");
            downloader.SetRequestOption(RequestOption.Post);
            CutlistDownloader.PostParameters parameters = downloader.GetPostParameters();
            parameters.Add("to", "errors@reports.example");
            DateTime now = DateTime.Now;
            // The local part of the From header is made of timestamp components without zero
            // padding, so 5 minutes appears as "5", not "05". This gives mails sent at different
            // moments different addresses.
            downloader.GetPostParameters().Add("from", "From: " + senderName + " <error_" + now.Year.ToString() + "-" + now.Month.ToString() + "-" + now.Day.ToString() + "_" + now.Hour.ToString() + "-" + now.Minute.ToString() + "-" + now.Second.ToString() + "-" + now.Millisecond.ToString() + "@cutana>");
            // Subject pattern: application version, then the caller's subject.
            parameters.Add("subject", "Cutana Error - " + MyProject.Application.Info.Version.ToString() + " - " + subject);
            parameters.Add("msg", message);
            string response = downloader.GetResponseText();
            // Only the exact response text "success" counts as sent. Any other text, including
            // extra whitespace, shows the failure message.
            if (response == "success")
            {
                MessageBox.Show("Die Email wurde erfolgreich verschickt." + Environment.NewLine + "Vielen Dank für Ihre Mithilfe!", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Bei dem Versuch die Email zu versenden trat ein Fehler auf." + Environment.NewLine + "Bitte versuchen Sie es erneut.", "Cutana", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clears the box only while it holds the exact placeholder, so text the user typed is kept
        /// on refocus. The normal text colour is restored.
        /// </summary>
        private void txtSender_GotFocus(object sender, EventArgs e)
        {
            if (this.txtSender.Text == SenderPlaceholder)
            {
                this.txtSender.Text = "";
                this.txtSender.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            }
        }

        /// <summary>
        /// Restores the gray placeholder only when the box is completely empty; whitespace-only
        /// input stays as entered.
        /// </summary>
        private void txtSender_LostFocus(object sender, EventArgs e)
        {
            if (this.txtSender.Text == "")
            {
                this.txtSender.Text = SenderPlaceholder;
                this.txtSender.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Same placeholder swap as the sender box, applied to the description box.
        /// </summary>
        private void txtCustomErrorMessage_GotFocus(object sender, EventArgs e)
        {
            if (this.txtCustomErrorMessage.Text == CustomMessagePlaceholder)
            {
                this.txtCustomErrorMessage.Text = "";
                this.txtCustomErrorMessage.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
            }
        }

        private void txtCustomErrorMessage_LostFocus(object sender, EventArgs e)
        {
            if (this.txtCustomErrorMessage.Text == "")
            {
                this.txtCustomErrorMessage.Text = CustomMessagePlaceholder;
                this.txtCustomErrorMessage.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Opens a read-only, scrollable view of the log text in a tool window half the size of the
        /// screen's working area, for example 960x520 on a 1920x1040 working area.
        /// </summary>
        private void btnShowErrorReport_Click(object sender, EventArgs e)
        {
            Form reportForm = new Form();
            reportForm.Name = "frmErrorReport";
            reportForm.MaximizeBox = false;
            reportForm.MinimizeBox = false;
            reportForm.ShowInTaskbar = false;
            reportForm.ShowIcon = false;
            reportForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Rectangle workingArea = MyProject.Computer.Screen.WorkingArea;
            reportForm.Size = new Size((int)Math.Round(workingArea.Width * 0.5), (int)Math.Round(workingArea.Height * 0.5));
            reportForm.StartPosition = FormStartPosition.CenterParent;
            TextBox reportBox = new TextBox();
            reportBox.Multiline = true;
            reportBox.ScrollBars = ScrollBars.Vertical;
            reportBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            reportBox.Location = new Point(6, 6);
            // A 6-pixel margin on every side: the box starts at 6,6, and 12 is subtracted from
            // each client dimension.
            reportBox.Size = new Size(reportForm.ClientSize.Width - 12, reportForm.ClientSize.Height - 12);
            reportBox.Text = this.GetLogText();
            reportBox.ReadOnly = true;
            // An empty selection at position 0 keeps the whole log from appearing selected and
            // puts the caret at the top.
            reportBox.Select(0, 0);
            reportForm.Controls.Add(reportBox);
            // Shown modally and owned by this dialog, so the user must close the report before
            // going back to the error form; closed, it is released with its text box.
            reportForm.ShowDialog(this);
            reportForm.Dispose();
        }
    }

}
