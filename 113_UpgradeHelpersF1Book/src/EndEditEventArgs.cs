/*
 * Passes the edited cell and a cancel flag to end-of-edit handlers.
 */
using System;
using System.Windows.Forms;

namespace UpgradeHelpers.F1Book
{
	public class EndEditEventArgs : EventArgs
	{
		public bool cancel;
		public FarPoint.Win.Spread.Cell cell;
		public string editString
		{
			get
			{
				// Null values read as empty text; cell must be set first.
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
			return ref cancel;
		}
	}	
}
