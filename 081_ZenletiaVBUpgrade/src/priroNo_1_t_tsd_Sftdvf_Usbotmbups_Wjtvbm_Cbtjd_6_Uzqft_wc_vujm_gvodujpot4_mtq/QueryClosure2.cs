/*
 * Implements four procedures of the Kablok evaluator in one closure class, and closureid picks
 * which body apply runs. Each body first checks the argument list with a helper. The helper
 * returns a Frame, or KStream.theEmptyStream when the arguments don't fit. On a match the frame is
 * adjoined to the closure's environment and a body helper computes the result. In cases 0 and 2
 * the frame binds the single argument to NumberSymbol, which the body helpers look up. Stream
 * flatmaps call back through call, whose label picks the filter step or the hex-formatting step.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Utils = Zenletia.VBUpgrade.Utils.StandardModule;
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;

	[System.Serializable]
	public class QueryClosure2: ClosureAtom
	{
		/// <summary>
		/// Chooses which switch case apply runs; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; only the id and the environment are kept.
    /// </summary>
    public QueryClosure2(int cid, Environment env, Globals globals): base(env)
		{
       closureid = cid;
    }
    public override ClosureAtom getcopy(Environment env)
		{
        // The copy keeps the same id but is bound to the given environment; null is passed for
        // globals, which the constructor ignores.
        return new QueryClosure2(this.closureid,env,null);
    }
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable tmpres = null;
switch(closureid)
{
		case 3:
		result = KStream.theEmptyStream;
		// Case 3 accepts exactly one argument, does not bind it, and yields Zero.
		tmpres = ExpectSingleFrame(args, env, globals);
		if (tmpres != KStream.theEmptyStream)
		{
			result = ReturnSentinelA(env.adjoin((Frame)tmpres.getHead()), globals);
		}
		break;
		case 2:
		result = KStream.theEmptyStream;
		tmpres = MatchFirstArgument(args, env, globals);
		if (tmpres != KStream.theEmptyStream)
		{
			// For a CallXOperatorSymbol expression, every matching frame is formatted lazily
			// through call label 1; otherwise only the first frame is used.
			if (exp != SymbolRegistry.CallXOperatorSymbol)
			{
				result = FormatHexResult(env.adjoin((Frame)tmpres.getHead()), globals);
			}
			else
			{
				result =  tmpres.flatmap(new GenericInternalFunction(this,1,new object[]{globals} ));
			}
		}
		break;
		case 1:
		result = KStream.theEmptyStream;
		// Same shape as case 3, but yields HexZeroLiteral.
		tmpres = ExpectSingleArgument(args, env, globals);
		if (tmpres != KStream.theEmptyStream)
		{
			result = ReturnSentinelB(env.adjoin((Frame)tmpres.getHead()), globals);
		}
		break;
		case 0:
		result = KStream.theEmptyStream;
		// Binds the single argument to NumberSymbol before EvaluateConditional reads it.
		tmpres = BindFirstArgument(args, env, globals);
		if (tmpres != KStream.theEmptyStream)
		{
			result = EvaluateConditional(env.adjoin((Frame)tmpres.getHead()), globals);
		}
		break;
}
// No case matched: a CallXOperatorSymbol call yields no results, a bare symbol evaluates to
// itself, and any other expression is rejected as outside the language.
if (tmpres == KStream.theEmptyStream){
if (exp == SymbolRegistry.CallXOperatorSymbol)
{
result = KStream.theEmptyStream;
	return result;
}
if (exp is SymbolAtom)
{
result = exp;
	return result;
}
else {throw(new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));}
}
return result;
}
public override Flowable call(int label, object[] state, Sexp arg)
{
	Flowable result = null;
	switch(label)
	{
		case 1:
		// The adjoined environment is also stored in the shared static
		// InternalFunction.addjoinresult before formatting.
		InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		result = FormatHexResult(InternalFunction.addjoinresult, (Globals)state[0]);
		break;
		case 0:
		// Filter step from ContinueMatch: state[0] is the matched frame, kept only when the
		// predicate result is not FALSE.
		if (arg != Globals.FALSE)
		{
			result = (Flowable)state[0];
		}
		else
		{
			return KStream.theEmptyStream;
		}
		break;
	}
	return result;
}
#region Auxiliary Methods Defined
public Flowable ExpectSingleFrame(Compound exp, Environment env, Globals globals){
	Frame result = PairFrame.nil;
// True only for a list of exactly one element; empty or longer lists fail.
if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
	{return result;}
	else
	{
		return KStream.theEmptyStream;
	}
}
public Flowable ReturnSentinelA(Environment env, Globals globals){
	return UpgradeAtomTable.Zero;
}
public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals){
	Frame result = PairFrame.nil;
if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
	{return ContinueMatch(AddArgumentBinding(exp.car, result, env, globals), env, globals);}
	else
	{
		return KStream.theEmptyStream;
	}
}
/// <summary>
/// Runs the IsNumberSymbol predicate on the bound argument. A single-result stream is decided here:
/// FALSE drops the match, and anything else returns the frame. A multi-result stream is filtered
/// lazily through call label 0.
/// </summary>
public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals){
	Flowable result = KStream.theEmptyStream;
	bool c = matchresult != KStream.theEmptyStream;
	if (!(c))
	{return KStream.theEmptyStream;}
	result = null;
	result = ApplyToEmptyList(env.adjoin((Frame)matchresult), globals);
	c = result != KStream.theEmptyStream;
	if (!(c))
	{result = KStream.theEmptyStream;}
	else {
	c = result.isSingletonStream();
	if (!(c))
	{ result =  result.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult} ));}
	else {
	c = result != Globals.FALSE;
	if (!(c))
	{result = KStream.theEmptyStream;}
	else {result = matchresult;}
	}
	}
	return result;
}
public Flowable ApplyToEmptyList(Environment env, Globals globals){
	// Builds a one-element list holding the value bound to NumberSymbol and applies the procedure
	// bound to IsNumberSymbol to it.
	return env.lookupVariable(SymbolRegistry.IsNumberSymbol).apply(env.lookupVariable(SymbolRegistry.NumberSymbol).crossCons(Compound.nil), null, globals);
}
public Flowable AddArgumentBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
	// Returns the extended frame; callers cast it back to Frame when adjoining.
	cframe = cframe.addBinding(new Binding(SymbolRegistry.NumberSymbol, (Flowable)exp));
	return cframe;
}
public Flowable FormatHexResult(Environment env, Globals globals){
	// The bound value must unwrap as an int; it is converted by Utils.NumberToHexString and the
	// resulting string is wrapped again.
	return ImportUtils.wrapString(Utils.NumberToHexString(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolRegistry.NumberSymbol))));
}
public Flowable ExpectSingleArgument(Compound exp, Environment env, Globals globals){
	Frame result = PairFrame.nil;
if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
	{return result;}
	else
	{
		return KStream.theEmptyStream;
	}
}
public Flowable ReturnSentinelB(Environment env, Globals globals){
	return UpgradeAtomTable.HexZeroLiteral;
}
public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals){
	Frame result = PairFrame.nil;
if (!(exp == Compound.nil) && exp.cdr == Compound.nil)
	{
		// Same one-element check as the other matchers, but this one records the argument under
		// NumberSymbol.
		result = result.addBinding(new Binding(SymbolRegistry.NumberSymbol, (Flowable)exp.car));
		return result;
	}
	else
	{
		return KStream.theEmptyStream;
	}
}
public Flowable EvaluateConditional(Environment env, Globals globals){
	// If the number equals Zero, NotEqual returns FALSE and the result is ZeroDigit; only the head
	// of that result is tested. Otherwise the number is split by 16. For 255, the quotient 15 goes
	// to CalcDecToHexSymbol and the remainder 15 goes to GetSymbolCalcDecToHexSymbol, and the two
	// results are joined by StringAppendSymbol.
	return  env.lookupVariable(SymbolRegistry.NotEqualSymbol).apply(env.lookupVariable(SymbolRegistry.NumberSymbol).crossCons(UpgradeAtomTable.Zero.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE
		? (Flowable)UpgradeAtomTable.ZeroDigit
		: (Flowable)env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(
			env.lookupVariable(SymbolRegistry.CalcDecToHexSymbol).apply(env.lookupVariable(SymbolRegistry.QuotientSymbol).apply(env.lookupVariable(SymbolRegistry.NumberSymbol).crossCons(UpgradeAtomTable.Sixteen.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)
			.crossCons(env.lookupVariable(SymbolRegistry.GetSymbolCalcDecToHexSymbol).apply(env.lookupVariable(SymbolRegistry.RemainderSymbol).apply(env.lookupVariable(SymbolRegistry.NumberSymbol).crossCons(UpgradeAtomTable.Sixteen.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)),
			null, globals);
}
#endregion
}
}
