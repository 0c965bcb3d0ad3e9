// Stand-in for ComponentOne's C1.Win.C1Input.C1SplitButton (a stand-in, not the vendor's code):
// a button that opens a drop-down of its items when clicked and raises DropDownItemClicked
// for the item the user picks.
using System;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
	public class C1SplitButton : C1Button
	{
		private readonly DropDownItemCollection items = new DropDownItemCollection();

		public C1SplitButton()
		{
			ContextMenuStrip = new ContextMenuStrip();
			ContextMenuStrip.Opening += (s, e) => FillDropDown();
		}

		public DropDownItemCollection Items
		{
			get { return items; }
		}

		public event DropDownItemClickedEventHandler DropDownItemClicked;

		private void FillDropDown()
		{
			ContextMenuStrip.Items.Clear();
			foreach (DropDownItem item in items)
			{
				DropDownItem picked = item;
				ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text);
				menuItem.Enabled = item.Enabled;
				menuItem.Click += (s, e) => OnDropDownItemClicked(new DropDownItemClickedEventArgs(picked));
				ContextMenuStrip.Items.Add(menuItem);
			}
		}

		/// <summary>Opens the drop-down under the button.</summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			FillDropDown();
			if (items.Count > 0 && IsHandleCreated)
				ContextMenuStrip.Show(this, 0, Height);
		}

		protected virtual void OnDropDownItemClicked(DropDownItemClickedEventArgs e)
		{
			if (DropDownItemClicked != null)
				DropDownItemClicked(this, e);
		}
	}
}
