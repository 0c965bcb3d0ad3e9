/*
 * Holds the Select Case, Case, Stop, End and Else text pieces and the empty list as static fields,
 * built when the type initializes.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfmfdu_mtq
{

[System.Serializable()]
public class x1x
{
	public x1x()
	{
	}

	public static StringAtom EndSelectText = new StringAtom("End Select");
	public static StringAtom SelectCaseText = new StringAtom("Select Case ");
	public static StringAtom CaseText = new StringAtom("Case ");
	/// <summary>
	/// Stop, End and Else have a space on each side. Select Case and Case end in one space, and End
	/// Select has no padding.
	/// </summary>
	public static StringAtom StopText = new StringAtom(" Stop ");
	public static StringAtom EndText = new StringAtom(" End ");
	public static StringAtom ElseText = new StringAtom(" Else ");
	/// <summary>
	/// What BindingClosure's EmptyResult gives: the empty list.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z128471 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
}
