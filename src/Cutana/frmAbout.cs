using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Cutana {
[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
class frmAbout : System.Windows.Forms.Form {

	[System.Diagnostics.DebuggerNonUserCode()]
	public frmAbout()
	{
		Load += frmAbout_Load;
		InitializeComponent();
	}

	//Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		try {
			if (disposing && components != null) {
				components.Dispose();
			}
		} finally {
			base.Dispose(disposing);
		}
	}

	//Wird vom Windows Form-Designer benötigt.
	private System.ComponentModel.IContainer components;

	//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
	//Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
	//Das Bearbeiten mit dem Code-Editor ist nicht möglich.
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
		PictureBox2 = new PictureBox();
		Label1 = new Label();
		lblVersion = new Label();
		Label2 = new Label();
		Label3 = new Label();
		lblCopyrightYear = new Label();
		btnOK = new Button();
		Label4 = new Label();
		Label5 = new Label();
		((System.ComponentModel.ISupportInitialize)PictureBox2).BeginInit();
		this.SuspendLayout();
		//
		//PictureBox2
		//
		PictureBox2.Image = global::Cutana.My.Resources.Resources.header;
		PictureBox2.Location = new System.Drawing.Point(12, 12);
		PictureBox2.Name = "PictureBox2";
		PictureBox2.Size = new System.Drawing.Size(555, 111);
		PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		PictureBox2.TabIndex = 1;
		PictureBox2.TabStop = false;
		//
		//Label1
		//
		Label1.AutoSize = true;
		Label1.BackColor = System.Drawing.SystemColors.Control;
		Label1.Location = new System.Drawing.Point(14, 152);
		Label1.Name = "Label1";
		Label1.Size = new System.Drawing.Size(45, 13);
		Label1.TabIndex = 2;
		Label1.Text = "Version:";
		//
		//lblVersion
		//
		lblVersion.AutoSize = true;
		lblVersion.BackColor = System.Drawing.SystemColors.Control;
		lblVersion.Location = new System.Drawing.Point(57, 152);
		lblVersion.Name = "lblVersion";
		lblVersion.Size = new System.Drawing.Size(40, 13);
		lblVersion.TabIndex = 3;
		lblVersion.Text = "0.0.0.0";
		//
		//Label2
		//
		Label2.AutoSize = true;
		Label2.BackColor = System.Drawing.SystemColors.Control;
		Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
		Label2.Location = new System.Drawing.Point(13, 130);
		Label2.Name = "Label2";
		Label2.Size = new System.Drawing.Size(61, 20);
		Label2.TabIndex = 4;
		Label2.Text = "Cutana";
		//
		//Label3
		//
		Label3.AutoSize = true;
		Label3.BackColor = System.Drawing.SystemColors.Control;
		Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte("0"));
		Label3.Location = new System.Drawing.Point(14, 167);
		Label3.Name = "Label3";
		Label3.Size = new System.Drawing.Size(19, 18);
		Label3.TabIndex = 5;
		Label3.Text = "©";
		//
		//lblCopyrightYear
		//
		lblCopyrightYear.AutoSize = true;
		lblCopyrightYear.BackColor = System.Drawing.SystemColors.Control;
		lblCopyrightYear.Location = new System.Drawing.Point(31, 170);
		lblCopyrightYear.Name = "lblCopyrightYear";
		lblCopyrightYear.Size = new System.Drawing.Size(31, 13);
		lblCopyrightYear.TabIndex = 6;
		lblCopyrightYear.Text = "2012";
		//
		//btnOK
		//
		btnOK.BackColor = System.Drawing.SystemColors.Control;
		btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
		btnOK.Location = new System.Drawing.Point(492, 166);
		btnOK.Name = "btnOK";
		btnOK.Size = new System.Drawing.Size(75, 23);
		btnOK.TabIndex = 7;
		btnOK.Text = "OK";
		btnOK.UseVisualStyleBackColor = false;
		//
		//Label4
		//
		Label4.BackColor = System.Drawing.Color.FromArgb(Conversions.ToInteger(Conversions.ToByte("27")), Conversions.ToInteger(Conversions.ToByte("129")), Conversions.ToInteger(Conversions.ToByte("197")));
		Label4.Location = new System.Drawing.Point(-11, 123);
		Label4.Name = "Label4";
		Label4.Size = new System.Drawing.Size(609, 1);
		Label4.TabIndex = 8;
		//
		//Label5
		//
		Label5.BackColor = System.Drawing.SystemColors.Control;
		Label5.Location = new System.Drawing.Point(-31, 124);
		Label5.Name = "Label5";
		Label5.Size = new System.Drawing.Size(629, 128);
		Label5.TabIndex = 9;
		//
		//frmAbout
		//
		this.AcceptButton = btnOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.CancelButton = btnOK;
		this.ClientSize = new System.Drawing.Size(579, 195);
		this.Controls.Add(Label4);
		this.Controls.Add(btnOK);
		this.Controls.Add(lblCopyrightYear);
		this.Controls.Add(Label3);
		this.Controls.Add(Label2);
		this.Controls.Add(lblVersion);
		this.Controls.Add(Label1);
		this.Controls.Add(PictureBox2);
		this.Controls.Add(Label5);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmAbout";
		this.ShowInTaskbar = false;
		this.Text = "Über Cutana";
		((System.ComponentModel.ISupportInitialize)PictureBox2).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	internal PictureBox PictureBox2;
	internal Label Label1;
	internal Label lblVersion;
	internal Label Label2;
	internal Label Label3;
	internal Label lblCopyrightYear;
	private Button _btnOK;

	/// <summary>
	/// Moves the Click handler along with the button, so the assignment in InitializeComponent
	/// wires the button that closes the dialog.
	/// </summary>
	internal Button btnOK {
		get { return _btnOK; }
		set {
			if (_btnOK != null) {
				_btnOK.Click -= btnOK_Click;
			}
			_btnOK = value;
			if (_btnOK != null) {
				_btnOK.Click += btnOK_Click;
			}
		}
	}

	/// <summary>
	/// Label4 is a one-pixel colored line under the header image and Label5 a control-colored block
	/// over the lower area, added to Controls last so it sits behind the other labels.
	/// </summary>
	internal Label Label4;
	internal Label Label5;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
	private void frmAbout_Load(object sender, EventArgs e)
	{
		lblVersion.Text = My.MyProject.Application.Info.Version.ToString();
		// Shows the start year alone in that same year, and otherwise a range from it to the
		// current year.
		if (DateTime.Now.Year == 2012) {
			lblCopyrightYear.Text = "2012";
		} else {
			lblCopyrightYear.Text = "2012 - " + Conversions.ToString(DateTime.Now.Year);
		}

		// Centers on the main form: a main form at top 100 and height 600 and a dialog 234 high
		// give 100 + 300 - 117 = 283.
		Top = (int)Math.Round(My.MyProject.Forms.frmMain.Top + My.MyProject.Forms.frmMain.Height / 2d - this.Height / 2d);
		Left = (int)Math.Round(My.MyProject.Forms.frmMain.Left + My.MyProject.Forms.frmMain.Width / 2d - this.Width / 2d);
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		Close();
	}
}
}
