using System;
using System.Collections.Generic;
using System.Globalization;
using FarPoint.Win.Spread;

namespace UpgradeHelpers.F1Book
{
	/// <summary>
	/// The F1Book (Formula One) spreadsheet control on a FarPoint spread. Rows and columns are
	/// numbered from 1, as in F1Book; Row and Col name the active cell.
	/// </summary>
	public class F1BookHelper : FpSpread
	{
		private Dictionary<Cell, string> _numberFormats = new Dictionary<Cell, string>();
		private int _row = 1;
		private int _col = 1;

		public F1BookHelper() : this(true)
		{
		}

		/// <summary>
		/// A book made with createSheet false has no sheet of its own until it is attached to
		/// another book (CopyAll), as a second view of that book is.
		/// </summary>
		public F1BookHelper(bool createSheet)
		{
			if (createSheet)
				Sheets.Add(new SheetView());
		}

		public event StartEditEvent StartEdit;
		public event EndEditEvent EndEdit;

		public int Row
		{
			get { return _row; }
			set { _row = value; }
		}

		public int Col
		{
			get { return _col; }
			set { _col = value; }
		}

		/// <summary>The number format of the active cell.</summary>
		public string NumberFormat
		{
			get
			{
				string format;
				return _numberFormats.TryGetValue(GetCell(_row, _col), out format) ? format : "General";
			}
			set
			{
				_numberFormats[GetCell(_row, _col)] = value;
			}
		}

		/// <summary>The cell's value as shown: numbers through the cell's number format.</summary>
		public string get_TextRC(int row, int col)
		{
			Cell cell = GetCell(row, col);
			string format;
			if (cell.Value is double && _numberFormats.TryGetValue(cell, out format) && format != "General")
				return ((double)cell.Value).ToString(format, CultureInfo.CurrentCulture);
			return cell.Text;
		}

		/// <summary>
		/// Enters text into a cell as a user would: StartEdit and EndEdit may cancel it; text that
		/// reads as a number is stored as a number.
		/// </summary>
		public void set_TextRC(int row, int col, string text)
		{
			Cell cell = GetCell(row, col);
			if (StartEdit != null)
			{
				StartEditEventArgs start = new StartEditEventArgs { cell = cell };
				StartEdit(this, start);
				if (start.cancel)
					return;
			}
			object previous = cell.Value;
			double number;
			if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
				cell.Value = number;
			else
				cell.Value = text;
			if (EndEdit != null)
			{
				EndEditEventArgs end = new EndEditEventArgs { cell = cell };
				EndEdit(this, end);
				if (end.cancel)
					cell.Value = previous;
			}
		}

		public double get_NumberRC(int row, int col)
		{
			object value = GetCell(row, col).Value;
			return value is double ? (double)value : 0;
		}

		public void set_NumberRC(int row, int col, double number)
		{
			GetCell(row, col).Value = number;
		}

		/// <summary>
		/// Makes this book a view of the source book: both show, and change, the same sheets and
		/// formats from now on.
		/// </summary>
		public void CopyAll(F1BookHelper source)
		{
			Sheets = source.Sheets;
			_numberFormats = source._numberFormats;
			_row = source._row;
			_col = source._col;
		}

		private Cell GetCell(int row, int col)
		{
			if (ActiveSheet == null)
				throw new InvalidOperationException("The book has no sheet.");
			return ActiveSheet[row - 1, col - 1];
		}
	}
}
