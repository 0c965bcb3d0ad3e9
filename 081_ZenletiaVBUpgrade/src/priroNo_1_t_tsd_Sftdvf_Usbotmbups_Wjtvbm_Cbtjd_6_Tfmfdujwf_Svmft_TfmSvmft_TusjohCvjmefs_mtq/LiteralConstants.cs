/*
 * Creates shared string and character atoms once, when the class's static fields initialize, and
 * exposes them as public static fields so every reader uses the same instance. It also declares
 * six Compound fields that start as null.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq
{
	/// <summary>
	/// Serialization stores instance state, and this class declares only static fields, so
	/// serializing an instance carries none of these values.
	/// </summary>
	[Serializable]
	public class LiteralConstants
	{

		/// <summary>
		/// These fields are public static and not readonly, so assigning one anywhere replaces the
		/// atom for every later reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResultText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseStringBuilderText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Use String Builder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sub");
		/// <summary>
		/// This is the only CharacterAtom here; the other literal fields hold StringAtom or
		/// Compound values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DollarChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('$');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String.Empty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringBuilderTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.StringBuilder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Assign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppendName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// These six start as null, and nothing in this class assigns them, so code reading them
		/// gets null until other code stores a Compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PlaceholderCompound1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PlaceholderCompound2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PlaceholderCompound3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PlaceholderCompound4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PlaceholderCompound5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PlaceholderCompound6 = null;
	}
}
