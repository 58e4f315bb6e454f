using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace Cutana
{
	partial class frmMain : System.Windows.Forms.Form
	{
		internal virtual RadioButton rdbInsertCharsAtBeginning
		{
			get
			{
				return _rdbInsertCharsAtBeginning;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._rdbInsertCharsAtBeginning != null)
				{
					this._rdbInsertCharsAtBeginning.CheckedChanged -= InsertChars_Changed;
					this._rdbInsertCharsAtBeginning.MouseWheel -= txtInsertChars_MouseWheel;
				}
				this._rdbInsertCharsAtBeginning = value;
				if (this._rdbInsertCharsAtBeginning != null)
				{
					this._rdbInsertCharsAtBeginning.CheckedChanged += InsertChars_Changed;
					this._rdbInsertCharsAtBeginning.MouseWheel += txtInsertChars_MouseWheel;
				}
			}
		}

		internal virtual Label Label14
		{
			get
			{
				return _Label14;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label14 = value;
			}
		}

		internal virtual Panel pnlDeleteChars
		{
			get
			{
				return _pnlDeleteChars;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pnlDeleteChars = value;
			}
		}

		internal virtual RadioButton rdbDeleteCharsAtEnding
		{
			get
			{
				return _rdbDeleteCharsAtEnding;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._rdbDeleteCharsAtEnding != null)
				{
					this._rdbDeleteCharsAtEnding.CheckedChanged -= nupDeleteChars_ValueChanged;
				}
				this._rdbDeleteCharsAtEnding = value;
				if (this._rdbDeleteCharsAtEnding != null)
				{
					this._rdbDeleteCharsAtEnding.CheckedChanged += nupDeleteChars_ValueChanged;
				}
			}
		}

		internal virtual RadioButton rdbDeleteCharsAtBeginning
		{
			get
			{
				return _rdbDeleteCharsAtBeginning;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._rdbDeleteCharsAtBeginning != null)
				{
					this._rdbDeleteCharsAtBeginning.CheckedChanged -= nupDeleteChars_ValueChanged;
				}
				this._rdbDeleteCharsAtBeginning = value;
				if (this._rdbDeleteCharsAtBeginning != null)
				{
					this._rdbDeleteCharsAtBeginning.CheckedChanged += nupDeleteChars_ValueChanged;
				}
			}
		}

		internal virtual Label Label16
		{
			get
			{
				return _Label16;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label16 = value;
			}
		}

		internal virtual Label Label15
		{
			get
			{
				return _Label15;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label15 = value;
			}
		}

		internal virtual NumericUpDown nupDeleteCharsCount
		{
			get
			{
				return _nupDeleteCharsCount;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._nupDeleteCharsCount != null)
				{
					this._nupDeleteCharsCount.KeyUp -= nupDeleteChars_ValueChanged;
					this._nupDeleteCharsCount.ValueChanged -= nupDeleteChars_ValueChanged;
					this._nupDeleteCharsCount.MouseWheel -= nupDeleteCharsPosition_MouseWheel;
				}
				this._nupDeleteCharsCount = value;
				if (this._nupDeleteCharsCount != null)
				{
					this._nupDeleteCharsCount.KeyUp += nupDeleteChars_ValueChanged;
					this._nupDeleteCharsCount.ValueChanged += nupDeleteChars_ValueChanged;
					this._nupDeleteCharsCount.MouseWheel += nupDeleteCharsPosition_MouseWheel;
				}
			}
		}

		internal virtual NumericUpDown nupDeleteCharsPosition
		{
			get
			{
				return _nupDeleteCharsPosition;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._nupDeleteCharsPosition != null)
				{
					this._nupDeleteCharsPosition.KeyUp -= nupDeleteChars_ValueChanged;
					this._nupDeleteCharsPosition.ValueChanged -= nupDeleteChars_ValueChanged;
					this._nupDeleteCharsPosition.MouseWheel -= nupDeleteCharsPosition_MouseWheel;
				}
				this._nupDeleteCharsPosition = value;
				if (this._nupDeleteCharsPosition != null)
				{
					this._nupDeleteCharsPosition.KeyUp += nupDeleteChars_ValueChanged;
					this._nupDeleteCharsPosition.ValueChanged += nupDeleteChars_ValueChanged;
					this._nupDeleteCharsPosition.MouseWheel += nupDeleteCharsPosition_MouseWheel;
				}
			}
		}

		internal virtual Label Label17
		{
			get
			{
				return _Label17;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label17 = value;
			}
		}

		internal virtual ToolStripMenuItem mnuMainFileClose
		{
			get
			{
				return _mnuMainFileClose;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._mnuMainFileClose != null)
				{
					this._mnuMainFileClose.Click -= mnuMainFileClose_Click;
				}
				this._mnuMainFileClose = value;
				if (this._mnuMainFileClose != null)
				{
					this._mnuMainFileClose.Click += mnuMainFileClose_Click;
				}
			}
		}

		internal virtual ToolStripMenuItem mnuMainCutlistCut
		{
			get
			{
				return _mnuMainCutlistCut;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._mnuMainCutlistCut != null)
				{
					this._mnuMainCutlistCut.Click -= mnuMainCutlistCut_Click;
				}
				this._mnuMainCutlistCut = value;
				if (this._mnuMainCutlistCut != null)
				{
					this._mnuMainCutlistCut.Click += mnuMainCutlistCut_Click;
				}
			}
		}

		internal virtual Button btnChooseBatchOperation
		{
			get
			{
				return _btnChooseBatchOperation;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._btnChooseBatchOperation != null)
				{
					this._btnChooseBatchOperation.Click -= btnChooseBatchOperation_Click;
				}
				this._btnChooseBatchOperation = value;
				if (this._btnChooseBatchOperation != null)
				{
					this._btnChooseBatchOperation.Click += btnChooseBatchOperation_Click;
				}
			}
		}

		internal virtual Label Label18
		{
			get
			{
				return _Label18;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label18 = value;
			}
		}

		internal virtual ToolStripMenuItem mnuMainHelpAbout
		{
			get
			{
				return _mnuMainHelpAbout;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._mnuMainHelpAbout != null)
				{
					this._mnuMainHelpAbout.Click -= mnuMainHelpAbout_Click;
				}
				this._mnuMainHelpAbout = value;
				if (this._mnuMainHelpAbout != null)
				{
					this._mnuMainHelpAbout.Click += mnuMainHelpAbout_Click;
				}
			}
		}

		internal virtual DataGridViewTextBoxColumn colFilename
		{
			get
			{
				return _colFilename;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colFilename = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colCutlist
		{
			get
			{
				return _colCutlist;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colCutlist = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colAudio1
		{
			get
			{
				return _colAudio1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colAudio1 = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colAudio2
		{
			get
			{
				return _colAudio2;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colAudio2 = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colStatus
		{
			get
			{
				return _colStatus;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colStatus = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colPath
		{
			get
			{
				return _colPath;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colPath = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colCutlistPath
		{
			get
			{
				return _colCutlistPath;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colCutlistPath = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colAudio1Path
		{
			get
			{
				return _colAudio1Path;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colAudio1Path = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colAudio2Path
		{
			get
			{
				return _colAudio2Path;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colAudio2Path = value;
			}
		}

		internal virtual Panel pnlRenameOTR
		{
			get
			{
				return _pnlRenameOTR;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pnlRenameOTR = value;
			}
		}

		internal virtual Panel pnlNameFromList
		{
			get
			{
				return _pnlNameFromList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pnlNameFromList = value;
			}
		}

		internal virtual ContextMenuStrip ctxDelete
		{
			get
			{
				return _ctxDelete;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._ctxDelete = value;
			}
		}

		internal virtual ToolStripMenuItem tsiDelete
		{
			get
			{
				return _tsiDelete;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._tsiDelete != null)
				{
					this._tsiDelete.Click -= tsiDelete_Click;
				}
				this._tsiDelete = value;
				if (this._tsiDelete != null)
				{
					this._tsiDelete.Click += tsiDelete_Click;
				}
			}
		}

		internal virtual ToolStripMenuItem tsiDeleteAll
		{
			get
			{
				return _tsiDeleteAll;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._tsiDeleteAll != null)
				{
					this._tsiDeleteAll.Click -= tsiDeleteAll_Click;
				}
				this._tsiDeleteAll = value;
				if (this._tsiDeleteAll != null)
				{
					this._tsiDeleteAll.Click += tsiDeleteAll_Click;
				}
			}
		}

		internal virtual DataGridView dgvRenamerSeriesFields
		{
			get
			{
				return _dgvRenamerSeriesFields;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._dgvRenamerSeriesFields != null)
				{
					this._dgvRenamerSeriesFields.CellDoubleClick -= dgvRenamerSeriesFields_CellDoubleClick;
					this._dgvRenamerSeriesFields.MouseDown -= List_MouseDown;
				}
				this._dgvRenamerSeriesFields = value;
				if (this._dgvRenamerSeriesFields != null)
				{
					this._dgvRenamerSeriesFields.CellDoubleClick += dgvRenamerSeriesFields_CellDoubleClick;
					this._dgvRenamerSeriesFields.MouseDown += List_MouseDown;
				}
			}
		}

		internal virtual TextBox txtRenamerOTRPatternName
		{
			get
			{
				return _txtRenamerOTRPatternName;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._txtRenamerOTRPatternName = value;
			}
		}

		internal virtual Label Label20
		{
			get
			{
				return _Label20;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label20 = value;
			}
		}

		internal virtual TextBox txtRenamerOTRPattern
		{
			get
			{
				return _txtRenamerOTRPattern;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtRenamerOTRPattern != null)
				{
					this._txtRenamerOTRPattern.TextChanged -= txtRenamerOTRPattern_TextChanged;
					this._txtRenamerOTRPattern.KeyPress -= RenamerTextboxes_TextChanged;
				}
				this._txtRenamerOTRPattern = value;
				if (this._txtRenamerOTRPattern != null)
				{
					this._txtRenamerOTRPattern.TextChanged += txtRenamerOTRPattern_TextChanged;
					this._txtRenamerOTRPattern.KeyPress += RenamerTextboxes_TextChanged;
				}
			}
		}

		internal virtual Label Label19
		{
			get
			{
				return _Label19;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label19 = value;
			}
		}

		internal virtual TableLayoutPanel TableLayoutPanel1
		{
			get
			{
				return _TableLayoutPanel1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._TableLayoutPanel1 = value;
			}
		}

		internal virtual DataGridView dgvRenamerOTRPatterns
		{
			get
			{
				return _dgvRenamerOTRPatterns;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._dgvRenamerOTRPatterns != null)
				{
					this._dgvRenamerOTRPatterns.CellDoubleClick -= dgvRenamerSeriesPatternSave_CellDoubleClick;
					this._dgvRenamerOTRPatterns.MouseDown -= List_MouseDown;
				}
				this._dgvRenamerOTRPatterns = value;
				if (this._dgvRenamerOTRPatterns != null)
				{
					this._dgvRenamerOTRPatterns.CellDoubleClick += dgvRenamerSeriesPatternSave_CellDoubleClick;
					this._dgvRenamerOTRPatterns.MouseDown += List_MouseDown;
				}
			}
		}

		internal virtual DataGridViewTextBoxColumn colPatternName
		{
			get
			{
				return _colPatternName;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colPatternName = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colPattern
		{
			get
			{
				return _colPattern;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colPattern = value;
			}
		}

		internal virtual DataGridViewTextBoxColumn colFields
		{
			get
			{
				return _colFields;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colFields = value;
			}
		}

		internal virtual CheckBox chkRenamerReplaceCaseSensitive
		{
			get
			{
				return _chkRenamerReplaceCaseSensitive;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._chkRenamerReplaceCaseSensitive != null)
				{
					this._chkRenamerReplaceCaseSensitive.CheckedChanged -= chkRenamerReplaceCaseSensitive_CheckedChanged;
					this._chkRenamerReplaceCaseSensitive.CheckedChanged -= txtReplace_TextChanged;
				}
				this._chkRenamerReplaceCaseSensitive = value;
				if (this._chkRenamerReplaceCaseSensitive != null)
				{
					this._chkRenamerReplaceCaseSensitive.CheckedChanged += chkRenamerReplaceCaseSensitive_CheckedChanged;
					this._chkRenamerReplaceCaseSensitive.CheckedChanged += txtReplace_TextChanged;
				}
			}
		}

		internal virtual Label Label21
		{
			get
			{
				return _Label21;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label21 = value;
			}
		}

		internal virtual TextBox txtRenamerNameFromList
		{
			get
			{
				return _txtRenamerNameFromList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._txtRenamerNameFromList != null)
				{
					this._txtRenamerNameFromList.KeyPress -= RenamerTextboxes_TextChanged;
					this._txtRenamerNameFromList.TextChanged -= txtRenamerNameFromList_TextChanged;
					this._txtRenamerNameFromList.DragEnter -= txtRenamerNameFromList_DragEnter;
					this._txtRenamerNameFromList.DragDrop -= txtRenamerNameFromList_DragDrop;
				}
				this._txtRenamerNameFromList = value;
				if (this._txtRenamerNameFromList != null)
				{
					this._txtRenamerNameFromList.KeyPress += RenamerTextboxes_TextChanged;
					this._txtRenamerNameFromList.TextChanged += txtRenamerNameFromList_TextChanged;
					this._txtRenamerNameFromList.DragEnter += txtRenamerNameFromList_DragEnter;
					this._txtRenamerNameFromList.DragDrop += txtRenamerNameFromList_DragDrop;
				}
			}
		}

		internal virtual Label Label22
		{
			get
			{
				return _Label22;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label22 = value;
			}
		}

		internal virtual Label Label23
		{
			get
			{
				return _Label23;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._Label23 = value;
			}
		}

		internal virtual Panel pnlMakros
		{
			get
			{
				return _pnlMakros;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pnlMakros = value;
			}
		}

		internal virtual DataGridView dgvMakroSteps
		{
			get
			{
				return _dgvMakroSteps;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._dgvMakroSteps != null)
				{
					this._dgvMakroSteps.MouseDown -= List_MouseDown;
				}
				this._dgvMakroSteps = value;
				if (this._dgvMakroSteps != null)
				{
					this._dgvMakroSteps.MouseDown += List_MouseDown;
				}
			}
		}

		internal virtual DataGridViewTextBoxColumn colMakroSteps
		{
			get
			{
				return _colMakroSteps;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colMakroSteps = value;
			}
		}

		internal virtual DataGridView dgvMakros
		{
			get
			{
				return _dgvMakros;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._dgvMakros != null)
				{
                    this._dgvMakros.RowEnter -= dgvMakros_RowEnter;
					this._dgvMakros.MouseDown -= List_MouseDown;
				}
				this._dgvMakros = value;
				if (this._dgvMakros != null)
				{
					this._dgvMakros.RowEnter += dgvMakros_RowEnter;
					this._dgvMakros.MouseDown += List_MouseDown;
				}
			}
		}

		internal virtual DataGridViewTextBoxColumn colMakros
		{
			get
			{
				return _colMakros;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._colMakros = value;
			}
		}

		internal virtual Button btnRecordMakroStart
		{
			get
			{
				return _btnRecordMakroStart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._btnRecordMakroStart != null)
				{
					this._btnRecordMakroStart.Click -= btnRecordMakroStart_Click;
				}
				this._btnRecordMakroStart = value;
				if (this._btnRecordMakroStart != null)
				{
					this._btnRecordMakroStart.Click += btnRecordMakroStart_Click;
				}
			}
		}

		internal virtual Panel pnlNumeration
		{
			get
			{
				return _pnlNumeration;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._pnlNumeration = value;
			}
		}

		internal virtual ToolStripMenuItem mnuMainBatch
		{
			get
			{
				return _mnuMainBatch;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._mnuMainBatch = value;
			}
		}

		internal virtual ToolStripMenuItem mnuMainBatchLoadList
		{
			get
			{
				return _mnuMainBatchLoadList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._mnuMainBatchLoadList != null)
				{
					this._mnuMainBatchLoadList.Click -= mnuMainBatchLoadList_Click;
				}
				this._mnuMainBatchLoadList = value;
				if (this._mnuMainBatchLoadList != null)
				{
					this._mnuMainBatchLoadList.Click += mnuMainBatchLoadList_Click;
				}
			}
		}

		internal virtual ToolStripMenuItem mnuMainBatchStart
		{
			get
			{
				return _mnuMainBatchStart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._mnuMainBatchStart != null)
				{
					this._mnuMainBatchStart.Click -= mnuMainBatchStart_Click;
				}
				this._mnuMainBatchStart = value;
				if (this._mnuMainBatchStart != null)
				{
					this._mnuMainBatchStart.Click += mnuMainBatchStart_Click;
				}
			}
		}

		internal virtual ToolStripMenuItem mnuMainBatchStop
		{
			get
			{
				return _mnuMainBatchStop;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._mnuMainBatchStop != null)
				{
					this._mnuMainBatchStop.Click -= mnuMainBatchStop_Click;
				}
				this._mnuMainBatchStop = value;
				if (this._mnuMainBatchStop != null)
				{
					this._mnuMainBatchStop.Click += mnuMainBatchStop_Click;
				}
			}
		}

		internal virtual ToolStripMenuItem mnuMainRename
		{
			get
			{
				return _mnuMainRename;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._mnuMainRename = value;
			}
		}

		internal virtual ToolStripMenuItem mnuMainRenameStart
		{
			get
			{
				return _mnuMainRenameStart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._mnuMainRenameStart != null)
				{
					this._mnuMainRenameStart.Click -= mnuMainRenameStart_Click;
				}
				this._mnuMainRenameStart = value;
				if (this._mnuMainRenameStart != null)
				{
					this._mnuMainRenameStart.Click += mnuMainRenameStart_Click;
				}
			}
		}

		internal virtual ToolStripMenuItem mnuMainRenameSaveOTRPattern
		{
			get
			{
				return _mnuMainRenameSaveOTRPattern;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._mnuMainRenameSaveOTRPattern != null)
				{
					this._mnuMainRenameSaveOTRPattern.Click -= mnuMainRenameSaveSeriesPattern_Click;
				}
				this._mnuMainRenameSaveOTRPattern = value;
				if (this._mnuMainRenameSaveOTRPattern != null)
				{
					this._mnuMainRenameSaveOTRPattern.Click += mnuMainRenameSaveSeriesPattern_Click;
				}
			}
		}

		internal virtual ToolStripButton tsbBatchLoadList
		{
			get
			{
				return _tsbBatchLoadList;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._tsbBatchLoadList != null)
				{
					this._tsbBatchLoadList.Click -= tsbBatchLoadList_Click;
				}
				this._tsbBatchLoadList = value;
				if (this._tsbBatchLoadList != null)
				{
					this._tsbBatchLoadList.Click += tsbBatchLoadList_Click;
				}
			}
		}

		internal virtual ToolStripButton tsbBatchStart
		{
			get
			{
				return _tsbBatchStart;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._tsbBatchStart != null)
				{
					this._tsbBatchStart.Click -= tsbBatchStart_Click;
				}
				this._tsbBatchStart = value;
				if (this._tsbBatchStart != null)
				{
					this._tsbBatchStart.Click += tsbBatchStart_Click;
				}
			}
		}

		internal virtual ToolStripButton tsbBatchStop
		{
			get
			{
				return _tsbBatchStop;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._tsbBatchStop != null)
				{
					this._tsbBatchStop.Click -= tsbBatchStop_Click;
				}
				this._tsbBatchStop = value;
				if (this._tsbBatchStop != null)
				{
					this._tsbBatchStop.Click += tsbBatchStop_Click;
				}
			}
		}

		internal virtual ToolStripSeparator tssBatch1
		{
			get
			{
				return _tssBatch1;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				this._tssBatch1 = value;
			}
		}
	}
}
