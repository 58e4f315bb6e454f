/*
 * Shows search results for TV shows and movies in a grid and lets the user pick one, handing the
 * pick back to the caller. The caller passes a search through SetSearchResult, which raises the
 * private dataChanged event so updateView refills the search box and grid at once. A new search,
 * from the button or Enter in the text box, queries TV shows and movies for the typed text, merges
 * both into one search and sets it the same way. OK, a double-click or Enter in the grid matches
 * the selected row's hidden id against the current results, stores the match for GetSelectedResult
 * and closes. Window position and size are loaded from settings on Load and saved on FormClosing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Cutana.My;


namespace Cutana.Errors
{
    /// <summary>
    /// Cancel closes through CancelButton and DialogResult.Cancel without calling btnOk_Click, so
    /// the selected result keeps whatever value it had before.
    /// </summary>
    [DesignerGenerated()]
    public class TmdbResultChooserForm : Form
    {
        private IContainer components;
        private Label _Label1;
        private Button _btnOk;
        private Button _btnCancel;
        private DataGridView _dgvNames;
        private TextBox _txtSearch;
        private Button _btnSearch;
        private DataGridViewTextBoxColumn _id;
        private DataGridViewTextBoxColumn _tvShow;
        private DataGridViewLinkColumn _link;
        private Cutana.TmdbSearch _searchResult;
        private Cutana.TmdbSearchResult _selectedResult;
        /// <summary>
        /// Backing delegate for the private dataChanged event; SetSearchResult invokes it, and the
        /// constructor subscribes updateView to it.
        /// </summary>
        private dataChangedEventHandler dataChangedEvent;

        public TmdbResultChooserForm()
        {
            // These subscriptions come before InitializeComponent, and the control events are
            // wired by the property setters when InitializeComponent assigns each control.
            Load += frmTmdbResultChooser_Load;
            FormClosing += frmTmdbResultChooser_FormClosing;
            dataChanged += updateView;
            // Until SetSearchResult is called, the search is null, so a search must be set or run
            // before OK can match a selected row.
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // components throws.
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The grid is read-only and allows only one full-row selection. The id column is hidden
        /// but holds the value btnOk_Click matches on, and the link column is third, at index 2,
        /// which dgvNames_CellContentClick relies on. StartPosition is Manual so the Top and Left
        /// set in Load are not overridden.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(TmdbResultChooserForm));
            Label1 = new Label();
            btnOk = new Button();
            btnCancel = new Button();
            dgvNames = new DataGridView();
            id = new DataGridViewTextBoxColumn();
            tvShow = new DataGridViewTextBoxColumn();
            link = new DataGridViewLinkColumn();
            txtSearch = new TextBox();
            btnSearch = new Button();
            ((ISupportInitialize)dgvNames).BeginInit();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            Label1.Location = new Point(12, 9);
            Label1.Name = "Label1";
            Label1.Size = new Size(560, 29);
            Label1.TabIndex = 0;
            Label1.Text = resources.GetString("Label1.Text");
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(416, 231);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(497, 231);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Abbrechen";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // dgvNames
            // 
            dgvNames.AllowUserToAddRows = false;
            dgvNames.AllowUserToDeleteRows = false;
            dgvNames.AllowUserToResizeRows = false;
            dgvNames.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            dgvNames.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvNames.BackgroundColor = Color.White;
            dgvNames.BorderStyle = BorderStyle.Fixed3D;
            dgvNames.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvNames.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvNames.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvNames.Columns.AddRange(new DataGridViewColumn[] { id, tvShow, link });
            dgvNames.Location = new Point(12, 67);
            dgvNames.MultiSelect = false;
            dgvNames.Name = "dgvNames";
            dgvNames.ReadOnly = true;
            dgvNames.RowHeadersVisible = false;
            dgvNames.RowTemplate.Height = 17;
            dgvNames.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvNames.Size = new Size(560, 153);
            dgvNames.TabIndex = 2;
            // 
            // id
            // 
            id.HeaderText = "ID";
            id.Name = "id";
            id.ReadOnly = true;
            id.Visible = false;
            // 
            // tvShow
            // 
            tvShow.HeaderText = "Sendung";
            tvShow.Name = "tvShow";
            tvShow.ReadOnly = true;
            // 
            // link
            // 
            link.HeaderText = "Link";
            link.Name = "link";
            link.ReadOnly = true;
            link.Resizable = DataGridViewTriState.True;
            link.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // txtSearch
            // 
            txtSearch.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            txtSearch.Location = new Point(12, 41);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new Size(479, 20);
            txtSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSearch.Location = new Point(497, 39);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new Size(75, 23);
            btnSearch.TabIndex = 1;
            btnSearch.Text = "Suchen";
            btnSearch.UseVisualStyleBackColor = true;
            // 
            // TmdbResultChooserForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(584, 261);
            Controls.Add(btnSearch);
            Controls.Add(txtSearch);
            Controls.Add(dgvNames);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(Label1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimizeBox = false;
            MinimumSize = new Size(600, 300);
            Name = "frmTmdbResultChooser";
            StartPosition = FormStartPosition.Manual;
            Text = "Sendung auswählen";
            ((ISupportInitialize)dgvNames).EndInit();
            ResumeLayout(false);
            PerformLayout();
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

        internal virtual Button btnOk
        {
            get
            {
                return _btnOk;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching from the old button before attaching to the new one means replacing
                // the control moves the Click subscription instead of doubling it; -= works
                // because delegates made from the same method compare equal.
                EventHandler handler = btnOk_Click;
                if (_btnOk != null)
                    _btnOk.Click -= handler;
                _btnOk = value;
                if (_btnOk != null)
                    _btnOk.Click += handler;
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
                _btnCancel = value;
            }
        }

        internal virtual DataGridView dgvNames
        {
            get
            {
                return _dgvNames;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same pattern as btnOk, applied to the three grid events the dialog handles.
                DataGridViewCellEventHandler handler = dgvNames_CellDoubleClick;
                DataGridViewCellEventHandler handler1 = dgvNames_CellContentClick;
                KeyEventHandler handler2 = dgvNames_KeyDown;
                if (_dgvNames != null)
                {
                    _dgvNames.CellDoubleClick -= handler;
                    _dgvNames.CellContentClick -= handler1;
                    _dgvNames.KeyDown -= handler2;
                }

                _dgvNames = value;
                if (_dgvNames != null)
                {
                    _dgvNames.CellDoubleClick += handler;
                    _dgvNames.CellContentClick += handler1;
                    _dgvNames.KeyDown += handler2;
                }
            }
        }

        internal virtual TextBox txtSearch
        {
            get
            {
                return _txtSearch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler handler = txtSearch_KeyUp;
                if (_txtSearch != null)
                    _txtSearch.KeyUp -= handler;
                _txtSearch = value;
                if (_txtSearch != null)
                    _txtSearch.KeyUp += handler;
            }
        }

        internal virtual Button btnSearch
        {
            get
            {
                return _btnSearch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = btnSearch_Click;
                if (_btnSearch != null)
                    _btnSearch.Click -= handler;
                _btnSearch = value;
                if (_btnSearch != null)
                    _btnSearch.Click += handler;
            }
        }

        internal virtual DataGridViewTextBoxColumn id
        {
            get
            {
                return _id;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _id = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn tvShow
        {
            get
            {
                return _tvShow;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _tvShow = value;
            }
        }

        internal virtual DataGridViewLinkColumn link
        {
            get
            {
                return _link;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _link = value;
            }
        }

        public Cutana.TmdbSearch GetSearchResult()
        {
            return _searchResult;
        }

        /// <summary>
        /// The value must not be null, because the event runs updateView straight away and it reads
        /// searchTerm and results from the search.
        /// </summary>
        public void SetSearchResult(Cutana.TmdbSearch value)
        {
            _searchResult = value;
            // Copying the delegate to a local keeps the null check and the call on the same
            // instance.
            var ev = dataChangedEvent;
            if (ev != null)
                ev();
        }

        public Cutana.TmdbSearchResult GetSelectedResult()
        {
            return _selectedResult;
        }

        /// <summary>
        /// Unlike SetSearchResult, this raises no event and does not change the grid.
        /// </summary>
        public void SetSelectedResult(Cutana.TmdbSearchResult value)
        {
            _selectedResult = value;
        }

        private event dataChangedEventHandler dataChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                dataChangedEvent = (dataChangedEventHandler)Delegate.Combine(dataChangedEvent, value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                dataChangedEvent = (dataChangedEventHandler)Delegate.Remove(dataChangedEvent, value);
            }
        }

        private void frmTmdbResultChooser_Load(object sender, EventArgs e)
        {
            // The fallback centres the form in the working area using its current size; for
            // example, a working area with Top 0 and Height 1040 and a form 300 high gives 0 + 520
            // - 150 = 370.
            Top = Cutana.Functions.Settings.getValue("config/TmdbChooserForm/Top", Convert.ToString((long)Math.Round(Cutana.My.MyProject.Computer.Screen.WorkingArea.Top + Cutana.My.MyProject.Computer.Screen.WorkingArea.Height / 2d - Height / 2d))).ToInteger();
            Left = Cutana.Functions.Settings.getValue("config/TmdbChooserForm/Left", Convert.ToString((long)Math.Round(Cutana.My.MyProject.Computer.Screen.WorkingArea.Left + Cutana.My.MyProject.Computer.Screen.WorkingArea.Width / 2d - Width / 2d))).ToInteger();
            // Without stored values, the form opens at its minimum size of 600 by 300.
            Height = Cutana.Functions.Settings.getValue("config/TmdbChooserForm/Height", Convert.ToString(MinimumSize.Height)).ToInteger();
            Width = Cutana.Functions.Settings.getValue("config/TmdbChooserForm/Width", Convert.ToString(MinimumSize.Width)).ToInteger();
            // A stored position below the working area, for example after a screen change, is
            // moved up so the bottom edge sits at the bottom of the working area.
            if (Top > Cutana.My.MyProject.Computer.Screen.WorkingArea.Bottom)
            {
                Top = Cutana.My.MyProject.Computer.Screen.WorkingArea.Bottom - Height;
            }

            if (Top < Cutana.My.MyProject.Computer.Screen.WorkingArea.Top)
            {
                Top = Cutana.My.MyProject.Computer.Screen.WorkingArea.Top;
            }

            // If less than 20 pixels would stay visible on the left, the form snaps to x = 0; with
            // a width of 600 the limit is -580.
            if (Left < -1 * Width + 20)
            {
                Left = 0;
            }

            // A left edge within 20 pixels of the right edge of the working area, or beyond it, is
            // replaced by right-aligning the whole form.
            if (Left > Cutana.My.MyProject.Computer.Screen.WorkingArea.Right - 20)
            {
                Left = Cutana.My.MyProject.Computer.Screen.WorkingArea.Right - Width;
            }
        }

        private void frmTmdbResultChooser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved on every close, including Cancel, so the next Load restores this position.
            Cutana.Functions.Settings.SetValue("config/TmdbChooserForm/Top", Convert.ToString(Top));
            Cutana.Functions.Settings.SetValue("config/TmdbChooserForm/Left", Convert.ToString(Left));
            Cutana.Functions.Settings.SetValue("config/TmdbChooserForm/Height", Convert.ToString(Height));
            Cutana.Functions.Settings.SetValue("config/TmdbChooserForm/Width", Convert.ToString(Width));
        }

        private void updateView()
        {
            txtSearch.Text = GetSearchResult().searchTerm;
            // The grid is rebuilt from scratch on each change, so rows from an earlier search
            // never remain.
            dgvNames.Rows.Clear();
            foreach (var s in GetSearchResult().results)
            {
                dgvNames.Rows.Add();
                DataGridViewRow row = dgvNames.Rows[dgvNames.Rows.Count - 1];
                row.Cells["id"].Value = s.id;
                // Builds "name (year, countries, ": the name for type "tvshow", otherwise the
                // title, then the year of first_air_date or release_date by type, then origin
                // countries joined with "/". For a show "Foo" from 2010 in DE and AT this gives
                // "Foo (2010, DE/AT, ", which the next steps turn into "Foo (2010, DE/AT)".
                row.Cells["tvShow"].Value = (s.type == "tvshow" ? s.name : s.title) + " (" + (s.type == "tvshow" ? s.first_air_date == null ? "" : DateTime.Parse(Convert.ToString(s.first_air_date)).Year + ", " : "") + (s.type == "movie" ? s.release_date == null ? "" : DateTime.Parse(Convert.ToString(s.release_date)).Year + ", " : "") + (s.origin_country == null || s.origin_country.Count <= 0 ? "" : string.Join("/", s.origin_country.ToArray()) + ", ");
                string stripped = row.Cells["tvShow"].Value.ToString();
                // With no year and no countries the text ends in " (", and dropping two characters
                // leaves just the name.
                if (stripped.EndsWith("("))
                {
                    stripped = stripped.Substring(0, stripped.Length - 2);
                }

                if (stripped.EndsWith(", "))
                {
                    stripped = stripped.Substring(0, stripped.Length - 2);
                    stripped += ")";
                }

                row.Cells["tvShow"].Value = stripped;
                row.Cells["link"].Value = s.link;
            }

            // total_results is the sum from both searches, so this placeholder appears only when
            // neither found anything; its id 0 lets OK run without matching any result.
            if (GetSearchResult().total_results == 0)
            {
                dgvNames.Rows.Add();
                DataGridViewRow row = dgvNames.Rows[dgvNames.Rows.Count - 1];
                row.Cells["id"].Value = 0;
                row.Cells["tvShow"].Value = "Es wurden keine Sendungen gefunden...";
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                btnSearch.PerformClick();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The dialog returns OK even when no row is selected or no result matches the row. In
            // that case no result is selected, as on cancel, not the one chosen before.
            DialogResult = DialogResult.OK;
            SetSelectedResult(null);
            if (dgvNames.SelectedRows.Count > 0)
            {
                foreach (var tSearch in GetSearchResult().results)
                {
                    // Uses Visual Basic object comparison between the result's id and the boxed
                    // cell value instead of Equals, and the first match wins.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(tSearch.id, dgvNames.SelectedRows[0].Cells["id"].Value, false))
                    {
                        SetSelectedResult(tSearch);
                        break;
                    }
                }
            }

            // DialogResult is already OK, so a caller using ShowDialog gets OK back after the form
            // closes.
            Close();
        }

        private void dgvNames_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnOk.PerformClick();
        }

        private void dgvNames_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the grid confirms the current row, the same way a double-click does, before
            // the grid would move the selection to the next row.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                btnOk.PerformClick();
            }
        }

        private void dgvNames_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the third column, the link column, open anything; the cell's value is
            // handed to the shell as text.
            if (e.ColumnIndex == 2)
            {
                Functions.OpenWithShell(Convert.ToString(dgvNames.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Both queries use the same text, TV shows first and then movies.
            var tvShows = Cutana.Functions.getTmdbTvShows(txtSearch.Text);
            var movies = Cutana.Functions.getTmdbMovies(txtSearch.Text);
            // The TV show search object itself becomes the merged result: movie results are
            // appended to its list after the shows and their count is added to its total, so its
            // searchTerm is the one shown.
            Cutana.TmdbSearch result = tvShows;
            result.total_results += movies.total_results;
            foreach (var s in movies.results)
            {
                result.results.Add(s);
            }

            SetSearchResult(result);
        }

        /// <summary>
        /// Parameterless delegate for dataChanged; handlers read the new data through
        /// GetSearchResult.
        /// </summary>
        private delegate void dataChangedEventHandler();
    }
}
