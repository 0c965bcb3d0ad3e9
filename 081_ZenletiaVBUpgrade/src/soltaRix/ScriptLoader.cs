/*
 * Builds a runtime environment by first binding base variables and applying Segment, then running
 * one definition helper per SymbolCatalog entry against the same env and globals. Each helper
 * returns a Flowable that initialize forces with forceAllSolutions before moving to the next, so
 * the definitions run one at a time in the order written. The base step uses the shared
 * EmptyConstants.EmptyString and the EvalDepthFirstClosure aliased from another namespace, and it
 * leaves env changed for every helper called after it.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using EvalDepthFirstClosure = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq.EvalDepthFirstClosure;

namespace Zenletia.VBUpgrade.soltaRix
 {
	[Serializable]
	public class ScriptLoader:FileBase {
		/// <summary>
		/// Every call passes the same env, so each definition sees the changes made by those run
		/// before it. The return value is the constant 1 whenever no call throws, and an exception
		/// from any helper stops the sequence with later symbols left undefined.
		/// </summary>
		public int initialize(Environment env, Globals globals) {
			// Runs first, so DeffIdentation and both EvalDepthFirst closures are defined in env
			// before any form helper is called.
			CreateBaseEnvironment(env,globals).forceAllSolutions();
			// The Flowable from each helper is forced and then dropped; only its effect on env is
			// kept.
			ConsTypeConstructor.DefineConsConstructor(SymbolCatalog.FormClearFields, env, globals).forceAllSolutions();
			AppendTypeConstructor.DefineAppendConstructor(SymbolCatalog.FormClearEnabledFields, env, globals).forceAllSolutions();
			HeadConstructor2.DefineHead(SymbolCatalog.FormClearGrid, env, globals).forceAllSolutions();
			TripleConstructor.DefineTriple(SymbolCatalog.FormClearGridIjField, env, globals).forceAllSolutions();
			CdrConstructor.DefineCdr(SymbolCatalog.FormClearWindow, env, globals).forceAllSolutions();
			CarConstructor.DefineCar(SymbolCatalog.FormCloseForm, env, globals).forceAllSolutions();
			ForceConstructor.DefineForce(SymbolCatalog.FormCloseWindow, env, globals).forceAllSolutions();
			SingleValueFormConstructorThree.DefineSingleValueFormThree(SymbolCatalog.FormContinueInput, env, globals).forceAllSolutions();
			SymbolFormConstructor.DefineSymbolForm(SymbolCatalog.FormContinueMenu, env, globals).forceAllSolutions();
			SingleValueFormConstructorTwo.DefineSingleValueFormTwo(SymbolCatalog.FormDisableFields, env, globals).forceAllSolutions();
			SingleValueFormConstructorOne.DefineSingleValueFormOne(SymbolCatalog.FormDisplayForm, env, globals).forceAllSolutions();
			PairArgFormConstructor.DefinePairArgForm(SymbolCatalog.FormDisplay, env, globals).forceAllSolutions();
			VariadicFormConstructor.DefineVariadicForm(SymbolCatalog.FormDisplayMessage, env, globals).forceAllSolutions();
			SingleParamConstructor.DefineSingleParamForm(SymbolCatalog.FormDisplayWindow, env, globals).forceAllSolutions();
			UnaryDispatchConstructor.DefineUnaryDispatchForm(SymbolCatalog.FormEnableField, env, globals).forceAllSolutions();
			InfixTernaryConstructor.DefineInfixTernaryForm(SymbolCatalog.FormEnableGridCell, env, globals).forceAllSolutions();
			InfixBinaryConstructor.DefineInfixBinaryForm(SymbolCatalog.FormEnableGridRow, env, globals).forceAllSolutions();
			PrefixUnaryConstructor.DefinePrefixUnaryForm(SymbolCatalog.FormEnableReadonly, env, globals).forceAllSolutions();
			// From here the helpers use Register-style names; the arguments keep the same symbol,
			// env, globals shape.
			TwoArgumentChainFormType.RegisterChainForm(SymbolCatalog.FormExecuteMenu, env, globals).forceAllSolutions();
			ValueFormType.RegisterValueForm(SymbolCatalog.FormExitForm, env, globals).forceAllSolutions();
			FirstArgumentFormType.RegisterFirstArgumentForm(SymbolCatalog.FormHideAllMenuOptions, env, globals).forceAllSolutions();
			TwoArgumentFormType.RegisterTwoArgumentForm(SymbolCatalog.FormHideMenuOption, env, globals).forceAllSolutions();
			SingleArgumentAliasType.RegisterAliasForm(SymbolCatalog.FormMoveNextField, env, globals).forceAllSolutions();
			// These four classes expose Install rather than a Define or Register method, and they
			// are called the same way.
			HeadConstructor.Install(SymbolCatalog.FormFieldTouched, env, globals).forceAllSolutions();
			SingleItemConstructor.Install(SymbolCatalog.FormGetCurrentGrid, env, globals).forceAllSolutions();
			SegmentConstructor.Install(SymbolCatalog.FormGetField, env, globals).forceAllSolutions();
			ConditionalConstructor.Install(SymbolCatalog.FormGridCell, env, globals).forceAllSolutions();
			AppendArgsConstructor.DefineAppendArgs(SymbolCatalog.FormGetFieldValue, env, globals).forceAllSolutions();
			UnaryArgConstructor.DefineUnary(SymbolCatalog.FormGetFormName, env, globals).forceAllSolutions();
			TripleArgConstructor.DefineTriple(SymbolCatalog.FormGetGridIjValue, env, globals).forceAllSolutions();
			ListEndConstructor.DefineListEnd(SymbolCatalog.FormGetGridIndexI, env, globals).forceAllSolutions();
			AliasedUnaryConstructor.DefineAliasedForm(SymbolCatalog.FormGetGridIndexJ, env, globals).forceAllSolutions();
			IndexedUnaryConstructor.DefineIndexedForm(SymbolCatalog.FormGetGridRowCount, env, globals).forceAllSolutions();
			UnaryFormConstructor.DefineUnaryForm(SymbolCatalog.FormGetGridScrLine, env, globals).forceAllSolutions();
			TernaryFormConstructor.DefineTernaryForm(SymbolCatalog.FormGridCellTouched, env, globals).forceAllSolutions();
			SingleOperandConstructor.DefineSingleOperandForm(SymbolCatalog.FormIsCurrentField, env, globals).forceAllSolutions();
			// The event and hook symbols (key, focus, before/after field and input, on key, on
			// select) are defined in this block.
			PairSegmentConstructor.Register(SymbolCatalog.EventKey, env, globals).forceAllSolutions();
			ListConstructor.Register(SymbolCatalog.FormFocusEvent, env, globals).forceAllSolutions();
			HeadSegmentConstructor.Register(SymbolCatalog.FormAfterField, env, globals).forceAllSolutions();
			PairConstructor.Register(SymbolCatalog.FormAfterInput, env, globals).forceAllSolutions();
			HeadSegmentConstructor2.DefineHeadSegment(SymbolCatalog.FormBeforeField, env, globals).forceAllSolutions();
			PairPatternConstructor.DefinePair(SymbolCatalog.FormBeforeInput, env, globals).forceAllSolutions();
			SingleHeadConstructor.DefineSingleHead(SymbolCatalog.FormOnKey, env, globals).forceAllSolutions();
			TwoElementConstructor.DefineTwoElement(SymbolCatalog.FormOnSelectOption, env, globals).forceAllSolutions();
			PairPatternConstructor2.DefinePair(SymbolCatalog.FormMenu, env, globals).forceAllSolutions();
			// From the menu symbol down through the menu option entries, each catalog symbol gets
			// its own helper class.
			SegmentConstructor2.DefineSegment(SymbolCatalog.PropertiesKey, env, globals).forceAllSolutions();
			SingleItemConstructor2.DefineSingleItem(SymbolCatalog.FormMnuName, env, globals).forceAllSolutions();
			ConsPatternConstructor.DefineConsPattern(SymbolCatalog.FormMnuTitle, env, globals).forceAllSolutions();
			FirstItemPatternConstructor.DefineFirstItemPattern(SymbolCatalog.FormMnuTag, env, globals).forceAllSolutions();
			SegmentPatternConstructor.DefineSegmentPattern(SymbolCatalog.FormMnuOptions, env, globals).forceAllSolutions();
			// Matcher-named classes are called here with the same symbol, env and globals
			// arguments as the constructors around them.
			SequenceMatcher.RegisterSequence(SymbolCatalog.FormMnuOption, env, globals).forceAllSolutions();
			ElementMatcher.RegisterElement(SymbolCatalog.FormMnuOptionName, env, globals).forceAllSolutions();
			ItemMatcher.RegisterItem(SymbolCatalog.FormMnuText, env, globals).forceAllSolutions();
			RestArgConstructor.DefineRestArg(SymbolCatalog.FormMnuKeys, env, globals).forceAllSolutions();
			FirstArgConstructor.DefineFirstArg(SymbolCatalog.FormMnuHint, env, globals).forceAllSolutions();
			ConsConstructor2.DefineCons(SymbolCatalog.FormMnuHelp, env, globals).forceAllSolutions();
			// The window and the input and display font and colour symbols follow; the last three
			// use a plain Define method.
			SequenceConstructor.RegisterSequenceConstructor(SymbolCatalog.FormWindow, env, globals).forceAllSolutions();
			SingleItemConstructor3.RegisterSingleItemConstructor(SymbolCatalog.FormInputFont, env, globals).forceAllSolutions();
			UnaryTypeConstructor.RegisterUnaryConstructor(SymbolCatalog.FormForeInputColor, env, globals).forceAllSolutions();
			FilterConstructor.Define(SymbolCatalog.FormBackInputColor, env, globals).forceAllSolutions();
			MergeConstructor.Define(SymbolCatalog.FormDisplayFont, env, globals).forceAllSolutions();
			// The last definition; after it, initialize returns 1.
			ExpandConstructor.Define(SymbolCatalog.FormForeDisplayColor, env, globals).forceAllSolutions();
			return 1;
		}
		/// <summary>
		/// Defines DeffIdentation as the shared empty string, then defines EvalDepthFirst twice
		/// with closures built on this env, ids 0 and then 1. What env keeps for that repeated name
		/// is decided by defineVariable. It ends by applying the value bound to Segment to an empty
		/// argument list with a null exp, and initialize forces the returned Flowable.
		/// </summary>
		public Flowable CreateBaseEnvironment(Environment env, Globals globals) {
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)env.defineVariable((SymbolAtom)SymbolCatalog.DeffIdentation,(Flowable)EmptyConstants.EmptyString)).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)env.defineVariable((SymbolAtom)SymbolCatalog.EvalDepthFirst,(Flowable)new EvalDepthFirstClosure(0,env,globals))).forceAllSolutions() ;
			((Sexp)env.defineVariable((SymbolAtom)SymbolCatalog.EvalDepthFirst,(Flowable)new EvalDepthFirstClosure(1,env,globals))).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			((Sexp)Compound.nil).forceAllSolutions() ;
			// Segment must already resolve through env when this runs, because the lookup is
			// applied to at once and the result is returned as it stands.
			return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);

		}


    }
}
