// Stand-in for FarPoint Spread's FpSpread control, SheetView and Cell (a stand-in, not the vendor's code):
// a control holding sheets of cells, drawn as a grid of the active sheet; a cell keeps the value written to it.
using System.Collections.Generic;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
	public class FpSpread : Control
	{
		private SheetViewCollection sheets = new SheetViewCollection();

		public SheetViewCollection Sheets
		{
			get { return sheets; }
			set { sheets = value ?? new SheetViewCollection(); }
		}

		public SheetView ActiveSheet
		{
			get { return sheets.Count > 0 ? sheets[0] : null; }
		}

		/// <summary>Draws the cells of the active sheet that fit, with their text.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			SheetView sheet = ActiveSheet;
			if (sheet == null)
				return;
			const int width = 64, height = 20;
			for (int row = 0; row * height < ClientSize.Height && row < sheet.RowCount; row++)
				for (int col = 0; col * width < ClientSize.Width && col < sheet.ColumnCount; col++)
				{
					Rectangle cell = new Rectangle(col * width, row * height, width, height);
					e.Graphics.DrawRectangle(Pens.LightGray, cell);
					TextRenderer.DrawText(e.Graphics, sheet[row, col].Text, Font, cell, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				}
		}
	}

	public class SheetViewCollection : Collection<SheetView>
	{
	}

	public class SheetView
	{
		private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();

		public int RowCount { get; set; } = 500;
		public int ColumnCount { get; set; } = 500;

		/// <summary>The cell at a zero-based row and column; the same object is returned each time.</summary>
		public Cell this[int row, int column]
		{
			get
			{
				long key = ((long)row << 32) | (uint)column;
				Cell cell;
				if (!cells.TryGetValue(key, out cell))
				{
					cell = new Cell();
					cells[key] = cell;
				}
				return cell;
			}
		}
	}

	public class Cell
	{
		public object Value { get; set; }

		public string Text
		{
			get { return Value == null ? "" : Value.ToString(); }
		}
	}
}
