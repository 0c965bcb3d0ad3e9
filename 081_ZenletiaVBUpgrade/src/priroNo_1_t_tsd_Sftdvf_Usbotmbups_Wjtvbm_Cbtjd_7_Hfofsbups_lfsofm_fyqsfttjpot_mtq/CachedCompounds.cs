namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq {

using System;

[Serializable()]
public partial class CachedCompounds {
	/// <summary>
	/// Each atom is built once and then shared by reference. If it is reassigned at runtime, every
	/// later reader gets the new atom, and code that kept the old reference still holds the old
	/// one.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValStrAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("valStr");
	/// <summary>
	/// The text of each atom is a plain string literal, so the compiler does not check it against
	/// any real type or member. A rename elsewhere leaves this text unchanged until it is edited
	/// here by hand.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VBStringUtilAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBStringUtil");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
	/// <summary>
	/// The four var-prefixed atoms differ only in their last two letters, and each is a separate
	/// instance. Changing the text of one leaves the other three as they were.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarGEAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("varGE");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarGTAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("varGT");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarLEAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("varLE");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarLTAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("varLT");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VBUtilAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBUtil");
	/// <summary>
	/// The brackets are part of the stored text. The atom holds the nine characters of "Object[]"
	/// exactly as written, not a type object.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectArrayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object[]");
	/// <summary>
	/// The dotted name is kept whole in one atom, so "VBDispatch.invoke" is a single string rather
	/// than a type part and a member part. The same holds for the setField and getField atoms that
	/// follow.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VBDispatchInvokeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBDispatch.invoke");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VBDispatchSetFieldAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBDispatch.setField");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VBDispatchGetFieldAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBDispatch.getField");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CObjAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CObj");
	/// <summary>
	/// This atom stores a fully qualified .NET member path verbatim as one string, with namespace,
	/// type, static property and method joined by dots. The System.Convert, System.DateTime and
	/// Microsoft.VisualBasic atoms further down follow the same pattern.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnicodeGetBytesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.UnicodeEncoding.Unicode.GetBytes");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CStrAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CStr");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDate");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromOADateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.FromOADate");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CDblAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDbl");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CSngAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CSng");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CDecAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDec");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
	/// <summary>
	/// Short names such as CInt and fully qualified paths such as System.Convert.ToInt32 are kept
	/// as separate atoms. Each keeps its own text, and neither is derived from the other.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToInt32");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CIntAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CInt");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CShortAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CShort");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CBoolAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CBool");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToOADateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToOADate");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CByte");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CCharAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CChar");
	/// <summary>
	/// The whole namespace, module and function path is stored as one literal string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChrAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Strings.Chr");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToUInt64Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToUInt64");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToUInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToUInt16");
	/// <summary>
	/// Unlike the other atoms, this text is not a valid C# or .NET identifier, because it contains
	/// a hyphen and ends with an exclamation mark. Code that compares atom text must match it
	/// exactly, including the punctuation.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Main");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

	/// <summary>
	/// Compound1 through Compound32 all start as null and are not built in this class. Any code
	/// that reads one must either handle null or make sure the slot has been assigned first.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound4 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound5 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound6 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound7 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound8 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound9 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound10 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound11 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound12 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound13 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound14 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound15 = null;
	/// <summary>
	/// The slots have numbers only, with no descriptive names. Nothing in this class links a given
	/// number to any particular atom or to any content.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound16 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound17 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound18 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound19 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound20 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound21 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound22 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound23 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound24 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound25 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound26 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound27 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound28 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound29 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound30 = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound31 = null;
	/// <summary>
	/// Compound32 is the last of exactly 32 slots. Adding a slot means declaring another static
	/// field here, because the class has no array or collection to grow.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound32 = null;
}
}
