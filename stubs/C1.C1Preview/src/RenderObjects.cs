// Stand-in for ComponentOne C1Preview render objects (a stand-in, not the vendor's code): text, tables,
// areas and shapes that a document lays out. Location holds where layout put an object, in inches from
// the page's top left corner, and the index of its page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace C1.C1Preview
{
	public class RenderObjectLocation
	{
		public double X { get; internal set; }
		public double Y { get; internal set; }
		public double Width { get; internal set; }
		public double Height { get; internal set; }
		public int PageIndex { get; internal set; }
	}

	public class RenderObject
	{
		private C1PrintDocument document;

		public RenderObject()
		{
			Style = new Style();
			Children = new RenderObjectCollection(this);
			Location = new RenderObjectLocation();
			Width = Unit.Auto;
			Height = Unit.Auto;
		}

		public Style Style { get; private set; }
		public RenderObjectCollection Children { get; private set; }
		public RenderObjectCollection Collection { get; internal set; }
		public RenderObject Parent { get { return Collection == null ? null : Collection.Owner; } }
		public int IndexInOwner { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
		public Unit Width { get; set; }
		public Unit Height { get; set; }
		public RenderObjectLocation Location { get; internal set; }
		public VisibilityEnum Visibility { get; set; }

		public C1PrintDocument Document
		{
			get { return document ?? (Parent == null ? null : Parent.Document); }
			internal set { document = value; }
		}

		/// <summary>A copy of the object, its style values and children, not yet laid out.</summary>
		public virtual RenderObject Clone()
		{
			RenderObject copy = (RenderObject)MemberwiseClone();
			copy.document = null;
			copy.Collection = null;
			copy.Location = new RenderObjectLocation();
			copy.Style = (Style)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Style, null);
			copy.Children = new RenderObjectCollection(copy);
			foreach (RenderObject child in Children)
				copy.Children.Add(child.Clone());
			return copy;
		}
	}

	public class RenderObjectCollection : IEnumerable<RenderObject>
	{
		private readonly List<RenderObject> items = new List<RenderObject>();

		public RenderObjectCollection(RenderObject owner)
		{
			Owner = owner;
		}

		public RenderObject Owner { get; private set; }
		public int Count { get { return items.Count; } }
		public RenderObject this[int index] { get { return items[index]; } }

		public void Add(RenderObject item)
		{
			if (item.Collection != null && item.Collection != this)
				item.Collection.items.Remove(item);
			if (item.Collection != this)
				items.Add(item);
			item.Collection = this;
		}

		public int IndexOf(RenderObject item)
		{
			return items.IndexOf(item);
		}

		public void Clear()
		{
			foreach (RenderObject item in items)
				item.Collection = null;
			items.Clear();
		}

		public IEnumerator<RenderObject> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class RenderArea : RenderObject
	{
	}

	public class RenderText : RenderObject
	{
		public RenderText() : this("")
		{
		}

		public RenderText(string text)
		{
			Text = text;
		}

		public RenderText(string text, Style style) : this(text)
		{
			Style.Font = style.Font;
			Style.TextColor = style.TextColor;
			Style.TextAlignHorz = style.TextAlignHorz;
			Style.TextAlignVert = style.TextAlignVert;
			Style.Spacing.Top = style.Spacing.Top;
			Style.Spacing.Bottom = style.Spacing.Bottom;
			Style.WordWrap = style.WordWrap;
		}

		public RenderText(string text, Font font, Color textColor, AlignHorzEnum textAlignHorz) : this(text)
		{
			Style.Font = font;
			Style.TextColor = textColor;
			Style.TextAlignHorz = textAlignHorz;
		}

		public string Text { get; set; }
	}

	public class RenderRectangle : RenderObject
	{
		public RenderRectangle(Unit width, Unit height, LineDef line)
		{
			Width = width;
			Height = height;
			Line = line;
		}

		public LineDef Line { get; private set; }
		public Brush Brush { get; set; }
	}

	public class RenderEllipse : RenderObject
	{
		public RenderEllipse(Unit left, Unit top, Unit width, Unit height)
		{
			Left = left;
			Top = top;
			Width = width;
			Height = height;
		}

		public Unit Left { get; private set; }
		public Unit Top { get; private set; }
	}

	/// <summary>A line from the object's location to (X2, Y2), relative to it, in inches.</summary>
	public class RenderLine : RenderObject
	{
		public RenderLine(double dx, double dy, LineDef line)
		{
			Dx = dx;
			Dy = dy;
			Line = line;
			Width = new Unit(Math.Abs(dx), UnitTypeEnum.Inch);
			Height = new Unit(Math.Abs(dy), UnitTypeEnum.Inch);
		}

		public double Dx { get; private set; }
		public double Dy { get; private set; }
		public LineDef Line { get; private set; }
	}

	public class RenderImage : RenderObject
	{
		public RenderImage(Image image, ImageAlign align)
		{
			Image = image;
			Align = align;
		}

		public Image Image { get; private set; }
		public ImageAlign Align { get; private set; }
	}

	public class TableCell
	{
		private RenderObject renderObject;
		private string text;

		public TableCell()
		{
			Style = new Style();
		}

		public Style Style { get; private set; }
		public object Tag { get; set; }

		/// <summary>The cell's text: its own, or that of the text object it holds.</summary>
		public string Text
		{
			get { RenderText rt = renderObject as RenderText; return rt != null ? rt.Text : text ?? ""; }
			set { text = value; RenderText rt = renderObject as RenderText; if (rt != null) rt.Text = value; }
		}

		public RenderObject RenderObject
		{
			get { return renderObject; }
			set { renderObject = value; }
		}
	}

	/// <summary>Cells indexed by row and column; indexing past the end grows the table.</summary>
	public class TableCellCollection : IEnumerable<TableCell>
	{
		private readonly RenderTable table;
		private readonly List<List<TableCell>> rows = new List<List<TableCell>>();

		internal TableCellCollection(RenderTable table)
		{
			this.table = table;
		}

		internal int RowCount { get { return rows.Count; } }
		internal int ColumnCount { get { return rows.Count == 0 ? 0 : rows.Max(r => r.Count); } }

		public TableCell this[int row, int col]
		{
			get
			{
				EnsureSize(row + 1, col + 1);
				return rows[row][col];
			}
		}

		internal void EnsureSize(int rowCount, int colCount)
		{
			while (rows.Count < rowCount)
				rows.Add(new List<TableCell>());
			foreach (List<TableCell> r in rows)
				while (r.Count < colCount)
					r.Add(new TableCell());
			table.Cols.EnsureCount(colCount);
		}

		internal TableCell Find(int row, int col)
		{
			return row < rows.Count && col < rows[row].Count ? rows[row][col] : null;
		}

		public IEnumerator<TableCell> GetEnumerator()
		{
			return rows.SelectMany(r => r).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class TableCol
	{
		public TableCol()
		{
			Width = Unit.Auto;
			Style = new Style();
		}

		public Unit Width { get; set; }
		public TableSizingModeEnum SizingMode { get; set; }
		public Style Style { get; private set; }
	}

	public class TableColCollection : IEnumerable
	{
		private readonly List<TableCol> cols = new List<TableCol>();

		public int Count { get { return cols.Count; } }

		public TableCol this[int index]
		{
			get
			{
				EnsureCount(index + 1);
				return cols[index];
			}
		}

		internal void EnsureCount(int count)
		{
			while (cols.Count < count)
				cols.Add(new TableCol());
		}

		public IEnumerator GetEnumerator()
		{
			return cols.GetEnumerator();
		}
	}

	public class TableRowCollection
	{
		private readonly TableCellCollection cells;

		internal TableRowCollection(TableCellCollection cells)
		{
			this.cells = cells;
		}

		/// <summary>
		/// Rows gives only a count in this stub. The library's row collection can also be indexed
		/// to reach each row.
		/// </summary>
		public int Count { get { return cells.RowCount; } }
	}

	public class RenderTable : RenderObject
	{
		public RenderTable()
		{
			Cols = new TableColCollection();
			Cells = new TableCellCollection(this);
			Rows = new TableRowCollection(Cells);
		}

		public RenderTable(int rows, int cols) : this()
		{
			Cells.EnsureSize(rows, cols);
		}

		public TableCellCollection Cells { get; private set; }
		public TableColCollection Cols { get; private set; }
		public TableRowCollection Rows { get; private set; }

		public override RenderObject Clone()
		{
			RenderTable copy = (RenderTable)base.Clone();
			copy.Cols = new TableColCollection();
			copy.Cells = new TableCellCollection(copy);
			copy.Rows = new TableRowCollection(copy.Cells);
			copy.Cells.EnsureSize(Cells.RowCount, Cells.ColumnCount);
			for (int c = 0; c < Cols.Count; c++)
			{
				copy.Cols[c].Width = Cols[c].Width;
				copy.Cols[c].SizingMode = Cols[c].SizingMode;
			}
			for (int r = 0; r < Cells.RowCount; r++)
				for (int c = 0; c < Cells.ColumnCount; c++)
				{
					TableCell from = Cells.Find(r, c);
					if (from == null)
						continue;
					TableCell to = copy.Cells[r, c];
					to.RenderObject = from.RenderObject == null ? null : from.RenderObject.Clone();
					if (to.RenderObject == null)
						to.Text = from.Text;
					to.Tag = from.Tag;
					to.Style.Font = from.Style.Font;
					to.Style.TextAlignHorz = from.Style.TextAlignHorz;
					to.Style.TextColor = from.Style.TextColor;
				}
			return copy;
		}
	}
}
