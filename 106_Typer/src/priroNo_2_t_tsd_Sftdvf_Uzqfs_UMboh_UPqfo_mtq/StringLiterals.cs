/*
 * Holds shared string atoms, one per field, each created once when the class is initialized. The
 * texts are the keyword fragments of a Visual Basic Open statement: Open, For, the mode words,
 * Access, Lock, Shared, As # and Len =.
 */
namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UPqfo_mtq {
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
[System.Serializable]

public class StringLiterals
{
	/// <summary>
	/// The leading and trailing spaces on most fragments let them be appended with no separator
	/// added. For example, OpenText, a path, ForText and InputText join into the text "Open path
	/// For Input ".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LenText = new StringAtom(" Len = ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AsText = new StringAtom(" As # ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessText = new StringAtom(" Access ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new StringAtom("");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForText = new StringAtom(" For");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenText = new StringAtom("Open ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockWriteText = new StringAtom(" Lock Write ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadText = new StringAtom(" Lock Read ");
	/// <summary>
	/// LockReadWriteText spells out both words rather than being built from LockReadText and
	/// LockWriteText, so each lock choice is a single atom.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockReadWriteText = new StringAtom(" Lock Read Write ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedText = new StringAtom(" Shared ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteText = new StringAtom(" Write ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadText = new StringAtom(" Read ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadWriteText = new StringAtom(" Read Write ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RandomText = new StringAtom(" Random ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BinaryText = new StringAtom(" Binary ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendText = new StringAtom(" Append ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutputText = new StringAtom(" Output ");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputText = new StringAtom(" Input ");

}
}
