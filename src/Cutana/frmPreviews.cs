/*
 * Shows a 4-by-5 grid of preview thumbnails and feeds the user's choice back into the main form,
 * reached through My.MyProject.Forms.frmMain. Each picture box's Tag is read late-bound as an
 * indexable list: index 0 is a time string, index 1 is compared with "txtFrom", index 2 is a frame
 * number, and index 3 is copied along with index 2. A single click moves the main video to a
 * thumbnail's frame, and a double click writes its time into the From or To box and closes the
 * form. Load positions the form next to the main window and outlines the thumbnail whose frame is
 * the current one. Hovering paints a caption band straight onto the box, and leaving repaints the
 * image over it.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Cutana
{
	[DesignerGenerated]
	internal partial class frmPreviews : System.Windows.Forms.Form
	{
		public frmPreviews()
		{
			FormClosing += frmPreviews_FormClosing;
			Load += frmPreviews_Load;
			InitializeComponent();
		}

		private System.Drawing.Image PicBoxBackground;

		private void PictureBox_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.PictureBox PictureBox = (System.Windows.Forms.PictureBox)sender;
			// Tag index 2 is the frame number. It is converted to an integer because the Tag is an
			// untyped object.
			Cutana.My.MyProject.Forms.frmMain.trbTrackbar.CurrentFrame = Conversions.ToInteger(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
				2
			}, null));
			// The main form's labels are refreshed after the seek so they show the new position.
			// They pass through locals because a property cannot be passed by ref.
			Functions.AlignVideoToTrackbar(Cutana.My.MyProject.Forms.frmMain.Video, Cutana.My.MyProject.Forms.frmMain.trbTrackbar.CurrentFrame);
			var lblFrame = Cutana.My.MyProject.Forms.frmMain.lblFrame;
			Functions.UpdateCurrentFrameLabel(Cutana.My.MyProject.Forms.frmMain.Video, ref lblFrame, Cutana.My.MyProject.Forms.frmMain.kfList);
			Cutana.My.MyProject.Forms.frmMain.lblFrame = lblFrame;
			var lblTime = Cutana.My.MyProject.Forms.frmMain.lblTime;
			Functions.UpdateCurrentTimeLabel(Cutana.My.MyProject.Forms.frmMain.Video, ref lblTime);
			Cutana.My.MyProject.Forms.frmMain.lblTime = lblTime;

			// PicBoxBorder is 148x85 and each thumbnail is 144x81, so a -2 offset leaves a 2-pixel
			// lime rim on every side once the label is sent behind the box.
			PicBoxBorder.Left = PictureBox.Left - 2;
			PicBoxBorder.Top = PictureBox.Top - 2;
			PicBoxBorder.SendToBack();
			PicBoxBorder.Visible = true;
		}

		/// <summary>
		/// WinForms raises Click before DoubleClick, so by the time this runs the video has already
		/// been moved to this frame.
		/// </summary>
		private void PictureBox_DoubleClick(object sender, System.EventArgs e)
		{
			System.Windows.Forms.PictureBox PictureBox = (System.Windows.Forms.PictureBox)sender;

			// Tag index 1 picks the target: "txtFrom" fills the From box, and any other value
			// fills the To box.
			if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
				1
			}, null), "txtFrom", false))
			{
				Cutana.My.MyProject.Forms.frmMain.txtFrom.Text = Conversions.ToString(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
					0
				}, null));
				// The target box's Tag keeps Tag indices 2 and 3 alongside the displayed time from
				// index 0.
				Cutana.My.MyProject.Forms.frmMain.txtFrom.Tag = new object[] {
					RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
						2
					}, null)),
					RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
						3
					}, null))
				};
				Cutana.My.MyProject.Forms.frmMain.txtFrom.BackColor = Color.FromArgb(255, 255, 255, 255);

				// Both boxes are converted with GetTime from timestamp to frame. If To now lies
				// before the new From, To is pulled up to From so the range never ends before it
				// starts.
				if (Operators.ConditionalCompareObjectLess(Functions.GetTime(Cutana.My.MyProject.Forms.frmMain.txtTo.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame), Functions.GetTime(Cutana.My.MyProject.Forms.frmMain.txtFrom.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame), false))
				{
					Cutana.My.MyProject.Forms.frmMain.txtTo.Text = Cutana.My.MyProject.Forms.frmMain.txtFrom.Text;
					Cutana.My.MyProject.Forms.frmMain.txtTo.Tag = RuntimeHelpers.GetObjectValue(Cutana.My.MyProject.Forms.frmMain.txtFrom.Tag);
				}
			}
			else
			{
				Cutana.My.MyProject.Forms.frmMain.txtTo.Text = Conversions.ToString(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
					0
				}, null));
				Cutana.My.MyProject.Forms.frmMain.txtTo.Tag = new object[] {
					RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
						2
					}, null)),
					RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
						3
					}, null))
				};
				Cutana.My.MyProject.Forms.frmMain.txtTo.BackColor = Color.FromArgb(255, 255, 255, 255);

				// This is the mirror case: a To earlier than From drags From down to the same
				// value and Tag.
				if (Operators.ConditionalCompareObjectLess(Functions.GetTime(Cutana.My.MyProject.Forms.frmMain.txtTo.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame), Functions.GetTime(Cutana.My.MyProject.Forms.frmMain.txtFrom.Text, Functions.TimeFormat.TimeStamp, Functions.TimeFormat.Frame), false))
				{
					Cutana.My.MyProject.Forms.frmMain.txtFrom.Text = Cutana.My.MyProject.Forms.frmMain.txtTo.Text;
					Cutana.My.MyProject.Forms.frmMain.txtFrom.Tag = RuntimeHelpers.GetObjectValue(Cutana.My.MyProject.Forms.frmMain.txtTo.Tag);
				}
			}

			// Copies the seeker value from the settings form's txtSeekerFrames into the main
			// form's txtSeeker.
			Cutana.My.MyProject.Forms.frmMain.txtSeeker.Text = Cutana.My.MyProject.Forms.frmSettings.txtSeekerFrames.Text;

			// Close raises FormClosing, which restores the colors of both boxes.
			Close();
		}

		private void frmPreviews_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Cutana.My.MyProject.Forms.frmMain.txtFrom.BackColor = Color.FromArgb(255, 255, 255, 255);
			Cutana.My.MyProject.Forms.frmMain.txtFrom.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
			Cutana.My.MyProject.Forms.frmMain.txtTo.BackColor = Color.FromArgb(255, 255, 255, 255);
			Cutana.My.MyProject.Forms.frmMain.txtTo.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
		}

		/// <summary>
		/// Placement prefers the right side of the main form, then the left, then the center. For
		/// example, with the screen's right edge at 1920, the main form's Right at 1200 and Width
		/// 620, there are 720 free pixels, so the form opens at Left 1200.
		/// </summary>
		private void frmPreviews_Load(object sender, System.EventArgs e)
		{
			Rectangle screenBounds = My.MyProject.Computer.Screen.Bounds;

			if (screenBounds.Right - Cutana.My.MyProject.Forms.frmMain.Right > Width)
			{
				Left = Cutana.My.MyProject.Forms.frmMain.Right;
				Top = Cutana.My.MyProject.Forms.frmMain.Top;
			}
			else if (Cutana.My.MyProject.Forms.frmMain.Left > Width)
			{
				Left = Cutana.My.MyProject.Forms.frmMain.Left - Width;
				Top = Cutana.My.MyProject.Forms.frmMain.Top;
			}
			else
			{
				// In the centering fallback, a main form at Left 100 and Width 800 with this
				// form's Width 600 gives 100 + 400 - 300 = 200.
				Left = (int)System.Math.Round(Cutana.My.MyProject.Forms.frmMain.Left + Cutana.My.MyProject.Forms.frmMain.Width / 2d - Width / 2d);
				Top = (int)System.Math.Round(Cutana.My.MyProject.Forms.frmMain.Top + Cutana.My.MyProject.Forms.frmMain.Height / 2d - Height / 2d);
			}

			PicBoxBorder.SendToBack();

			int currFrame = Cutana.My.MyProject.Forms.frmMain.Video.GetCurrentFrame();

			for (int i = 1; i <= 20; i++)
			{
				// Boxes are looked up by name, so the designer names PictureBox1 to PictureBox20
				// must stay unchanged.
				System.Windows.Forms.PictureBox PictureBox = (System.Windows.Forms.PictureBox)Controls["PictureBox" + Conversions.ToString(i)];

				// Only the first box whose Tag frame equals the current video frame is outlined.
				// If none matches, the border stays hidden.
				if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
					2
				}, null), currFrame, false))
				{
					PicBoxBorder.Left = PictureBox.Left - 2;
					PicBoxBorder.Top = PictureBox.Top - 2;
					PicBoxBorder.SendToBack();
					PicBoxBorder.Visible = true;

					break;
				}
			}
		}

		private void DrawOverlay(object sender, System.EventArgs e)
		{
			System.Windows.Forms.PictureBox PictureBox = (System.Windows.Forms.PictureBox)sender;

			using System.Drawing.Graphics Graphics = PictureBox.CreateGraphics();
			using System.Drawing.SolidBrush SolidBrush = new System.Drawing.SolidBrush(Color.FromArgb(150, 0, 0, 0));

			// For an 81-pixel-high box, the band's top is Math.Round(40.5 - 22) = 18 under
			// banker's rounding, so rows 18 to 61 are darkened at alpha 150. The frame caption
			// goes at y 20 and the time caption at y 40.
			Graphics.FillRectangle(SolidBrush, new Rectangle(0, (int)System.Math.Round(PictureBox.Height / 2d - 22d), PictureBox.Width, 44));

			// Draw frame label
			Graphics.DrawString(Conversions.ToString(Operators.ConcatenateObject("Frame ", NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
				2
			}, null))), this.Font, Brushes.White, new Point((int)System.Math.Round(PictureBox.Width / 2d - Graphics.MeasureString(Conversions.ToString(Operators.ConcatenateObject("Frame ", NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
				2
			}, null))), Font).Width / 2f), (int)System.Math.Round(PictureBox.Height / 2d - 22d + 2d)));

			// Draw time label
			Graphics.DrawString(Conversions.ToString(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
				0
			}, null)), this.Font, Brushes.White, new Point((int)System.Math.Round(PictureBox.Width / 2d - Graphics.MeasureString(Conversions.ToString(NewLateBinding.LateIndexGet(PictureBox.Tag, new object[] {
				0
			}, null)), Font).Width / 2f), (int)System.Math.Round(PictureBox.Height / 2d - 22d + 22d)));
		}

		/// <summary>
		/// The overlay was painted outside OnPaint, so it is erased by clearing the box and
		/// redrawing BackgroundImage.
		/// </summary>
		private void DeleteOverlay(object sender, System.EventArgs e)
		{
			System.Windows.Forms.PictureBox PictureBox = (System.Windows.Forms.PictureBox)sender;
			using System.Drawing.Graphics Graphics = PictureBox.CreateGraphics();
			Graphics.Clear(PictureBox.BackColor);
			// Width-2 by Height-2 matches the client area inside the FixedSingle border, for
			// example 142x79 for a 144x81 box.
			Graphics.DrawImage(PictureBox.BackgroundImage, new Rectangle(0, 0, PictureBox.Width - 2, PictureBox.Height - 2));
		}
	}
}
