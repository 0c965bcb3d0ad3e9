namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbol and literal tables that the VBScript constant rules read
	/// (MapDefinitions.Symbols, MapDefinitions.Literals); their members are in the .Members.cs parts.
	/// </summary>
	[System.Serializable]
	public partial class MapDefinitions
	{
		[System.Serializable]
		public partial class Symbols { }
		[System.Serializable]
		public partial class Literals { }
	}
}
