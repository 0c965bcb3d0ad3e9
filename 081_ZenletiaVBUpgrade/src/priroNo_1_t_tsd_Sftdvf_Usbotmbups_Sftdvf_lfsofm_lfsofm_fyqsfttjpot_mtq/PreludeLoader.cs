/*
 * Fills an evaluator Environment with the prelude's bindings by running a fixed list of setup
 * steps in order. Each step yields a Flowable, and forceAllSolutions drives it to completion
 * before the next step starts, so later steps see what earlier ones put into the shared env.
 * AtomConstants holds shared atoms (radixes, keywords, message text, the empty string) for these
 * definitions to use. initialize runs EvaluateNilSequence first; that method ends by looking up
 * ExpressionSymbols.Segment in env and applying it, so that name has to resolve in env at that
 * point.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	/// <summary>
	/// Holds one shared instance of each atom. The fields are static and not readonly, so a
	/// reassignment anywhere is seen by every reader.
	/// </summary>
	[Serializable]
	public class AtomConstants
	{
		public static StringAtom AtSign = new StringAtom("@");
		/// <summary>
		/// Radix values as atoms, so code can pass them where an IntegerAtom is expected rather
		/// than a raw int.
		/// </summary>
		public static IntegerAtom OctalRadix = new IntegerAtom(8);
		public static IntegerAtom HexRadix = new IntegerAtom(16);
		/// <summary>
		/// The text ends with ": ", so anything appended after it reads as the offending
		/// expression.
		/// </summary>
		public static StringAtom SpecialNumberError = new StringAtom("Unexpected expression received in special-number->number: ");
		/// <summary>
		/// 48 is the character code of '0'. Subtracting it from a decimal digit's code gives the
		/// digit's value, e.g. '7' is 55, and 55 - 48 = 7.
		/// </summary>
		public static IntegerAtom ZeroCharCode = new IntegerAtom(48);
		public static IntegerAtom Zero = new IntegerAtom(0);
		public static StringAtom DefaultKeyword = new StringAtom(@"default");
		/// <summary>
		/// The trailing dot lets a member name be appended directly to give a fully qualified name.
		/// </summary>
		public static StringAtom VisualBasicConstantsPrefix = new StringAtom(@"Microsoft.VisualBasic.Constants.");
		public static StringAtom CheckedKeyword = new StringAtom(@"checked");
		public static StringAtom UncheckedKeyword = new StringAtom(@"unchecked");
		/// <summary>
		/// EvaluateNilSequence binds ExpressionSymbols.DeffIdentation to this atom, so that name
		/// starts out as an empty string.
		/// </summary>
		public static StringAtom EmptyString = new StringAtom(@"");
		/// <summary>
		/// Holds null rather than Compound.nil, so code reading this field gets a null reference,
		/// not the empty compound.
		/// </summary>
		public static Compound EmptyCompound = null;
	}

	/// <summary>
	/// Keeps no fields of its own. Every step works on the env and globals passed in, so one
	/// instance can load the prelude into more than one environment.
	/// </summary>
	[Serializable]
	public class PreludeLoader : FileBase
	{

		/// <summary>
		/// Runs the steps strictly in order, and each one's Flowable is fully forced before the
		/// next is built. Moving a step can change which bindings exist when a later constructor or
		/// Define call runs. Several names, such as SpecialNumberToNumber, are passed to
		/// defineVariable more than once with different closures; what that does depends on the
		/// Environment, so keep their order. An exception from any step propagates out and skips
		/// the remaining steps.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			(EvaluateNilSequence(env, globals)).forceAllSolutions();
			(new TypeGuardMatcher(env, globals)).forceAllSolutions();
			(ApplyForm.Define(ExpressionSymbols.CsStringKeyword, env, globals)).forceAllSolutions();
			(new InterleavingMatcher(env, globals)).forceAllSolutions();
			(new TypedEmptyMatcher(env, globals)).forceAllSolutions();
			(new EmptyListMatcher(env, globals)).forceAllSolutions();
			(new ArgumentFilter(env, globals)).forceAllSolutions();
			(new StreamExpander(env, globals)).forceAllSolutions();
			(new SequenceFormProperty(env, globals)).forceAllSolutions();
			(new NotForm(env, globals)).forceAllSolutions();
			(new CondForm(env, globals)).forceAllSolutions();
			(new Assertion(env, globals)).forceAllSolutions();
			(new ConditionalMatcher(env, globals)).forceAllSolutions();
			(new SequenceMatcher(env, globals)).forceAllSolutions();
			(new TypeCheckMatcher(env, globals)).forceAllSolutions();
			(new NilTailMatcher(env, globals)).forceAllSolutions();
			(new DoForm(env, globals)).forceAllSolutions();
			(new DelayForm(env, globals)).forceAllSolutions();
			(new ForceForm(env, globals)).forceAllSolutions();
			(new MakePromiseForm(env, globals)).forceAllSolutions();
			(new QuasiquoteForm(env, globals)).forceAllSolutions();
			(new UnquoteForm(env, globals)).forceAllSolutions();
			(new DefineSyntaxForm(env, globals)).forceAllSolutions();
			(new LetSyntaxForm(env, globals)).forceAllSolutions();
			(new TailCaptureMatcher(env, globals)).forceAllSolutions();
			(new CaptureMatcher(env, globals)).forceAllSolutions();
			(new TypePattern(env, globals)).forceAllSolutions();
			(new SequencePattern(env, globals)).forceAllSolutions();
			(NumberPrimitives.Define(ExpressionSymbols.MainKeyword, env, globals)).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.DigitsWithBaseToDecimal, (Flowable)(new QueryClosure(3, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.DigitsWithBaseToDecimal, (Flowable)(new QueryClosure2(0, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.StringNumberWithBaseToDecimal, (Flowable)(new QueryClosure2(1, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.SpecialNumberToNumber, (Flowable)(new QueryClosure2(3, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.SpecialNumberToNumber, (Flowable)(new StreamClosure(0, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.SpecialNumberToNumber, (Flowable)(new StreamClosure(1, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.SpecialNumberToNumber, (Flowable)(new StreamClosure(2, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.SpecialNumberToNumber, (Flowable)(new StreamClosure(3, env, globals)))).forceAllSolutions();
			(CharPrimitives.Define(ExpressionSymbols.GlobalKeyword, env, globals)).forceAllSolutions();
			(SegmentPatternType.DefineSegmentType(ExpressionSymbols.GenericIdKeyword, env, globals)).forceAllSolutions();
			(SingleVariableType.DefineInstance(ExpressionSymbols.IdKeyword, env, globals)).forceAllSolutions();
			(TypeDefinition.RegisterDefinition(ExpressionSymbols.DotKeyword, env, globals)).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.DotDoubleArrowKeyword, (Flowable)(new ArityFlowable(0, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.DotKeyword, (Flowable)(new ArityFlowable(1, env, globals)))).forceAllSolutions();
			(ControlPrimitives.Create(ExpressionSymbols.ValInArrayKeyword, env, globals)).forceAllSolutions();
			(ListSyntaxConstructor.DefineListSyntax(ExpressionSymbols.CastKeyword, env, globals)).forceAllSolutions();
			(EllipsisSyntaxConstructor.DefineEllipsisSyntax(ExpressionSymbols.CastExplicitKeyword, env, globals)).forceAllSolutions();
			(TypeDefinition2.Define(ExpressionSymbols.CastAsKeyword, env, globals)).forceAllSolutions();
			// The result is always 1. Failure is never reported through the return value, only by
			// an exception.
			return 1;
		}

		/// <summary>
		/// Forces Compound.nil repeatedly, then makes the first bindings of the load. It binds
		/// DeffIdentation to the empty string and binds EvalDepthFirst twice, first to
		/// QueryClosure(0) and then to QueryClosure(1) in the same env. It does not force its own
		/// return value; initialize forces it.
		/// </summary>
		public Flowable EvaluateNilSequence (Environment env, Globals globals)
		{
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.DeffIdentation, (Flowable)(AtomConstants.EmptyString))).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.EvalDepthFirst, (Flowable)(new QueryClosure(0, env, globals)))).forceAllSolutions();
			(env.defineVariable(ExpressionSymbols.EvalDepthFirst, (Flowable)(new QueryClosure(1, env, globals)))).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			// Applies whatever Segment is bound to in env, with Compound.nil as the argument list,
			// null as the second argument, and the shared globals. The resulting Flowable goes
			// back to initialize, which forces it before any other prelude step runs.
			return env.lookupVariable(ExpressionSymbols.Segment).apply((Compound)(Compound.nil), (Flowable)(null), globals);
		}
	}

}
