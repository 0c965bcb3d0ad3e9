/*
 * Implements one closure type whose closureid selects one of three behaviours, each taking a
 * one-element argument list. Id 1 evaluates its argument into frames that bind functor, rest and
 * original-structure. It then rebuilds the call by passing an id-2 closure and rest to
 * map-segment, and applies the functor, evaluated in the environment, to the new rest. Id 2
 * applies eval-depth-first to its argument, and id 0 applies eval to its argument in the current
 * environment. Intermediate values pass through environment variables defined in order, first
 * new-rest and then result, and each is forced with forceAllSolutions before the next step reads
 * it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout1_mtq
{

[System.Serializable]
public class MapSegmentClosure: ClosureAtom
{
    /// <summary>
    /// Selects the branch taken in apply; ids 0, 1 and 2 are handled, and getcopy carries the id
    /// over so a copy behaves the same.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is accepted but not stored; env goes to the base class, and apply later reads it
    /// back as env.
    /// </summary>
    public MapSegmentClosure(int cid, Environment env, Globals globals): base(env) {
        this.closureid = cid;
    }

    /// <summary>
    /// Accepts exactly one argument. For (e) it evaluates e starting from an empty frame, while ()
    /// or (e1 e2) give the empty stream, which apply treats as a shape mismatch.
    /// </summary>
    public Flowable ExtractSingleArg(Compound exp, Environment env, Globals globals) {
	    Frame cframe = PairFrame.nil;
	    if (exp == Compound.nil || (exp.cdr != Compound.nil)) {
		return KStream.theEmptyStream;
	    } else {
		return EvaluateThenFlatten(exp.car, cframe, env, globals);
	    }
    }

    /// <summary>
    /// Each frame produced by Evaluate goes through call label 0 with state {exp, env, globals}, so
    /// every result frame also gets original-structure bound to exp; flatmap joins the per-frame
    /// results.
    /// </summary>
    public Flowable EvaluateThenFlatten(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable evaluated = Evaluate(exp, cframe, env, globals);
        return evaluated.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
    }

    public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // addBinding returns the extended frame, so the result is reassigned before the frame is
        // returned as the Flowable result.
        cframe = cframe.addBinding(new Binding(SymbolNames.OriginalStructureSymbol, (Flowable)exp));
        return cframe;
    }

    public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // wfeCheckExpression may yield null, and then there is nothing to bind, so the empty
        // stream is returned; otherwise the checked expression is used as a Compound.
        exp = WfeHelper.wfeCheckExpression(exp);
        if ((object)exp == null) {
            return KStream.theEmptyStream;
        }
        return BindFunctorAndArgs((Compound)exp, cframe, env, globals);
    }

    public Flowable BindFunctorAndArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return KStream.theEmptyStream;
        }
        // For (f a b), functor is bound to f and the cdr (a b) goes on to BindRestSegment.
        cframe = cframe.addBinding(new Binding(SymbolNames.FunctorSymbol, (Flowable)exp.car));
        exp = exp.cdr;
        return BindRestSegment(exp, exp, cframe, env, globals);
    }

    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // rest is bound to a SegmentAtom that wraps the remaining list with a nil tail, for
        // example (a b).
        cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// Expects an environment that already holds functor and rest. It first defines new-rest as
    /// map-segment applied to a fresh id-2 closure and rest. It then applies eval to (functor
    /// env.optimize()) to get the callable, applies that to new-rest through crossAppend, and
    /// stores the outcome as result, which it returns.
    /// </summary>
    public Flowable MapSegmentEval(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolNames.NewRestSymbol, env.lookupVariable(SymbolNames.MapSegmentSymbol).apply(new MapSegmentClosure(2, env, globals)
			        .crossCons((env.lookupVariable(SymbolNames.RestSymbol)).crossCons(Compound.nil)),
			        null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolNames.ResultSymbol, env.lookupVariable(SymbolNames.EvalSymbol).apply((env.lookupVariable(SymbolNames.FunctorSymbol))
                    .crossCons(((Sexp)env.optimize())
                            .crossCons(Compound.nil)), null, globals)
				.apply((env.lookupVariable(SymbolNames.NewRestSymbol)).crossAppend(Compound.nil), null, globals))).forceAllSolutions();

            return env.lookupVariable(SymbolNames.ResultSymbol);
        }

    /// <summary>
    /// Uses the same one-argument check as ExtractSingleArg, but binds the argument unevaluated to
    /// x in a fresh frame for the eval-depth-first call.
    /// </summary>
    public Flowable BindSingleArgForRest(Compound exp, Environment env, Globals globals) {
	    if (exp == Compound.nil || (exp.cdr != Compound.nil)) {
		return KStream.theEmptyStream;
	    } else {
		 Frame cframe = PairFrame.nil;
		 cframe = cframe.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car ));
		 return cframe;
		}
    }

    public Flowable EvalDepthFirst(Environment env, Globals globals) {
            // Applies whatever eval-depth-first is bound to in env to the one-element list (x).
            return env.lookupVariable(SymbolNames.EvalDepthFirstSymbol).apply(env.lookupVariable(SymbolNames.ArgumentSymbol).crossCons(Compound.nil), null, globals);
        }

    /// <summary>
    /// Has the same shape as BindSingleArgForRest and is used by id 0 before EvalIntoResult.
    /// </summary>
    public Flowable BindSingleArgForEval(Compound exp, Environment env, Globals globals) {
	    if (exp == Compound.nil || (exp.cdr != Compound.nil)) {
		return KStream.theEmptyStream;
	    } else {
		 Frame cframe = PairFrame.nil;
                 cframe = cframe.addBinding(new Binding(SymbolNames.ArgumentSymbol, (Flowable)exp.car ));
                 return cframe;
		}
    }

    /// <summary>
    /// Applies eval to (x env.optimize()) and forces all solutions before reading result back.
    /// </summary>
    public Flowable EvalIntoResult(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(SymbolNames.ResultSymbol, env.lookupVariable(SymbolNames.EvalSymbol).apply((env.lookupVariable(SymbolNames.ArgumentSymbol))
                .crossCons(((Sexp)env.optimize())
                .crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolNames.ResultSymbol);
        }

    /// <summary>
    /// Serves as the continuation entry for GenericInternalFunction. Label 0 adds
    /// original-structure to a frame from EvaluateThenFlatten, and label 1 runs MapSegmentEval on
    /// one frame when apply was called with callxoperator. Label 1 writes the adjoined environment
    /// into the static InternalFunction.addjoinresult before using it, so that field holds the most
    /// recent one. Any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable callresult = null;
        switch (label) {
            case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                callresult = MapSegmentEval(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 0:
                callresult = BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
        }
        return callresult;
    }

    /// <summary>
    /// Dispatches on closureid; each branch first checks the argument shape and continues only when
    /// it got a frame rather than the empty stream.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable callresult = null;
        Flowable flow = null;
        switch (this.closureid) {
            case 2:
                flow = BindSingleArgForRest(args, env, globals);
                if (flow != KStream.theEmptyStream) {
                    callresult = EvalDepthFirst(env.adjoin((Frame)flow.getHead()), globals);
                }
                break;
            case 1:
                flow = ExtractSingleArg(args, env, globals);
                if (flow != KStream.theEmptyStream) {
                    // Without callxoperator only the first frame is used; with it, every frame is
                    // mapped through call label 1 and the results are joined.
                    if (exp != SymbolNames.CallXOperatorSymbol) {
                        callresult = MapSegmentEval(env.adjoin((Frame)flow.getHead()), globals);
                    } else {
                        callresult = flow.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                    }
                }
                break;
            case 0:
                flow = BindSingleArgForEval(args, env, globals);
                if (flow != KStream.theEmptyStream) {
                    callresult = EvalIntoResult(env.adjoin((Frame)flow.getHead()), globals);
                }
                break;
        }
        // On a shape mismatch, a callxoperator caller gets the empty stream, a symbol exp is
        // returned as it stands, and anything else raises OutOfTheLanguageException. An unhandled
        // closureid leaves flow null, so the method returns null.
        if (flow == KStream.theEmptyStream) {
            if ((exp == SymbolNames.CallXOperatorSymbol)) {
                callresult = KStream.theEmptyStream;
            } else {
                if (exp is SymbolAtom) {
                    callresult = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
        }
        return callresult;
    }

    public override ClosureAtom getcopy(Environment env) {
        // The copy takes the new environment and the same closureid; globals is not passed on.
        return new MapSegmentClosure(this.closureid, env, null);
    }
}

}
