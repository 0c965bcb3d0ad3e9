using System;

namespace UpgradeHelpers.C1AeCommandBox
{
	/// <summary>
	/// Handler of AeCommandBox.MenuClick; the sender is the inner split button.
	/// </summary>
	public delegate void MenuEventHandler(object sender, DropDownItemMenuClickedEventArgs e);

	/// <summary>
	/// Data of AeCommandBox.MenuClick: the menu item clicked and the AeCommandBox it belongs to.
	/// </summary>
	public class DropDownItemMenuClickedEventArgs : EventArgs
	{
		public DropDownItemMenuClickedEventArgs(C1.Win.C1Input.DropDownItem clickedItem, AeCommandBox owner)
		{
			ClickedItem = clickedItem;
			Owner = owner;
		}

		public C1.Win.C1Input.DropDownItem ClickedItem { get; private set; }

		public AeCommandBox Owner { get; private set; }
	}
}
