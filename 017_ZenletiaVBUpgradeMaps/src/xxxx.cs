namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbol table the rules of this package read as xxxx; its members are in the .Members.cs part.
	/// </summary>
	[System.Serializable]
	public partial class xxxx
	{
	}
}
