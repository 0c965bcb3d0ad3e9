namespace UpgradeHelpers.C1AeCommandBox
{
	/// <summary>
	/// The two behaviours of an AeCommandBox: a plain command button, or a button that pops up its Menu.
	/// </summary>
	public enum CommandBoxStyles
	{
		CommandButton = 0,
		MenuPopup = 1
	}
}
