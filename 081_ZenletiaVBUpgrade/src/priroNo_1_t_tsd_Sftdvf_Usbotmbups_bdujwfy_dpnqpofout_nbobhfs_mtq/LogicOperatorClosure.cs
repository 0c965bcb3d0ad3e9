/*
 * Runs four operators as one closure, with closureid choosing which one apply executes. Ids 1 to 3
 * accept only an empty argument list and build their result by calling closures looked up in the
 * environment, such as Segment, Funcall, Dot and Id. Id 0 accepts exactly one argument, binds it
 * as ClassName in a new frame and builds a Funcall whose callee depends on GenerateCsharp. On
 * unmatched arguments, apply returns the empty stream for CallXOperator, returns the expression
 * itself if it is a symbol, and otherwise throws. Ids 1 and 2 define environment variables and id
 * 3 may set one, so these calls change shared state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using ComponentServerConstants = Zenletia.VBUpgrade.ComponentServer.ComponentServerConstants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_bdujwfy_dpnqpofout_nbobhfs_mtq {

[Serializable]
public class LogicOperatorClosure : ClosureAtom {
    /// <summary>
    /// Selects the behaviour in apply: 3 conditional, 2 search, 1 search alternative, 0
    /// one-argument branch.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is not stored; only the id and the base environment are kept.
    /// </summary>
    public LogicOperatorClosure(int cid, Environment env, Globals globals)
        : base(env) { closureid = cid; }

    /// <summary>
    /// Returns failth, the result of the chosen evaluator, or the fallback chosen below when res
    /// ends up as the empty stream.
    /// </summary>
    override public Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable failth = null;
        Flowable res = null;
        switch (closureid) {
            case 3:;
                // A non-empty argument list makes res the empty stream, so control reaches the
                // symbol fallback after the switch instead of evaluating.
                if ((Object)(args) == (Object)(Compound.nil)) {
                    res = PairFrame.nil;
                    // The head of res is cast to Frame and adjoined to env, so the evaluator runs
                    // in a scope layered over the closure's environment.
                    failth = EvaluateConditional(env.adjoin((Frame)res.getHead()), globals);
                } else {
                    res = KStream.theEmptyStream;
                }
                break;
            case 2:;
                if ((Object)(args) == (Object)(Compound.nil)) {
                    res = PairFrame.nil;
                    failth = EvaluateSearch(env.adjoin((Frame)res.getHead()), globals);
                } else {
                    res = KStream.theEmptyStream;
                }
                break;
            case 1:;
                if ((Object)(args) == (Object)(Compound.nil)) {
                    res = PairFrame.nil;
                    failth = EvaluateSearchAlternative(env.adjoin((Frame)res.getHead()), globals);
                } else {
                    res = KStream.theEmptyStream;
                }
                break;
            case 0:;
                // BuildBinding returns either a frame holding ClassName or the empty stream; only
                // the frame case goes on to EvaluateBranch.
                res = BuildBinding(args, env, globals);
                if ((Object)(res) != (Object)(KStream.theEmptyStream)) {
                    failth = EvaluateBranch(env.adjoin((Frame)res.getHead()), globals);
                }
                break;
        }
        // The empty stream here means the arguments did not fit the operator's expected shape.
        if ((Object)(res) == (Object)(KStream.theEmptyStream)) {
            // A call through CallXOperator yields the empty stream rather than an error.
            if ((Object)(exp) == (Object)(LispSymbols.CallXOperator)) {
                failth = KStream.theEmptyStream;
            } else if ((Object)(exp) is SymbolAtom) {
                failth = exp;
            } else {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return failth;
    }

    /// <summary>
    /// Returns Segment() when IsPrjFromCompServer() has FALSE as its head, otherwise commits
    /// through CommitAndEvaluate.
    /// </summary>
    public Flowable EvaluateConditional(Environment env, Globals globals) {
        return (Object)(((Flowable)((env.lookupVariable(LispSymbols.IsPrjFromCompServer).apply(Compound.nil, null, globals)).getHead()))) == (Object)(Globals.FALSE) ? ((Flowable)(env.lookupVariable(LispSymbols.Segment).apply(Compound.nil, null, globals))) : CommitAndEvaluate(env, globals);
    }

    public Flowable CommitAndEvaluate(Environment env, Globals globals) {
        // MainAlreadyAdded is set to TRUE and forced before GetMainCodeStart is called, so the
        // flag is in place for that call.
        env.setVariable(LispSymbols.MainAlreadyAdded, Globals.TRUE).forceAllSolutions();
        return ((Flowable)(env.lookupVariable(LispSymbols.GetMainCodeStart).apply(Compound.nil, null, globals)));
    }

    /// <summary>
    /// Defines FactoryClassName from GetFactoryName() and then TypeOfKeyword from
    /// GetTypeName(FactoryClassName); the order matters because the second definition and the
    /// return expression read the first.
    /// </summary>
    public Flowable EvaluateSearch(Environment env, Globals globals) {
        (env.defineVariable(LispSymbols.FactoryClassName, env.lookupVariable(LispSymbols.GetFactoryName).apply(Compound.nil, null, globals))).forceAllSolutions();
        (env.defineVariable(LispSymbols.TypeOfKeyword, env.lookupVariable(LispSymbols.GetTypeName).apply((env.lookupVariable(LispSymbols.FactoryClassName)).crossCons(Compound.nil), null, globals))).forceAllSolutions();
        // Passes Segment three items: Funcall(Dot(Id(helper result), Id(constant)),
        // TypeOfKeyword), Rem(constant), and Funcall(Id(constant)); each constant list is built
        // once and cached in ComponentServerConstants.
        return ((Flowable)(env.lookupVariable(LispSymbols.Segment).apply((env.lookupVariable(LispSymbols.FuncallKeyword).apply((env.lookupVariable(LispSymbols.DotKeyword).apply((env.lookupVariable(LispSymbols.IdKeyword).apply((MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(((ComponentServerConstants.z1252239 != null) ? ComponentServerConstants.z1252239 : (ComponentServerConstants.z1252239 = new Compound(ComponentServerConstants.m252238, Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(LispSymbols.IdKeyword)).apply(((ComponentServerConstants.m252328 != null) ? ComponentServerConstants.m252328 : (ComponentServerConstants.m252328 = new Compound(ComponentServerConstants.z1252327, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(LispSymbols.TypeOfKeyword)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(LispSymbols.RemKeyword).apply(((ComponentServerConstants.z1252331 != null) ? ComponentServerConstants.z1252331 : (ComponentServerConstants.z1252331 = new Compound(ComponentServerConstants.m252330, Compound.nil))), null, globals)).crossCons((env.lookupVariable(LispSymbols.FuncallKeyword).apply((env.lookupVariable(LispSymbols.IdKeyword).apply(((ComponentServerConstants.z1252333 != null) ? ComponentServerConstants.z1252333 : (ComponentServerConstants.z1252333 = new Compound(ComponentServerConstants.m252332, Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals)).crossCons(Compound.nil))), null, globals)));
    }

    /// <summary>
    /// Performs the same two definitions as EvaluateSearch, in the same order, before building its
    /// result.
    /// </summary>
    public Flowable EvaluateSearchAlternative(Environment env, Globals globals) {
        (env.defineVariable(LispSymbols.FactoryClassName, env.lookupVariable(LispSymbols.GetFactoryName).apply(Compound.nil, null, globals))).forceAllSolutions();
        (env.defineVariable(LispSymbols.TypeOfKeyword, env.lookupVariable(LispSymbols.GetTypeName).apply((env.lookupVariable(LispSymbols.FactoryClassName)).crossCons(Compound.nil), null, globals))).forceAllSolutions();
        // Unlike EvaluateSearch, Segment gets a single item: a Funcall on the same Dot target with
        // two arguments, TypeOfKeyword and Id(constant), and there is no Rem part.
        return ((Flowable)(env.lookupVariable(LispSymbols.Segment).apply((env.lookupVariable(LispSymbols.FuncallKeyword).apply((env.lookupVariable(LispSymbols.DotKeyword).apply((env.lookupVariable(LispSymbols.IdKeyword).apply((MUtils.the_sexecuting(LispSymbols.ScClassRefStr, env.lookupVariable(LispSymbols.Helpers)).apply(((ComponentServerConstants.z1252239 != null) ? ComponentServerConstants.z1252239 : (ComponentServerConstants.z1252239 = new Compound(ComponentServerConstants.m252238, Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals)).crossCons((env.lookupVariable(LispSymbols.IdKeyword)).apply(((ComponentServerConstants.z1252321 != null) ? ComponentServerConstants.z1252321 : (ComponentServerConstants.z1252321 = new Compound(ComponentServerConstants.m252320, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(LispSymbols.TypeOfKeyword)).crossCons((env.lookupVariable(LispSymbols.IdKeyword)).apply(((ComponentServerConstants.z1252323 != null) ? ComponentServerConstants.z1252323 : (ComponentServerConstants.z1252323 = new Compound(ComponentServerConstants.m252322, Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil), null, globals)));
    }

    /// <summary>
    /// Succeeds only for a one-element list: for example (Foo) gives a frame binding ClassName to
    /// Foo, while () or (A B) give the empty stream.
    /// </summary>
    public Flowable BuildBinding(Compound exp, Environment env, Globals globals) {
        Frame res = PairFrame.nil;
        // Rejects the empty list and any list with a second element; the empty if-branch falls
        // through to the failure return.
        if ((Object)(exp) == (Object)(Compound.nil) || (Object)(exp.cdr) != (Object)(Compound.nil)) {
        } else {
            res = res.addBinding(new Binding(LispSymbols.ClassName, (Flowable)exp.car));
            return res;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Both branches build Funcall(Id(constant), Id(ClassName)) and differ only in the cached
    /// constant, chosen by whether the head of GenerateCsharp is anything other than FALSE.
    /// </summary>
    public Flowable EvaluateBranch(Environment env, Globals globals) {
        return ((Flowable)(((Object)((env.lookupVariable(LispSymbols.GenerateCsharp)).getHead()) != (Object)Globals.FALSE) ? (env.lookupVariable(LispSymbols.FuncallKeyword)).apply((env.lookupVariable(LispSymbols.IdKeyword)).apply(((ComponentServerConstants.m252312 != null) ? ComponentServerConstants.m252312 : (ComponentServerConstants.m252312 = new Compound(ComponentServerConstants.z1252311, Compound.nil))), null, globals).crossCons((env.lookupVariable(LispSymbols.IdKeyword)).apply((env.lookupVariable(LispSymbols.ClassName)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : (env.lookupVariable(LispSymbols.FuncallKeyword)).apply((env.lookupVariable(LispSymbols.IdKeyword)).apply(((ComponentServerConstants.m252310 != null) ? ComponentServerConstants.m252310 : (ComponentServerConstants.m252310 = new Compound(ComponentServerConstants.z1252309, Compound.nil))), null, globals).crossCons((env.lookupVariable(LispSymbols.IdKeyword)).apply((env.lookupVariable(LispSymbols.ClassName)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)));
    }

    /// <summary>
    /// Copies keep closureid but take the new environment; globals is passed as null because the
    /// constructor does not use it.
    /// </summary>
    override public ClosureAtom getcopy(Environment env) {
        return new LogicOperatorClosure(closureid, env, null);
    }
}
}
