#pragma warning disable 1591

namespace Cutana.Errors {
[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public class UpdateForm : global::System.Windows.Forms.Form
{
    //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
    [global::System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && this.components is object)
            {
                this.components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }
    private global::System.ComponentModel.IContainer components;
    /// <summary>
    /// BeginInit and SuspendLayout are paired with EndInit and ResumeLayout at the end, so layout
    /// runs once after every control is configured. AcceptButton maps Enter to btnYes and
    /// CancelButton maps Escape to btnNo.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        Panel1 = new global::System.Windows.Forms.Panel();
        lblText = new global::System.Windows.Forms.Label();
        imgIcon = new global::System.Windows.Forms.PictureBox();
        chkDontShow = new global::System.Windows.Forms.CheckBox();
        btnYes = new global::System.Windows.Forms.Button();
        btnNo = new global::System.Windows.Forms.Button();
        ((global::System.ComponentModel.ISupportInitialize)imgIcon).BeginInit();
        SuspendLayout();
        // 
        // Panel1
        // 
        Panel1.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
        Panel1.BackColor = global::System.Drawing.Color.White;
        Panel1.Location = new global::System.Drawing.Point(0, 0);
        Panel1.Name = "Panel1";
        Panel1.Size = new global::System.Drawing.Size(461, 84);
        Panel1.TabIndex = 1;
        // 
        // lblText
        // 
        lblText.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
        lblText.BackColor = global::System.Drawing.Color.White;
        lblText.Location = new global::System.Drawing.Point(65, 29);
        lblText.Name = "lblText";
        lblText.Size = new global::System.Drawing.Size(384, 39);
        lblText.TabIndex = 13;
        lblText.Text = "Es ist eine neue Version verfügbar. Möchten Sie sie nun herunterladen?";
        // 
        // imgIcon
        // 
        imgIcon.BackColor = global::System.Drawing.Color.White;
        imgIcon.Location = new global::System.Drawing.Point(25, 26);
        imgIcon.Name = "imgIcon";
        imgIcon.Size = new global::System.Drawing.Size(32, 32);
        imgIcon.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        imgIcon.TabIndex = 12;
        imgIcon.TabStop = false;
        // 
        // chkDontShow
        // 
        chkDontShow.AutoSize = true;
        chkDontShow.Location = new global::System.Drawing.Point(12, 102);
        chkDontShow.Name = "chkDontShow";
        chkDontShow.Size = new global::System.Drawing.Size(254, 17);
        chkDontShow.TabIndex = 14;
        chkDontShow.Text = "Meldung für dieses Update nicht mehr anzeigen.";
        chkDontShow.UseVisualStyleBackColor = true;
        // 
        // btnYes
        // 
        btnYes.Location = new global::System.Drawing.Point(293, 98);
        btnYes.Name = "btnYes";
        btnYes.Size = new global::System.Drawing.Size(75, 23);
        btnYes.TabIndex = 15;
        btnYes.Text = "Ja";
        btnYes.UseVisualStyleBackColor = true;
        // 
        // btnNo
        // 
        btnNo.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
        btnNo.Location = new global::System.Drawing.Point(374, 98);
        btnNo.Name = "btnNo";
        btnNo.Size = new global::System.Drawing.Size(75, 23);
        btnNo.TabIndex = 16;
        btnNo.Text = "Nein";
        btnNo.UseVisualStyleBackColor = true;
        // 
        // frmUpdate
        // 
        AcceptButton = btnYes;
        AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = btnNo;
        ClientSize = new global::System.Drawing.Size(461, 131);
        Controls.Add(btnNo);
        Controls.Add(btnYes);
        Controls.Add(chkDontShow);
        Controls.Add(lblText);
        Controls.Add(imgIcon);
        Controls.Add(Panel1);
        FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmUpdate";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "Cutana";
        ((global::System.ComponentModel.ISupportInitialize)imgIcon).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// The control fields are assigned through property setters, so InitializeComponent's
    /// assignments to btnYes and btnNo also hook up their Click handlers.
    /// </summary>
    public UpdateForm() : base()
    {
        FormClosing += frmUpdate_FormClosing;
        Load += frmUpdate_Load;
        // Dieser Aufruf ist für den Designer erforderlich.
        InitializeComponent();
    }

    private void frmUpdate_Load(object sender, global::System.EventArgs e)
    {
        // The label shows whatever SetUpdateText stored, so callers must set it before the form
        // loads, or the designer text is replaced.
        imgIcon.Image = global::System.Drawing.SystemIcons.Information.ToBitmap();
        lblText.Text = GetUpdateText();
        // SND_ASYNC returns immediately, so the sound plays without delaying the form's
        // appearance.
        Cutana.Functions.PlaySound("SystemExclamation", global::System.UIntPtr.Zero, (int)Cutana.Functions.SoundFlags.SND_ASYNC);
    }

    public string GetUpdateText()
    {
        return _UpdateText;
    }

    public void SetUpdateText(string value)
    {
        _UpdateText = value;
    }

    private string _UpdateText;

    /// <summary>
    /// CloseForm calls ToString on this value when the checkbox is ticked, so SetVersion must run
    /// before the user can decline, or that call fails on null.
    /// </summary>
    public global::System.Version GetVersion()
    {
        return _Version;
    }

    public void SetVersion(global::System.Version value)
    {
        _Version = value;
    }

    private global::System.Version _Version;
    /// <summary>
    /// Each control setter carries MethodImplOptions.Synchronized, so assignments lock on the form
    /// instance.
    /// </summary>
    [global::System.Runtime.CompilerServices.AccessedThroughProperty("Panel1")]
    private global::System.Windows.Forms.Panel _Panel1;
    internal virtual global::System.Windows.Forms.Panel Panel1
    {
        get
        {
            return _Panel1;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _Panel1 = value;
        }
    }

    [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblText")]
    private global::System.Windows.Forms.Label _lblText;
    internal virtual global::System.Windows.Forms.Label lblText
    {
        get
        {
            return _lblText;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _lblText = value;
        }
    }

    [global::System.Runtime.CompilerServices.AccessedThroughProperty("imgIcon")]
    private global::System.Windows.Forms.PictureBox _imgIcon;
    internal virtual global::System.Windows.Forms.PictureBox imgIcon
    {
        get
        {
            return _imgIcon;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _imgIcon = value;
        }
    }

    [global::System.Runtime.CompilerServices.AccessedThroughProperty("chkDontShow")]
    private global::System.Windows.Forms.CheckBox _chkDontShow;
    internal virtual global::System.Windows.Forms.CheckBox chkDontShow
    {
        get
        {
            return _chkDontShow;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            _chkDontShow = value;
        }
    }

    [global::System.Runtime.CompilerServices.AccessedThroughProperty("btnYes")]
    private global::System.Windows.Forms.Button _btnYes;
    internal virtual global::System.Windows.Forms.Button btnYes
    {
        get
        {
            return _btnYes;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            // The new delegate compares equal to the one attached earlier because it has the same
            // target and method, so the -= removes the old subscription before the field moves to
            // the new button.
            global::System.EventHandler handler = new global::System.EventHandler(btnYes_Click);
            if (_btnYes is object)
            {
                _btnYes.Click -= handler;
            }

            _btnYes = value;
            if (_btnYes is object)
            {
                _btnYes.Click += handler;
            }
        }
    }

    [global::System.Runtime.CompilerServices.AccessedThroughProperty("btnNo")]
    private global::System.Windows.Forms.Button _btnNo;
    internal virtual global::System.Windows.Forms.Button btnNo
    {
        get
        {
            return _btnNo;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler handler = new global::System.EventHandler(btnNo_Click);
            if (_btnNo is object)
            {
                _btnNo.Click -= handler;
            }

            _btnNo = value;
            if (_btnNo is object)
            {
                _btnNo.Click += handler;
            }
        }
    }

    /// <summary>
    /// Hide rather than Close ends the modal loop with Yes. CloseForm is not called, so the
    /// checkbox is not saved when the user accepts.
    /// </summary>
    private void btnYes_Click(object sender, global::System.EventArgs e)
    {
        DialogResult = global::System.Windows.Forms.DialogResult.Yes;
        Hide();
    }

    private void btnNo_Click(object sender, global::System.EventArgs e)
    {
        // btnNo's designer DialogResult of Cancel is applied before Click is raised, and CloseForm
        // then overwrites it with No.
        CloseForm();
    }

    /// <summary>
    /// A user-initiated close such as the title-bar button goes through CloseForm, so it records
    /// the checkbox and yields No like the Nein button. The close is never cancelled.
    /// </summary>
    private void frmUpdate_FormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
    {
        // Mono closes a modal form with UserClosing as soon as btnYes sets DialogResult; that
        // answer stays.
        if (e.CloseReason == global::System.Windows.Forms.CloseReason.UserClosing && DialogResult != global::System.Windows.Forms.DialogResult.Yes)
            CloseForm();
    }

    /// <summary>
    /// Ticking the checkbox stores the version's string form under ShowUpdateMessage, for example
    /// Version 2.1.0 is stored as "2.1.0". The result is No in either case.
    /// </summary>
    private void CloseForm()
    {
        if (chkDontShow.Checked)
            Cutana.Functions.Settings.SetValue("config/Settings/ShowUpdateMessage", GetVersion().ToString());
        DialogResult = global::System.Windows.Forms.DialogResult.No;
        Hide();
    }
}
}
