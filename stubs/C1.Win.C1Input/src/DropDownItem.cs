// Stand-in for ComponentOne's C1.Win.C1Input drop-down item types (a stand-in, not the vendor's code):
// the item shown in a C1SplitButton's drop-down, its collection, and the click event data.
using System;
using System.Collections.ObjectModel;

namespace C1.Win.C1Input
{
	public class DropDownItem
	{
		public DropDownItem()
		{
			Enabled = true;
		}

		public DropDownItem(string text) : this()
		{
			Text = text;
		}

		public string Text { get; set; }
		public string Name { get; set; }
		public bool Enabled { get; set; }
		public object Tag { get; set; }

		public override string ToString()
		{
			return Text ?? base.ToString();
		}
	}

	public class DropDownItemCollection : Collection<DropDownItem>
	{
	}

	public class DropDownItemClickedEventArgs : EventArgs
	{
		public DropDownItemClickedEventArgs(DropDownItem clickedItem)
		{
			ClickedItem = clickedItem;
		}

		public DropDownItem ClickedItem { get; private set; }
	}

	public delegate void DropDownItemClickedEventHandler(object sender, DropDownItemClickedEventArgs e);
}
