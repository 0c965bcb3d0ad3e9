/*
 * Rules that share this closure class are picked by closureid: 0 accepts only an empty list and
 * returns a cached nil, 1 takes one compound whose functor WfeHelper accepts and applies
 * PlusMarker to MapSegment of closure 2 over its items, 2 applies MinusMarker to its single
 * argument, and 3 applies Minus to its single argument once IsNumeral accepts it. Each rule
 * matches args into a fresh frame, then evaluates its body in the captured env adjoined with that
 * frame. Calls marked by CallXOperator route frames through flatmap and back into call by label. A
 * failed match gives the empty stream, exp, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {
    [System.Serializable]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Matching step for closure 3: accepts only a one-element argument list, binds X to that
    /// element in a fresh frame and hands the frame to ContinueMatch for the numeral guard; any
    /// other shape yields the empty stream, which apply treats as no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // The negated test reads as exp is not nil and exp.cdr is nil, so it holds for exactly one
        // element: (7) passes, while () and (1 2) fall to the empty stream.
        if (!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return ContinueMatch(BindCurrentItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).car, cframe, env, globals), env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Guard for closure 3: evaluates IsNumeral on X in env adjoined with the match frame and keeps
    /// the frame only where that evaluation yields something other than FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // An empty match is passed straight through, so the guard is never evaluated without a
        // binding for X.
        if ((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ApplyMatchTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
        if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        } else if (result.isSingletonStream()) {
            if ((object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = matchresult;
            }
        } else {
            // For a multi-valued guard result, the frame is carried in state and call label 1
            // re-emits it once per non-FALSE value and drops FALSE values, so one frame can come
            // back several times.
            object[] state = new object[] { matchresult };
            result = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, state));
        }
        return result;
    }

    /// <summary>
    /// Applies whatever IsNumeral is bound to in env to the one-element list holding X; env must
    /// already carry the frame that binds X.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.lookupVariable(SymbolRegistry.IsNumeral).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }

    /// <summary>
    /// Extends the frame passed in (PairFrame.nil from MatchFirstClause) and returns it, and
    /// ContinueMatch then handles that frame as the match stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
        return cframe;
    }

    /// <summary>
    /// Body of closure 3, also reached through call label 2: applies Minus to (X) in an env that
    /// already holds the match frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRestSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.lookupVariable(SymbolRegistry.Minus).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }

    /// <summary>
    /// Matching step for closure 1: like MatchFirstClause it requires exactly one argument, then
    /// lets MatchFunctor check that argument's functor.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return MatchFunctor(exp.car, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Asks WfeHelper whether exp fits the PlusMarker functor; a null reply means no match,
    /// otherwise the cdr of the returned compound, the items after its head, is bound as the
    /// segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.PlusMarker);
        if ((object)exp != null) {
            return MatchSegmentStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// BindSegmentAtom builds the segment from its first argument, so the items list is passed for
    /// both parameters.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return BindSegmentAtom(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds S1 to a SegmentAtom made from exp and Compound.nil, so for items (a b) S1 holds a
    /// segment over (a b); the extended frame is returned as the match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// Body of closure 1: applies MapSegment to a fresh closure 2 and S1, appends Compound.nil with
    /// crossAppend, then applies PlusMarker to that list. The fresh closure captures this env
    /// parameter, the one already adjoined with the match frame, and applies MinusMarker to each
    /// item it is given.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.lookupVariable(SymbolRegistry.PlusMarker).apply(env.lookupVariable(SymbolRegistry.MapSegment).apply(new RuleClosure2(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.S1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }

    /// <summary>
    /// Matching step for closure 2: the same one-element rule as MatchFirstClause, but it returns
    /// the frame binding X with no guard.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        if (!(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Body of closure 2: applies MinusMarker to (X) in env adjoined with the match frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFlatten(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return env.lookupVariable(SymbolRegistry.MinusMarker).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
    }

    /// <summary>
    /// Body of closure 0; it ignores both arguments and returns the shared CompoundCache.NilResult.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return CompoundCache.NilResult;
    }

    /// <summary>
    /// Callback for GenericInternalFunction during flatmap; label picks the step and state holds
    /// either the Globals (labels 0 and 2) or the candidate frame (label 1). Labels 0 and 2 adjoin
    /// the frame from arg.getHead() to the captured env, store that in the static
    /// InternalFunction.addjoinresult and read it back from there.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label) {
        case 2:
            // Label 2 comes from closure 3 in streaming mode: each incoming frame is adjoined and
            // the Minus body runs with the Globals from state[0].
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
            result = ApplyRestSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        case 1:
            // Label 1 is the guard callback from ContinueMatch: each guard value other than FALSE
            // re-emits the frame in state[0], and FALSE contributes the empty stream.
            if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            break;
        case 0:
            // Label 0 comes from closure 1 in streaming mode and runs ExpandSegments once per
            // frame.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
            result = ExpandSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
        }
        return result;
    }

    /// <summary>
    /// Selects the rule in apply: 0, 1, 2 or 3. Any other value matches no case, leaving match
    /// null, so apply returns null.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The globals argument is not stored; only env goes to the base class, and apply and call
    /// later read it as env.
    /// </summary>
    public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
        closureid = cid;
    }

    /// <summary>
    /// args is the argument list and exp sets the mode: with exp equal to CallXOperator every match
    /// frame is streamed through flatmap, otherwise only the head frame of the match is used.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
        object[] state;
        switch (closureid) {
        case 2:
            match = BindSingleItem(args, env, globals);
            if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                result = ApplyFlatten(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
            }
            break;
        case 3:
            match = MatchFirstClause(args, env, globals);
            if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The direct path uses only match.getHead(), so if the closure 3 guard kept the
                // frame several times, the body still runs once.
                if ((object)exp != (object)SymbolRegistry.CallXOperator) {
                    result = ApplyRestSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                } else {
                    state = new object[] { globals };
                    result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, state));
                }
            }
            break;
        case 1:
            match = MatchTailClause(args, env, globals);
            if ((object)match != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp != (object)SymbolRegistry.CallXOperator) {
                    result = ExpandSegments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                } else {
                    state = new object[] { globals };
                    result = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
                }
            }
            break;
        case 0:
            // Closure 0 matches only the empty list; PairFrame.nil serves as a successful match
            // with no bindings.
            if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                result = EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
            } else {
                match = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            break;
        }
        // No-match handling: streaming mode yields the empty stream, a symbol exp is returned
        // unchanged, and any other exp raises OutOfTheLanguageException.
        if ((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            if ((object)exp == (object)SymbolRegistry.CallXOperator) {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                result = exp;
            } else {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
        }
        return result;
    }

    /// <summary>
    /// A copy keeps closureid but takes the given env; globals is passed as null, which the
    /// constructor does not store.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
        return new RuleClosure2(closureid, env, null);
    }
}

}
