/*
 * Gives start-of-edit handlers the cell and a cancel flag.
 */
using System;
using System.Windows.Forms;

namespace UpgradeHelpers.F1Book
{
	public class StartEditEventArgs : EventArgs
	{
		public bool cancel;
		public FarPoint.Win.Spread.Cell cell;
		public string editString
		{
			get
			{
				if (cell.Value != null) return cell.Value.ToString();
				else return "";
			}
			set
			{
				cell.Value = value;
			}
		}
		public ref bool GetCancel()
		{
			// Returning by ref lets callers set cancel in place.
			return ref cancel;
		}
	}	
}
