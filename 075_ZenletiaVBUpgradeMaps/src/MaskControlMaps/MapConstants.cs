/*
 * Defines shared atoms for the mask-control maps: SymbolAtoms holds symbols fetched from
 * SymbolTable by name, and MapConstants holds string atoms and empty cache slots for compounds.
 * All of these are public static fields that are set when each class is first initialized. None
 * are readonly, so any code can replace them. The cache slots start as null, so code that reads
 * them has to build the compound itself when a slot is still empty.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.Maps.MaskControlMaps {
	/// <summary>
	/// Each field is filled by one SymbolTable.getSymbol call when the class is initialized, so
	/// every later read of a field returns that same atom object.
	/// </summary>
	[Serializable]
	public class SymbolAtoms
	{
		/// <summary>
		/// Lookups use the exact lower-case spelling in the string. A symbol spelled differently in
		/// a map script would come back as a different atom.
		/// </summary>
		public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// The single-letter name "x" matches the parameter name that MsMask_MaskedBox binds. That
		/// class takes its symbol from SymbolCatalog, not from this field.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The asterisks and the spelling are part of the lookup key. Editing the string changes
		/// which symbol this field holds.
		/// </summary>
		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	
	/// <summary>
	/// Holds the constant data that map code builds argument lists from: cache slots for prebuilt
	/// compounds, and string atoms that name Windows Forms types, members and map keywords.
	/// </summary>
	[Serializable]
	public class MapConstants
	{
		/// <summary>
		/// Every slot starts as null. A null slot means "not built yet", as in the `cache ?? (cache
		/// = new Compound(...))` pattern used with MappingSymbols fields in MsMask_MaskedBox.cs.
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
		/// <summary>
		/// A StringAtom made once at initialization. Because the field is not readonly, a
		/// reassignment would affect every reader.
		/// </summary>
		public static StringAtom MappedKeyword = new StringAtom("mapped");
		/// <summary>
		/// These hold fully qualified Windows Forms names only as text. Nothing here resolves or
		/// loads the Cursors members they spell.
		/// </summary>
		public static StringAtom CursorUpArrowTypeName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
		public static StringAtom CursorSizeNWSETypeName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static StringAtom CursorSizeNSTypeName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static StringAtom CursorSizeNESWTypeName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static StringAtom CursorSizeWETypeName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
		public static StringAtom CursorSizeAllTypeName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
		public static StringAtom CursorNoTypeName = new StringAtom("System.Windows.Forms.Cursors.No");
		public static StringAtom CursorIBeamTypeName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
		public static StringAtom CursorWaitCursorTypeName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		public static StringAtom CursorCrossTypeName = new StringAtom("System.Windows.Forms.Cursors.Cross");
		public static StringAtom CursorHelpTypeName = new StringAtom("System.Windows.Forms.Cursors.Help");
		public static StringAtom CursorAppStartingTypeName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
		public static StringAtom CursorArrowTypeName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
		public static StringAtom CursorDefaultTypeName = new StringAtom("System.Windows.Forms.Cursors.Default");
		/// <summary>
		/// This is the type name, while the entries above name static members of Cursors. Code that
		/// compares against these strings has to use the right kind of name.
		/// </summary>
		public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
		public static StringAtom BorderStyleFixedSingleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// The enum type name sits next to the two member names above it, one full name per atom.
		/// </summary>
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom MaskFormatIncludeLiteralsName = new StringAtom("System.Windows.Forms.MaskFormat.IncludeLiterals");
		public static StringAtom MaskFormatExcludePromptAndLiteralsName = new StringAtom("System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals");
		/// <summary>
		/// Upper-case keyword atoms, kept apart from the dotted type names. They are plain text,
		/// not symbols from SymbolTable.
		/// </summary>
		public static StringAtom TypeMapsKeyword = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKeyword = new StringAtom("INHERITANCE");
		public static StringAtom MaskFormatTypeName = new StringAtom("System.Windows.Forms.MaskFormat");
		public static StringAtom ActiveXToIntrinsicKeyword = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderAtom = new StringAtom("");
	}
}
