using System;

namespace Cutana
{
	internal partial class frmPreviews
	{
		[System.Diagnostics.DebuggerNonUserCode()]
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreviews));
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.PictureBox3 = new System.Windows.Forms.PictureBox();
			this.PictureBox4 = new System.Windows.Forms.PictureBox();
			this.PictureBox5 = new System.Windows.Forms.PictureBox();
			this.PictureBox6 = new System.Windows.Forms.PictureBox();
			this.PictureBox7 = new System.Windows.Forms.PictureBox();
			this.PictureBox8 = new System.Windows.Forms.PictureBox();
			this.PictureBox9 = new System.Windows.Forms.PictureBox();
			this.PictureBox10 = new System.Windows.Forms.PictureBox();
			this.PictureBox11 = new System.Windows.Forms.PictureBox();
			this.PictureBox12 = new System.Windows.Forms.PictureBox();
			this.PictureBox13 = new System.Windows.Forms.PictureBox();
			this.PictureBox14 = new System.Windows.Forms.PictureBox();
			this.PictureBox15 = new System.Windows.Forms.PictureBox();
			this.PictureBox16 = new System.Windows.Forms.PictureBox();
			this.PictureBox17 = new System.Windows.Forms.PictureBox();
			this.PictureBox18 = new System.Windows.Forms.PictureBox();
			this.PictureBox19 = new System.Windows.Forms.PictureBox();
			this.PictureBox20 = new System.Windows.Forms.PictureBox();
			this.PicBoxBorder = new System.Windows.Forms.Label();
			this.lblPreviewTipDblClick = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox3).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox4).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox5).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox6).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox7).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox8).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox9).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox10).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox11).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox12).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox13).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox14).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox15).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox16).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox17).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox18).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox19).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox20).BeginInit();
			this.SuspendLayout();
			//
			//PictureBox1
			//
			this.PictureBox1.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox1.Location = new System.Drawing.Point(6, 7);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(144, 81);
			this.PictureBox1.TabIndex = 0;
			this.PictureBox1.TabStop = false;
			this.PictureBox1.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox1.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox1.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox1.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox2
			//
			this.PictureBox2.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox2.Location = new System.Drawing.Point(156, 7);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(144, 81);
			this.PictureBox2.TabIndex = 1;
			this.PictureBox2.TabStop = false;
			this.PictureBox2.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox2.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox2.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox2.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox3
			//
			this.PictureBox3.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox3.Location = new System.Drawing.Point(306, 7);
			this.PictureBox3.Name = "PictureBox3";
			this.PictureBox3.Size = new System.Drawing.Size(144, 81);
			this.PictureBox3.TabIndex = 2;
			this.PictureBox3.TabStop = false;
			this.PictureBox3.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox3.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox3.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox3.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox4
			//
			this.PictureBox4.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox4.Location = new System.Drawing.Point(456, 6);
			this.PictureBox4.Name = "PictureBox4";
			this.PictureBox4.Size = new System.Drawing.Size(144, 81);
			this.PictureBox4.TabIndex = 3;
			this.PictureBox4.TabStop = false;
			this.PictureBox4.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox4.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox4.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox4.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox5
			//
			this.PictureBox5.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox5.Location = new System.Drawing.Point(6, 94);
			this.PictureBox5.Name = "PictureBox5";
			this.PictureBox5.Size = new System.Drawing.Size(144, 81);
			this.PictureBox5.TabIndex = 4;
			this.PictureBox5.TabStop = false;
			this.PictureBox5.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox5.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox5.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox5.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox6
			//
			this.PictureBox6.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox6.Location = new System.Drawing.Point(156, 94);
			this.PictureBox6.Name = "PictureBox6";
			this.PictureBox6.Size = new System.Drawing.Size(144, 81);
			this.PictureBox6.TabIndex = 5;
			this.PictureBox6.TabStop = false;
			this.PictureBox6.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox6.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox6.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox6.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox7
			//
			this.PictureBox7.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox7.Location = new System.Drawing.Point(306, 94);
			this.PictureBox7.Name = "PictureBox7";
			this.PictureBox7.Size = new System.Drawing.Size(144, 81);
			this.PictureBox7.TabIndex = 6;
			this.PictureBox7.TabStop = false;
			this.PictureBox7.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox7.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox7.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox7.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox8
			//
			this.PictureBox8.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox8.Location = new System.Drawing.Point(456, 94);
			this.PictureBox8.Name = "PictureBox8";
			this.PictureBox8.Size = new System.Drawing.Size(144, 81);
			this.PictureBox8.TabIndex = 7;
			this.PictureBox8.TabStop = false;
			this.PictureBox8.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox8.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox8.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox8.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox9
			//
			this.PictureBox9.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox9.Location = new System.Drawing.Point(6, 181);
			this.PictureBox9.Name = "PictureBox9";
			this.PictureBox9.Size = new System.Drawing.Size(144, 81);
			this.PictureBox9.TabIndex = 8;
			this.PictureBox9.TabStop = false;
			this.PictureBox9.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox9.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox9.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox9.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox10
			//
			this.PictureBox10.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox10.Location = new System.Drawing.Point(156, 181);
			this.PictureBox10.Name = "PictureBox10";
			this.PictureBox10.Size = new System.Drawing.Size(144, 81);
			this.PictureBox10.TabIndex = 9;
			this.PictureBox10.TabStop = false;
			this.PictureBox10.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox10.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox10.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox10.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox11
			//
			this.PictureBox11.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox11.Location = new System.Drawing.Point(306, 181);
			this.PictureBox11.Name = "PictureBox11";
			this.PictureBox11.Size = new System.Drawing.Size(144, 81);
			this.PictureBox11.TabIndex = 10;
			this.PictureBox11.TabStop = false;
			this.PictureBox11.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox11.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox11.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox11.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox12
			//
			this.PictureBox12.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox12.Location = new System.Drawing.Point(456, 181);
			this.PictureBox12.Name = "PictureBox12";
			this.PictureBox12.Size = new System.Drawing.Size(144, 81);
			this.PictureBox12.TabIndex = 11;
			this.PictureBox12.TabStop = false;
			this.PictureBox12.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox12.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox12.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox12.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox13
			//
			this.PictureBox13.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox13.Location = new System.Drawing.Point(5, 268);
			this.PictureBox13.Name = "PictureBox13";
			this.PictureBox13.Size = new System.Drawing.Size(144, 81);
			this.PictureBox13.TabIndex = 12;
			this.PictureBox13.TabStop = false;
			this.PictureBox13.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox13.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox13.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox13.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox14
			//
			this.PictureBox14.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox14.Location = new System.Drawing.Point(156, 268);
			this.PictureBox14.Name = "PictureBox14";
			this.PictureBox14.Size = new System.Drawing.Size(144, 81);
			this.PictureBox14.TabIndex = 13;
			this.PictureBox14.TabStop = false;
			this.PictureBox14.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox14.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox14.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox14.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox15
			//
			this.PictureBox15.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox15.Location = new System.Drawing.Point(306, 268);
			this.PictureBox15.Name = "PictureBox15";
			this.PictureBox15.Size = new System.Drawing.Size(144, 81);
			this.PictureBox15.TabIndex = 14;
			this.PictureBox15.TabStop = false;
			this.PictureBox15.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox15.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox15.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox15.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox16
			//
			this.PictureBox16.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox16.Location = new System.Drawing.Point(456, 268);
			this.PictureBox16.Name = "PictureBox16";
			this.PictureBox16.Size = new System.Drawing.Size(144, 81);
			this.PictureBox16.TabIndex = 15;
			this.PictureBox16.TabStop = false;
			this.PictureBox16.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox16.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox16.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox16.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox17
			//
			this.PictureBox17.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox17.Location = new System.Drawing.Point(5, 355);
			this.PictureBox17.Name = "PictureBox17";
			this.PictureBox17.Size = new System.Drawing.Size(144, 81);
			this.PictureBox17.TabIndex = 16;
			this.PictureBox17.TabStop = false;
			this.PictureBox17.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox17.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox17.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox17.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox18
			//
			this.PictureBox18.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox18.Location = new System.Drawing.Point(156, 355);
			this.PictureBox18.Name = "PictureBox18";
			this.PictureBox18.Size = new System.Drawing.Size(144, 81);
			this.PictureBox18.TabIndex = 17;
			this.PictureBox18.TabStop = false;
			this.PictureBox18.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox18.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox18.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox18.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox19
			//
			this.PictureBox19.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox19.Location = new System.Drawing.Point(306, 355);
			this.PictureBox19.Name = "PictureBox19";
			this.PictureBox19.Size = new System.Drawing.Size(144, 81);
			this.PictureBox19.TabIndex = 18;
			this.PictureBox19.TabStop = false;
			this.PictureBox19.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox19.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox19.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox19.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PictureBox20
			//
			this.PictureBox20.BackColor = System.Drawing.SystemColors.Control;
			this.PictureBox20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PictureBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.PictureBox20.Location = new System.Drawing.Point(456, 355);
			this.PictureBox20.Name = "PictureBox20";
			this.PictureBox20.Size = new System.Drawing.Size(144, 81);
			this.PictureBox20.TabIndex = 19;
			this.PictureBox20.TabStop = false;
			this.PictureBox20.MouseEnter += new System.EventHandler(this.DrawOverlay);
			this.PictureBox20.MouseLeave += new System.EventHandler(this.DeleteOverlay);
			this.PictureBox20.DoubleClick += new System.EventHandler(this.PictureBox_DoubleClick);
			this.PictureBox20.Click += new System.EventHandler(this.PictureBox_Click);
			//
			//PicBoxBorder
			//
			this.PicBoxBorder.BackColor = System.Drawing.Color.Lime;
			this.PicBoxBorder.Location = new System.Drawing.Point(293, 256);
			this.PicBoxBorder.Name = "PicBoxBorder";
			this.PicBoxBorder.Size = new System.Drawing.Size(148, 85);
			this.PicBoxBorder.TabIndex = 21;
			this.PicBoxBorder.Visible = false;
			//
			//lblPreviewTipDblClick
			//
			this.lblPreviewTipDblClick.AutoSize = true;
			this.lblPreviewTipDblClick.Location = new System.Drawing.Point(6, 445);
			this.lblPreviewTipDblClick.Name = "lblPreviewTipDblClick";
			this.lblPreviewTipDblClick.Size = new System.Drawing.Size(304, 13);
			this.lblPreviewTipDblClick.TabIndex = 22;
			this.lblPreviewTipDblClick.Text = "Doppelklicken Sie auf ein Bild, um die Position zu übernehmen.";
			//
			//frmPreviews
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(606, 467);
			this.Controls.Add(this.lblPreviewTipDblClick);
			this.Controls.Add(this.PicBoxBorder);
			this.Controls.Add(this.PictureBox20);
			this.Controls.Add(this.PictureBox19);
			this.Controls.Add(this.PictureBox18);
			this.Controls.Add(this.PictureBox17);
			this.Controls.Add(this.PictureBox16);
			this.Controls.Add(this.PictureBox15);
			this.Controls.Add(this.PictureBox14);
			this.Controls.Add(this.PictureBox13);
			this.Controls.Add(this.PictureBox12);
			this.Controls.Add(this.PictureBox11);
			this.Controls.Add(this.PictureBox10);
			this.Controls.Add(this.PictureBox9);
			this.Controls.Add(this.PictureBox8);
			this.Controls.Add(this.PictureBox7);
			this.Controls.Add(this.PictureBox6);
			this.Controls.Add(this.PictureBox5);
			this.Controls.Add(this.PictureBox4);
			this.Controls.Add(this.PictureBox3);
			this.Controls.Add(this.PictureBox2);
			this.Controls.Add(this.PictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "frmPreviews";
			this.Text = "Previews";
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox3).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox4).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox5).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox6).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox7).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox8).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox9).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox10).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox11).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox12).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox13).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox14).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox15).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox16).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox17).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox18).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox19).EndInit();
			((System.ComponentModel.ISupportInitialize)this.PictureBox20).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal System.Windows.Forms.PictureBox PictureBox1;

		internal System.Windows.Forms.PictureBox PictureBox2;
		internal System.Windows.Forms.PictureBox PictureBox3;
		internal System.Windows.Forms.PictureBox PictureBox4;
		internal System.Windows.Forms.PictureBox PictureBox5;
		internal System.Windows.Forms.PictureBox PictureBox6;
		internal System.Windows.Forms.PictureBox PictureBox7;
		internal System.Windows.Forms.PictureBox PictureBox8;
		internal System.Windows.Forms.PictureBox PictureBox9;
		internal System.Windows.Forms.PictureBox PictureBox10;
		internal System.Windows.Forms.PictureBox PictureBox11;
		internal System.Windows.Forms.PictureBox PictureBox12;
		internal System.Windows.Forms.PictureBox PictureBox13;
		internal System.Windows.Forms.PictureBox PictureBox14;
		internal System.Windows.Forms.PictureBox PictureBox15;
		internal System.Windows.Forms.PictureBox PictureBox16;
		internal System.Windows.Forms.PictureBox PictureBox17;
		internal System.Windows.Forms.PictureBox PictureBox18;
		internal System.Windows.Forms.PictureBox PictureBox19;
		internal System.Windows.Forms.PictureBox PictureBox20;
		internal System.Windows.Forms.Label PicBoxBorder;
		internal System.Windows.Forms.Label lblPreviewTipDblClick;
	}
}
