/*
 * Holds shared values for a mapping layer: Lisp symbol atoms fetched by name from SymbolTable, a
 * block of compound slots that start empty, and string atoms naming Windows Forms enumeration
 * types, their members and several lookup keys. Both classes keep everything in public static
 * fields, set by static initializers before first use, so every caller sees the same objects. No
 * method here reads or combines these values, and the empty instance constructors set up no state.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SjdiUfyuCpy_TfmBmjhonfouDpotubout_drarovel
{
	/// <summary>
	/// The Serializable attribute covers instance fields only; every field below is static, so none
	/// of these symbols travels with a serialized instance.
	/// </summary>
	[Serializable()]
	public class LispSymbols
	{
		
		/// <summary>
		/// Creating an instance adds nothing; the static symbols below are initialized by the
		/// runtime whether or not this constructor ever runs.
		/// </summary>
		public LispSymbols()
		{
		}
		
		/// <summary>
		/// Each symbol comes from SymbolTable.getSymbol during static initialization, in
		/// declaration order; names with a leading colon or ampersand are passed exactly as
		/// written, prefix included.
		/// </summary>
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom MarkConstantSymbol = SymbolTable.getSymbol("mark-constant");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	
	/// <summary>
	/// As with LispSymbols, all data lives in static fields, so serializing an instance captures
	/// none of it.
	/// </summary>
	[Serializable()]
	public class EnumMappings
	{
		
		public EnumMappings()
		{
		}
		
		/// <summary>
		/// Thirty-four compound slots start as null and nothing in this class assigns them; because
		/// they are public and not readonly, any code may set or replace them, so a reader must
		/// test for null before use.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static Compound CachedCompound02 = null;
		public static Compound CachedCompound03 = null;
		public static Compound CachedCompound04 = null;
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static Compound CachedCompound12 = null;
		public static Compound CachedCompound13 = null;
		public static Compound CachedCompound14 = null;
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static Compound CachedCompound18 = null;
		public static Compound CachedCompound19 = null;
		public static Compound CachedCompound20 = null;
		public static Compound CachedCompound21 = null;
		public static Compound CachedCompound22 = null;
		public static Compound CachedCompound23 = null;
		public static Compound CachedCompound24 = null;
		public static Compound CachedCompound25 = null;
		public static Compound CachedCompound26 = null;
		public static Compound CachedCompound27 = null;
		public static Compound CachedCompound28 = null;
		public static Compound CachedCompound29 = null;
		public static Compound CachedCompound30 = null;
		public static Compound CachedCompound31 = null;
		public static Compound CachedCompound32 = null;
		public static Compound CachedCompound33 = null;
		public static Compound CachedCompound34 = null;
		/// <summary>
		/// Each atom holds a fully qualified System.Windows.Forms name; members are grouped per
		/// enum, usually followed by the atom for the enum type itself, though the BorderStyle type
		/// atom comes only after the key atoms below.
		/// </summary>
		public static StringAtom RightAlignmentName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom LeftAlignmentName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static StringAtom CenterAlignmentName = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static StringAtom PlainTextStreamName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType.PlainText");
		public static StringAtom RichTextStreamName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType.RichText");
		public static StringAtom RichTextBoxStreamTypeName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType");
		public static StringAtom NoHighlightName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.NoHighlight");
		public static StringAtom MatchCaseName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.MatchCase");
		public static StringAtom WholeWordName = new StringAtom("System.Windows.Forms.RichTextBoxFinds.WholeWord");
		public static StringAtom RichTextBoxFindsTypeName = new StringAtom("System.Windows.Forms.RichTextBoxFinds");
		public static StringAtom VerticalScrollBarName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Vertical");
		public static StringAtom NoScrollBarsName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.None");
		public static StringAtom HorizontalScrollBarName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Horizontal");
		public static StringAtom BothScrollBarsName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars.Both");
		public static StringAtom RichTextBoxScrollBarsTypeName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars");
		public static StringAtom FixedSingleBorderName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom Fixed3DBorderName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom NoBorderName = new StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// These key atoms, and ActiveXToIntrinsicKey further down, are plain uppercase or
		/// underscore-prefixed strings rather than Windows Forms names, interleaved with the enum
		/// atoms.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// BlankAtom wraps an empty string and is a separate StringAtom object from every other
		/// atom declared here.
		/// </summary>
		public static StringAtom BlankAtom = new StringAtom("");
	}
}
