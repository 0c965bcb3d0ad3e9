/*
 * Builds a fixed set of shared s-expression atoms and declares a matching run of empty compound
 * slots, all as public static fields of one class. The atoms hold text such as LpLib constant
 * names, System.Windows.Forms type and member paths, control property and method names, and a few
 * upper-case tags; four integer atoms sit beside four ScrollBarH literal names. Nothing in the
 * class reads, combines or assigns these fields after their initializers run, so any meaning comes
 * from the code that reads them. Because the fields are static and not readonly, every reader
 * shares the same instances, and any assignment is seen everywhere.
 */
namespace Zenletia.VBUpgrade.Maps {
	using System;

	/// <summary>
	/// The Serializable attribute applies to instances, but static fields belong to the type and
	/// are not part of an instance's serialized state. This class declares no instance fields, so a
	/// serialized instance carries none of the atoms or slots below; they are rebuilt by the type's
	/// own initializers in whatever process loads it.
	/// </summary>
	[Serializable()]
	public class SexpressionMappings {
		/// <summary>
		/// Compound slots are numbered 001 to 117 with no gap and each is declared with a null
		/// initializer. Most slots come directly before one string atom, but some sit in runs with
		/// no atom between them. No code in this class fills a slot, so a reader must check for
		/// null before use. Since the fields are public and not readonly, once any code assigns a
		/// slot, every later reader sees that same compound.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot001 = null;
		/// <summary>
		/// This atom holds a dotted name with an LpLib prefix and a type-level Constants suffix.
		/// Other Constants names later in the class, such as SearchMethodConstants and
		/// SortedConstants, have no prefix, so code that compares atom text must not assume a
		/// single naming form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextTipConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.TextTipConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot002 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.AlignHConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot003 = null;
		/// <summary>
		/// These three atoms hold bare member names with no type prefix. The type name that carries
		/// the LpLib prefix follows them. Code that needs the qualified member path has to build it
		/// from the two parts, because no atom in this class holds a text such as
		/// LpLib.MultiLineConstants.MultiLineDefault.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultiLineDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiLineDefault");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultiLineMultipleLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiLineMultipleLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot005 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultiLineSingleLineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiLineSingleLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MultiLineConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.MultiLineConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot007 = null;
		/// <summary>
		/// This is an all-upper-case tag rather than a type or member path. Its form matches
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC further down. Any comparison that depends
		/// on case must keep that spelling exactly as it is written here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot008 = null;
		/// <summary>
		/// This search-method group follows the same layout as the multi-line group above: member
		/// atoms first, then the type atom. Here the type atom holds only SearchMethodConstants,
		/// with no LpLib prefix, and the SearchMethod property name is kept separately further
		/// down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SearchMethodPartialMatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchMethodPartialMatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SearchMethodGreaterOrEqualName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchMethodGreaterOrEqual");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SearchMethodExactMatchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchMethodExactMatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot011 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SearchMethodConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchMethodConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot012 = null;
		/// <summary>
		/// These atoms hold fully qualified System.Windows.Forms member paths, each one complete
		/// with namespace, type and member. The bare type path comes after the members. The
		/// property that takes these values, DropDownStyle, is a separate atom further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxStyleSimpleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBoxStyle.Simple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot013 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxStyleDropDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBoxStyle.DropDown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxStyleDropDownListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBoxStyle.DropDownList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBoxStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot016 = null;
		/// <summary>
		/// These are bare sorting member names. The same three members also appear later, fully
		/// qualified under LpLib.SortedConstants, and SortedName holds the bare property name. Both
		/// the short and the qualified spellings exist as separate instances, so code that compares
		/// by reference must pick the field that holds the spelling it needs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortedNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedDescendingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortedDescending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedAscendingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortedAscending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SortedConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot020 = null;
		/// <summary>
		/// These four ColumnWidthScale member names are unqualified. Their type name,
		/// ColumnWidthScaleConstants, and the property name, ColumnWidthScale, are declared much
		/// later, after ColWidth. Only their names and position link them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthScaleTwipsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidthScaleTwips");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthScalePixelsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidthScalePixels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthScaleMaxCharWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidthScaleMaxCharWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthScaleAvgCharWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidthScaleAvgCharWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot024 = null;
		/// <summary>
		/// This is the longest run of member names in the class. Each one starts with the prefix
		/// Action, and each string atom is paired with a slot declared just before it. The type
		/// name ComboBoxHelperActionConstants closes the run, while the bare Action and
		/// ComboBoxHelper atoms appear only near the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionCloneColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionCloneCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionVirtualRefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionVirtualRefresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionSelectAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSelectAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionSearchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionSearch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionInsertGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionInsertGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionInsertColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionInsertCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionForceUpdateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionForceUpdate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionDeselectAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeselectAll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionDeleteGroupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeleteGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot033 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionDeleteRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeleteRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionDeleteColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionDeleteCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot035 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionClearSearchBufferName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClearSearchBuffer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionClear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxHelperActionConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComboBoxHelperActionConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot038 = null;
		/// <summary>
		/// From here the atoms turn from constant members to property names. MaxLength and
		/// MaxDropDownItems each hold one plain identifier. They are followed by the
		/// AutoCompleteMode group, which mixes qualified member paths with the bare property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDropDownItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDropDownItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot040 = null;
		/// <summary>
		/// The two AutoCompleteMode member paths are fully qualified, but the atom after them holds
		/// only the bare identifier AutoCompleteMode, not the type path. That differs from the
		/// ComboBoxStyle group, where the type atom keeps the full namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoCompleteModeSuggestAppendName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AutoCompleteMode.SuggestAppend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoCompleteModeNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AutoCompleteMode.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoCompleteModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoCompleteMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot043 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot044 = null;
		/// <summary>
		/// These five colour-property atoms hold bare names with no type or namespace. Each one
		/// keeps the slot that comes before it, so the numbering of slots and atoms stays in step
		/// through this run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDOutsideShadowColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeDOutsideShadowColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot045 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDOutsideHighlightColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeDOutsideHighlightColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDInsideShadowColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeDInsideShadowColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot047 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDInsideHighlightColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeDInsideHighlightColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot048 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDFrameColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeDFrameColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
		/// <summary>
		/// Two slots are declared back to back here with no atom between them. This is one of the
		/// points where the one-slot-one-atom pairing breaks, so slot numbers cannot be used to
		/// find an atom's position.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot052 = null;
		/// <summary>
		/// These atoms hold bare method or member names: Focus, the three Search names, RemoveItem
		/// and Row. None of them carries a dot, unlike the Items.* and Selected* atoms further
		/// down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SearchTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SearchMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchMethod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot055 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SearchIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SearchIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot056 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot058 = null;
		/// <summary>
		/// These atoms hold List- and gray-area-related property names. ListGrayAreaColor and
		/// GrayAreaColor are separate atoms, as is BorderGrayAreaColor further down. Each spelling
		/// is its own instance, so no lookup can treat them as one name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListGrayAreaColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListGrayAreaColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot063 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GrayAreaColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrayAreaColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot064 = null;
		/// <summary>
		/// IntPtr is the name of a platform type rather than a member. It sits next to Handle with
		/// a slot between them, but nothing in this class ties the two together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntPtrName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntPtr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot065 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot068 = null;
		/// <summary>
		/// This group of column-related names holds ColWidth, the ColumnWidthScale type and
		/// property names, ColumnSeparatorChar, ColumnSearch, Columns, ColumnEdit and the Col*
		/// members. All of them are bare, and each one is paired with a slot declared before it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthScaleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidthScaleConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthScaleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidthScale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot071 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnSeparatorCharName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSeparatorChar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnSearchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnSearch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot073 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnEditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColSortSeqName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColSortSeq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColSortedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColSorted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColHideName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColHide");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot081 = null;
		/// <summary>
		/// These are the last of the colour names. After BackColor come four slots in a row, then
		/// six atoms with no slots between them, so the slot pattern breaks twice within a short
		/// stretch.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderGrayAreaColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderGrayAreaColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderDropShadowColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderDropShadowColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot083 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot088 = null;
		/// <summary>
		/// Here atoms are declared in sequence with no slots between them. Action and
		/// ComboBoxHelper appear only here, well after the ComboBoxHelperActionConstants type atom
		/// that uses both words in its name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Action");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComboBoxHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComboBoxHelper");
		/// <summary>
		/// These three atoms repeat the sorting members, this time as full LpLib.SortedConstants
		/// paths. Their order is the reverse of the short forms near the top of the class, but only
		/// the text matters. SortedName, declared after them, holds the bare property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LpLibSortedDescendingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.SortedConstants.SortedDescending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LpLibSortedAscendingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.SortedConstants.SortedAscending");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LpLibSortedNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.SortedConstants.SortedNone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot089 = null;
		/// <summary>
		/// These atoms hold dotted member paths such as SelectedItems.Remove, SelectedItems.Add and
		/// SelectedIndices.Contains. Each dotted path is one string, so code that compares atoms
		/// sees each path as a single token, not as a receiver plus a member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedItemsRemoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedItems.Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot090 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedItemsAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedItems.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedIndicesContainsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndices.Contains");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot092 = null;
		/// <summary>
		/// This text is lower-case, contains a hyphen and ends with an exclamation mark, so it is
		/// neither a dotted path nor an identifier like the other atoms. It must be matched exactly
		/// as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot093 = null;
		/// <summary>
		/// From here, each ScrollBarH literal name is declared directly before an integer atom
		/// whose field name ends in Value. The link is by field name and position only. In the
		/// order written, the values go 3, 2, 1, 0 for Hide, ShowDisabled, ShowWhenNeeded and Show.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarHHideLiteralName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.ScrollBarHConstants.ScrollBarHHide");
		/// <summary>
		/// This is one of the few non-string atoms in the class. Like the string atoms, it is
		/// created once and shared by every reader of the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ScrollBarHHideValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarHShowDisabledLiteralName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.ScrollBarHConstants.ScrollBarHShowDisabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ScrollBarHShowDisabledValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot095 = null;
		/// <summary>
		/// The bare ScrollBarH property name sits between the second and third literal/value pairs,
		/// with slots around it. Its position does not split the pairs, because each name and its
		/// value are still adjacent.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarHName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBarH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarHShowWhenNeededLiteralName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.ScrollBarHConstants.ScrollBarHShowWhenNeeded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ScrollBarHShowWhenNeededValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBarHShowLiteralName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LpLib.ScrollBarHConstants.ScrollBarHShow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ScrollBarHShowValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot098 = null;
		/// <summary>
		/// These four atoms name list-box properties. Each is a bare name with its own slot, much
		/// like the ComboBox property names earlier in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalScrollbarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalScrollbar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot099 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegralHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntegralHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectedIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103 = null;
		/// <summary>
		/// Items.Count and Items.Clear are declared back to back with no slot between them. Like
		/// the Selected* atoms, each one holds its full dotted path as a single string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsCountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items.Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items.Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104 = null;
		/// <summary>
		/// Appearance and BorderStyle are declared side by side with no slot between them. The
		/// BorderStyle type path and its two members are declared separately below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105 = null;
		/// <summary>
		/// Items.Add and AddItem hold two spellings side by side. Nothing in this class links them,
		/// so any pairing is up to the code that reads these fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106 = null;
		/// <summary>
		/// This atom holds the fully qualified ListBox type path. It is the only control type path
		/// in the class; the other qualified paths name enum types or their members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107 = null;
		/// <summary>
		/// These SelectionMode member paths are fully qualified. Two slots come before
		/// MultiExtended, and the bare type path follows the members, matching the ComboBoxStyle
		/// layout.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeMultiSimpleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionMode.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeMultiExtendedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionMode.MultiExtended");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112 = null;
		/// <summary>
		/// The BorderStyle members are declared before their type path, which appears only after
		/// the upper-case tags and the _VbControlExtender_Intrinsic name. That places it away from
		/// its members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot114 = null;
		/// <summary>
		/// These three atoms share no slots between them. TYPEMAPS and INHERITANCE are upper-case
		/// tags, and _VbControlExtender_Intrinsic begins with an underscore. All three must be
		/// matched with their exact case and punctuation.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot116 = null;
		/// <summary>
		/// Unlike the upper-case tags, this atom holds a lower-case word. A case-sensitive
		/// comparison would not match MAPPED, so the spelling must be kept as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot117 = null;
		/// <summary>
		/// This is the last upper-case tag in the class. No slot follows it, so it closes the run
		/// of slot and atom declarations.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This atom is built from an empty string. Because it is its own instance, code that
		/// compares atoms by reference will find it distinct from any other empty-text atom created
		/// elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankAtomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
