/*
 * Declares the Lisp symbols and the string and integer atoms tied to ListBox property, method and
 * type names, plus thirty compound cache slots. Each is a public static field set once by a static
 * initializer: symbols come from SymbolTable.getSymbol by name, and atoms are created with new.
 * Every field stays writable, so any code in the program can read or replace it. No method is
 * declared here, so these classes only supply shared values.
 */
using System;
using System.Dynamic;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.ListBoxMappings
{
	[Serializable]
	public partial class LispSymbols : Object
	{
		/// <summary>
		/// The leading colon is part of the name passed to getSymbol, so this symbol is looked up
		/// under ":valinarray", not "valinarray"; the same holds for :dot, :funcall, :id and
		/// :constructor below.
		/// </summary>
		public static SymbolAtom ValueInArraySymbol = SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom ResultListSymbol = SymbolTable.getSymbol("res-list");
		/// <summary>
		/// The &amp; prefix is likewise part of the looked-up name, here and in &amp;boolean,
		/// &amp;call, &amp;param-list, &amp;dot and &amp;type.
		/// </summary>
		public static SymbolAtom IntegerTypeSymbol = SymbolTable.getSymbol("&integer");
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
		public static SymbolAtom BooleanTypeSymbol = SymbolTable.getSymbol("&boolean");
		public static SymbolAtom AnythingSymbol = SymbolTable.getSymbol("anything");
		public static SymbolAtom IsRefToSymbol = SymbolTable.getSymbol("is-ref-to?");
		public static SymbolAtom RefSymbol = SymbolTable.getSymbol("ref");
		public static SymbolAtom StandardFieldOptionsSymbol = SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom StandardFunOptionsSymbol = SymbolTable.getSymbol("standard-fun-options");
		/// <summary>
		/// Holds the one-letter symbol "e", not a symbol spelled "end"; TailSymbol, SourceSymbol
		/// and TargetSymbol below likewise hold "z", "s" and "y", so go by the string when
		/// matching.
		/// </summary>
		public static SymbolAtom EndSymbol = SymbolTable.getSymbol("e");
		public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
		public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
		/// <summary>
		/// Operator spellings such as ":=" and "&amp;=" go through the same getSymbol lookup as
		/// plain words.
		/// </summary>
		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
		public static SymbolAtom AndAssignSymbol = SymbolTable.getSymbol("&=");
		public static SymbolAtom TailSymbol = SymbolTable.getSymbol("z");
		public static SymbolAtom DotRefSymbol = SymbolTable.getSymbol("dot-ref");
		public static SymbolAtom ArrowResSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
		public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom LogDifferentBehaviorSymbol = SymbolTable.getSymbol("log-different-behavior-ewi");
		public static SymbolAtom CallTypeSymbol = SymbolTable.getSymbol("&call");
		public static SymbolAtom SourceSymbol = SymbolTable.getSymbol("s");
		public static SymbolAtom ParamListTypeSymbol = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
		public static SymbolAtom DotTypeSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom TargetSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeDeclSymbol = SymbolTable.getSymbol("&type");
		/// <summary>
		/// These fourteen fields repeat the field names and strings of LibrarySymbols one for one,
		/// as separate static fields of this class, each fetched again from SymbolTable with an
		/// equal string.
		/// </summary>
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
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
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	[Serializable]
	public partial class ListBoxConstants
	{
		/// <summary>
		/// Every CachedCompound field starts null, and nothing in this file assigns one. Code
		/// reading it has to build and store the compound on first use, as LpLib___Library__.apply
		/// does for ActiveXConstants.CachedActiveXCompound.
		/// </summary>
		public static Compound CachedCompound1 = null;
		/// <summary>
		/// The three Sorted constants are dotted names kept as string atoms, not as enum values or
		/// types.
		/// </summary>
		public static StringAtom SortedDescendingAtom = new StringAtom("LpLib.SortedConstants.SortedDescending");
		public static StringAtom SortedAscendingAtom = new StringAtom("LpLib.SortedConstants.SortedAscending");
		public static StringAtom SortedNoneAtom = new StringAtom("LpLib.SortedConstants.SortedNone");
		public static Compound CachedCompound2 = null;
		public static StringAtom SortedAtom = new StringAtom("Sorted");
		public static Compound CachedCompound3 = null;
		/// <summary>
		/// Member paths such as "SelectedItems.Remove", "Items.Add" and "Items.Count" are each one
		/// string with the dot included, not a pair of names.
		/// </summary>
		public static StringAtom RemoveSelectedItemName = new StringAtom("SelectedItems.Remove");
		public static Compound CachedCompound4 = null;
		public static StringAtom ItemsName = new StringAtom("Items");
		public static StringAtom AddSelectedItemName = new StringAtom("SelectedItems.Add");
		public static Compound CachedCompound5 = null;
		public static StringAtom SelectedIndicesContainsName = new StringAtom("SelectedIndices.Contains");
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		public static StringAtom ScrollBarHHideName = new StringAtom("LpLib.ScrollBarHConstants.ScrollBarHHide");
		public static Compound CachedCompound6 = null;
		/// <summary>
		/// IntegerAtom takes a long, so the literals carry the L suffix. IntegerZero through
		/// IntegerThree provide the values 0 to 3 as shared atom instances.
		/// </summary>
		public static IntegerAtom IntegerThree = new IntegerAtom(3L);
		public static StringAtom ScrollBarHShowDisabledName = new StringAtom("LpLib.ScrollBarHConstants.ScrollBarHShowDisabled");
		public static IntegerAtom IntegerTwo = new IntegerAtom(2L);
		public static StringAtom ScrollBarHName = new StringAtom("ScrollBarH");
		public static StringAtom ScrollBarHShowWhenNeededName = new StringAtom("LpLib.ScrollBarHConstants.ScrollBarHShowWhenNeeded");
		public static IntegerAtom IntegerOne = new IntegerAtom(1L);
		public static StringAtom ScrollBarHShowName = new StringAtom("LpLib.ScrollBarHConstants.ScrollBarHShow");
		public static IntegerAtom IntegerZero = new IntegerAtom(0L);
		public static StringAtom HorizontalScrollbarName = new StringAtom("HorizontalScrollbar");
		public static Compound CachedCompound7 = null;
		public static StringAtom ItemHeightName = new StringAtom("ItemHeight");
		public static Compound CachedCompound8 = null;
		public static StringAtom IntegralHeightName = new StringAtom("IntegralHeight");
		public static Compound CachedCompound9 = null;
		public static StringAtom SelectionModeName = new StringAtom("SelectionMode");
		public static Compound CachedCompound10 = null;
		public static StringAtom SelectedIndexName = new StringAtom("SelectedIndex");
		public static StringAtom ItemsCountName = new StringAtom("Items.Count");
		public static Compound CachedCompound11 = null;
		public static StringAtom ItemsClearName = new StringAtom("Items.Clear");
		public static Compound CachedCompound12 = null;
		public static StringAtom AppearanceName = new StringAtom("Appearance");
		public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
		public static Compound CachedCompound13 = null;
		public static StringAtom ItemsAddName = new StringAtom("Items.Add");
		public static StringAtom AddItemName = new StringAtom("AddItem");
		public static Compound CachedCompound14 = null;
		/// <summary>
		/// Windows Forms type and member names are stored fully qualified as text, such as
		/// System.Windows.Forms.ListBox and the three SelectionMode members below, rather than as
		/// Type objects.
		/// </summary>
		public static StringAtom ListBoxTypeName = new StringAtom("System.Windows.Forms.ListBox");
		public static StringAtom MultiSimpleSelectionModeName = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
		public static StringAtom NoneSelectionModeName = new StringAtom("System.Windows.Forms.SelectionMode.None");
		public static StringAtom MultiExtendedSelectionModeName = new StringAtom("System.Windows.Forms.SelectionMode.MultiExtended");
		public static StringAtom SelectionModeTypeName = new StringAtom("System.Windows.Forms.SelectionMode");
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Compound CachedCompound18 = null;
		public static StringAtom Fixed3DBorderStyleName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Compound CachedCompound19 = null;
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		public static Compound CachedCompound20 = null;
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static Compound CachedCompound21 = null;
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static Compound CachedCompound22 = null;
		public static Compound CachedCompound23 = null;
		public static Compound CachedCompound24 = null;
		public static Compound CachedCompound25 = null;
		public static Compound CachedCompound26 = null;
		public static Compound CachedCompound27 = null;
		public static Compound CachedCompound28 = null;
		public static Compound CachedCompound29 = null;
		public static Compound CachedCompound30 = null;
		/// <summary>
		/// These three atoms have the same text as the matching ActiveXConstants fields but are
		/// distinct objects, since each field calls new StringAtom separately.
		/// </summary>
		public static StringAtom MappedName = new StringAtom("mapped");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyName = new StringAtom("");
	}
}
