/*
 * Sets up the form-rule runtime for an evaluator environment. MigrationConstants holds one shared
 * string atom, EmptyString, which DefineGlobals installs as the initial value of DeffIdentation.
 * FormsRuleFile.initialize runs DefineGlobals first, which puts DeffIdentation and EvalDepthFirst
 * into env and calls whatever Segment is bound to. The constructor and pattern registrations
 * follow after that. Each step returns a stream that initialize drives with forceAllSolutions and
 * then drops, so only what a step does to env and globals lasts.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade
{
	[Serializable]

	public partial class MigrationConstants
	{
		public MigrationConstants()
		{
		}

		/// <summary>
		/// One static instance is shared by every user rather than a fresh atom per call. Because
		/// the field is public and not readonly, reassigning it changes what DefineGlobals binds
		/// DeffIdentation to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new StringAtom("");

	}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq
{

	/// <summary>
	/// Declares no fields of its own, so every registration done by initialize lands in the env and
	/// globals passed in.
	/// </summary>
	[Serializable]
	public class FormsRuleFile : Zenletia.Kablok.Runtime.utils.FileBase
	{

		/// <summary>
		/// Runs the registrations strictly in the order shown. A registration that reads a name
		/// defined by an earlier one depends on that order, so reordering lines can change what
		/// each step finds in env. An exception from any step propagates: the steps after it never
		/// run, and earlier definitions stay in env.
		/// </summary>
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forced first so that DeffIdentation, EvalDepthFirst and the result of calling
			// Segment exist before any constructor below is registered.
			DefineGlobals(env, globals).forceAllSolutions();
			SegmentPatternForm.Install(FormSymbols.FormKey, env, globals).forceAllSolutions();
			EmptyConstructor.DefineConstructor(FormSymbols.FormPropRes, env, globals).forceAllSolutions();
			PairConstructor3.DefineConstructor(FormSymbols.FormProp, env, globals).forceAllSolutions();
			AppendConstructor.DefineConstructor(FormSymbols.FormAt, env, globals).forceAllSolutions();
			PairConstructor.RegisterPair(FormSymbols.FormFldDbSource, env, globals).forceAllSolutions();
			NonTypeItemConstructor.RegisterNonTypeItem(FormSymbols.FormFldText, env, globals).forceAllSolutions();
			FirstItemConstructor.RegisterFirstItem(FormSymbols.FormFldDefaultColor, env, globals).forceAllSolutions();
			SingleItemConstructor.RegisterSingleItem(FormSymbols.FormFldDefaultValue, env, globals).forceAllSolutions();
			AnyElementConstructor.DefineAnyVariable(FormSymbols.FormFldDisplayRows, env, globals).forceAllSolutions();
			NamedElementConstructor.DefineNamedVariable(FormSymbols.FormFldDownshift, env, globals).forceAllSolutions();
			ElementTypeConstructor.DefineTypeVariable(FormSymbols.FormFldCaption, env, globals).forceAllSolutions();
			TypedElementConstructor.Register(FormSymbols.FormFldEnabled, env, globals).forceAllSolutions();
			TailConstructor.Register(FormSymbols.FormFldFontStyle, env, globals).forceAllSolutions();
			HeadConstructor.Register(FormSymbols.FormFldFormat, env, globals).forceAllSolutions();
			AtomConstructor.Register(FormSymbols.FormFldGridColumns, env, globals).forceAllSolutions();
			ListRuleConstructor.RegisterIn(FormSymbols.FormFldHint, env, globals).forceAllSolutions();
			AppendRuleConstructor.RegisterIn(FormSymbols.FormFldLeftJustify, env, globals).forceAllSolutions();
			ConsRuleConstructor.RegisterIn(FormSymbols.FormFldRightJustify, env, globals).forceAllSolutions();
			TailTypeConstructor.DefineTailConstructor(FormSymbols.FormFldValidData, env, globals).forceAllSolutions();
			SegmentTypeConstructor.DefineSegmentConstructor(FormSymbols.ValueRangeKey, env, globals).forceAllSolutions();
			HeadTypeConstructor2.DefineCarConstructor(FormSymbols.FormFldValueType, env, globals).forceAllSolutions();
			CrossSuffixConstructor.DefineCrossSuffix(FormSymbols.FormFldVisible, env, globals).forceAllSolutions();
			CrossTailConstructor.DefineCrossTail(FormSymbols.FormFldWordwrap, env, globals).forceAllSolutions();
			CrossOperandConstructor.DefineCrossOperand(FormSymbols.FormName, env, globals).forceAllSolutions();
			CrossHeadConstructor.DefineCrossHead(FormSymbols.FormGridColPositions, env, globals).forceAllSolutions();
			QuadTypeConstructor.Define(FormSymbols.FormGridCellPos, env, globals).forceAllSolutions();
			TailTypeConstructor2.Define(FormSymbols.FormFldColumnNumber, env, globals).forceAllSolutions();
			HeadTypeConstructor.DefineHead(FormSymbols.I4glFrmFldExternalEditor, env, globals).forceAllSolutions();
			UnaryTypeConstructor.Define(FormSymbols.I4glFrmFldNoentry, env, globals).forceAllSolutions();
			PairArgConstructor.DefinePairConstructor(FormSymbols.I4glFrmFldAutonext, env, globals).forceAllSolutions();
			TailArgConstructor.DefineTailConstructor(FormSymbols.I4glFrmFldRequired, env, globals).forceAllSolutions();
			SingleArgConstructor.DefineConstructor(FormSymbols.I4glFrmFldReverseColor, env, globals).forceAllSolutions();
			// The only step built by constructing an object rather than by a static call; the
			// constructor receives env and globals, and its stream is forced like the others.
			new SegmentProperty(env, globals).forceAllSolutions();
			PairConstructor2.Define(FormSymbols.FormFormTable, env, globals).forceAllSolutions();
			SegmentConstructor.Define(FormSymbols.FormFldLabel, env, globals).forceAllSolutions();
			PatternMatchConstructor.Install(FormSymbols.FormFldTextBox, env, globals).forceAllSolutions();
			TypeDefinitionRule.DefineType(FormSymbols.FormFldGridColumn, env, globals).forceAllSolutions();
			return 1;
		}
		/// <summary>
		/// Returns the stream from calling Segment with an empty argument list, and the caller
		/// forces it. Segment is not defined in this method, so it must already be reachable
		/// through env when this runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineGlobals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// These calls on the shared empty list reference neither env nor globals. The only
			// steps here that change env are the defineVariable calls below.
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			(env.defineVariable(FormSymbols.DeffIdentation, MigrationConstants.EmptyString as Flowable) as Sexp).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// Both QueryClosure objects capture this env and globals and differ only in the id
			// passed first; the one with id 1 is defined last under the same name EvalDepthFirst.
			env.defineVariable(FormSymbols.EvalDepthFirst, new QueryClosure(0, env, globals) as Flowable).forceAllSolutions();
			env.defineVariable(FormSymbols.EvalDepthFirst, new QueryClosure(1, env, globals) as Flowable).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// The null second argument is passed as the expression to apply, so the outcome
			// depends on how the closure bound to Segment handles an empty argument list and a
			// null expression.
			return env.lookupVariable(FormSymbols.Segment).apply(Compound.nil as Compound, null, globals);
		}
	}


}
