/*
 * Implements a compiled closure whose apply method picks one of four behaviours by closureid, and
 * each behaviour accepts exactly one argument. Every behaviour first pattern-matches the argument
 * list into a frame of bindings. It then adjoins that frame to the closure's environment and
 * evaluates by looking up variables there and applying them. Lazy alternatives are built as
 * GenericPromise and GenericInternalFunction objects that call back into this instance through
 * call, with a numeric label and a captured state array. Id 1 creates an id 2 closure while it
 * evaluates, and arguments that fail to match go to a shared fallback at the end of apply.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ef_njtd_gvodujpot_mtq {
/// <summary>
/// Instances differ only in closureid; the environment comes from the ClosureAtom base, and globals
/// arrives with each call.
/// </summary>
[global::System.Serializable]
public class QueryClosure : ClosureAtom {
    /// <summary>
    /// Used by id 3. It succeeds only for a list of exactly one element and binds that element to
    /// m147862 in a fresh frame. An empty list, or two or more elements, yields the empty stream,
    /// which sends apply to its fallback.
    /// </summary>
    public Flowable MatchLookupArguments(Compound exp, Environment env, Globals globals) {
        Frame result = PairFrame.nil;
        if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
            result = result.addBinding(new Binding(SymbolDefinitions.m147862, (Flowable)(exp.car)));
            return result;
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable EvaluateLookup(Environment env, Globals globals) {
        return DispatchLookup(env, globals);
    }

    /// <summary>
    /// Classifies the value bound to m147862 against five cases tried in order, so an expression
    /// that satisfies an earlier case never reaches a later one. Each case accepts either a bare
    /// constant symbol or a call of z1147867 with exactly one specific argument. Both forms are
    /// rewritten into the same call of z1147867 on that argument before m147872 is applied to the
    /// result.
    /// </summary>
    public Flowable DispatchLookup(Environment env, Globals globals) {
        // Only the head of the bound value is inspected; the default branch below passes the whole
        // bound value instead.
        Sexp expression = env.lookupVariable(SymbolDefinitions.m147862).getHead();
        Flowable match = null;
        Frame frame = PairFrame.nil;
        // The assignment inside each condition keeps the winning match so its branch can adjoin
        // it.
        if ((match = MatchFirstCase(expression, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(match.getHead());
            // The one-element argument list is built on first use and cached in the
            // AdoConstantTable field through ??=, so later calls reuse the same Compound. Example:
            // for the bare symbol z1147863, MatchFirstSymbol returns the empty frame. The call
            // made is then m147872 applied to the result of z1147867 applied to (m147864), the
            // same call that a matched z1147867 call on m147864 produces.
            return env.lookupVariable(SymbolDefinitions.m147872).apply(env.lookupVariable(SymbolDefinitions.z1147867).apply(AdoConstantTable.z1147873 ?? (AdoConstantTable.z1147873 = new Compound(AdoConstantTable.m147864, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        } else if ((match = MatchSecondCase(expression, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(match.getHead());
            return env.lookupVariable(SymbolDefinitions.m147872).apply(env.lookupVariable(SymbolDefinitions.z1147867).apply(AdoConstantTable.m147882 ?? (AdoConstantTable.m147882 = new Compound(AdoConstantTable.z1147875, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        } else if ((match = MatchThirdCase(expression, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(match.getHead());
            return env.lookupVariable(SymbolDefinitions.m147872).apply(env.lookupVariable(SymbolDefinitions.z1147867).apply(AdoConstantTable.z1147891 ?? (AdoConstantTable.z1147891 = new Compound(AdoConstantTable.m147884, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        } else if ((match = MatchFourthCase(expression, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(match.getHead());
            return env.lookupVariable(SymbolDefinitions.m147872).apply(env.lookupVariable(SymbolDefinitions.z1147867).apply(AdoConstantTable.m147900 ?? (AdoConstantTable.m147900 = new Compound(AdoConstantTable.z1147893, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        } else if ((match = MatchFifthCase(expression, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin(match.getHead());
            return env.lookupVariable(SymbolDefinitions.m147872).apply(env.lookupVariable(SymbolDefinitions.z1147867).apply(AdoConstantTable.z1147909 ?? (AdoConstantTable.z1147909 = new Compound(AdoConstantTable.m147902, Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        } else {
            // No case matched, so an empty frame is adjoined and m147872 is applied to the
            // original bound value rather than to its head.
            match = PairFrame.nil;
            env = env.adjoin(match.getHead());
            return env.lookupVariable(SymbolDefinitions.m147872).apply(env.lookupVariable(SymbolDefinitions.m147862).crossCons(Compound.nil), null, globals);
        }
    }

    /// <summary>
    /// Case five combines two alternatives. The symbol test runs at once, while the call test is
    /// deferred behind a GenericPromise with label 6, which call routes to ContinueFifthCase.
    /// interleave merges the two result streams.
    /// </summary>
    public Flowable MatchFifthCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame X = cframe;
        Flowable Y = null;
        Y = MatchFifthSymbol(exp, cframe, env, globals);
        // The order of the state array (exp, frame, env, globals) must match the casts in case 6
        // of call.
        return Y.interleave(new GenericPromise(this, 6, new object[] { exp, X, env, globals }));
    }

    public Flowable ContinueFifthCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchFifthCall(exp, cframe, env, globals);
    }

    public Flowable MatchFifthSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp.equalp(AdoConstantTable.z1147901)) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression means exp is a compound headed by z1147867;
    /// its cdr is the argument list, so only the arguments are checked next.
    /// </summary>
    public Flowable MatchFifthCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null) {
            return MatchFifthCallArgument(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Requires exactly one argument, and it must equal m147902; zero or extra arguments fail even
    /// when the first one matches. On success the incoming frame is returned unchanged, because
    /// this pattern binds no variables.
    /// </summary>
    public Flowable MatchFifthCallArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AdoConstantTable.m147902))) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same two-way structure as case five, with symbol m147892, call argument z1147893 and promise
    /// label 5.
    /// </summary>
    public Flowable MatchFourthCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame X = cframe;
        Flowable Y = null;
        Y = MatchFourthSymbol(exp, cframe, env, globals);
        return Y.interleave(new GenericPromise(this, 5, new object[] { exp, X, env, globals }));
    }

    public Flowable ContinueFourthCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchFourthCall(exp, cframe, env, globals);
    }

    public Flowable MatchFourthSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp.equalp(AdoConstantTable.m147892)) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchFourthCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null) {
            return MatchFourthCallArgument(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchFourthCallArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AdoConstantTable.z1147893))) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same structure, with symbol z1147883, call argument m147884 and promise label 4.
    /// </summary>
    public Flowable MatchThirdCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame X = cframe;
        Flowable Y = null;
        Y = MatchThirdSymbol(exp, cframe, env, globals);
        return Y.interleave(new GenericPromise(this, 4, new object[] { exp, X, env, globals }));
    }

    public Flowable ContinueThirdCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchThirdCall(exp, cframe, env, globals);
    }

    public Flowable MatchThirdSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp.equalp(AdoConstantTable.z1147883)) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchThirdCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null) {
            return MatchThirdCallArgument(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchThirdCallArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AdoConstantTable.m147884))) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same structure, with symbol m147874, call argument z1147875 and promise label 3.
    /// </summary>
    public Flowable MatchSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame X = cframe;
        Flowable Y = null;
        Y = MatchSecondSymbol(exp, cframe, env, globals);
        return Y.interleave(new GenericPromise(this, 3, new object[] { exp, X, env, globals }));
    }

    public Flowable ContinueSecondCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchSecondCall(exp, cframe, env, globals);
    }

    public Flowable MatchSecondSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp.equalp(AdoConstantTable.m147874)) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchSecondCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null) {
            return MatchSecondCallArgument(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchSecondCallArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AdoConstantTable.z1147875))) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Same structure, with symbol z1147863, call argument m147864 and promise label 2.
    /// </summary>
    public Flowable MatchFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame X = cframe;
        Flowable Y = null;
        Y = MatchFirstSymbol(exp, cframe, env, globals);
        return Y.interleave(new GenericPromise(this, 2, new object[] { exp, X, env, globals }));
    }

    public Flowable ContinueFirstCase(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return MatchFirstCall(exp, cframe, env, globals);
    }

    public Flowable MatchFirstSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (exp.equalp(AdoConstantTable.z1147863)) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchFirstCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolDefinitions.z1147867)) != null) {
            return MatchFirstCallArgument(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchFirstCallArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AdoConstantTable.m147864))) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Used by id 1. A single argument is matched against a list pattern that splits it into head
    /// and tail, and any other argument count gives the empty stream.
    /// </summary>
    public Flowable MatchListArguments(Compound exp, Environment env, Globals globals) {
        Frame result = PairFrame.nil;
        if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
            return MatchListPattern(exp.car, result, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Each frame produced by the destructuring is extended through label 0 of call, which adds a
    /// binding of z1147849 to the whole matched expression.
    /// </summary>
    public Flowable MatchListPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable matches = null;
        matches = MatchListExpression(exp, cframe, env, globals);
        // The captured state is exp, env and globals, matching the casts in case 0 of call; the
        // frame itself arrives as arg.
        return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
    }

    public Flowable BindListExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(SymbolDefinitions.z1147849, (Flowable)(exp)));
        return cframe;
    }

    /// <summary>
    /// Only expressions accepted by wfeCheckExpression are treated as compounds; anything else,
    /// such as an atom, gives the empty stream.
    /// </summary>
    public Flowable MatchListExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
            return MatchListHead(((Compound)exp), cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Example: for the list (a b c), m147842 is bound to a and the remaining (b c) is passed on.
    /// An empty list fails because it has no head.
    /// </summary>
    public Flowable MatchListHead(Compound exp, Frame cframe, Environment env, Globals globals) {
        if ((exp != Compound.nil)) {
            cframe = cframe.addBinding(new Binding(SymbolDefinitions.m147842, (Flowable)(exp.car)));
            exp = exp.cdr;
        } else {
            return KStream.theEmptyStream;
        }
        return BindListTail(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// The tail is wrapped in a SegmentAtom ending at Compound.nil and bound to z1147841, so a
    /// one-element list gets an empty segment. iseg is not read here.
    /// </summary>
    public Flowable BindListTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return cframe = cframe.addBinding(new Binding(SymbolDefinitions.z1147841, (Flowable)(new SegmentAtom(exp, Compound.nil))));
    }

    /// <summary>
    /// Runs in an environment that holds m147842 (the head) and z1147841 (the tail segment). First,
    /// m147836 is defined as z1147837 applied to a new id 2 closure over this environment and the
    /// tail. Then m147830 is defined by applying z1147831 to the head and the optimized
    /// environment, and applying that result to the contents of m147836 spliced in by crossAppend.
    /// forceAllSolutions runs after each definition, so m147836 is fully computed before the second
    /// step reads it.
    /// </summary>
    public Flowable EvaluateList(Environment env, Globals globals) {
        ((Sexp)env.defineVariable(SymbolDefinitions.m147836, env.lookupVariable(SymbolDefinitions.z1147837).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(SymbolDefinitions.z1147841).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
        ((Sexp)env.defineVariable(SymbolDefinitions.m147830, env.lookupVariable(SymbolDefinitions.z1147831).apply(env.lookupVariable(SymbolDefinitions.m147842).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolDefinitions.m147836).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
        return env.lookupVariable(SymbolDefinitions.m147830);
    }

    /// <summary>
    /// Used by id 2, the closure that EvaluateList creates; it binds the single argument to
    /// m147832.
    /// </summary>
    public Flowable MatchElementArguments(Compound exp, Environment env, Globals globals) {
        Frame result = PairFrame.nil;
        if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
            result = result.addBinding(new Binding(SymbolDefinitions.m147832, (Flowable)(exp.car)));
            return result;
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Applies z1147827 to a one-element list that holds the bound argument.
    /// </summary>
    public Flowable EvaluateElement(Environment env, Globals globals) {
        return env.lookupVariable(SymbolDefinitions.z1147827).apply(env.lookupVariable(SymbolDefinitions.m147832).crossCons(Compound.nil), null, globals);
    }

    /// <summary>
    /// Used by id 0. It binds its single argument to m147832, the same variable the id 2 matcher
    /// uses.
    /// </summary>
    public Flowable MatchItemArguments(Compound exp, Environment env, Globals globals) {
        Frame result = PairFrame.nil;
        if ((exp != Compound.nil && exp.cdr == Compound.nil)) {
            result = result.addBinding(new Binding(SymbolDefinitions.m147832, (Flowable)(exp.car)));
            return result;
        } else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Applies z1147831 to the argument and the optimized environment, forces all solutions while
    /// defining m147830, and returns that binding. EvaluateList performs the same step on the list
    /// head.
    /// </summary>
    public Flowable EvaluateItem(Environment env, Globals globals) {
        ((Sexp)env.defineVariable(SymbolDefinitions.m147830, env.lookupVariable(SymbolDefinitions.z1147831).apply(env.lookupVariable(SymbolDefinitions.m147832).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
        return env.lookupVariable(SymbolDefinitions.m147830);
    }

    /// <summary>
    /// Callback entry for the promises and internal functions created above: label selects the
    /// continuation, and state holds what was captured. Labels 2 through 6 are the deferred call
    /// tests of cases one to five.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable result = null;
        switch (label) {
        case 6:
            result = ContinueFifthCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
        case 5:
            result = ContinueFourthCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
        case 4:
            result = ContinueThirdCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
        case 3:
            result = ContinueSecondCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
        case 2:
            result = ContinueFirstCase((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
        case 1:
            // Label 1 adjoins each match frame to the closure's own env rather than a captured
            // one. It stores the result in the static InternalFunction.addjoinresult before
            // evaluating the list with the captured globals.
            InternalFunction.addjoinresult = env.adjoin(arg.getHead());
            result = EvaluateList(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
        case 0:
            // arg is the frame produced by MatchListExpression, and state carries the original
            // expression to bind.
            result = BindListExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
        }
        return result;
    }

    /// <summary>
    /// Selects the behaviour in apply: 3 is the lookup dispatch, 2 the element, 1 the list and 0
    /// the item.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// globals is accepted but not stored, so evaluation uses the globals passed to apply.
    /// </summary>
    public QueryClosure(int cid, Environment env, Globals globals) : base(env) {
        closureid = cid;
    }
    /// <summary>
    /// exp acts as a mode flag. When it is m147854, id 1 keeps every match lazily, and a failed
    /// match yields the empty stream instead of an error.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable result = null;
        Flowable X = null;
        switch (closureid) {
        case 3:
            X = MatchLookupArguments(args, env, globals);
            if (X != KStream.theEmptyStream) {
                result = EvaluateLookup(env.adjoin(X.getHead()), globals);
            }
            break;
        case 2:
            X = MatchElementArguments(args, env, globals);
            if (X != KStream.theEmptyStream) {
                result = EvaluateElement(env.adjoin(X.getHead()), globals);
            }
            break;
        case 1:
            X = MatchListArguments(args, env, globals);
            if (X != KStream.theEmptyStream) {
                // Any other exp evaluates only the first match frame, eagerly.
                if ((exp != SymbolDefinitions.m147854)) {
                    result = EvaluateList(env.adjoin(X.getHead()), globals);
                } else {
                    // flatmap runs label 1 for each frame, so each match is evaluated and the
                    // results are joined into one stream.
                    result = X.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                }
            }
            break;
        case 0:
            X = MatchItemArguments(args, env, globals);
            if (X != KStream.theEmptyStream) {
                result = EvaluateItem(env.adjoin(X.getHead()), globals);
            }
            break;
        }
        // Fallback for a failed match: m147854 gives the empty stream, a symbol is returned as the
        // result itself, and any other value raises OutOfTheLanguageException.
        if ((X == KStream.theEmptyStream)) {
            if ((exp == SymbolDefinitions.m147854)) {
                result = KStream.theEmptyStream;
            } else if ((exp is SymbolAtom)) {
                result = exp;
            } else {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return result;
    }

    /// <summary>
    /// Copies keep the closureid but take the given environment; passing null for globals loses
    /// nothing, since the constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
        return new QueryClosure(closureid, env, null);
    }
}
}
