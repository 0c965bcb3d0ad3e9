namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DTUfyuMjcUpObujwfOfu_tjunFeju_drarovel
{
	/// <summary>
	/// Symbol table the rules of this package read as xxxx; its members are in the .Members.cs part.
	/// </summary>
	[System.Serializable]
	public partial class xxxx
	{
	}
}
