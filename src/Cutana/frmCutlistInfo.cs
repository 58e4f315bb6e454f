/*
 * Shows and edits the info block of the current video's cutlist: the rating, the error flags with
 * their text boxes, the suggested file name and the user comment. On Load the dialog centres
 * itself over the main form and fills the rating list from Functions.getCutlistRatingTexts. If the
 * video has a cutlist file on disk, it then copies the values under the INI section "Info" into
 * the controls; otherwise it picks the last rating. OK and Cancel set DialogResult and hide the
 * form, so the caller can still read the controls afterwards. Each error checkbox highlights its
 * text box while checked and clears it when unchecked.
 */
namespace Cutana
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    class frmCutlistInfo : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        /// <summary>
        /// Load and FormClosing are subscribed here. The control-level handlers are attached later,
        /// when InitializeComponent assigns each control through its property setter.
        /// </summary>
        public frmCutlistInfo()
        {
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.frmCutlistInfo_FormClosing);
            this.Load += new global::System.EventHandler(this.frmCutlistInfo_Load);
            // Every property setter that attaches a handler runs inside this call, so no Click,
            // CheckedChanged or LostFocus handler exists before it.
            InitializeComponent();
        }

        /// <summary>
        /// The try/finally makes base.Dispose run even if disposing the container throws.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Child components are released only on the explicit Dispose path, where disposing
                // is true.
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
        /// Builds and lays out all controls between SuspendLayout and ResumeLayout. The six rating
        /// strings added here are only a design-time list, because Load clears Items and refills
        /// them from Functions.getCutlistRatingTexts.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmCutlistInfo));
            this.Label1 = new global::System.Windows.Forms.Label();
            this.cbbRating = new global::System.Windows.Forms.ComboBox();
            this.GroupBox1 = new global::System.Windows.Forms.GroupBox();
            this.txtOtherError = new global::System.Windows.Forms.TextBox();
            this.chkOtherError = new global::System.Windows.Forms.CheckBox();
            this.chkMissingAudioTrack = new global::System.Windows.Forms.CheckBox();
            this.chkMissingVideoTrack = new global::System.Windows.Forms.CheckBox();
            this.chkMissingEnding = new global::System.Windows.Forms.CheckBox();
            this.chkMissingBeginning = new global::System.Windows.Forms.CheckBox();
            this.txtActualContent = new global::System.Windows.Forms.TextBox();
            this.chkEPGError = new global::System.Windows.Forms.CheckBox();
            this.GroupBox2 = new global::System.Windows.Forms.GroupBox();
            this.txtUserComment = new global::System.Windows.Forms.TextBox();
            this.Label3 = new global::System.Windows.Forms.Label();
            this.txtSuggestedMovieName = new global::System.Windows.Forms.TextBox();
            this.Label2 = new global::System.Windows.Forms.Label();
            this.lblUserName = new global::System.Windows.Forms.Label();
            this.btnOK = new global::System.Windows.Forms.Button();
            this.btnCancel = new global::System.Windows.Forms.Button();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new global::System.Drawing.Point(12, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new global::System.Drawing.Size(41, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Rating:";
            //
            //cbbRating
            //
            this.cbbRating.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRating.FormattingEnabled = true;
            this.cbbRating.Items.AddRange(new object[] {
			"0 - Test, do not use, or dummy cutlist to save only information about the movie (see below)",
			"1 - I trimmed beginning and end, but there may be one or more commercials still in the movie",
			"2 - All commercials cut out, but i did the cutting very roughly (+/- 5 sec.)",
			"3 - I did the cutting fairly accurate (+/- 1 sec.)",
			"4 - I did the cutting very accurate (to frame)",
			"5 - ... and I removed duplicate scenes if necessary"});
            this.cbbRating.Location = new global::System.Drawing.Point(59, 12);
            this.cbbRating.Name = "cbbRating";
            this.cbbRating.Size = new global::System.Drawing.Size(465, 21);
            this.cbbRating.TabIndex = 1;
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.txtOtherError);
            this.GroupBox1.Controls.Add(this.chkOtherError);
            this.GroupBox1.Controls.Add(this.chkMissingAudioTrack);
            this.GroupBox1.Controls.Add(this.chkMissingVideoTrack);
            this.GroupBox1.Controls.Add(this.chkMissingEnding);
            this.GroupBox1.Controls.Add(this.chkMissingBeginning);
            this.GroupBox1.Controls.Add(this.txtActualContent);
            this.GroupBox1.Controls.Add(this.chkEPGError);
            this.GroupBox1.Location = new global::System.Drawing.Point(12, 39);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new global::System.Drawing.Size(511, 213);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Infos about the movie";
            //
            //txtOtherError
            //
            this.txtOtherError.Location = new global::System.Drawing.Point(7, 184);
            this.txtOtherError.Name = "txtOtherError";
            this.txtOtherError.Size = new global::System.Drawing.Size(498, 20);
            this.txtOtherError.TabIndex = 7;
            //
            //chkOtherError
            //
            this.chkOtherError.AutoSize = true;
            this.chkOtherError.Location = new global::System.Drawing.Point(7, 161);
            this.chkOtherError.Name = "chkOtherError";
            this.chkOtherError.Size = new global::System.Drawing.Size(80, 17);
            this.chkOtherError.TabIndex = 6;
            this.chkOtherError.Text = "Other Error:";
            this.chkOtherError.UseVisualStyleBackColor = true;
            //
            //chkMissingAudioTrack
            //
            this.chkMissingAudioTrack.AutoSize = true;
            this.chkMissingAudioTrack.Location = new global::System.Drawing.Point(7, 138);
            this.chkMissingAudioTrack.Name = "chkMissingAudioTrack";
            this.chkMissingAudioTrack.Size = new global::System.Drawing.Size(118, 17);
            this.chkMissingAudioTrack.TabIndex = 5;
            this.chkMissingAudioTrack.Text = "Missing Audio track";
            this.chkMissingAudioTrack.UseVisualStyleBackColor = true;
            //
            //chkMissingVideoTrack
            //
            this.chkMissingVideoTrack.AutoSize = true;
            this.chkMissingVideoTrack.Location = new global::System.Drawing.Point(7, 115);
            this.chkMissingVideoTrack.Name = "chkMissingVideoTrack";
            this.chkMissingVideoTrack.Size = new global::System.Drawing.Size(118, 17);
            this.chkMissingVideoTrack.TabIndex = 4;
            this.chkMissingVideoTrack.Text = "Missing Video track";
            this.chkMissingVideoTrack.UseVisualStyleBackColor = true;
            //
            //chkMissingEnding
            //
            this.chkMissingEnding.AutoSize = true;
            this.chkMissingEnding.Location = new global::System.Drawing.Point(7, 92);
            this.chkMissingEnding.Name = "chkMissingEnding";
            this.chkMissingEnding.Size = new global::System.Drawing.Size(97, 17);
            this.chkMissingEnding.TabIndex = 3;
            this.chkMissingEnding.Text = "Missing Ending";
            this.chkMissingEnding.UseVisualStyleBackColor = true;
            //
            //chkMissingBeginning
            //
            this.chkMissingBeginning.AutoSize = true;
            this.chkMissingBeginning.Location = new global::System.Drawing.Point(7, 69);
            this.chkMissingBeginning.Name = "chkMissingBeginning";
            this.chkMissingBeginning.Size = new global::System.Drawing.Size(111, 17);
            this.chkMissingBeginning.TabIndex = 2;
            this.chkMissingBeginning.Text = "Missing Beginning";
            this.chkMissingBeginning.UseVisualStyleBackColor = true;
            //
            //txtActualContent
            //
            this.txtActualContent.Location = new global::System.Drawing.Point(7, 43);
            this.txtActualContent.Name = "txtActualContent";
            this.txtActualContent.Size = new global::System.Drawing.Size(498, 20);
            this.txtActualContent.TabIndex = 1;
            //
            //chkEPGError
            //
            this.chkEPGError.AutoSize = true;
            this.chkEPGError.Location = new global::System.Drawing.Point(7, 20);
            this.chkEPGError.Name = "chkEPGError";
            this.chkEPGError.Size = new global::System.Drawing.Size(390, 17);
            this.chkEPGError.TabIndex = 0;
            this.chkEPGError.Text = "Wrong content, EPG error (filename does not match content). Actual content:";
            this.chkEPGError.UseVisualStyleBackColor = true;
            //
            //GroupBox2
            //
            this.GroupBox2.Controls.Add(this.txtUserComment);
            this.GroupBox2.Controls.Add(this.Label3);
            this.GroupBox2.Controls.Add(this.txtSuggestedMovieName);
            this.GroupBox2.Controls.Add(this.Label2);
            this.GroupBox2.Location = new global::System.Drawing.Point(12, 258);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new global::System.Drawing.Size(511, 112);
            this.GroupBox2.TabIndex = 3;
            this.GroupBox2.TabStop = false;
            //
            //txtUserComment
            //
            this.txtUserComment.Location = new global::System.Drawing.Point(10, 80);
            this.txtUserComment.Name = "txtUserComment";
            this.txtUserComment.Size = new global::System.Drawing.Size(494, 20);
            this.txtUserComment.TabIndex = 4;
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Location = new global::System.Drawing.Point(10, 64);
            this.Label3.Name = "Label3";
            this.Label3.Size = new global::System.Drawing.Size(79, 13);
            this.Label3.TabIndex = 3;
            this.Label3.Text = "User Comment:";
            //
            //txtSuggestedMovieName
            //
            this.txtSuggestedMovieName.Location = new global::System.Drawing.Point(10, 37);
            this.txtSuggestedMovieName.Name = "txtSuggestedMovieName";
            this.txtSuggestedMovieName.Size = new global::System.Drawing.Size(494, 20);
            this.txtSuggestedMovieName.TabIndex = 1;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new global::System.Drawing.Point(7, 20);
            this.Label2.Name = "Label2";
            this.Label2.Size = new global::System.Drawing.Size(228, 13);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Suggested movie file name (without extension):";
            //
            //lblUserName
            //
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new global::System.Drawing.Point(22, 381);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new global::System.Drawing.Size(100, 13);
            this.lblUserName.TabIndex = 5;
            this.lblUserName.Text = "Cutlist by Username";
            //
            //btnOK
            //
            this.btnOK.Location = new global::System.Drawing.Point(360, 376);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new global::System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            //btnCancel
            //
            this.btnCancel.Location = new global::System.Drawing.Point(441, 376);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            //frmCutlistInfo
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(540, 407);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.cbbRating);
            this.Controls.Add(this.Label1);
            this.Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frmCutlistInfo";
            this.Text = "Cutlist Info";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Each control is kept in a private backing field behind an internal virtual property.
        /// MethodImplOptions.Synchronized makes the setter lock on this form instance while it
        /// runs.
        /// </summary>
        internal virtual global::System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }
        private global::System.Windows.Forms.Label _Label1;
        /// <summary>
        /// The combo box uses DropDownList style, so its Text can only take the value of an
        /// existing item. Load therefore selects a rating by assigning the text of Items[index].
        /// </summary>
        internal virtual global::System.Windows.Forms.ComboBox cbbRating
        {
            get
            {
                return _cbbRating;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _cbbRating = value;
            }
        }
        private global::System.Windows.Forms.ComboBox _cbbRating;
        internal virtual global::System.Windows.Forms.GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }
        private global::System.Windows.Forms.GroupBox _GroupBox1;
        internal virtual global::System.Windows.Forms.TextBox txtOtherError
        {
            get
            {
                return _txtOtherError;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A new delegate is built on each set, but delegates with the same target and
                // method compare equal. The -= therefore removes the handler added by the previous
                // assignment, and reassigning never leaves a handler on the old control or a
                // duplicate on the new one.
                global::System.EventHandler value_LostFocus = new global::System.EventHandler(this.txtOtherError_LostFocus);
                // On the first assignment, from InitializeComponent, the field is still null, so
                // there is nothing to detach.
                if (_txtOtherError != null)
                {
                    _txtOtherError.LostFocus -= value_LostFocus;
                }
                _txtOtherError = value;
                if (_txtOtherError != null)
                {
                    _txtOtherError.LostFocus += value_LostFocus;
                }
            }
        }
        private global::System.Windows.Forms.TextBox _txtOtherError;
        internal virtual global::System.Windows.Forms.CheckBox chkOtherError
        {
            get
            {
                return _chkOtherError;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Same detach-then-attach pattern as above, here for CheckedChanged, which drives
                // the highlight and clear logic in chkOtherError_CheckedChanged.
                global::System.EventHandler value_CheckedChanged = new global::System.EventHandler(this.chkOtherError_CheckedChanged);
                if (_chkOtherError != null)
                {
                    _chkOtherError.CheckedChanged -= value_CheckedChanged;
                }
                _chkOtherError = value;
                if (_chkOtherError != null)
                {
                    _chkOtherError.CheckedChanged += value_CheckedChanged;
                }
            }
        }
        private global::System.Windows.Forms.CheckBox _chkOtherError;
        internal virtual global::System.Windows.Forms.CheckBox chkMissingAudioTrack
        {
            get
            {
                return _chkMissingAudioTrack;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkMissingAudioTrack = value;
            }
        }
        private global::System.Windows.Forms.CheckBox _chkMissingAudioTrack;
        internal virtual global::System.Windows.Forms.CheckBox chkMissingVideoTrack
        {
            get
            {
                return _chkMissingVideoTrack;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkMissingVideoTrack = value;
            }
        }
        private global::System.Windows.Forms.CheckBox _chkMissingVideoTrack;
        internal virtual global::System.Windows.Forms.CheckBox chkMissingEnding
        {
            get
            {
                return _chkMissingEnding;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkMissingEnding = value;
            }
        }
        private global::System.Windows.Forms.CheckBox _chkMissingEnding;
        internal virtual global::System.Windows.Forms.CheckBox chkMissingBeginning
        {
            get
            {
                return _chkMissingBeginning;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkMissingBeginning = value;
            }
        }
        private global::System.Windows.Forms.CheckBox _chkMissingBeginning;
        internal virtual global::System.Windows.Forms.TextBox txtActualContent
        {
            get
            {
                return _txtActualContent;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // LostFocus on this box restores its normal colours once the user leaves it,
                // through txtActualContent_LostFocus.
                global::System.EventHandler value_LostFocus = new global::System.EventHandler(this.txtActualContent_LostFocus);
                if (_txtActualContent != null)
                {
                    _txtActualContent.LostFocus -= value_LostFocus;
                }
                _txtActualContent = value;
                if (_txtActualContent != null)
                {
                    _txtActualContent.LostFocus += value_LostFocus;
                }
            }
        }
        private global::System.Windows.Forms.TextBox _txtActualContent;
        internal virtual global::System.Windows.Forms.CheckBox chkEPGError
        {
            get
            {
                return _chkEPGError;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // CheckedChanged fires both for user clicks and for the Checked assignments made
                // in Load.
                global::System.EventHandler value_CheckedChanged = new global::System.EventHandler(this.chkEPGError_CheckedChanged);
                if (_chkEPGError != null)
                {
                    _chkEPGError.CheckedChanged -= value_CheckedChanged;
                }
                _chkEPGError = value;
                if (_chkEPGError != null)
                {
                    _chkEPGError.CheckedChanged += value_CheckedChanged;
                }
            }
        }
        private global::System.Windows.Forms.CheckBox _chkEPGError;
        internal virtual global::System.Windows.Forms.GroupBox GroupBox2
        {
            get
            {
                return _GroupBox2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }
        private global::System.Windows.Forms.GroupBox _GroupBox2;
        internal virtual global::System.Windows.Forms.TextBox txtUserComment
        {
            get
            {
                return _txtUserComment;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtUserComment = value;
            }
        }
        private global::System.Windows.Forms.TextBox _txtUserComment;
        internal virtual global::System.Windows.Forms.Label Label3
        {
            get
            {
                return _Label3;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }
        private global::System.Windows.Forms.Label _Label3;
        internal virtual global::System.Windows.Forms.TextBox txtSuggestedMovieName
        {
            get
            {
                return _txtSuggestedMovieName;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtSuggestedMovieName = value;
            }
        }
        private global::System.Windows.Forms.TextBox _txtSuggestedMovieName;
        internal virtual global::System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }
        private global::System.Windows.Forms.Label _Label2;
        internal virtual global::System.Windows.Forms.Label lblUserName
        {
            get
            {
                return _lblUserName;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblUserName = value;
            }
        }
        private global::System.Windows.Forms.Label _lblUserName;
        internal virtual global::System.Windows.Forms.Button btnOK
        {
            get
            {
                return _btnOK;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The button is also the form's AcceptButton, so Enter raises this same Click
                // handler.
                global::System.EventHandler value_Click = new global::System.EventHandler(this.btnOK_Click);
                if (_btnOK != null)
                {
                    _btnOK.Click -= value_Click;
                }
                _btnOK = value;
                if (_btnOK != null)
                {
                    _btnOK.Click += value_Click;
                }
            }
        }
        private global::System.Windows.Forms.Button _btnOK;
        internal virtual global::System.Windows.Forms.Button btnCancel
        {
            get
            {
                return _btnCancel;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Detach-then-attach for the Cancel button's Click handler.
                global::System.EventHandler value_Click = new global::System.EventHandler(this.btnCancel_Click);
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= value_Click;
                }
                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += value_Click;
                }
            }
        }
        private global::System.Windows.Forms.Button _btnCancel;

        /// <summary>
        /// The form is hidden rather than closed here, so the instance and its control values
        /// remain available to the code that showed it.
        /// </summary>
        private void btnOK_Click(object sender, global::System.EventArgs e)
        {
            DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.Hide();
        }

        private void btnCancel_Click(object sender, global::System.EventArgs e)
        {
            // Cancel is set explicitly, so the caller can tell this path apart from the Abort that
            // FormClosing assigns.
            DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// Closing by the title bar or Alt+F4 reports Abort, which lets the caller tell it apart
        /// from the Cancel button. Under Mono setting DialogResult in a modal dialog raises
        /// FormClosing as UserClosing too, so the OK result is kept.
        /// </summary>
        private void frmCutlistInfo_FormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
        {
            // Trace: closing by the title bar with DialogResult still None gives UserClosing, so
            // the result becomes Abort. After OK the result is OK, and the second test keeps it.
            // Closes for any other CloseReason leave DialogResult unchanged.
            if (e.CloseReason == global::System.Windows.Forms.CloseReason.UserClosing && DialogResult != global::System.Windows.Forms.DialogResult.OK)
            {
                DialogResult = global::System.Windows.Forms.DialogResult.Abort;
            }
        }

        /// <summary>
        /// Runs in a fixed order: position the form, fill the ratings, read the user name, load
        /// from the cutlist file or fall back to defaults, then fill the suggested name and the
        /// comment if they are still empty.
        /// </summary>
        private void frmCutlistInfo_Load(object sender, global::System.EventArgs e)
        {
            // Centres horizontally in double arithmetic, then rounds. Example: main Left 100, main
            // Width 801, this Width 556 gives 100 + (400.5 - 278) = 222.5, and Convert.ToInt32
            // rounds half to even, giving 222.
            this.Left = global::System.Convert.ToInt32(global::Cutana.My.MyProject.Forms.frmMain.Left + (global::Cutana.My.MyProject.Forms.frmMain.Width / 2d - this.Width / 2d));
            // Same centring vertically, using the main form's Top and Height.
            this.Top = global::System.Convert.ToInt32(global::Cutana.My.MyProject.Forms.frmMain.Top + (global::Cutana.My.MyProject.Forms.frmMain.Height / 2d - this.Height / 2d));

            // Item positions matter: the index of each text is the numeric rating that is read at
            // 639 and picked at 716.
            this.cbbRating.Items.Clear();
            global::System.Collections.Generic.List<string> CutlistRatingTexts = Functions.getCutlistRatingTexts();
            int loopTo = CutlistRatingTexts.Count - 1;
            for (int i = 0; i <= loopTo; i++)
                this.cbbRating.Items.Add(CutlistRatingTexts[i]);

            // An empty string is passed as the fallback, and the empty-name cases below blank the
            // label.
            string UserName = Functions.Settings.getValue("config/Settings/Username", "");

            DirectShow CurrentVideo = global::Cutana.My.MyProject.Forms.frmMain.Video;
            // The file values are loaded only when the video reports a cutlist and that path
            // exists on disk. Otherwise the profile-only branch below runs.
            if (CurrentVideo.HasCutlist && global::System.IO.File.Exists(CurrentVideo.Cutlist.Path))
            {
                // CompareString with false is a case-sensitive binary comparison, so an author "X"
                // and a user name "x" count as different people.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Functions.IniFile.WertLesen("Info", "Author", "", CurrentVideo.Cutlist.Path, 1024), UserName, false) != 0)
                {
                    string CutlistAuthor = Functions.IniFile.WertLesen("Info", "Author", "", CurrentVideo.Cutlist.Path, 1024);
                    // The author value is read from the file a second time, and the label tells
                    // the user that saving will put their own name in its place.
                    this.lblUserName.Text = "Cutlist by " + CutlistAuthor + " (will be replaced by your Username)";
                    // The comment gets a prefix only when an author is present. With an empty
                    // author that differs from the user name, the label shows "Cutlist by "
                    // followed by the notice, and the comment is left as it is.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(CutlistAuthor, string.Empty, false) != 0)
                    {
                        // save the UserComment of the joined cutlists and insert a start like "template from XXX"
                        this.txtUserComment.Text = Functions.IniFile.WertLesen("Info", "UserComment", "", CurrentVideo.Cutlist.Path, 1024);
                        // Example with author "X": an empty stored comment becomes "Vorlage von X,
                        // Geschnitten mit Cutana", and a stored comment "gut" becomes "Vorlage von
                        // X, gut".
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.txtUserComment.Text, string.Empty, false) == 0)
                        {
                            this.txtUserComment.Text = "Vorlage von " + CutlistAuthor + ", Geschnitten mit Cutana";
                        }
                        else
                        {
                            this.txtUserComment.Text = "Vorlage von " + CutlistAuthor + ", " + this.txtUserComment.Text;
                        }
                    }
                }
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(UserName, string.Empty, false) == 0)
                {
                    // Here the author equals the user name. When both are empty, the label is
                    // blanked instead of showing "Cutlist by " with no name.
                    this.lblUserName.Text = string.Empty;
                }
                else
                {
                    this.lblUserName.Text = "Cutlist by " + UserName;
                }

                // The stored rating defaults to "0" when the key is absent. A text that
                // Conversions.ToByte cannot parse throws, and a value of Items.Count or more makes
                // the Items lookup on the next line throw ArgumentOutOfRangeException. Example:
                // "3" selects the fourth rating text.
                byte RatingByAuthor = Microsoft.VisualBasic.CompilerServices.Conversions.ToByte(Functions.IniFile.WertLesen("Info", "RatingByAuthor", "0", CurrentVideo.Cutlist.Path, 1024));
                this.cbbRating.Text = this.cbbRating.Items[RatingByAuthor].ToString();

                string strEPGError = Functions.IniFile.WertLesen("Info", "EPGError", "0", CurrentVideo.Cutlist.Path, 1024);
                // Each flag follows the same rule: "0" unchecks, "1" checks, and any other stored
                // text leaves the checkbox as InitializeComponent set it. Setting Checked to true
                // raises CheckedChanged, which highlights and selects the matching text box.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strEPGError, "0", false) == 0)
                {
                    this.chkEPGError.Checked = false;
                }
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strEPGError, "1", false) == 0)
                {
                    this.chkEPGError.Checked = true;
                }

                // The content text is written after the EPG flag has been applied, so the
                // highlight from the checkbox handler applies to the text loaded here.
                this.txtActualContent.Text = Functions.IniFile.WertLesen("Info", "ActualContent", "", CurrentVideo.Cutlist.Path, 1024);
                // Missing beginning flag, with the same "0"/"1" mapping and "0" as the default.
                string strMissingBeginning = Functions.IniFile.WertLesen("Info", "MissingBeginning", "0", CurrentVideo.Cutlist.Path, 1024);
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strMissingBeginning, "0", false) == 0)
                {
                    this.chkMissingBeginning.Checked = false;
                }
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strMissingBeginning, "1", false) == 0)
                {
                    this.chkMissingBeginning.Checked = true;
                }

                // Missing ending flag, with the same mapping.
                string strMissingEnding = Functions.IniFile.WertLesen("Info", "MissingEnding", "0", CurrentVideo.Cutlist.Path, 1024);
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strMissingEnding, "0", false) == 0)
                {
                    this.chkMissingEnding.Checked = false;
                }
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strMissingEnding, "1", false) == 0)
                {
                    this.chkMissingEnding.Checked = true;
                }

                // The key is named MissingVideo, but it maps onto the checkbox
                // chkMissingVideoTrack.
                string strMissingVideo = Functions.IniFile.WertLesen("Info", "MissingVideo", "0", CurrentVideo.Cutlist.Path, 1024);
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strMissingVideo, "0", false) == 0)
                {
                    this.chkMissingVideoTrack.Checked = false;
                }
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strMissingVideo, "1", false) == 0)
                {
                    this.chkMissingVideoTrack.Checked = true;
                }

                // The key is named MissingAudio, but it maps onto the checkbox
                // chkMissingAudioTrack.
                string strMissingAudio = Functions.IniFile.WertLesen("Info", "MissingAudio", "0", CurrentVideo.Cutlist.Path, 1024);
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strMissingAudio, "0", false) == 0)
                {
                    this.chkMissingAudioTrack.Checked = false;
                }
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strMissingAudio, "1", false) == 0)
                {
                    this.chkMissingAudioTrack.Checked = true;
                }

                // If this flag is "1", chkOtherError_CheckedChanged runs before the description is
                // filled in on the following lines.
                string strOtherError = Functions.IniFile.WertLesen("Info", "OtherError", "0", CurrentVideo.Cutlist.Path, 1024);
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strOtherError, "0", false) == 0)
                {
                    this.chkOtherError.Checked = false;
                }
                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strOtherError, "1", false) == 0)
                {
                    this.chkOtherError.Checked = true;
                }

                // Free-text fields default to empty when their keys are absent, which lets the
                // fallbacks after this block fill them in.
                this.txtOtherError.Text = Functions.IniFile.WertLesen("Info", "OtherErrorDescription", "", CurrentVideo.Cutlist.Path, 1024);
                this.txtSuggestedMovieName.Text = Functions.IniFile.WertLesen("Info", "SuggestedMovieName", "", CurrentVideo.Cutlist.Path, 1024);
            }
            else // Es ist keine vorhanden, daher wird der Username aus dem Profil geholt
            {
                // No usable cutlist file, so the label is taken from the settings name alone, and
                // is blank when that name is empty.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(UserName, string.Empty, false) == 0)
                {
                    this.lblUserName.Text = string.Empty;
                }
                else
                {
                    this.lblUserName.Text = "Cutlist by " + UserName;
                }

                // Selects the last rating text, which is the highest index. With six rating texts,
                // that is Items[5].
                this.cbbRating.Text = this.cbbRating.Items[this.cbbRating.Items.Count - 1].ToString();
            }

            // New* Suggested movie file name
            OTRFile CurrentOTRFile = global::Cutana.My.MyProject.Forms.frmMain.OTRFile;
            string tempNewName = global::Cutana.My.MyProject.Forms.frmMain.txtRenameAfterCutting.Text;
            // The rename text is copied only when four things hold: no suggested name was loaded,
            // the rename box is not empty, an OTR file is loaded, and the rename text differs from
            // that file's own name. Example: with path ".../show.avi", a rename text of "show.avi"
            // is skipped, while "Show S01E01" is copied.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.txtSuggestedMovieName.Text, string.Empty, false) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(tempNewName, string.Empty, false) != 0 && CurrentOTRFile != null && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(tempNewName, global::System.IO.Path.GetFileName(CurrentOTRFile.Path), false) != 0)
            {
                this.txtSuggestedMovieName.Text = global::Cutana.My.MyProject.Forms.frmMain.txtRenameAfterCutting.Text;
            }

            // This default applies in both branches, for example when the author equals the user
            // and no comment is stored, or when there is no cutlist at all.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.txtUserComment.Text, string.Empty, false) == 0)
            {
                this.txtUserComment.Text = "Geschnitten mit Cutana";
            }
        }

        /// <summary>
        /// Checking the box highlights the actual-content box in system highlight colours with
        /// white text and moves focus into it. Unchecking erases the typed content and restores the
        /// normal colours, so an unchecked flag never keeps stale content.
        /// </summary>
        private void chkEPGError_CheckedChanged(object sender, global::System.EventArgs e)
        {
            if (this.chkEPGError.Checked)
            {
                // The highlight lasts only until txtActualContent_LostFocus restores the window
                // colours, even while the box stays checked.
                this.txtActualContent.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Highlight);
                this.txtActualContent.ForeColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
                this.txtActualContent.Select();
            }
            else
            {
                this.txtActualContent.Text = string.Empty;
                this.txtActualContent.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Window);
                this.txtActualContent.ForeColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.WindowText);
            }
        }

        /// <summary>
        /// The colours are reset no matter what state the checkbox is in, so the highlight marks
        /// only the moment the box was entered through the checkbox.
        /// </summary>
        private void txtActualContent_LostFocus(object sender, global::System.EventArgs e)
        {
            this.txtActualContent.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Window);
            this.txtActualContent.ForeColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.WindowText);
        }

        /// <summary>
        /// Mirrors chkEPGError_CheckedChanged for the other-error flag: checking highlights and
        /// focuses the description box, and unchecking clears its text.
        /// </summary>
        private void chkOtherError_CheckedChanged(object sender, global::System.EventArgs e)
        {
            if (this.chkOtherError.Checked)
            {
                this.txtOtherError.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Highlight);
                this.txtOtherError.ForeColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
                this.txtOtherError.Select();
            }
            else
            {
                // Clearing the text here means that unchecking the flag also discards the
                // description loaded from OtherErrorDescription.
                this.txtOtherError.Text = string.Empty;
                this.txtOtherError.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Window);
                this.txtOtherError.ForeColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.WindowText);
            }
        }

        /// <summary>
        /// Resets the description box to the normal window colours whenever it loses focus,
        /// whatever the state of chkOtherError.
        /// </summary>
        private void txtOtherError_LostFocus(object sender, global::System.EventArgs e)
        {
            this.txtOtherError.BackColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.Window);
            this.txtOtherError.ForeColor = global::System.Drawing.Color.FromKnownColor(global::System.Drawing.KnownColor.WindowText);
        }
    }
}
