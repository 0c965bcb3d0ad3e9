/*
 * Loads a set of definitions into a runtime environment. initialize first runs DefineTopLevel,
 * which binds two variables in env and then applies the value already bound to
 * KablokSymbols.Segment. It then calls one static Define, Create or Register method per symbol,
 * passing the same env and globals each time. Each call's result has forceAllSolutions invoked on
 * it before the next line runs, so the steps take effect strictly in source order.
 * MigrationConstants holds shared string and integer atoms as static fields, and env is the state
 * every step shares.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
using System;
/// <summary>
/// Serializable covers only instance state, and every member here is static, so serializing an
/// instance carries none of these atoms. Each field is public and not readonly, so every reader
/// gets the one shared atom object and any code may swap it.
/// </summary>
[Serializable()]
public class MigrationConstants
{
	/// <summary>
	/// Forced once from initialize, as a plain value rather than a registration, between the
	/// BinstringToNumber and SystemRun steps.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadedMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("...LANG Functions loaded...");
	/// <summary>
	/// Single shared fragment: every use of CloseBracket refers to this same atom instance, not a
	/// fresh copy.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseBracket = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("]");
	/// <summary>
	/// Built from the long literal 1L, so the atom holds a 64-bit integer rather than an int.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Comma = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(",");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenBracket = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("[");
	/// <summary>
	/// Text fragment with a leading space and an unclosed parenthesis; CloseParen is the fragment
	/// that closes it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LengthPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" LENGTH(");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommaSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(", ");
	/// <summary>
	/// Same shape as LengthPrefix: a leading space, the word, and an open parenthesis that
	/// CloseParen closes.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RoundPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ROUND(");
	/// <summary>
	/// DefineTopLevel binds DeffIdentation to this instance. The binding takes the reference held
	/// at that moment, so reassigning this field afterwards does not change what DeffIdentation
	/// holds.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
}
/// <summary>
/// Derives from FileBase and declares no fields of its own, so both methods work only through the
/// env and globals passed to them.
/// </summary>
[Serializable()]
public class ScmFuncsFile: Zenletia.Kablok.Runtime.utils.FileBase
{
	/// <summary>
	/// Runs every step in a fixed sequence and returns the constant 1. An exception from any step
	/// propagates out at once, and the lines after it do not run.
	/// </summary>
	public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// DefineTopLevel runs first, so DeffIdentation and the EvalDepthFirst closures are already
		// in env before any registration below is forced.
		this.DefineTopLevel(env, globals).forceAllSolutions();
		// Each registration passes a symbol together with the shared env and globals, and its
		// result is forced immediately. Reordering these lines changes the order in which bindings
		// reach env.
		SingleElementTypeConstructor.DefineFirstElement(KablokSymbols.MathAbs, env, globals).forceAllSolutions();
		AlternateAppendTypeConstructor.DefineAlternateSegment(KablokSymbols.MathAcos, env, globals).forceAllSolutions();
		AppendStreamTypeConstructor.DefineAppendSegment(KablokSymbols.MathAsin, env, globals).forceAllSolutions();
		SegmentTypeConstructor.DefineSegment(KablokSymbols.MathAtan, env, globals).forceAllSolutions();
		FirstConstructor.DefineFirst(KablokSymbols.MathCos, env, globals).forceAllSolutions();
		MapConstructor.DefineMap(KablokSymbols.MathExp, env, globals).forceAllSolutions();
		JoinConstructor.DefineJoin(KablokSymbols.MathLn, env, globals).forceAllSolutions();
		SplitConstructor.DefineSplit(KablokSymbols.MathLog, env, globals).forceAllSolutions();
		RestConstructor.DefineRestMatcher(KablokSymbols.MathMax, env, globals).forceAllSolutions();
		SequenceConstructor.DefineSequenceMatcher(KablokSymbols.MathMin, env, globals).forceAllSolutions();
		SegmentConstructor.DefineSegmentMatcher(KablokSymbols.MathMod, env, globals).forceAllSolutions();
		PairConstructor2.DefineOnEnvironment(KablokSymbols.MathRound, env, globals).forceAllSolutions();
		SegmentMatchConstructor.DefineSegmentMatch(KablokSymbols.MathSign, env, globals).forceAllSolutions();
		HeadOnlyConstructor.DefineHeadOnly(KablokSymbols.MathSin, env, globals).forceAllSolutions();
		SegmentConstructor2.DefineSegment(KablokSymbols.MathSqrt, env, globals).forceAllSolutions();
		SingleAtomConstructor.DefineSingleAtom(KablokSymbols.MathTan, env, globals).forceAllSolutions();
		FunctionGroup17.Define(KablokSymbols.MathTrunc, env, globals).forceAllSolutions();
		FunctionGroup18.Define(KablokSymbols.StringAnd, env, globals).forceAllSolutions();
		FunctionGroup19.Define(KablokSymbols.StringBbxFormat, env, globals).forceAllSolutions();
		FunctionGroup20.Define(KablokSymbols.StringConcat, env, globals).forceAllSolutions();
		SegmentPairConstructor.Define(KablokSymbols.StringCvs, env, globals).forceAllSolutions();
		SegmentTailConstructor.Define(KablokSymbols.StringFill, env, globals).forceAllSolutions();
		SegmentHeadConstructor.Define(KablokSymbols.StringFormat, env, globals).forceAllSolutions();
		SegmentRestConstructor.Define(KablokSymbols.StringBbxNextSegment, env, globals).forceAllSolutions();
		MapConstructor2.DefineMapOperator(KablokSymbols.StringLength, env, globals).forceAllSolutions();
		SegmentTailConstructor2.DefineSegmentTailOperator(KablokSymbols.StringLpad, env, globals).forceAllSolutions();
		CarConstructor.DefineCarOperator(KablokSymbols.StringNot, env, globals).forceAllSolutions();
		SegmentConstructor3.DefineSegmentOperator(KablokSymbols.StringOr, env, globals).forceAllSolutions();
		SegmentPatternEndConstructor.DefineIn(KablokSymbols.StringPositem, env, globals).forceAllSolutions();
		SegmentPatternHeadConstructor.DefineIn(KablokSymbols.StringPosition, env, globals).forceAllSolutions();
		SegmentPatternTailConstructor.DefineIn(KablokSymbols.StringRpad, env, globals).forceAllSolutions();
		SegmentPatternConstructor.DefineIn(KablokSymbols.StringRtrim, env, globals).forceAllSolutions();
		PatternConstructor.DefinePatternConstructor(KablokSymbols.StringSubstring, env, globals).forceAllSolutions();
		SegmentListConstructor.DefineListConstructor(KablokSymbols.StringToAscii, env, globals).forceAllSolutions();
		SegmentPatternConstructor3.DefineConstructor(KablokSymbols.StringToHex, env, globals).forceAllSolutions();
		SingleItemPatternMatcher.DefineLeadingItem(KablokSymbols.StringTrim, env, globals).forceAllSolutions();
		SingleItemMatcher.DefineSingleItem(KablokSymbols.StringUpperCase, env, globals).forceAllSolutions();
		SegmentFilterConstructor.DefineSegmentFilter(KablokSymbols.StringXor, env, globals).forceAllSolutions();
		SegmentPatternConstructor2.DefineSegmentPattern(KablokSymbols.NumberPck, env, globals).forceAllSolutions();
		// From here the static entry points are named Create and then Register, but they take the
		// same symbol, env and globals arguments and are forced the same way.
		ProcedureTypeConstructor.Create(KablokSymbols.NumberStr, env, globals).forceAllSolutions();
		PairTypeConstructor.Create(KablokSymbols.NumberToBinstring, env, globals).forceAllSolutions();
		VectorTypeConstructor.Create(KablokSymbols.StringAscii, env, globals).forceAllSolutions();
		ListTypeConstructor.Create(KablokSymbols.NumberUpk, env, globals).forceAllSolutions();
		SegmentTypeConstructor2.Create(KablokSymbols.RuntimeExit, env, globals).forceAllSolutions();
		FunctionGroup45.Register(KablokSymbols.SystemGetUserId, env, globals).forceAllSolutions();
		FunctionGroup46.Register(KablokSymbols.RandomNextInt, env, globals).forceAllSolutions();
		FunctionGroup47.Register(KablokSymbols.BinstringToNumber, env, globals).forceAllSolutions();
		// Placed between two registrations, so it is forced after BinstringToNumber has been
		// handled and before SystemRun is.
		MigrationConstants.LoadedMessage.forceAllSolutions();
		FunctionGroup48.Register(KablokSymbols.SystemRun, env, globals).forceAllSolutions();
		// The last four registrations come after SystemRun, so whatever they bind is not yet in
		// env while the earlier steps are forced.
		RestConstructor2.DefineRestConstructor(KablokSymbols.MathPow, env, globals).forceAllSolutions();
		PairConstructor.DefinePairConstructor(KablokSymbols.StringMatches, env, globals).forceAllSolutions();
		ArgsConstructor.DefineArgsConstructor(KablokSymbols.StringCharAt, env, globals).forceAllSolutions();
		ListConstructor.DefineListConstructor(KablokSymbols.StringSetCharAt, env, globals).forceAllSolutions();
		// The result is constant, so a caller cannot tell from it how far the sequence got;
		// failure shows up only as an exception.
		return 1;
	}
	/// <summary>
	/// Returns the Flowable produced by applying the Segment binding. initialize forces that
	/// result, so the application completes before any registration starts.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTopLevel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// These repeated forces of Compound.nil never name env, so none of them adds a binding;
		// they only run in sequence with the definitions further down.
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		// DeffIdentation starts out bound to the shared EmptyString atom instance.
		env.defineVariable(KablokSymbols.DeffIdentation, MigrationConstants.EmptyString).forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		// Each closure is built with the integer index, the same env it is then bound into, and
		// globals. The closure with index 0 is defined first.
		env.defineVariable(KablokSymbols.EvalDepthFirst, new SegmentJoinClosure(0, env, globals)).forceAllSolutions();
		// This uses the same symbol as the line above. What a later lookup of EvalDepthFirst
		// returns depends on how defineVariable handles a second definition, so these two lines
		// must stay in this order.
		env.defineVariable(KablokSymbols.EvalDepthFirst, new SegmentJoinClosure(1, env, globals)).forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
		// No line in this class binds Segment, so env must already resolve it when initialize
		// runs. The lookup result is applied with Compound.nil, a null second argument and
		// globals, and the resulting Flowable is returned unforced for initialize to force.
		return env.lookupVariable(KablokSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
	}
}
}
