/*
 * Draws a right-triangle volume meter and lets the user set its level with the mouse. The fill
 * grows from the lower left corner to a point set by Value within Minimum and Maximum. Clicking
 * inside the triangle, or dragging with a button held, maps the cursor's horizontal position
 * across Width onto that range and raises ValueChanged with no arguments. OnMouseDown and
 * OnMouseUp toggle the MouseDown flag that OnMouseMove reads. Changing Value or ColorVolume
 * invalidates the control so OnPaint redraws it. The constructor also records each instance as a
 * weak reference in a shared static list.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Cutana.Errors {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    [ToolboxBitmap("E:\\Dropbox\\Visual Studio 2010 Projekte\\VolumeControl\\VolumeControl\\volumecontrol.png")]
    public class Volume : UserControl {
        /// <summary>
        /// Shared by every instance; it holds weak references, so listing a control does not keep
        /// it from being collected.
        /// </summary>
        private static System.Collections.Generic.List<System.WeakReference> __ENCList = new System.Collections.Generic.List<System.WeakReference>();

        [System.Diagnostics.DebuggerNonUserCode()]
        private static void __ENCAddToList(object value) {
            // The lock is needed because the list is static and shared. When the list is full,
            // live references are moved to the front in order, dead ones are dropped and capacity
            // shrinks to the live count before the new reference is added. For example, 4 entries
            // at capacity 4 with two dead become 2 entries at capacity 2, then 3 entries after the
            // add.
            lock (__ENCList) {
                if (__ENCList.Count == __ENCList.Capacity) {
                    int index = 0;
                    int num = -1 + __ENCList.Count;
                    int i = 0;
                    while (i <= num) {
                        System.WeakReference weakReference = __ENCList[i];
                        if (weakReference.IsAlive == true) {
                            if (i != index) {
                                __ENCList[index] = __ENCList[i];
                            }
                            index++;
                        }
                        i++;
                    }
                    __ENCList.RemoveRange(index, __ENCList.Count - index);
                    __ENCList.Capacity = __ENCList.Count;
                }
                __ENCList.Add(new System.WeakReference(value));
            }
        }
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            // The container is disposed only on an explicit Dispose, not from a finalizer. The
            // finally block makes the base control dispose even if that throws.
            try
            {
                if ((disposing && components != null))
                {
                    this.components.Dispose();
                }
            }
            finally 
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer

        [DebuggerStepThrough()]
        private void InitializeComponent() {
            this.SuspendLayout();

            //VolumeControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VolumeControl";
            this.Size = new System.Drawing.Size(80, 20);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Minimum and Maximum are stored as given. Their order is not checked, Value is not
        /// clamped to them, and setting them does not repaint. OnPaint and the mouse handlers read
        /// them on each use.
        /// </summary>
        private int _Minimum;
        public int Minimum {
            get { return _Minimum; }
            set { _Minimum = value; }
        }

        private int _Maximum;
        public int Maximum {
            get { return _Maximum; }
            set { _Maximum = value; }
        }

        /// <summary>
        /// Any int is stored. Setting it repaints, but it does not raise ValueChanged; only the
        /// mouse handlers raise that.
        /// </summary>
        private int _Value;
        public int Value {
            get { return _Value; }
            set {
                _Value = value;
                this.Invalidate();
            }
        }

        private System.Drawing.Color _ColorVolume;
        public System.Drawing.Color ColorVolume {
            get { return _ColorVolume; }
            set {
                _ColorVolume = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Unlike ColorVolume, setting this does not invalidate, so a new background shows at the
        /// next repaint.
        /// </summary>
        private System.Drawing.Color _ColorBackground;
        public System.Drawing.Color ColorBackground {
            get { return _ColorBackground; }
            set { _ColorBackground = value; }
        }

        private System.Drawing.Color _ColorFont;
        public System.Drawing.Color ColorFont {
            get { return _ColorFont; }
            set { _ColorFont = value; }
        }

        /// <summary>
        /// BarBackColor and BarFillColor read and write ColorBackground and ColorVolume, so they
        /// share those setters' repaint behaviour.
        /// </summary>
        public System.Drawing.Color BarBackColor {
            get { return ColorBackground; }
            set { ColorBackground = value; }
        }

        public System.Drawing.Color BarFillColor {
            get { return ColorVolume; }
            set { ColorVolume = value; }
        }

        public System.Drawing.Color BarBorderColor { get; set; }

        public bool Muted { get; set; }

        private bool _MouseDown;
        /// <summary>
        /// Hides the inherited MouseDown event with a plain flag that is true between OnMouseDown
        /// and OnMouseUp.
        /// </summary>
        public new bool MouseDown {
            get { return _MouseDown; }
            set { _MouseDown = value; }
        }

        #region "ValueChangedEvent"
        public delegate void ValueChangedHandler();
        private ValueChangedHandler ValueChangedEvent;

        public event ValueChangedHandler ValueChanged {
            // Synchronized locks on the instance, so concurrent adds and removes cannot lose
            // handlers from the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            add {
                ValueChangedEvent = (ValueChangedHandler)System.Delegate.Combine(ValueChangedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            remove {
                ValueChangedEvent = (ValueChangedHandler)System.Delegate.Remove(ValueChangedEvent, value);
            }
        }
        #endregion
        public Volume() {
            __ENCAddToList(this);
            // Defaults are set before InitializeComponent: a range of 0 to 100 with the meter
            // full.
            _Minimum = 0;
            _Maximum = 100;
            _Value = 100;
            _ColorVolume = System.Drawing.Color.Green;
            _ColorBackground = System.Drawing.Color.White;
            _ColorFont = System.Drawing.Color.Black;
            _MouseDown = false;
            this.InitializeComponent();

            //Double buffer, for less flicking and stuff
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the styles set just above to the control.
            this.UpdateStyles();
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            Graphics g = e.Graphics;
            using SolidBrush V = new SolidBrush(this.ColorVolume);
            using SolidBrush B = new SolidBrush(this.ColorBackground);
            using Font F = new Font(FontFamily.GenericSansSerif.Name, 8.0f);

            List<Point> Points_V = new List<Point>();
            List<Point> Points_B = new List<Point>();
            // The width the level fills, its share of the range between Minimum and Maximum.
            double fill = this.Width * (this.Value - this.Minimum) / (double)(this.Maximum - this.Minimum);
            // Worked example with Width 80, Height 20, range 0 to 100 and Value 50: fill is 40, so
            // the filled triangle is (1,19), (38,11), (38,19). Its top vertex lies on the diagonal
            // at x = fill - 2.
            Points_V.Add(new Point(1, this.Height - 1));
            Points_V.Add(new Point(Convert.ToInt32(Math.Round(fill - 2d)), Convert.ToInt32(Math.Round(this.Height - ((double)this.Height / (double)this.Width * fill - 1d)))));
            Points_V.Add(new Point(Convert.ToInt32(Math.Round(fill - 2d)), this.Height - 1));

            // The background triangle spans the whole control from the lower left to the upper
            // right, inset by one or two pixels.
            Points_B.Add(new Point(1, this.Height - 1));
            Points_B.Add(new Point(this.Width - 2, 1));
            Points_B.Add(new Point(this.Width - 2, this.Height - 1));

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The background is drawn first so the filled triangle paints over it.
            g.FillPolygon(B, Points_B.ToArray());
            g.FillPolygon(V, Points_V.ToArray());

            // A white line runs along the hypotenuse, and dark gray lines along the right and
            // bottom edges.
            g.DrawLine(System.Drawing.Pens.White, new Point(1, this.Height - 1), new Point(this.Width - 1, 1));
            g.DrawLine(System.Drawing.Pens.DarkGray, new Point(this.Width - 1, 1), new Point(this.Width - 1, this.Height - 1));
            g.DrawLine(System.Drawing.Pens.DarkGray, new Point(this.Width - 1, this.Height - 1), new Point(1, this.Height - 1));
        }
        protected override void OnClick(System.EventArgs e) {
            // Height above the bottom edge. The cursor comes from the screen position converted to
            // client coordinates, not from the event arguments.
            double temp_Y = this.Height - this.PointToClient(System.Windows.Forms.Control.MousePosition).Y;
            double temp_ratio = (double)this.Height / (double)this.Width;
            // A point counts as inside when it lies below the diagonal from lower left to upper
            // right; clicks above it are ignored. Example with Height 20 and Width 80, clicking at
            // (40,15): temp_Y is 5, which is less than 0.25*40 - 1 = 9, so Value becomes round(0 +
            // 40/80*100 + 1) = 51.
            if (temp_Y < temp_ratio * this.PointToClient(System.Windows.Forms.Control.MousePosition).X - 1d) {
                //it's in a triangle
                this.Value = Convert.ToInt32(Math.Round(this.Minimum + (double)this.PointToClient(System.Windows.Forms.Control.MousePosition).X / (double)this.Width * (this.Maximum - this.Minimum) + 1d));
                // Value's setter has already invalidated. The event is raised only after the new
                // value is stored.
                this.Invalidate();
                //RaiseEvent
                if (ValueChangedEvent != null) {
                    ValueChangedEvent();
                }
            }
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
            this.MouseDown = true;
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
            this.MouseDown = false;
            base.OnMouseUp(e);
        }
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e) {
            if (this.MouseDown) {
                // While dragging, any point in the client rectangle counts, not just the triangle,
                // and each move raises ValueChanged even when the value is unchanged.
                if (this.ClientRectangle.Contains(this.PointToClient(System.Windows.Forms.Control.MousePosition))) {
                    this.Value = Convert.ToInt32(Math.Round(this.Minimum + (double)this.PointToClient(System.Windows.Forms.Control.MousePosition).X / (double)this.Width * (this.Maximum - this.Minimum) + 1d));
                    this.Invalidate();
                    if (ValueChangedEvent != null) {
                        ValueChangedEvent();
                    }
                }
            }
        }
    }
}
