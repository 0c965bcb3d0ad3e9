namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel
{
/// <summary>
/// The library map reads the grid type mapping table under this namespace; the table stands in
/// SSDataWidgetsToC1, and its static members are reached through this name.
/// </summary>
[System.Serializable()]
public class TrueDBGridTypeMappings : Zenletia.VBUpgrade.Maps.SSDataWidgetsToC1.TrueDBGridTypeMappings
{
}
}
