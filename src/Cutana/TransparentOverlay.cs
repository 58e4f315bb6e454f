using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Cutana
{
	class TransparentOverlay : System.Windows.Forms.Control
	{
		//Purpose of this control: Allow controls to be overlayed on top of the video window
		//This is transparent pixelwise
		
		public TransparentOverlay()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}
		[DebuggerNonUserCode()]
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			//TransparentOverlay
			//
			this.Name = "TransparentOverlay";
			this.ResumeLayout(false);

		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

		}

		/// <summary>
		/// Left empty so the background is never erased and whatever lies beneath stays visible.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				// With this extended style, sibling windows beneath are painted first, so they
				// show through pixels this control leaves unpainted.
				cp.ExStyle |= 0x20;
				// Turn on WS_EX_TRANSPARENT
				return cp;
			}
		}
	}
}
