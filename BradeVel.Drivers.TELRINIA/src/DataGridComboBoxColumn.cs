using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.TELRINIA {
	/// <summary>
	/// DataGrid column whose cells are edited in a combo box: the "unused" key (keyUnused of the
	/// option dialog) is offered beside the typed value.
	/// </summary>
	public class DataGridComboBoxColumn : DataGridColumnStyle {
		/// <summary>
		/// Combo box shown over the cell being edited
		/// </summary>
		private ComboBox			cbColumn;
		/// <summary>
		/// Option dialog that owns the grid
		/// </summary>
		private FrmOption_E			m_Owner;
		/// <summary>
		/// Refuse editing while the row's IP address is unused (port column)
		/// </summary>
		private bool				bCheckReadOnly;
		/// <summary>
		/// Is it a column of the TCP grid?
		/// </summary>
		private bool				bTCP;
		/// <summary>
		/// Is a cell being edited?
		/// </summary>
		private bool				bEditing;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bCheckReadOnly">true: the cell is locked while IsReadOnlyColumn says so</param>
		/// <param name="owner">Option dialog</param>
		/// <param name="bTCP">Is TCP?</param>
		public DataGridComboBoxColumn(bool bCheckReadOnly, FrmOption_E owner, bool bTCP) {
			this.bCheckReadOnly			= bCheckReadOnly;
			this.m_Owner				= owner;
			this.bTCP					= bTCP;

			cbColumn					= new ComboBox();
			cbColumn.DropDownStyle		= ComboBoxStyle.DropDown;
			cbColumn.Visible			= false;
			// The dialog's OK does nothing while the combo is shown (Enter in the combo).
			cbColumn.VisibleChanged		+= new EventHandler(cbColumn_VisibleChanged);
		}

		/// <summary>
		/// The combo joins the grid's controls
		/// </summary>
		protected override void SetDataGridInColumn(DataGrid value) {
			base.SetDataGridInColumn(value);
			if(cbColumn.Parent != null) {
				cbColumn.Parent.Controls.Remove(cbColumn);
			}
			if(value != null) {
				value.Controls.Add(cbColumn);
			}
		}

		/// <summary>
		/// Start editing: the combo over the cell, with the cell's value
		/// </summary>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) {
			// A TCP row whose IP address is unused keeps its port unused.
			if(readOnly || this.ReadOnly || (bCheckReadOnly && m_Owner.IsReadOnlyColumn(bTCP, rowNum))) {
				return;
			}
			cbColumn.Items.Clear();
			cbColumn.Items.Add(m_Owner.keyUnused);
			cbColumn.Text		= instantText != null ? instantText : GetText(GetColumnValueAtRow(source, rowNum));
			cbColumn.Bounds		= bounds;
			bEditing			= true;
			if(cellIsVisible) {
				cbColumn.Visible	= true;
				cbColumn.BringToFront();
				cbColumn.Focus();
			}
		}

		/// <summary>
		/// End editing: the combo's text goes to the cell (the grid's data checks it)
		/// </summary>
		protected override bool Commit(CurrencyManager dataSource, int rowNum) {
			if(!bEditing) {
				return true;
			}
			bEditing = false;
			try {
				if(cbColumn.Text != GetText(GetColumnValueAtRow(dataSource, rowNum))) {
					SetColumnValueAtRow(dataSource, rowNum, cbColumn.Text);
				}
			} finally {
				HideCombo();
			}
			return true;
		}

		/// <summary>
		/// Cancel editing: the cell keeps its value
		/// </summary>
		protected override void Abort(int rowNum) {
			bEditing = false;
			HideCombo();
		}

		/// <summary>
		/// The grid takes the focus back
		/// </summary>
		protected override void ConcedeFocus() {
			HideCombo();
		}

		protected override int GetMinimumHeight() {
			return cbColumn.PreferredHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object value) {
			return cbColumn.PreferredHeight;
		}

		protected override Size GetPreferredSize(Graphics g, object value) {
			Size	size	= g.MeasureString(GetText(value), cbColumn.Font).ToSize();
			return new Size(size.Width + SystemInformation.VerticalScrollBarWidth, cbColumn.PreferredHeight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum) {
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight) {
			Paint(g, bounds, source, rowNum, SystemBrushes.Window, SystemBrushes.WindowText, alignToRight);
		}

		/// <summary>
		/// The cell's text, as the text box columns draw it
		/// </summary>
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
			g.FillRectangle(backBrush, bounds);
			StringFormat	format	= new StringFormat();
			format.FormatFlags		= alignToRight ? StringFormatFlags.DirectionRightToLeft : 0;
			format.LineAlignment		= StringAlignment.Center;
			g.DrawString(GetText(GetColumnValueAtRow(source, rowNum)), DataGridTableStyle.DataGrid.Font, foreBrush, bounds, format);
		}

		/// <summary>
		/// Text of a cell value (DBNull as the column's NullText)
		/// </summary>
		private string GetText(object value) {
			if(value == null || value is DBNull) {
				return NullText;
			}
			return value.ToString();
		}

		private void HideCombo() {
			if(cbColumn.Visible) {
				cbColumn.Visible = false;
				Invalidate();
			}
		}

		private void cbColumn_VisibleChanged(object sender, EventArgs e) {
			m_Owner.ComboBoxVisible = cbColumn.Visible;
		}
	}
}
