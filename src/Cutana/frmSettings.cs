using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Cutana
{
    /// <summary>
    /// The settings dialog. Functions.loadSettingsWindow fills it once from settings.xml, and its
    /// controls are the live settings the program reads. OK writes every value back under the key
    /// it was read from and takes the key boxes into Functions.Key*; Cancel restores the values
    /// the dialog opened with.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    class frmSettings : Form
    {
        /// <summary>
        /// One converter turns a pressed key combination (KeyData, modifiers included) into box
        /// text and later turns that text back into Keys. Both directions go through it, so they
        /// always agree on the text format.
        /// </summary>
        private static KeysConverter KeyConv = new KeysConverter();
        /// <summary>
        /// Holds each control that maps to a settings key, in creation order. OpenedValues[i]
        /// belongs to Stored[i]. The colour labels are added with a null key, so they stay out of
        /// it.
        /// </summary>
        private readonly List<KeyValuePair<Control, string>> Stored = new List<KeyValuePair<Control, string>>();
        /// <summary>
        /// Stays null until the dialog has been shown once; FormClosing then has nothing to restore
        /// and returns early.
        /// </summary>
        private List<string> OpenedValues;
        /// <summary>
        /// Holds grabber, background and cut colours, in that order, as read back by FormClosing.
        /// </summary>
        private Color[] OpenedColors;
        /// <summary>
        /// Index i is the page for category row i.
        /// </summary>
        private Panel[] Pages;
        /// <summary>
        /// Vertical position of the next row on the page being built. Page resets it to 10, and Row
        /// adds 27 per control.
        /// </summary>
        private int NextY;
        /// <summary>
        /// Counts key boxes created so far; KeyBox derives each box's column and row from it.
        /// </summary>
        private int KeyCount;

        internal DataGridView dgvCategory;
        internal Panel pnlGeneral, pnlPath, pnlCodecs, pnlTrackbar, pnlKeyboard, pnlKeyboardTextboxes, pnlPostCut, pnlAdvanced;
        internal TextBox txtVDubPath, txtVDubModPath, txtOutputFolder, txtOriginaleFolder, txtCutlistFolder, txtCutlistURL, txtBatchFolder;
        internal TextBox txtFilenameExtension, txtMuxExtension, txtSeekerFrames, txtUsername, txtPostScriptPath;
        internal TextBox txtFramesOnClick, txtFramesOnArrowKey, txtFramesOnMousewheel, txtFramesOnMouseWheelWithCtrl, txtFramesOnMouseWheelWithCtrlAndShift, txtFramesOnMouseMove;
        internal TextBox txtKeyClickBackward, txtKeyClickForward, txtKeyArrowBackward, txtKeyArrowForward, txtKeyScrollBackward, txtKeyScrollForward;
        internal TextBox txtKeyScrollStrgBackward, txtKeyScrollStrgForward, txtKeyScrollStrgShiftBackward, txtKeyScrollStrgShiftForward, txtKeyMouseMoveBackward, txtKeyMouseMoveForward;
        internal TextBox txtKeyPlayPause, txtKeySeekerBackward, txtKeySeekerForward, txtKeySecondsBackward, txtKeySecondsForward, txtKeySetCurrentPosition, txtKeySetCurrentFrom, txtKeySetCurrentTo;
        internal TextBox txtKeySplitScreen, txtKeyPauseMusik, txtKeyCheckOnTheFly, txtKeyCut, txtKeyJumpCutForward, txtKeyJumpCutBackward, txtKeyJumpKeyframeForward, txtKeyJumpKeyframeBackward;
        internal TextBox txtKeyDownloadCutlist, txtKeyUploadCutlist, txtKeyRateCutlist, txtKeyCheckCuts, txtKeyCheckThisCut, txtKeyOpenVideo, txtKeyCloseVideo, txtKeyOpenCutlist;
        internal TextBox txtKeySaveCutlist, txtKeyCutInSingleClips, txtKeyAddCut, txtKeyDeleteCut, txtKeyReplaceCut, txtKeyCutlistInfo, txtKeyCloseWindow, txtKeySearchvideotitleOnline;
        internal CheckBox chkOrdnerstruktur, chkDateinamenerweiterung, chkUseSmartRendering, chkShowVDubMainWindow, chkShowVDubStatusWindow, chkShowVDubStatusWindowFast;
        internal CheckBox chkInvertMousewheel, chkRenameAfterCutting, chkPlaySound, chkShowCheckCutsAfterCutting, chkIndexing, chkOpenCutlistDownloadAfterOpenVideo;
        internal CheckBox chkJumpToFirstCutAfterCutlistDownload, chkSelectActiveCutInDgvCuts, chkAlwaysSaveChangesInCutlist, chkOverwriteCuttedVideo;
        internal RadioButton rdbFilenameExtensionAfter, rdbFilenameExtensionBefore, rdbCutlistSearchByName, rdbCutlistSearchByBytes;
        internal ComboBox cbbCodecAVIs, cbbCodecHQ_AVIs, cbbCodecHD_AVIs, cbbCodecHQ_Mp4, cbbCodecHD_Mp4, cbbCodecOther, cbbLanguage;
        internal ComboBox cbbPostCutMacroForSeries, cbbPostCutMacroForMovies;
        internal Label lblColorGrabber, lblColorBackground, lblColorCuts;
        internal Errors.FrameTrackBar trbSettings;
        internal Button btnOK, btnCancel;

        /// <summary>
        /// Handlers are attached after InitializeComponent because the controls only exist once it
        /// has run.
        /// </summary>
        public frmSettings()
        {
            InitializeComponent();
            dgvCategory.SelectionChanged += dgvCategory_SelectionChanged;
            chkOrdnerstruktur.CheckedChanged += chkOrdnerstruktur_CheckedChanged;
            chkDateinamenerweiterung.CheckedChanged += chkDateinamenerweiterung_CheckedChanged;
            lblColorGrabber.Click += lblColor_Click;
            lblColorBackground.Click += lblColor_Click;
            lblColorCuts.Click += lblColor_Click;
            btnOK.Click += btnOK_Click;
            FormClosing += frmSettings_FormClosing;
        }

        /// <summary>
        /// The order of calls here fixes each control's vertical position on its page and its index
        /// in Stored. Every Add* call after a Page() call lands on that page.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            Text = "Einstellungen";
            MinimumSize = new Size(820, 560);
            Size = MinimumSize;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Icon = My.Resources.Resources.AppIcon;

            dgvCategory = new DataGridView();
            dgvCategory.Location = new Point(12, 12);
            dgvCategory.Size = new Size(170, ClientSize.Height - 56);
            dgvCategory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvCategory.Columns.Add("colCategory", "Kategorie");
            dgvCategory.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvCategory.ColumnHeadersVisible = false;
            dgvCategory.RowHeadersVisible = false;
            dgvCategory.AllowUserToAddRows = false;
            dgvCategory.AllowUserToDeleteRows = false;
            dgvCategory.AllowUserToResizeRows = false;
            dgvCategory.ReadOnly = true;
            dgvCategory.MultiSelect = false;
            dgvCategory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCategory.BackgroundColor = SystemColors.Window;
            Controls.Add(dgvCategory);

            btnOK = new Button { Text = "OK", Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnOK.Location = new Point(ClientSize.Width - 174, ClientSize.Height - 35);
            btnCancel = new Button { Text = "Abbrechen", Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.Cancel };
            btnCancel.Location = new Point(ClientSize.Width - 87, ClientSize.Height - 35);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;

            pnlGeneral = Page();
            cbbLanguage = AddCombo(pnlGeneral, "Sprache:", "config/Settings/Language");
            txtUsername = AddText(pnlGeneral, "Benutzername (Cutlists):", "config/Settings/Username");
            txtCutlistURL = AddText(pnlGeneral, "Cutlist-Server:", "config/Settings/CutlistURL");
            rdbCutlistSearchByName = AddRadio(pnlGeneral, "Cutlists nach Dateinamen suchen", "config/Settings/SearchCutlistByName");
            rdbCutlistSearchByBytes = AddRadio(pnlGeneral, "Cutlists nach Dateigröße suchen", "config/Settings/SearchCutlistByBytes");
            chkOpenCutlistDownloadAfterOpenVideo = AddCheck(pnlGeneral, "Nach dem Öffnen eines Videos Cutlists suchen", "config/Settings/OpenCutlistDownloadAfterOpenVideo");
            chkJumpToFirstCutAfterCutlistDownload = AddCheck(pnlGeneral, "Nach dem Laden einer Cutlist zum ersten Schnitt springen", "config/Settings/JumpToFirstCut");
            chkAlwaysSaveChangesInCutlist = AddCheck(pnlGeneral, "Änderungen an der Cutlist immer speichern", "config/Settings/AlwaysSaveChangesInCutlist");
            chkPlaySound = AddCheck(pnlGeneral, "Töne abspielen", "config/Settings/PlaySound");

            pnlPath = Page();
            txtVDubPath = AddText(pnlPath, "VirtualDub (VirtualDub.exe):", "config/VDub/Path");
            txtVDubModPath = AddText(pnlPath, "VirtualDubMod (VirtualDubMod.exe):", "config/VDubMod/Path");
            txtBatchFolder = AddText(pnlPath, "Ordner für die Stapelverarbeitung:", "config/Settings/BatchFolder");
            chkOrdnerstruktur = AddCheck(pnlPath, "Eigene Ordnerstruktur verwenden", "config/Settings/UseFolderStructure");
            txtOutputFolder = AddText(pnlPath, "Ordner für geschnittene Videos:", "config/Settings/OutputFolder");
            txtOriginaleFolder = AddText(pnlPath, "Ordner für die Originale:", "config/Settings/OriginaleFolder");
            txtCutlistFolder = AddText(pnlPath, "Ordner für Cutlists:", "config/Settings/CutlistFolder");

            pnlCodecs = Page();
            cbbCodecAVIs = AddCombo(pnlCodecs, "AVI:", "config/Codecs/CodecAVIs/Text");
            cbbCodecHQ_AVIs = AddCombo(pnlCodecs, "HQ-AVI:", "config/Codecs/CodecHQAVIs/Text");
            cbbCodecHD_AVIs = AddCombo(pnlCodecs, "HD-AVI:", "config/Codecs/CodecHDAVIs/Text");
            cbbCodecHQ_Mp4 = AddCombo(pnlCodecs, "HQ-MP4:", "config/Codecs/CodecHQMP4/Text");
            cbbCodecHD_Mp4 = AddCombo(pnlCodecs, "HD-MP4:", "config/Codecs/CodecHDMP4/Text");
            cbbCodecOther = AddCombo(pnlCodecs, "Andere:", "config/Codecs/CodecOther/Text");
            foreach (var codec in new[] { cbbCodecAVIs, cbbCodecHQ_AVIs, cbbCodecHD_AVIs, cbbCodecHQ_Mp4, cbbCodecHD_Mp4, cbbCodecOther })
            {
                codec.Width = 220;
                var configure = new Button { Text = "Konfigurieren...", Location = new Point(codec.Right + 8, codec.Top - 1), AutoSize = true, Tag = codec };
                configure.Click += btnConfigureCodec_Click;
                pnlCodecs.Controls.Add(configure);
            }
            chkUseSmartRendering = AddCheck(pnlCodecs, "Smart Rendering verwenden", "config/Settings/SmartRendering");

            pnlTrackbar = Page();
            txtFramesOnClick = AddText(pnlTrackbar, "Frames je Klick:", "config/Trackbar/FramesOnClick", 60);
            txtFramesOnArrowKey = AddText(pnlTrackbar, "Frames je Pfeiltaste:", "config/Trackbar/FramesOnArrowKey", 60);
            txtFramesOnMousewheel = AddText(pnlTrackbar, "Frames je Mausradschritt:", "config/Trackbar/FramesOnMousewheel", 60);
            txtFramesOnMouseWheelWithCtrl = AddText(pnlTrackbar, "… mit Strg:", "config/Trackbar/FramesOnMousewheelWithCtrl", 60);
            txtFramesOnMouseWheelWithCtrlAndShift = AddText(pnlTrackbar, "… mit Strg+Umschalt:", "config/Trackbar/FramesOnMousewheelWithCtrlAndShift", 60);
            txtFramesOnMouseMove = AddText(pnlTrackbar, "Frames je Pixel beim Ziehen:", "config/Trackbar/FramesOnMouseMove", 60);
            chkInvertMousewheel = AddCheck(pnlTrackbar, "Mausrad umkehren", "config/Trackbar/InvertMousewheel");
            lblColorGrabber = AddColor(pnlTrackbar, "Farbe des Anfassers:");
            lblColorBackground = AddColor(pnlTrackbar, "Farbe des Hintergrunds:");
            lblColorCuts = AddColor(pnlTrackbar, "Farbe der Schnitte:");
            trbSettings = new Errors.FrameTrackBar { Location = new Point(10, NextY + 6), Size = new Size(400, 40), Locked = true, CurrentFrame = 55, TabStop = false };
            pnlTrackbar.Controls.Add(trbSettings);

            pnlKeyboard = Page();
            pnlKeyboardTextboxes = new Panel { Location = new Point(0, 0), AutoSize = true };
            pnlKeyboard.Controls.Add(pnlKeyboardTextboxes);
            txtKeyPlayPause = KeyBox("Wiedergabe/Pause", "config/Keys/PlayPause");
            txtKeySeekerBackward = KeyBox("Sucher zurück", "config/Keys/SeekerB");
            txtKeySeekerForward = KeyBox("Sucher vor", "config/Keys/SeekerF");
            txtKeySecondsBackward = KeyBox("Sekunden zurück", "config/Keys/SecondsB");
            txtKeySecondsForward = KeyBox("Sekunden vor", "config/Keys/SecondsF");
            txtKeySetCurrentPosition = KeyBox("Aktuelle Position setzen", "config/Keys/SetCurrentPosition");
            txtKeySetCurrentFrom = KeyBox("Von setzen", "config/Keys/SetCurrentFrom");
            txtKeySetCurrentTo = KeyBox("Bis setzen", "config/Keys/SetCurrentTo");
            txtKeySplitScreen = KeyBox("Geteilte Ansicht", "config/Keys/SplitScreen");
            txtKeyPauseMusik = KeyBox("Musik pausieren", "config/Keys/PauseMusik");
            txtKeyCheckOnTheFly = KeyBox("Schnitte live prüfen", "config/Keys/CheckOnTheFly");
            txtKeyCut = KeyBox("Schneiden", "config/Keys/Cut");
            txtKeyCutInSingleClips = KeyBox("In einzelne Clips schneiden", "config/Keys/CutInSingleClips");
            txtKeyJumpCutForward = KeyBox("Zum nächsten Schnitt", "config/Keys/JumpCutForward");
            txtKeyJumpCutBackward = KeyBox("Zum vorigen Schnitt", "config/Keys/JumpCutBackward");
            txtKeyJumpKeyframeForward = KeyBox("Zum nächsten Keyframe", "config/Keys/JumpKeyframeForward");
            txtKeyJumpKeyframeBackward = KeyBox("Zum vorigen Keyframe", "config/Keys/JumpKeyframeBackward");
            txtKeyAddCut = KeyBox("Schnitt hinzufügen", "config/Keys/AddCut");
            txtKeyDeleteCut = KeyBox("Schnitt löschen", "config/Keys/DeleteCut");
            txtKeyReplaceCut = KeyBox("Schnitt ersetzen", "config/Keys/ReplaceCut");
            txtKeyOpenVideo = KeyBox("Video öffnen", "config/Keys/OpenVideo");
            txtKeyCloseVideo = KeyBox("Video schließen", "config/Keys/CloseVideo");
            txtKeyOpenCutlist = KeyBox("Cutlist öffnen", "config/Keys/OpenCutlist");
            txtKeySaveCutlist = KeyBox("Cutlist speichern", "config/Keys/SaveCutlist");
            txtKeyDownloadCutlist = KeyBox("Cutlist herunterladen", "config/Keys/DownloadCutlist");
            txtKeyUploadCutlist = KeyBox("Cutlist hochladen", "config/Keys/UploadCutlist");
            txtKeyRateCutlist = KeyBox("Cutlist bewerten", "config/Keys/RateCutlist");
            txtKeyCutlistInfo = KeyBox("Cutlist-Info", "config/Keys/CutlistInfo");
            txtKeyCheckCuts = KeyBox("Schnitte prüfen", "config/Keys/CheckCuts");
            txtKeyCheckThisCut = KeyBox("Diesen Schnitt prüfen", "config/Keys/CheckThisCut");
            txtKeySearchvideotitleOnline = KeyBox("Videotitel online suchen", "config/Keys/SearchVideoOnline");
            txtKeyCloseWindow = KeyBox("Fenster schließen", "config/Keys/CloseWindow");
            txtKeyClickBackward = KeyBox("Zeitleiste: Klick zurück", "config/Trackbar/AltKeyClickB");
            txtKeyClickForward = KeyBox("Zeitleiste: Klick vor", "config/Trackbar/AltKeyClickF");
            txtKeyArrowBackward = KeyBox("Zeitleiste: Pfeiltaste zurück", "config/Trackbar/AltKeyArrowB");
            txtKeyArrowForward = KeyBox("Zeitleiste: Pfeiltaste vor", "config/Trackbar/AltKeyArrowF");
            txtKeyScrollBackward = KeyBox("Zeitleiste: Mausrad zurück", "config/Trackbar/AltKeyScrollB");
            txtKeyScrollForward = KeyBox("Zeitleiste: Mausrad vor", "config/Trackbar/AltKeyScrollF");
            txtKeyScrollStrgBackward = KeyBox("Zeitleiste: Strg+Mausrad zurück", "config/Trackbar/AltKeyScrollStrgB");
            txtKeyScrollStrgForward = KeyBox("Zeitleiste: Strg+Mausrad vor", "config/Trackbar/AltKeyScrollStrgF");
            txtKeyScrollStrgShiftBackward = KeyBox("Zeitleiste: Strg+Umschalt+Mausrad zurück", "config/Trackbar/AltKeyScrollStrgShiftB");
            txtKeyScrollStrgShiftForward = KeyBox("Zeitleiste: Strg+Umschalt+Mausrad vor", "config/Trackbar/AltKeyScrollStrgShiftF");
            txtKeyMouseMoveBackward = KeyBox("Zeitleiste: Ziehen zurück", "config/Trackbar/AltKeyMouseMoveB");
            txtKeyMouseMoveForward = KeyBox("Zeitleiste: Ziehen vor", "config/Trackbar/AltKeyMouseMoveF");

            pnlPostCut = Page();
            chkDateinamenerweiterung = AddCheck(pnlPostCut, "Dateinamenerweiterung anfügen", "config/Settings/UseFilenameExtension");
            txtFilenameExtension = AddText(pnlPostCut, "Erweiterung:", "config/Settings/FilenameExt", 100);
            rdbFilenameExtensionAfter = AddRadio(pnlPostCut, "hinter den Dateinamen", "config/Settings/FilenameExtAfter");
            rdbFilenameExtensionBefore = AddRadio(pnlPostCut, "vor den Dateinamen", "config/Settings/FilenameExtBefore");
            txtMuxExtension = AddText(pnlPostCut, "Erweiterung gemuxter Dateien:", "config/Settings/MuxExt", 100);
            chkOverwriteCuttedVideo = AddCheck(pnlPostCut, "Vorhandenes geschnittenes Video überschreiben", "config/Settings/OverwriteCuttedVideo");
            chkShowCheckCutsAfterCutting = AddCheck(pnlPostCut, "Nach dem Schneiden die Schnitte prüfen", "config/Settings/ShowCheckCutsAfterCutting");
            chkRenameAfterCutting = AddCheck(pnlPostCut, "Nach dem Schneiden umbenennen", "config/Settings/RenameAfterCutting");
            cbbPostCutMacroForSeries = AddCombo(pnlPostCut, "Makro für Serien:", "config/Settings/ActivePostCutMacroForSeries");
            cbbPostCutMacroForMovies = AddCombo(pnlPostCut, "Makro für Filme:", "config/Settings/ActivePostCutMacroForMovies");
            txtPostScriptPath = AddText(pnlPostCut, "Skript nach dem Schneiden:", "config/Settings/PostCutScript");

            pnlAdvanced = Page();
            chkShowVDubMainWindow = AddCheck(pnlAdvanced, "VirtualDub-Hauptfenster anzeigen", "config/Settings/ShowVDubMainWindow");
            chkShowVDubStatusWindow = AddCheck(pnlAdvanced, "VirtualDub-Statusfenster anzeigen", "config/Settings/ShowVDubStatusWindow");
            chkShowVDubStatusWindowFast = AddCheck(pnlAdvanced, "VirtualDub-Statusfenster sofort anzeigen", "config/Settings/ShowVDubStatusWindowFast");
            chkIndexing = AddCheck(pnlAdvanced, "Keyframes beim Öffnen indizieren", "config/Settings/IndexFiles");
            chkSelectActiveCutInDgvCuts = AddCheck(pnlAdvanced, "Aktuellen Schnitt in der Liste markieren", "config/Settings/SelectActiveCutInListbox");
            txtSeekerFrames = AddText(pnlAdvanced, "Frames des Suchers:", "config/Settings/SeekerFrames", 60);

            Pages = new Panel[] { pnlGeneral, pnlPath, pnlCodecs, pnlTrackbar, pnlKeyboard, pnlPostCut, pnlAdvanced };
            ResumeLayout(false);
        }

        private Panel Page()
        {
            // Sits to the right of the category grid (12 + 170 + 10 = 192) and leaves 56 px at the
            // bottom for OK and Cancel. It stays hidden until its row is selected.
            var page = new Panel { Location = new Point(192, 12), Size = new Size(ClientSize.Width - 204, ClientSize.Height - 56), Visible = false };
            Controls.Add(page);
            // Restarting the row position here means a page must be filled completely before the
            // next Page() call, or rows land on the wrong panel.
            NextY = 10;
            return page;
        }

        /// <summary>
        /// Puts one control on the current row, optionally registers it for saving, and advances
        /// NextY.
        /// </summary>
        private T Row<T>(Panel page, string caption, T control, string key) where T : Control
        {
            int x = 10;
            // Check boxes and radio buttons carry their own text and pass null, so they start at
            // the left margin. Captioned controls start at 230, after the label.
            if (caption != null)
            {
                // The +3 lowers the label so its text lines up with the control's text.
                page.Controls.Add(new Label { Text = caption, Location = new Point(10, NextY + 3), AutoSize = true });
                x = 230;
            }
            control.Location = new Point(x, NextY);
            page.Controls.Add(control);
            // A null key keeps the control out of saving, snapshot and restore.
            if (key != null)
                Stored.Add(new KeyValuePair<Control, string>(control, key));
            // Rows on a page therefore sit at y = 10, 37, 64 and so on.
            NextY += 27;
            return control;
        }

        private TextBox AddText(Panel page, string caption, string key, int width = 320)
        {
            return Row(page, caption, new TextBox { Width = width }, key);
        }

        private CheckBox AddCheck(Panel page, string caption, string key)
        {
            return Row(page, null, new CheckBox { Text = caption, AutoSize = true }, key);
        }

        private RadioButton AddRadio(Panel page, string caption, string key)
        {
            return Row(page, null, new RadioButton { Text = caption, AutoSize = true }, key);
        }

        private ComboBox AddCombo(Panel page, string caption, string key)
        {
            return Row(page, caption, new ComboBox { Width = 320, DropDownStyle = ComboBoxStyle.DropDownList }, key);
        }

        private Label AddColor(Panel page, string caption)
        {
            return Row(page, caption, new Label { Size = new Size(60, 20), BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand }, null);
        }

        /// <summary>A box that takes the key pressed in it; Backspace empties it.</summary>
        private TextBox KeyBox(string caption, string key)
        {
            // Boxes fill two columns 285 px apart, row by row. For example, the sixth box
            // (KeyCount 5) gets x = 10 + 1 × 285 = 295 and y = 10 + 2 × 27 = 64.
            int x = 10 + (KeyCount % 2) * 285;
            int y = 10 + (KeyCount / 2) * 27;
            KeyCount++;
            pnlKeyboardTextboxes.Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(160, 20), AutoEllipsis = true });
            // With shortcuts off, combinations such as Ctrl+C reach KeyDown as keys to record
            // instead of acting on the clipboard.
            var box = new TextBox { Location = new Point(x + 162, y), Width = 110, ShortcutsEnabled = false };
            // Marking every key as an input key lets Tab, the arrows and Enter reach KeyDown
            // instead of moving focus.
            box.PreviewKeyDown += (sender, e) => e.IsInputKey = true;
            box.KeyDown += txtKey_KeyDown;
            pnlKeyboardTextboxes.Controls.Add(box);
            Stored.Add(new KeyValuePair<Control, string>(box, key));
            return box;
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing the key press keeps the typed character out of the box, so only the
            // converted combination ends up as its text.
            e.SuppressKeyPress = true;
            e.Handled = true;
            // A lone modifier press leaves the old text in place, so a combination is recorded
            // only once its main key arrives. Ctrl+S, for example, arrives as one KeyData.
            if (e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu)
                return;
            ((TextBox)sender).Text = e.KeyData == Keys.Back ? "" : KeyConv.ConvertToString(e.KeyData);
        }

        private void dgvCategory_SelectionChanged(object sender, EventArgs e)
        {
            // No current row, or a row beyond the page list, leaves the visible page as it is.
            if (dgvCategory.CurrentRow == null || dgvCategory.CurrentRow.Index >= Pages.Length)
                return;
            // Exactly one page is visible after this loop.
            for (int i = 0; i < Pages.Length; i++)
                Pages[i].Visible = i == dgvCategory.CurrentRow.Index;
        }

        internal void chkOrdnerstruktur_CheckedChanged(object sender, EventArgs e)
        {
            // The three folder boxes can only be edited while the custom folder structure is
            // checked.
            txtOutputFolder.Enabled = chkOrdnerstruktur.Checked;
            txtOriginaleFolder.Enabled = chkOrdnerstruktur.Checked;
            txtCutlistFolder.Enabled = chkOrdnerstruktur.Checked;
        }

        internal void chkDateinamenerweiterung_CheckedChanged(object sender, EventArgs e)
        {
            // The extension text and its position choice can only be edited while the extension
            // option is checked.
            txtFilenameExtension.Enabled = chkDateinamenerweiterung.Checked;
            rdbFilenameExtensionAfter.Enabled = chkDateinamenerweiterung.Checked;
            rdbFilenameExtensionBefore.Enabled = chkDateinamenerweiterung.Checked;
        }

        private void lblColor_Click(object sender, EventArgs e)
        {
            var label = (Label)sender;
            using (var dialog = new ColorDialog { Color = label.BackColor, FullOpen = true })
            {
                // If the colour dialog is cancelled, the label and the preview keep their colour.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                label.BackColor = dialog.Color;
            }
            // Only the preview trackbar on this page changes here. The main timeline gets the
            // colours through ApplyTrackbarSettings on OK.
            ShowColors();
        }

        private void ShowColors()
        {
            // Updates only the preview trackbar on this page.
            trbSettings.GrabberColor = lblColorGrabber.BackColor;
            trbSettings.BackgroundColor = lblColorBackground.BackColor;
            trbSettings.CutColor = lblColorCuts.BackColor;
        }

        /// <summary>
        /// Fills the post-cut macro choices with the names of frmMain's macros and selects the
        /// stored ones.
        /// </summary>
        public void RenewMacrosInPostCut()
        {
            foreach (var box in new[] { cbbPostCutMacroForSeries, cbbPostCutMacroForMovies })
            {
                // The blank first entry lets "no macro" be chosen. A null macro list is treated as
                // empty.
                box.Items.Clear();
                box.Items.Add("");
                foreach (var macro in My.MyProject.Forms.frmMain.Macros ?? new List<Errors.Macro>())
                    box.Items.Add(macro.Name);
            }
            // The stored names are set after refilling, because clearing Items also drops any
            // selection. Setting Text selects the entry whose text matches.
            cbbPostCutMacroForSeries.Text = Functions.Settings.getValue("config/Settings/ActivePostCutMacroForSeries", "");
            cbbPostCutMacroForMovies.Text = Functions.Settings.getValue("config/Settings/ActivePostCutMacroForMovies", "");
        }

        /// <summary>
        /// Opens the chosen codec's own dialog and keeps the codec with its state as the data that
        /// VirtualDub gets for it (config/Codecs/.../CodecSettings and CodecSettingsSize).
        /// </summary>
        private void btnConfigureCodec_Click(object sender, EventArgs e)
        {
            // Each Konfigurieren button carries its combo box in Tag. An entry shorter than five
            // characters cannot supply the four characters after the first and is ignored.
            var codec = (ComboBox)((Button)sender).Tag;
            if (codec.Text.Length < 5)
                return;
            // Derives the group key from the combo's stored key. For example,
            // config/Codecs/CodecAVIs/Text becomes config/Codecs/CodecAVIs.
            string key = Stored.First(s => s.Key == codec).Value.Replace("/Text", "");
            // Passes the four characters after the first (from "[abcd] x" that is "abcd") and this
            // window's handle to the codec dialog.
            byte[] state = Errors.CodecList.ConfigureState(null, codec.Text.Substring(1, 4), Handle);
            // These three values go straight to Functions.Settings when the button is clicked,
            // independently of OK and of the snapshot that Cancel restores.
            Functions.Settings.SetValue(key + "/Text", codec.Text);
            Functions.Settings.SetValue(key + "/CodecSettings", Convert.ToBase64String(state));
            Functions.Settings.SetValue(key + "/CodecSettingsSize", state.Length.ToString());
        }

        private static string ValueOf(Control control)
        {
            // Boolean controls yield "True" or "False", the exact strings FormClosing compares
            // against when restoring.
            if (control is CheckBox)
                return ((CheckBox)control).Checked.ToString();
            if (control is RadioButton)
                return ((RadioButton)control).Checked.ToString();
            return control.Text;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
                return;
            // The macro lists are refreshed before the snapshot, so the restored baseline includes
            // their current selection.
            RenewMacrosInPostCut();
            // A fresh snapshot is taken on every showing, so Cancel returns to the state of this
            // opening, not the first one.
            OpenedValues = Stored.Select(s => ValueOf(s.Key)).ToList();
            OpenedColors = new[] { lblColorGrabber.BackColor, lblColorBackground.BackColor, lblColorCuts.BackColor };
        }

        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK keeps the edits, and a dialog never shown has no snapshot.
            if (DialogResult == DialogResult.OK || OpenedValues == null)
                return;
            for (int i = 0; i < Stored.Count; i++)
            {
                Control control = Stored[i].Key;
                // Setting Checked raises CheckedChanged, which also restores the enabled state of
                // the dependent folder and extension controls.
                if (control is CheckBox)
                    ((CheckBox)control).Checked = OpenedValues[i] == "True";
                else if (control is RadioButton)
                    ((RadioButton)control).Checked = OpenedValues[i] == "True";
                else
                    control.Text = OpenedValues[i];
            }
            // The colours are restored separately because the colour labels are not in Stored.
            lblColorGrabber.BackColor = OpenedColors[0];
            lblColorBackground.BackColor = OpenedColors[1];
            lblColorCuts.BackColor = OpenedColors[2];
            ShowColors();
        }

        /// <summary>
        /// Reverses the conversion done in txtKey_KeyDown, going through an integer to reach the
        /// Keys value.
        /// </summary>
        private static Keys KeyOf(TextBox box)
        {
            return (Keys)Conversions.ToInteger(KeyConv.ConvertFromString(box.Text));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Every registered control is written under the key it was registered with, as
            // True/False or as text.
            foreach (var setting in Stored)
                Functions.Settings.SetValue(setting.Value, ValueOf(setting.Key));
            SaveColor("Grabber", lblColorGrabber.BackColor);
            SaveColor("Background", lblColorBackground.BackColor);
            SaveColor("Cuts", lblColorCuts.BackColor);

            // The main form's key fields take the parsed values only here, so an edit that is
            // cancelled never reaches them.
            Functions.KeyPlayPause = KeyOf(txtKeyPlayPause);
            Functions.KeySeekerBackward = KeyOf(txtKeySeekerBackward);
            Functions.KeySeekerForward = KeyOf(txtKeySeekerForward);
            Functions.KeySecondsBackward = KeyOf(txtKeySecondsBackward);
            Functions.KeySecondsForward = KeyOf(txtKeySecondsForward);
            Functions.KeySetCurrentPosition = KeyOf(txtKeySetCurrentPosition);
            Functions.KeySetCurrentFrom = KeyOf(txtKeySetCurrentFrom);
            Functions.KeySetCurrentTo = KeyOf(txtKeySetCurrentTo);
            Functions.KeyPauseMusik = KeyOf(txtKeyPauseMusik);
            Functions.KeySplitScreen = KeyOf(txtKeySplitScreen);
            Functions.KeyCheckOnTheFly = KeyOf(txtKeyCheckOnTheFly);
            Functions.KeyCut = KeyOf(txtKeyCut);
            Functions.KeyJumpCutForward = KeyOf(txtKeyJumpCutForward);
            Functions.KeyJumpCutBackward = KeyOf(txtKeyJumpCutBackward);
            Functions.KeyJumpKeyframeForward = KeyOf(txtKeyJumpKeyframeForward);
            Functions.KeyJumpKeyframeBackward = KeyOf(txtKeyJumpKeyframeBackward);
            Functions.KeyDownloadCutlist = KeyOf(txtKeyDownloadCutlist);
            Functions.KeyUploadCutlist = KeyOf(txtKeyUploadCutlist);
            Functions.KeyRateCutlist = KeyOf(txtKeyRateCutlist);
            Functions.KeyCheckCuts = KeyOf(txtKeyCheckCuts);
            Functions.KeyCheckThisCut = KeyOf(txtKeyCheckThisCut);
            Functions.KeyOpenVideo = KeyOf(txtKeyOpenVideo);
            Functions.KeyCloseVideo = KeyOf(txtKeyCloseVideo);
            Functions.KeyOpenCutlist = KeyOf(txtKeyOpenCutlist);
            Functions.KeySaveCutlist = KeyOf(txtKeySaveCutlist);
            Functions.KeyCutInSingleClips = KeyOf(txtKeyCutInSingleClips);
            Functions.KeyAddCut = KeyOf(txtKeyAddCut);
            Functions.KeyDeleteCut = KeyOf(txtKeyDeleteCut);
            Functions.KeyReplaceCut = KeyOf(txtKeyReplaceCut);
            Functions.KeyCutlistInfo = KeyOf(txtKeyCutlistInfo);
            Functions.KeyCloseWindow = KeyOf(txtKeyCloseWindow);
            Functions.KeySearchVideoOnline = KeyOf(txtKeySearchvideotitleOnline);
            Functions.KeyFrameStepOnClickForward = KeyOf(txtKeyClickForward);
            Functions.KeyFrameStepOnClickBackward = KeyOf(txtKeyClickBackward);
            Functions.KeyFrameStepOnScrollForward = KeyOf(txtKeyScrollForward);
            Functions.KeyFrameStepOnScrollBackward = KeyOf(txtKeyScrollBackward);
            Functions.KeyFrameStepOnScrollStrgForward = KeyOf(txtKeyScrollStrgForward);
            Functions.KeyFrameStepOnScrollStrgBackward = KeyOf(txtKeyScrollStrgBackward);
            Functions.KeyFrameStepOnScrollStrgShiftForward = KeyOf(txtKeyScrollStrgShiftForward);
            Functions.KeyFrameStepOnScrollStrgShiftBackward = KeyOf(txtKeyScrollStrgShiftBackward);
            Functions.KeyFrameStepOnMouseMoveForward = KeyOf(txtKeyMouseMoveForward);
            Functions.KeyFrameStepOnMouseMoveBackward = KeyOf(txtKeyMouseMoveBackward);
            Functions.KeyFrameStepOnArrowForward = KeyOf(txtKeyArrowForward);
            Functions.KeyFrameStepOnArrowBackward = KeyOf(txtKeyArrowBackward);
            // DialogResult is set last; its OK value makes FormClosing skip the restore.
            ApplyTrackbarSettings();
            DialogResult = DialogResult.OK;
        }

        private static void SaveColor(string name, Color color)
        {
            // Each channel has its own key, for example config/Trackbar/ColorGrabberR. Alpha is
            // not stored.
            Functions.Settings.SetValue("config/Trackbar/Color" + name + "R", color.R.ToString());
            Functions.Settings.SetValue("config/Trackbar/Color" + name + "G", color.G.ToString());
            Functions.Settings.SetValue("config/Trackbar/Color" + name + "B", color.B.ToString());
        }

        /// <summary>Gives the timeline of the main form the step counts and colours of the Zeitleiste page.</summary>
        internal void ApplyTrackbarSettings()
        {
            // The Anfasser colour becomes ThumbColor and the background colour becomes TrackColor.
            // The frame counts come from the text boxes through ToInteger.
            var trackbar = My.MyProject.Forms.frmMain.trbTrackbar;
            trackbar.OnClickFrames = txtFramesOnClick.Text.ToInteger();
            trackbar.OnArrowKeyFrames = txtFramesOnArrowKey.Text.ToInteger();
            trackbar.OnMousewheelFrames = txtFramesOnMousewheel.Text.ToInteger();
            trackbar.OnMousewheelWithCtrlFrames = txtFramesOnMouseWheelWithCtrl.Text.ToInteger();
            trackbar.OnMousewheelWithCtrlShiftFrames = txtFramesOnMouseWheelWithCtrlAndShift.Text.ToInteger();
            trackbar.OnMousemoveFrames = txtFramesOnMouseMove.Text.ToInteger();
            trackbar.InvertMousewheel = chkInvertMousewheel.Checked;
            trackbar.ThumbColor = lblColorGrabber.BackColor;
            trackbar.TrackColor = lblColorBackground.BackColor;
            trackbar.CutColor = lblColorCuts.BackColor;
        }
    }
}
