/*
 * Accepts an expression that is a VbUserType and whose complete name, looked up through the symbol
 * table, equals ShiftConstantsName or ZOrderConstantsName. smatch binds Type to the expression in
 * an empty frame. FilterMatches then adjoins that frame to the environment and runs TestSatisfied,
 * which turns the name test into TRUE or FALSE, and the frame is returned when the answer is not
 * FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Closures20
{
[Serializable]
public class NegatedPattern : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
	/// <summary>
	/// An empty input stays empty. A single non-FALSE answer returns matchresult itself, and
	/// several answers are filtered through label 1, where each non-FALSE answer yields the frame.
	/// </summary>
	public Flowable FilterMatches(Flowable matchresult, Environment env, Globals globals) {
            Flowable rs = null;
			if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            }
            else
            {
                rs = null;
                rs = MatchInEnvironment(env.adjoin((Frame)matchresult),globals);
                if (!(rs == KStream.theEmptyStream))
                {
                    if (rs.isSingletonStream())
                    {
                        if (!(rs == Globals.FALSE))
                        {
                            rs = matchresult;
                        }
                        else
                        {
                            rs = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        rs = rs.flatmap(new GenericInternalFunction(this,1,matchresult));}}
                else
                {
                    rs = KStream.theEmptyStream;
                }
                return rs;
            }
        }
	public Flowable MatchInEnvironment(Environment env, Globals globals) {
            return TestSatisfied(env, globals);
        }
	public Flowable BindMatchedFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Expressions that are not of type VbUserType fail here, so TestSatisfied is never run
            // for them.
            if (AMHelper.isType(UpgradeSymbols.VbUserType, exp, env, globals)) {
            	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type, (Flowable)exp));}
            else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
	public Flowable TestSatisfied(Environment env, Globals globals) {
            // Only the first answer of GetCompleteName applied to the Type value is used; Type is
            // visible because env was adjoined with the frame from BindMatchedFrame.
            Sexp sexp = MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Compound.nil), null, globals).getHead();
            Flowable rs = null;
            Frame cframe = PairFrame.nil;
            // Any frame from either keyword test counts as TRUE, and the frame itself is
            // discarded.
            if (!((rs = MatchSubpatterns(sexp, cframe, env, globals)) == KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            rs = PairFrame.nil;
            return Globals.FALSE;
        }
	public Flowable MatchSubpatterns(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame temp = (Frame)cframe;
            Flowable rs = null;
            // ShiftConstantsName is tried directly, while ZOrderConstantsName is tried lazily
            // through label 0.
            rs = MatchSecondKeyword(exp, cframe, env, globals);
            return rs.interleave(new GenericPromise(this,0,exp,temp,env,globals));
        }
	public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp((Sexp)VbNameTable.ZOrderConstantsName))) {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }
	public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp((Sexp)VbNameTable.ShiftConstantsName))) {
                return KStream.theEmptyStream;
            }
            else
                return cframe;
        }

/// <summary>
/// Label 1 filters boolean answers for FilterMatches, and label 0 runs the deferred
/// ZOrderConstantsName test with the state from MatchSubpatterns.
/// </summary>
public override Flowable call(int label,  Object[] state, Sexp arg) {
            Flowable rs = null;
            switch (label) {
                case 1:
                	if(!(arg == Globals.FALSE )){
                        return (Flowable)state[0];}
                    else {
                        return KStream.theEmptyStream;
                    }
                case 0:
                    rs = MatchFirstKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
}

            return rs;
              }
	/// <summary>
	/// Registers the instance in env under VbConstantsToInteger, which is also its type.
	/// </summary>
	public  NegatedPattern(Environment e, Globals g) {
	env = e;
	globals = g;
	type = UpgradeSymbols.VbConstantsToInteger;
	env.defineVariable(UpgradeSymbols.VbConstantsToInteger, this);}
	public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
            Flowable rs = null;
            Frame cframe = PairFrame.nil;
            rs = FilterMatches(BindMatchedFrame(exp , cframe, env, globals), env, globals);
            return rs;
        }
}
}
