/*
 * Holds a set of shared symbol atoms. Each is looked up once by name through SymbolTable.getSymbol
 * and kept in a public static field, so other code can use the field instead of repeating the name
 * string. All the work happens in the static field initializers, which the runtime runs in textual
 * order when the type is initialized; no method does anything. The fields are not readonly, so any
 * code can reassign one, and every later reader then sees the replacement atom. Instances carry no
 * state of their own.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
	/// <summary>
	/// The Serializable mark applies to instances only. Static fields are not part of serialized
	/// data, so none of the atoms below is written out with an instance.
	/// </summary>
	[Serializable]
	public class LispSymbols 
	{
		/// <summary>
		/// Empty public constructor. Every useful member is static, so no instance is needed to
		/// reach the atoms.
		/// </summary>
		public LispSymbols()
		{
		}
		/// <summary>
		/// Each string is passed to getSymbol exactly as written. Changing a string looks up a
		/// different name, while renaming the field changes nothing that getSymbol receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureAdodbCominterop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+adodb+cominterop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		/// <summary>
		/// Field names do not always mirror the symbol text. IsFeatureOn looks up is-feature-on?
		/// with its trailing question mark, and IsEqual further down looks up equal?.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		/// <summary>
		/// Colon-prefixed names such as :cast here and :valinarray next are different strings from
		/// the ampersand-prefixed ones such as &amp;type-dot above. CastMarker and TypeDot are
		/// therefore two separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");
		/// <summary>
		/// CallRef looks up &amp;call, while CallMarker below looks up :call. The two strings
		/// differ only in their first character, so swapping the fields in calling code swaps which
		/// name is used.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDePromptBehavior = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-de-prompt-behavior");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		/// <summary>
		/// Names wrapped in asterisks, like this one and the one behind IsDesignMode, keep the
		/// asterisks in the string passed to getSymbol. Dropping them would ask for a different
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeCurrentConnectionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*de-current-connection-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCursorLocationEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcursorlocationenum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCursorTypeEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcursortypeenum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLockTypeEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getlocktypeenum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmControlsNotSupported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-controls-not-supported");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-design-mode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeCurrentCommandName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*de-current-command-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// AssignMarker and AssignRef pair := with &amp;=. This is the same colon-versus-ampersand
		/// split seen for call, id and dot, and each side is its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		/// <summary>
		/// The single letters z, y and x are looked up just like the longer names. Their scattered
		/// position in the list makes no difference to getSymbol, since each call receives only its
		/// own string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// list* keeps a trailing asterisk as part of its name. Unlike the fully wrapped
		/// *maps-table* on the next line, it has no leading one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer to run when the type initializes. DeffIdentation looks up
		/// *deff-identation* spelled exactly so, and any change to that spelling would look up a
		/// different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}

}
