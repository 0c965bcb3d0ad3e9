/*
 * Gathers symbol atoms from the Kablok runtime under C# names, so other code can read them as
 * fields rather than passing the symbol text itself. Each public static field gets its atom from
 * SymbolTable.getSymbol, called with the field's hyphenated, Lisp-style name when the type is
 * initialized. The class has no instance members and no methods; callers only read the shared
 * static fields.
 */
namespace Zenletia.VBUpgrade.Maps.Symbols {
	/// <summary>
	/// Instances are marked serializable, but they have no instance fields and so carry no state;
	/// the static symbol fields are never part of serialized data.
	/// </summary>
	[System.Serializable()]
	public class SymbolNames {
		/// <summary>
		/// All fields share one declaration, so their initializers run in textual order before any
		/// of them is first read. If a getSymbol call throws here, that first read gets a
		/// TypeInitializationException. Field names follow the symbol text: a leading &amp; becomes
		/// Amp, a leading colon becomes Colon, -&gt; becomes Arrow, and the surrounding asterisks
		/// are dropped. For example, "&amp;call" maps to AmpCall and "*deff-identation*" maps to
		/// DeffIdentation. The fields are not readonly, so any code can replace an atom, and every
		/// later reader then sees the new one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom
		UpperBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("upper-bound"),
		LowerBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("lower-bound"),
		ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("force-types"),
		Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("args"),
		AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&id"),
		Direction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("direction"),
		AmpInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&integer"),
		MakeParamByref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("make-param-byref"),
		AmpDouble = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&double"),
		AmpArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&array"),
		Imin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("imin"),
		Min = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("min"),
		Imax = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("imax"),
		Max = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("max"),
		IndexArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("index-array"),
		InputArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("input-array"),
		AmpVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&variant"),
		AmpArrayInconsistentDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&array-inconsistent-dimensions"),
		ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("force-type"),
		ColonId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			(":id"),
		ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("->res"),
		ColonDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			(":dot"),
		ColonFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			(":funcall"),
		AmpCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&call"),
		StatementOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("statement-opt"),
		AmpParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&param-list"),
		Length = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("length"),
		Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("index"),
		Array = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("array"),
		AmpDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&dot"),
		Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("y"),
		Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("expression"),
		LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("log-was-not-upgraded-func"),
		E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("e"),
		ColonConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			(":constructor"),
		AmpType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("&type"),
		Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("epair"),
		Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("extend"),
		AddNationalInstrumentsReferencesAndUsing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("add-national-instruments-references-and-using"),
		Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("segment"),
		Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("callxoperator"),
		OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("original-structure"),
		Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("functor"),
		Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("rest"),
		MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("map-segment"),
		NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("new-rest"),
		X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("x"),
		Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("eval"),
		Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("result"),
		EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("eval-depth-first"),
		DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol
			("*deff-identation*");
	}
}
