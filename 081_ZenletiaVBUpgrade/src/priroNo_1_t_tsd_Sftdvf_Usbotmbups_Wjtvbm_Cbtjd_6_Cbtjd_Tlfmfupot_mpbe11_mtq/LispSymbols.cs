/*
 * Holds one shared symbol object for each Lisp-style name the program refers to, so C# code can
 * compare or build expressions with these fields instead of looking up a name each time. Every
 * field is static and gets its value from SymbolTable.getSymbol when the class is first
 * initialized, and the runtime runs those initializers in the order they are written. No field
 * depends on another field, so that order does not change what any field holds.
 */
#pragma warning disable
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Cbtjd_Tlfmfupot_mpbe11_mtq
{
	/// <summary>
	/// The serializable mark does not carry any symbol, since serialization writes instance fields
	/// and all the symbols here are static.
	/// </summary>
	[System.Serializable]
	public class LispSymbols
	{
		/// <summary>
		/// The constructor does nothing and does not need to be called before the fields are read,
		/// because all state belongs to the class itself.
		/// </summary>
		public LispSymbols()
		{
		}
		
	
		/// <summary>
		/// The asterisks are part of the name passed to getSymbol, so "*basic-skeletons-loaded*"
		/// and "basic-skeletons-loaded" are two different names and the two must not be mixed up.
		/// </summary>
		public static SymbolAtom BasicSkeletonsLoaded = SymbolTable.getSymbol("*basic-skeletons-loaded*");
		
		
		public static SymbolAtom Reset = SymbolTable.getSymbol("reset");
		
		/// <summary>
		/// This field and BasicLibraryTypes differ only by the asterisks and the "basic-" part of
		/// their names, so each names a separate symbol.
		/// </summary>
		public static SymbolAtom LibraryTypes = SymbolTable.getSymbol("*library-types*");
		
		public static SymbolAtom BasicLibraryTypes = SymbolTable.getSymbol("*basic-library-types*");
		
		public static SymbolAtom LibraryGlobals = SymbolTable.getSymbol("*library-globals*");
		
		public static SymbolAtom BasicLibraryGlobals = SymbolTable.getSymbol("*basic-library-globals*");
		
		
		
		
		/// <summary>
		/// Some names here have no asterisks, while DefaultProperties below does. The string passed
		/// in, not the C# field name, decides which symbol a field holds.
		/// </summary>
		public static SymbolAtom BasicDefaultProperties = SymbolTable.getSymbol("basic-default-properties");
		
		
		public static SymbolAtom DefaultPropName = SymbolTable.getSymbol("default-prop-name");
		
		public static SymbolAtom DefaultProperties = SymbolTable.getSymbol("*default-properties*");
		
		
		public static SymbolAtom CompleteClassName = SymbolTable.getSymbol("complete-class-name");
		
		
		public static SymbolAtom AddBasicDefaultProperties = SymbolTable.getSymbol("add-basic-default-properties");
		
		
		public static SymbolAtom MakehashEqual = SymbolTable.getSymbol("makehash-equal");
		
		public static SymbolAtom Bag = SymbolTable.getSymbol("bag");
		
		public static SymbolAtom SetInfo = SymbolTable.getSymbol("set-info");
		
		/// <summary>
		/// The field name differs from its string: TypeMarker holds the symbol for "&amp;type", and
		/// the ampersand belongs to the name.
		/// </summary>
		public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");


		public static SymbolAtom Vlistbox = SymbolTable.getSymbol("vlistbox");
		
		public static SymbolAtom BasicInheritanceTable = SymbolTable.getSymbol("basic-inheritance-table");
		
		public static SymbolAtom Pairs = SymbolTable.getSymbol("pairs");
		
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
		
		/// <summary>
		/// The trailing asterisk belongs to the name, so ListStar and a plain "list" symbol are not
		/// the same.
		/// </summary>
		public static SymbolAtom ListStar = SymbolTable.getSymbol("list*");
		
		public static SymbolAtom InheritanceTable = SymbolTable.getSymbol("*inheritance-table*");
		
		/// <summary>
		/// The field named XSymbol holds the one-letter name "x".
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		
		
		
		public static SymbolAtom ClassNames = SymbolTable.getSymbol("class-names");
		
		public static SymbolAtom ClassName = SymbolTable.getSymbol("class-name");
		
		public static SymbolAtom ParentClass = SymbolTable.getSymbol("parent-class");
		
		
		/// <summary>
		/// GlobalSymbolTable holds the Lisp name "*symbol-table*" and is not the SymbolTable class
		/// called in each initializer.
		/// </summary>
		public static SymbolAtom GlobalSymbolTable = SymbolTable.getSymbol("*symbol-table*");
		
		public static SymbolAtom GetInfo = SymbolTable.getSymbol("get-info");
		
		
		
		public static SymbolAtom AddBasicInheritanceTable = SymbolTable.getSymbol("add-basic-inheritance-table");
		
		
		public static SymbolAtom Filename = SymbolTable.getSymbol("filename");
		
		/// <summary>
		/// The question mark is part of the looked-up name, as with "case-sensitive?" further down.
		/// </summary>
		public static SymbolAtom NullP = SymbolTable.getSymbol("null?");
		
		public static SymbolAtom Throw = SymbolTable.getSymbol("throw");
		
		public static SymbolAtom Tenv = SymbolTable.getSymbol("tenv");
		
		public static SymbolAtom Namespace = SymbolTable.getSymbol("namespace");
		
		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
		
		public static SymbolAtom MainclassInstance = SymbolTable.getSymbol("mainclass-instance");
		
		public static SymbolAtom Assembly = SymbolTable.getSymbol("assembly");


		public static SymbolAtom MyLoadCompiledSkeleton = SymbolTable.getSymbol("my-load-compiled-skeleton");


		public static SymbolAtom Values = SymbolTable.getSymbol("values");
		
		



		public static SymbolAtom CaseSensitiveP = SymbolTable.getSymbol("case-sensitive?");

		public static SymbolAtom SegmentUnique = SymbolTable.getSymbol("segment-unique");
		
		public static SymbolAtom NewValues = SymbolTable.getSymbol("new-values");
		
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		
		/// <summary>
		/// SegmentUnique and SegmentUniqueEqual are looked up from different strings, so they hold
		/// separate symbols.
		/// </summary>
		public static SymbolAtom SegmentUniqueEqual = SymbolTable.getSymbol("segment-unique-equal");
		
		public static SymbolAtom ResultantValues = SymbolTable.getSymbol("resultant-values");
		
		public static SymbolAtom Key = SymbolTable.getSymbol("key");
		
		public static SymbolAtom Gethash = SymbolTable.getSymbol("gethash");
		


		public static SymbolAtom ExistingValues = SymbolTable.getSymbol("existing-values");
		
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		
		
		public static SymbolAtom MergeValuesInTable = SymbolTable.getSymbol("merge-values-in-table");
		

		public static SymbolAtom PrjName = SymbolTable.getSymbol("prj-name");
		
		
		public static SymbolAtom ModName = SymbolTable.getSymbol("mod-name");
		
		
		
		public static SymbolAtom SubName = SymbolTable.getSymbol("sub-name");
		
		
		public static SymbolAtom PmeName = SymbolTable.getSymbol("pme-name");
		
		
		
		
		
		public static SymbolAtom IncludeValuesInTableDeclLevel = SymbolTable.getSymbol("include-values-in-table-decl-level");


		public static SymbolAtom Mappings = SymbolTable.getSymbol("mappings");
		
		/// <summary>
		/// The name is "callxoperator" written as one lowercase word with no hyphens, even though
		/// the field name splits it into parts.
		/// </summary>
		public static SymbolAtom CallxOperator = SymbolTable.getSymbol("callxoperator");


		public static SymbolAtom Mapping = SymbolTable.getSymbol("mapping");
		
		public static SymbolAtom Table = SymbolTable.getSymbol("table");
		
		public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
		
		public static SymbolAtom Puthash = SymbolTable.getSymbol("puthash");
		

		public static SymbolAtom IterSegment = SymbolTable.getSymbol("iter-segment");
		
		
		/// <summary>
		/// This is the last initializer to run. IncludeValuesInTableDeclLevel above comes from a
		/// longer string and holds a different symbol.
		/// </summary>
		public static SymbolAtom IncludeValuesInTable = SymbolTable.getSymbol("include-values-in-table");
	}
}
#pragma warning restore
