/*
 * Pattern matchers over s-expressions that report success as lazy streams of binding frames, where
 * the empty stream means no match. Entry points read a subject from the environment and run a
 * parse chain: a form check, then element-by-element matching of the argument list. They then
 * either collapse the result to TRUE or FALSE, or use the first frame to rewrite z168031.
 * Per-element steps are chained with flatmap, and alternatives are combined with interleave,
 * through numbered GenericInternalFunction and GenericPromise callbacks into this class that carry
 * the remaining list, env and globals. One rewrite path lazily caches a compound in a static field
 * shared by later calls.
 */
namespace Zenletia.VBUpgrade.Closures21 {
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	public partial class RuleClosure:ClosureAtom {
    //some
    public Flowable the_some(Environment env, Globals globals) {
        // Only the head of the stream bound to z168031 is matched, so later solutions of that
        // variable are never examined.
        Sexp exp = (env.lookupVariable(Symbols.z168031).getHead());
        Flowable matchresult = null;
        // Matching starts from the empty frame, and bindings are added through addBinding as the
        // chain proceeds.
        Frame cframe = PairFrame.nil;
        //if
        if (!((matchresult = some_parse(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
            //ret
            return Globals.TRUE;
            //endif
        }
        //ret
        return Globals.FALSE;
    }
    //some_parse
    public Flowable some_parse(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // wfeCheckExpression yields a compound or null; on null the shape is wrong and the empty
        // stream makes the_some return FALSE.
        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
            //wfe_parse
            return wfe_parse(((Compound) exp), cframe, env, globals);
            //endif
        }
        //ret
        return KStream.theEmptyStream;
    }
    //wfe_parse
    public Flowable wfe_parse(Compound exp, Frame cframe, Environment env, Globals globals) {
        Sexp action;
        //if
        if (!(exp == Compound.nil)) {
            action = exp.car;
            // Only the first element is tested here, and callback 24 receives each resulting frame
            // along with the remaining elements. For example, with (a b) the action test runs on a
            // and the continuation gets (b).
            return some_action(action, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
            //endif
        }
        //ret
        return KStream.theEmptyStream;
    }
    public Flowable some_segment(Compound exp, Frame cframe, Environment env, Globals globals) {
        // exp is passed both as the list and as iseg, so the segment covers the whole of exp.
        return some_segment_bind(exp, exp, cframe, env, globals);
    }
    public Flowable some_segment_bind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // The segment runs from exp to the empty tail Compound.nil, that is the rest of the list,
        // and the extended frame is the result.
        return cframe.addBinding(new Binding(Symbols.z167623, new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable some_action(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame new_cframe = cframe;
        // case2's result is combined by interleave with promise 23, which receives the same
        // expression and frame; new_cframe is the same frame object as cframe.
        return some_case2(exp, cframe, env, globals).interleave(new GenericPromise(this, 23, new object[] { exp, new_cframe, env, globals }));
    }
    public Flowable some_case1(Sexp exp, Frame cframe, Environment env, Globals globals) {
        //case1
        if ((exp.equalp(Symbols.z167681) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.z167681)))) {
        	// A symbol match adds no bindings; the incoming frame itself is the result. Both the
        	// bare symbol z167681 and a typed expression whose inner expression is z167681 are
        	// accepted.
        	return cframe;
        	//endif
        }
        // Any other element yields the empty stream, which prunes this branch of the interleave.
        return KStream.theEmptyStream;
    }
    public Flowable some_case2(Sexp exp, Frame cframe, Environment env, Globals globals) {
        //case2
        if ((exp.equalp(Symbols.z167677) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.z167677)))) {
        	// Same test as some_case1, but against z167677.
        	return cframe;
        	//endif
        }
        return KStream.theEmptyStream;
    }
    //toplevel-some
    public Flowable the_toplevel_some(Environment env, Globals globals) {
        // Mirrors the_some, but runs the tl-prefixed chain, whose callbacks are 22 and 21.
        Sexp exp = (env.lookupVariable(Symbols.z168031).getHead());
        Flowable matchresult = null;
        Frame cframe = PairFrame.nil;
        //if
        if (!((matchresult = tlsome_parse(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
            //ret
            return Globals.TRUE;
            //endif
        }
        //ret
        return Globals.FALSE;
    }
    //tlsome_parse
    public Flowable tlsome_parse(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // A null result from the shape check means no match and the empty stream.
        if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
            //tlwfe_parse
            return tlwfe_parse(((Compound) exp), cframe, env, globals);
            //endif
        }
        //ret
        return KStream.theEmptyStream;
    }
    //tlwfe_parse
    public Flowable tlwfe_parse(Compound exp, Frame cframe, Environment env, Globals globals) {
        Sexp action;
        //if
        if (!(exp == Compound.nil)) {
            action = exp.car;
            // As in wfe_parse, callback 22 continues with the cdr after the first element's action
            // succeeds.
            return tlsome_action(action, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
            //endif
        }
        //ret
        return KStream.theEmptyStream;
    }
    public Flowable tlsome_segment(Compound exp, Frame cframe, Environment env, Globals globals) {
        return tlsome_segment_bind(exp, exp, cframe, env, globals);
    }
    public Flowable tlsome_segment_bind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // Binds z167623 to a segment from exp to Compound.nil, as some_segment_bind does.
        return cframe.addBinding(new Binding(Symbols.z167623, new SegmentAtom(exp, Compound.nil)));
    }
    public Flowable tlsome_action(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Frame new_cframe = cframe;
        // case2 is interleaved with promise 21, which gets the same expression and frame.
        return tlsome_case2(exp, cframe, env, globals).interleave(new GenericPromise(this, 21, new object[] { exp, new_cframe, env, globals }));
    }
    public Flowable tlsome_case1(Sexp exp, Frame cframe, Environment env, Globals globals) {
        //case1
        if ((exp.equalp(Symbols.z167681) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.z167681)))) {
        	// Accepts z167681 bare or as the inner expression of a typed expression, and returns
        	// the frame unchanged.
        	return cframe;
        	//endif
        }
        return KStream.theEmptyStream;
    }
    public Flowable tlsome_case2(Sexp exp, Frame cframe, Environment env, Globals globals) {
        //case2
        if ((exp.equalp(Symbols.z167677) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.z167677)))) {
        	// Accepts z167677 in the same two forms.
        	return cframe;
        	//endif
        }
        return KStream.theEmptyStream;
    }
    //rtssome
    public Flowable rt_norev_some(Environment env, Globals globals) {
        ((Sexp) env.defineVariable(Symbols.z168307, env.lookupVariable(Symbols.z167851).apply(env.lookupVariable(Symbols.z167717).crossCons(Compound.nil), null, globals))).forceAllSolutions();
        //the_rt_norev_some
        return the_rt_norev_some(env, globals);
    }
    //rtvarsome
    public Flowable the_rt_norev_some(Environment env, Globals globals) {
        // z168307 holds the stream that rt_norev_some defines just before calling here; only its
        // first solution is matched.
        Sexp exp = (env.lookupVariable(Symbols.z168307).getHead());
        Flowable matchresult = null;
        Frame cframe = PairFrame.nil;
        //if
        if (!((matchresult = rt_norev_parse(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
            // On a match the first frame, which binds m68310 to the single argument, is adjoined
            // so the lookups below can resolve m68310.
            env = env.adjoin(((Frame) (object) matchresult.getHead()));
            Compound ctype;
            // The one-element compound holding CTypeAtom is built on first use and stored in the
            // static SexpConstants.CachedCompoundTwo, and later calls reuse that same instance.
            if (SexpConstants.CachedCompoundTwo != null) {
                ctype = SexpConstants.CachedCompoundTwo;
            } else {
                ctype = new Compound((Sexp) SexpConstants.CTypeAtom, Compound.nil);
                SexpConstants.CachedCompoundTwo = ctype;
            }
            //return
            return env.setVariable(Symbols.z168031, env.lookupVariable(Symbols.z168313).apply(env.lookupVariable(Symbols.z167677).apply(ctype, null, globals).crossCons(env.lookupVariable(Symbols.z168031).crossCons(env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m68310).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals));
            //else
        } else {
            // With no match, z168031 is rewritten by applying m68316 to a list of the current
            // z168031 and the value of z168307.
            matchresult = PairFrame.nil;
            env = env.adjoin(((Frame) (object) matchresult.getHead()));
            //return
            return env.setVariable(Symbols.z168031, env.lookupVariable(Symbols.m68316).apply(env.lookupVariable(Symbols.z168031).crossCons(env.lookupVariable(Symbols.z168307).crossCons(Compound.nil)), null, globals));
            //endif
        }
    }
    //rtssome_parse
    public Flowable rt_norev_parse(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Only a compound whose functor is z168153 passes; its argument list (the cdr) is checked
        // next.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z168153)) != null) {
            return rt_norev_end(((Compound) exp).cdr, cframe, env, globals);
            //endif
        }
        //ret
        return KStream.theEmptyStream;
    }
    //rtseopt_parse
    public Flowable rt_norev_end(Compound exp, Frame cframe, Environment env, Globals globals) {
        //case1
        if (exp == Compound.nil || (exp.cdr != Compound.nil)) {
            //ret
            return KStream.theEmptyStream;
        }
        // Reached only for exactly one argument, since empty lists and lists of two or more fail
        // above. For example, arguments (x) bind m68310 to x.
        cframe = cframe.addBinding(new Binding(Symbols.m68310, exp.car));
        return cframe;
    }
    //ssome
    public Flowable the_subexps_some(Environment env, Globals globals) {
        // The subject is the head of the result of applying z167963 to a one-element list holding
        // m67996's value.
        Sexp exp = (env.lookupVariable(Symbols.z167963).apply(env.lookupVariable(Symbols.m67996).crossCons(Compound.nil), null, globals).getHead());
        Flowable matchresult = null;
        Frame cframe = PairFrame.nil;
        //if
        if (!((matchresult = subexps_parse(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
            //ret
            return Globals.TRUE;
            //endif
        }
        //ret
        return Globals.FALSE;
    }
    public Flowable subexps_parse(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Requires functor z167783; its arguments go to sub_parse.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z167783)) != null) {
            //sub_parse
            return sub_parse(((Compound) exp).cdr, cframe, env, globals);
            //endif
        }
        //ret
        return KStream.theEmptyStream;
    }
    //subsome_parse
    public Flowable sub_parse(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Compound.nil)) {
            // The first argument is bound to m68282 and kept only if sub_condition accepts it, and
            // each surviving frame goes with the remaining arguments to callback 20. An argument
            // list that is empty from the start fails, so the_subexps_some returns FALSE for it.
            return sub_filter(sub_bind(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            //endif
        }
        //ret
        return KStream.theEmptyStream;
    }
    public Flowable sub_end(Compound exp, Frame cframe, Environment env, Globals globals) {
        //case1
        if (exp == Compound.nil || (exp.cdr != Compound.nil)) {
            //ret
            return KStream.theEmptyStream;
        }
        // Mirrors rt_norev_end: exactly one remaining element is required, and it is bound to
        // z168283.
        cframe = cframe.addBinding(new Binding(Symbols.z168283, exp.car));
        return cframe;
    }
    public Flowable sub_filter(Flowable matchresult, Environment env, Globals globals) {
        //if
        if (matchresult == KStream.theEmptyStream) {
            //ret
            return KStream.theEmptyStream;
            //endif
        }
        Flowable stream_result = null;
        // The condition is evaluated in env extended with the candidate frame so it can see
        // m68282; an empty condition stream rejects the candidate.
        if (!((stream_result = sub_condition(env.adjoin(((Frame) matchresult)), globals)) == KStream.theEmptyStream)) {
            //simple
            if (stream_result.isSingletonStream()) {
                //if
                if (!(stream_result == Globals.FALSE)) {
                    // A single non-FALSE value accepts the candidate, and the original frame, not
                    // the condition value, becomes the result. FALSE is detected by reference
                    // equality with Globals.FALSE.
                    stream_result = matchresult;
                } else {
                    // A single FALSE rejects the candidate by returning the empty stream.
                    stream_result = KStream.theEmptyStream;
                }
            	//ret
                return stream_result;
            }
            //nosimple
            return stream_result.flatmap(new GenericInternalFunction(this, 19, new object[] { matchresult }));
        }
        //end
        return KStream.theEmptyStream;
    }
    //subselse
    public Flowable sub_condition(Environment env, Globals globals) {
        // m68282's value is passed in a one-element list to m67642. That result is passed to the
        // function MUtils.the_sexecuting builds from m67902 and m67768's value, and z168201 is
        // applied to the outcome.
        return env.lookupVariable(Symbols.z168201).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.m67902, env.lookupVariable(Symbols.m67768)).apply(env.lookupVariable(Symbols.m67642).apply(env.lookupVariable(Symbols.m68282).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
    }
    public Flowable sub_bind(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The argument is bound in a new frame that sub_filter then tests.
        cframe = cframe.addBinding(new Binding(Symbols.m68282, exp));
        return cframe;
    }
}
}
