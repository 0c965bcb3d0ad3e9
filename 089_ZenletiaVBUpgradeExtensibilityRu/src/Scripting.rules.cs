/*
 * Adds two entries to the list bound to *library-type-member-corrections* and binds
 * extensibility-transform-value, and also serves as the program's entry point. Main turns the
 * command-line strings into a list and hands it to mainmethod. On first use, mainmethod creates
 * the globals and user environment, then builds nested argument lists and passes them to functions
 * it looks up by symbol. ExtensibilitySymbols holds the interned symbols for those lookups.
 * CachedLiterals holds the string atoms and the lazily built one-element name lists used in the
 * calls.
 */
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// Each symbol is interned once, when the class is first used, through SymbolTable.getSymbol.
	/// mainmethod passes these symbols to lookupVariable, setVariable and defineVariable, so each
	/// symbol's text must match the name the function or value is bound under in the environment.
	/// </summary>
	[Serializable]
	public class ExtensibilitySymbols
	{
		
		public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		
		public static SymbolAtom TypeDotMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		
		public static SymbolAtom VariantMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		
		public static SymbolAtom OptionalMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&optional");
		
		public static SymbolAtom AddImportSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
		
		public static SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		
		public static SymbolAtom LeftTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-type");
		
		public static SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		
		public static SymbolAtom ArrayMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		
		public static SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		
		public static SymbolAtom DictionarySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dictionary");
		
		public static SymbolAtom FunIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-id");
		
		public static SymbolAtom RightValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-value");
		
		public static SymbolAtom GetCompleteNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		
		public static SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		
		public static SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		
		public static SymbolAtom LibraryTypeMemberCorrectionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-type-member-corrections*");
		
		public static SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		
		public static SymbolAtom IdMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		
		public static SymbolAtom FunTypeMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		
		public static SymbolAtom ArgMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg");
		
		public static SymbolAtom ByValMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&byval");
		
		public static SymbolAtom ExtensibilityTransformValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extensibility-transform-value");
		
		public static SymbolAtom ResFunIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-fun-id");
		
		public static SymbolAtom InnerTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");
		
		public static SymbolAtom CallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		
		public static SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		
		public static SymbolAtom GenericIdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-id");
		
		public static SymbolAtom ObjectKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
		
		public static SymbolAtom AmpersandDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		
		public static SymbolAtom EqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		
		public static SymbolAtom SymbolTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		
		public static SymbolAtom CommandLineArgumentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
		
		public ExtensibilitySymbols()
		{
		}
		
	}
	
	/// <summary>
	/// The string atoms are created once, at type initialization, and shared by every call. The
	/// Compound fields start as null; mainmethod fills ScriptingCompound, DictionaryCompound and
	/// FolderCompound the first time it needs them and reuses the stored objects after that.
	/// </summary>
	[Serializable]
	public class CachedLiterals
	{
		public static StringAtom ScriptingText = new StringAtom("Scripting");
		
		public static StringAtom DictionaryText = new StringAtom("Dictionary");
		
		public static StringAtom KeysText = new StringAtom("Keys");
		
		public static StringAtom IndexText = new StringAtom("Index");
		
		public static StringAtom FolderText = new StringAtom("Folder");
		
		public static StringAtom SelfText = new StringAtom("self");
		
		public static Compound SpareCompoundThree = null;
		
		public static StringAtom CastText = new StringAtom("Cast");
		
		public static Compound SpareCompoundOne = null;
		
		public static Compound ScriptingCompound = null;
		
		public static Compound DictionaryCompound = null;
		
		public static StringAtom ItemsText = new StringAtom("Items");
		
		public static Compound FolderCompound = null;
		
		public static StringAtom SystemLinqText = new StringAtom("System.Linq");
		
		public static Compound SpareCompoundTwo = null;
		
		public static StringAtom ToArrayText = new StringAtom("ToArray");
		
		public static StringAtom ScriptingDictionaryText = new StringAtom("Scripting.Dictionary");
		
		public CachedLiterals()
		{
		}
		
	}
	
	[Serializable]
	public class mainclass : MainBase
	{
		/// <summary>
		/// Returns the forced result of defining extensibility-transform-value. Before that, it
		/// builds two new correction pairs, appends them to the corrections list already bound, and
		/// stores the result back.
		/// </summary>
		public override Flowable mainmethod(SegmentAtom arguments)
		{
			// Setup runs only when both globals and env are null. An instance that already has
			// either one keeps what it has and skips this whole block.
			if ((((object)globals) == null) && (((object)env) == null))
			{
				globals = new Globals();
				globals.reinitializeKablok();
				env = globals.THE_USER_ENVIRONMENT;
				// The arguments are bound only in this first-use branch, so arguments passed to a
				// later call on an instance that is already set up are not stored.
				env.addBinding(new Binding(ExtensibilitySymbols.CommandLineArgumentsSymbol, arguments));
			}
			// Captures the environment and the corrections symbol now; both are the target of the
			// setVariable call at the end of the method.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = this.env;
			SymbolAtom correctionsSymbol = ExtensibilitySymbols.LibraryTypeMemberCorrectionsSymbol;
			Flowable segment = this.env.lookupVariable(ExtensibilitySymbols.SegmentSymbol);
			// The current corrections value is read before any new pairs are built and is later
			// extended with crossAppend, so existing entries are kept rather than replaced.
			Flowable corrections = this.env.lookupVariable(ExtensibilitySymbols.LibraryTypeMemberCorrectionsSymbol);
			Flowable epair = this.env.lookupVariable(ExtensibilitySymbols.EpairSymbol);
			Flowable typeDot = this.env.lookupVariable(ExtensibilitySymbols.TypeDotMarkerSymbol);
			Flowable idForScripting = this.env.lookupVariable(ExtensibilitySymbols.IdMarkerSymbol);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound scriptingName;
			// Lazy cache: when the field is still null, this builds the one-element list
			// ("Scripting") and stores it; otherwise it reuses the stored Compound object.
			if (global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound == null)
			{
				scriptingName = new Compound(CachedLiterals.ScriptingText, Compound.nil);
				global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound = scriptingName;
			}
			else
			{
				scriptingName = global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound;
			}
			// &id is applied to the argument list ("Scripting"), giving the first part of the
			// dotted type name used as the key of the Dictionary pair.
			Flowable scriptingId = idForScripting.apply(scriptingName, null, globals);
			Flowable idForDictionary = this.env.lookupVariable(ExtensibilitySymbols.IdMarkerSymbol);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dictionaryName;
			if (global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.DictionaryCompound == null)
			{
				dictionaryName = new Compound(CachedLiterals.DictionaryText, Compound.nil);
				global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.DictionaryCompound = dictionaryName;
			}
			else
			{
				dictionaryName = global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.DictionaryCompound;
			}
			// Builds the first correction pair. epair receives a type and a member segment. The
			// type is &type-dot over (&id Scripting) and (&id Dictionary). The segment holds two
			// pairs, Keys and Items. Each is mapped to a &fun-type whose result is &variant and
			// whose one parameter, Index, is an &arg marked &optional, &byval and &variant. Every
			// argument list ends in Compound.nil. Inner calls look their function up by symbol
			// again instead of reusing the locals above.
			Flowable dictionaryCorrection = epair.apply(typeDot.apply(scriptingId.crossCons(idForDictionary.apply(dictionaryName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(this.env.lookupVariable(ExtensibilitySymbols.SegmentSymbol).apply(this.env.lookupVariable(ExtensibilitySymbols.EpairSymbol).apply(CachedLiterals.KeysText.crossCons(this.env.lookupVariable(ExtensibilitySymbols.FunTypeMarkerSymbol).apply(this.env.lookupVariable(ExtensibilitySymbols.VariantMarkerSymbol).apply(Compound.nil, null, globals).crossCons(this.env.lookupVariable(ExtensibilitySymbols.SegmentSymbol).apply(this.env.lookupVariable(ExtensibilitySymbols.ArgMarkerSymbol).apply(this.env.lookupVariable(ExtensibilitySymbols.OptionalMarkerSymbol).apply(Compound.nil, null, globals).crossCons(this.env.lookupVariable(ExtensibilitySymbols.ByValMarkerSymbol).apply(Compound.nil, null, globals).crossCons(this.env.lookupVariable(ExtensibilitySymbols.VariantMarkerSymbol).apply(Compound.nil, null, globals).crossCons(CachedLiterals.IndexText.crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(this.env.lookupVariable(ExtensibilitySymbols.EpairSymbol).apply(CachedLiterals.ItemsText.crossCons(this.env.lookupVariable(ExtensibilitySymbols.FunTypeMarkerSymbol).apply(this.env.lookupVariable(ExtensibilitySymbols.VariantMarkerSymbol).apply(Compound.nil, null, globals).crossCons(this.env.lookupVariable(ExtensibilitySymbols.SegmentSymbol).apply(this.env.lookupVariable(ExtensibilitySymbols.ArgMarkerSymbol).apply(this.env.lookupVariable(ExtensibilitySymbols.OptionalMarkerSymbol).apply(Compound.nil, null, globals).crossCons(this.env.lookupVariable(ExtensibilitySymbols.ByValMarkerSymbol).apply(Compound.nil, null, globals).crossCons(this.env.lookupVariable(ExtensibilitySymbols.VariantMarkerSymbol).apply(Compound.nil, null, globals).crossCons(CachedLiterals.IndexText.crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			Flowable folderEpair = this.env.lookupVariable(ExtensibilitySymbols.EpairSymbol);
			Flowable folderTypeDot = this.env.lookupVariable(ExtensibilitySymbols.TypeDotMarkerSymbol);
			Flowable idForFolderScripting = this.env.lookupVariable(ExtensibilitySymbols.IdMarkerSymbol);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound folderScriptingName;
			// This checks the same shared cache as the Dictionary step, so the Folder type takes
			// whichever Compound ScriptingCompound holds instead of building another.
			if (global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound == null)
			{
				folderScriptingName = new Compound(CachedLiterals.ScriptingText, Compound.nil);
				global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound = folderScriptingName;
			}
			else
			{
				folderScriptingName = global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound;
			}
			Flowable folderScriptingId = idForFolderScripting.apply(folderScriptingName, null, globals);
			Flowable idForFolder = this.env.lookupVariable(ExtensibilitySymbols.IdMarkerSymbol);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound folderName;
			// FolderCompound is cached the same way; it is filled here on first use and reused by
			// the self entry below.
			if (global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.FolderCompound == null)
			{
				folderName = new Compound(CachedLiterals.FolderText, Compound.nil);
				global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.FolderCompound = folderName;
			}
			else
			{
				folderName = global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.FolderCompound;
			}
			// folderType is (&type-dot (&id Scripting) (&id Folder)), the key of the second
			// correction pair.
			Flowable folderType = folderTypeDot.apply(folderScriptingId.crossCons(idForFolder.apply(folderName, null, globals).crossCons(Compound.nil)), null, globals);
			// These locals prepare the Folder pair's member segment. It holds one pair, which maps
			// self to the same Scripting/Folder type, built a second time from fresh &id results.
			Flowable selfSegment = this.env.lookupVariable(ExtensibilitySymbols.SegmentSymbol);
			Flowable selfEpair = this.env.lookupVariable(ExtensibilitySymbols.EpairSymbol);
			StringAtom selfName = CachedLiterals.SelfText;
			Flowable selfTypeDot = this.env.lookupVariable(ExtensibilitySymbols.TypeDotMarkerSymbol);
			Flowable idForSelfScripting = this.env.lookupVariable(ExtensibilitySymbols.IdMarkerSymbol);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound selfScriptingName;
			if (global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound == null)
			{
				selfScriptingName = new Compound(CachedLiterals.ScriptingText, Compound.nil);
				global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound = selfScriptingName;
			}
			else
			{
				selfScriptingName = global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.ScriptingCompound;
			}
			Flowable selfScriptingId = idForSelfScripting.apply(selfScriptingName, null, globals);
			Flowable idForSelfFolder = this.env.lookupVariable(ExtensibilitySymbols.IdMarkerSymbol);
			global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound selfFolderName;
			if (global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.FolderCompound == null)
			{
				selfFolderName = new Compound(CachedLiterals.FolderText, Compound.nil);
				global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.FolderCompound = selfFolderName;
			}
			else
			{
				selfFolderName = global::Zenletia.VBUpgrade.ExtensibilityRules.CachedLiterals.FolderCompound;
			}
			// Builds the list (dictionaryCorrection, Folder pair), where the Folder pair's segment
			// holds only the self entry. It appends that list to the corrections read earlier,
			// wraps everything with segment and stores it in the captured environment.
			// forceAllSolutions runs on what setVariable returns, so this update is evaluated
			// before the transform value is defined.
			environment.setVariable(correctionsSymbol, segment.apply(corrections.crossAppend(dictionaryCorrection.crossCons(folderEpair.apply(folderType.crossCons(selfSegment.apply(selfEpair.apply(selfName.crossCons(selfTypeDot.apply(selfScriptingId.crossCons(idForSelfFolder.apply(selfFolderName, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// Binds extensibility-transform-value in this.env to a new m4 built from 0, the
			// environment and globals. The cast requires defineVariable to return a Sexp; any
			// other type throws InvalidCastException.
			Sexp defined = (Sexp)this.env.defineVariable(ExtensibilitySymbols.ExtensibilityTransformValueSymbol, new m4(0, this.env, globals));
			return defined.forceAllSolutions();
		}
		
		public static int Main(string[] args)
		{
			Compound argumentList = Compound.nil;
			// Prepending builds the list in reverse order. For args {"a", "b"}, the loop yields
			// ("b" "a"), and an empty args leaves Compound.nil.
			for (int index = 0; index < args.Length; index++)
			{
				argumentList = new Compound(new StringAtom(args[index]), argumentList);
			}
			// Reversing restores command-line order, so ("b" "a") becomes ("a" "b").
			argumentList = argumentList.reverse();
			// The list is wrapped in a SegmentAtom with Compound.nil as its second part, and the
			// Flowable that mainmethod returns is discarded.
			new mainclass().mainmethod(new SegmentAtom(argumentList, Compound.nil));
			// The exit code is 0 whenever no exception escapes mainmethod.
			return 0;
		}
	}
}
