// Stand-in for the ComponentOne C1FlexGrid grid control, which no package registry serves.
// Written from the calls in this project's forms, on top of DataGridView: row 0 is the header
// row, so grid row r is DataGridView row r - 1.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public enum SelectionModeEnum { Cell, Row }
	public enum VisualStyle { Office2007Silver }

	/// <summary>The grid's rows, the header row counted.</summary>
	public class GridRows
	{
		private readonly DataGridView _grid;

		internal GridRows(DataGridView grid)
		{
			_grid = grid;
		}

		/// <summary>Setting it adds empty data rows at the end or removes them from the end.</summary>
		public int Count
		{
			get { return _grid.Rows.Count + 1; }
			set
			{
				while (_grid.Rows.Count > value - 1)
				{
					_grid.Rows.RemoveAt(_grid.Rows.Count - 1);
				}
				if (_grid.Rows.Count < value - 1)
				{
					_grid.Rows.Add(value - 1 - _grid.Rows.Count);
				}
			}
		}

		/// <summary>The height of a row in pixels.</summary>
		public int DefaultSize
		{
			set { _grid.RowTemplate.Height = value; }
		}
	}

	public class C1FlexGrid : DataGridView
	{
		private readonly GridRows _rows;

		public C1FlexGrid()
		{
			_rows = new GridRows(this);
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			ReadOnly = true;
		}

		public VisualStyle VisualStyle { get; set; }

		public new GridRows Rows
		{
			get { return _rows; }
		}

		/// <summary>The column names, separated by commas; each is also the column's caption.</summary>
		public string ColumnInfo
		{
			set
			{
				Columns.Clear();
				foreach (string name in value.Split(','))
				{
					Columns.Add(name.Trim(), name.Trim());
				}
			}
		}

		public new SelectionModeEnum SelectionMode
		{
			set { base.SelectionMode = value == SelectionModeEnum.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect; }
		}

		/// <summary>The current row: 1 for the first data row, 0 when there is none.</summary>
		public int Row
		{
			get { return CurrentCellAddress.Y + 1; }
		}

		/// <summary>
		/// Draws a data cell's text itself: Mono's grid leaves out text that is taller than the row,
		/// as with DefaultSize 16.
		/// </summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !e.Handled)
			{
				bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
				e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
				if (selected)
				{
					e.Graphics.FillRectangle(SystemBrushes.Highlight, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
				}
				TextRenderer.DrawText(e.Graphics, e.FormattedValue as string, e.CellStyle.Font, e.CellBounds,
					selected ? SystemColors.HighlightText : e.CellStyle.ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				e.Handled = true;
			}
		}

		/// <summary>A cell's value as it was set; row 0 gives the column's caption.</summary>
		public object this[int row, string columnName]
		{
			get
			{
				if (row == 0)
				{
					return Columns[columnName].HeaderText;
				}
				return base.Rows[row - 1].Cells[columnName].Value;
			}
			set { base.Rows[row - 1].Cells[columnName].Value = value; }
		}
	}
}
