using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Cutana
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    partial class frmCutlists : System.Windows.Forms.Form
    {
        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if ((disposing && components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("dgvCutlists")]
        private DataGridView _dgvCutlists;
        [AccessedThroughProperty("dtsCutlists")]
        private System.Data.DataSet _dtsCutlists;
        [AccessedThroughProperty("btnOK")]
        private Button _btnOK;
        [AccessedThroughProperty("btnCancel")]
        private Button _btnCancel;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("colCLID")]
        private DataGridViewTextBoxColumn _colCLID;
        [AccessedThroughProperty("colCLNumber")]
        private DataGridViewTextBoxColumn _colCLNumber;
        [AccessedThroughProperty("colCLName")]
        private DataGridViewTextBoxColumn _colCLName;
        [AccessedThroughProperty("colQuality")]
        private DataGridViewTextBoxColumn _colQuality;
        [AccessedThroughProperty("colCLUserRating")]
        private DataGridViewTextBoxColumn _colCLUserRating;
        [AccessedThroughProperty("colCLUserRatingCount")]
        private DataGridViewTextBoxColumn _colCLUserRatingCount;
        [AccessedThroughProperty("colCLAuthorRating")]
        private DataGridViewTextBoxColumn _colCLAuthorRating;
        [AccessedThroughProperty("colCLAuthor")]
        private DataGridViewTextBoxColumn _colCLAuthor;
        [AccessedThroughProperty("colCLComment")]
        private DataGridViewTextBoxColumn _colCLComment;
        [AccessedThroughProperty("colCLSuggestedName")]
        private DataGridViewTextBoxColumn _colCLSuggestedName;
        [AccessedThroughProperty("colCLDownloadCount")]
        private DataGridViewTextBoxColumn _colCLDownloadCount;

        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        //Sie kann mit dem Windows Form-Designer bearbeitet werden.
        //Bearbeiten Sie sie nicht mit dem Code-Editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCutlists));
            dgvCutlists = new DataGridView();
            dtsCutlists = new System.Data.DataSet();
            btnOK = new Button();
            btnCancel = new Button();
            Label1 = new Label();
            colCLID = new DataGridViewTextBoxColumn();
            colCLNumber = new DataGridViewTextBoxColumn();
            colCLName = new DataGridViewTextBoxColumn();
            colQuality = new DataGridViewTextBoxColumn();
            colCLUserRating = new DataGridViewTextBoxColumn();
            colCLUserRatingCount = new DataGridViewTextBoxColumn();
            colCLAuthorRating = new DataGridViewTextBoxColumn();
            colCLAuthor = new DataGridViewTextBoxColumn();
            colCLComment = new DataGridViewTextBoxColumn();
            colCLSuggestedName = new DataGridViewTextBoxColumn();
            colCLDownloadCount = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dgvCutlists).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtsCutlists).BeginInit();
            SuspendLayout();
            // 
            // dgvCutlists
            // 
            dgvCutlists.AllowUserToAddRows = false;
            dgvCutlists.AllowUserToDeleteRows = false;
            dgvCutlists.AllowUserToResizeRows = false;
            dgvCutlists.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right));
            dgvCutlists.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvCutlists.BackgroundColor = Color.White;
            dgvCutlists.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvCutlists.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvCutlists.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvCutlists.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvCutlists.Columns.AddRange(new DataGridViewColumn[] { colCLID, colCLNumber, colCLName, colQuality, colCLUserRating, colCLUserRatingCount, colCLAuthorRating, colCLAuthor, colCLComment, colCLSuggestedName, colCLDownloadCount });
            dgvCutlists.Location = new Point(8, 9);
            dgvCutlists.MultiSelect = false;
            dgvCutlists.Name = "dgvCutlists";
            dgvCutlists.ReadOnly = true;
            dgvCutlists.RowHeadersVisible = false;
            dgvCutlists.RowTemplate.Height = 18;
            dgvCutlists.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCutlists.Size = new Size(746, 150);
            dgvCutlists.TabIndex = 0;
            // 
            // dtsCutlists
            // 
            dtsCutlists.DataSetName = "NewDataSet";
            // 
            // btnOK
            // 
            btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnOK.Location = new Point(598, 165);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            btnCancel.Location = new Point(679, 165);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Abbrechen";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            Label1.AutoSize = true;
            Label1.ForeColor = System.Drawing.Color.Green;
            Label1.Location = new Point(5, 170);
            Label1.Name = "Label1";
            Label1.Size = new Size(586, 13);
            Label1.TabIndex = 3;
            Label1.Text = "Bitte geben Sie unter \"Menü -> Cutlist -> Cutlist Rating\" eine faire Bewertung ab, nachdem Sie die Cutlist verwendet haben!";
            // 
            // colCLID
            // 
            colCLID.HeaderText = "ID";
            colCLID.Name = "colCLID";
            colCLID.ReadOnly = true;
            colCLID.Visible = false;
            // 
            // colCLNumber
            // 
            colCLNumber.HeaderText = "#";
            colCLNumber.Name = "colCLNumber";
            colCLNumber.ReadOnly = true;
            // 
            // colCLName
            // 
            colCLName.HeaderText = "Name";
            colCLName.Name = "colCLName";
            colCLName.ReadOnly = true;
            // 
            // colQuality
            // 
            colQuality.HeaderText = "Quality";
            colQuality.Name = "colQuality";
            colQuality.ReadOnly = true;
            // 
            // colCLUserRating
            // 
            colCLUserRating.HeaderText = "User Rating";
            colCLUserRating.Name = "colCLUserRating";
            colCLUserRating.ReadOnly = true;
            // 
            // colCLUserRatingCount
            // 
            colCLUserRatingCount.HeaderText = "User #";
            colCLUserRatingCount.Name = "colCLUserRatingCount";
            colCLUserRatingCount.ReadOnly = true;
            // 
            // colCLAuthorRating
            // 
            colCLAuthorRating.HeaderText = "Auth. Rating";
            colCLAuthorRating.Name = "colCLAuthorRating";
            colCLAuthorRating.ReadOnly = true;
            // 
            // colCLAuthor
            // 
            colCLAuthor.HeaderText = "Author";
            colCLAuthor.Name = "colCLAuthor";
            colCLAuthor.ReadOnly = true;
            // 
            // colCLComment
            // 
            colCLComment.HeaderText = "Comment";
            colCLComment.Name = "colCLComment";
            colCLComment.ReadOnly = true;
            // 
            // colCLSuggestedName
            // 
            colCLSuggestedName.HeaderText = "Suggested Name";
            colCLSuggestedName.Name = "colCLSuggestedName";
            colCLSuggestedName.ReadOnly = true;
            // 
            // colCLDownloadCount
            // 
            colCLDownloadCount.HeaderText = "Downloads";
            colCLDownloadCount.Name = "colCLDownloadCount";
            colCLDownloadCount.ReadOnly = true;
            // 
            // frmCutlists
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(762, 195);
            Controls.Add(Label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(dgvCutlists);
            Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
            MinimumSize = new System.Drawing.Size(778, 233);
            Name = "frmCutlists";
            StartPosition = FormStartPosition.Manual;
            Text = "Cutlists";
            ((System.ComponentModel.ISupportInitialize)dgvCutlists).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtsCutlists).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        internal virtual DataGridView dgvCutlists
        {
            get
            {
                return _dgvCutlists;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DataGridViewCellEventHandler value1 = dgvCutlists_CellDoubleClick;
                if (_dgvCutlists != null)
                {
                    _dgvCutlists.CellDoubleClick -= value1;
                }

                _dgvCutlists = value;
                if (_dgvCutlists != null)
                {
                    _dgvCutlists.CellDoubleClick += value1;
                }
            }
        }

        internal virtual System.Data.DataSet dtsCutlists
        {
            get
            {
                return _dtsCutlists;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _dtsCutlists = value;
            }
        }

        internal virtual Button btnOK
        {
            get
            {
                return _btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnOK_Click;
                if (_btnOK != null)
                {
                    _btnOK.Click -= value1;
                }

                _btnOK = value;
                if (_btnOK != null)
                {
                    _btnOK.Click += value1;
                }
            }
        }

        internal virtual Button btnCancel
        {
            get
            {
                return _btnCancel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = btnCancel_Click;
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= value1;
                }

                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += value1;
                }
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLID
        {
            get
            {
                return _colCLID;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLID = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLNumber
        {
            get
            {
                return _colCLNumber;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLNumber = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLName
        {
            get
            {
                return _colCLName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLName = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colQuality
        {
            get
            {
                return _colQuality;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colQuality = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLUserRating
        {
            get
            {
                return _colCLUserRating;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLUserRating = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLUserRatingCount
        {
            get
            {
                return _colCLUserRatingCount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLUserRatingCount = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLAuthorRating
        {
            get
            {
                return _colCLAuthorRating;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLAuthorRating = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLAuthor
        {
            get
            {
                return _colCLAuthor;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLAuthor = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLComment
        {
            get
            {
                return _colCLComment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLComment = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLSuggestedName
        {
            get
            {
                return _colCLSuggestedName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLSuggestedName = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn colCLDownloadCount
        {
            get
            {
                return _colCLDownloadCount;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colCLDownloadCount = value;
            }
        }
    }
}
