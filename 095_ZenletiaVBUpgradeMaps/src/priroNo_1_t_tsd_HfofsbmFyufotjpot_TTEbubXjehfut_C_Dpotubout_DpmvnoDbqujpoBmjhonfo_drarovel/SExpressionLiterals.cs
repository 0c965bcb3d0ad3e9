using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpotubout_DpmvnoDbqujpoBmjhonfo_drarovel
{
	/// <summary>
	/// Slots the rules of this namespace read from SExpressionLiterals. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public partial class SExpressionLiterals
	{
		public static Compound CaptionAlignmentArgs = null;
		public static StringAtom PairHeadSymbol = new StringAtom("PairHeadSymbol");
		public static StringAtom CaptionAlignmentSymbol = new StringAtom("CaptionAlignmentSymbol");
		public static Compound TypeRefArgs = null;
		public static StringAtom TypeRefSymbol = new StringAtom("TypeRefSymbol");
		public static StringAtom TypeRefLabel = new StringAtom("TypeRefLabel");
		public static StringAtom ConstructorLabel = new StringAtom("ConstructorLabel");
		public static Compound ConstructorArgs = null;
		public static Compound CenterArgs = null;
		public static StringAtom CenterSymbol = new StringAtom("CenterSymbol");
		public static Compound LeftJustifyArgs = null;
		public static StringAtom LeftJustifySymbol = new StringAtom("LeftJustifySymbol");
		public static Compound RightJustifyArgs = null;
		public static StringAtom RightJustifySymbol = new StringAtom("RightJustifySymbol");
		public static Compound UseColumnAlignmentArgs = null;
		public static StringAtom UseColumnAlignmentSymbol = new StringAtom("UseColumnAlignmentSymbol");
	}
}
