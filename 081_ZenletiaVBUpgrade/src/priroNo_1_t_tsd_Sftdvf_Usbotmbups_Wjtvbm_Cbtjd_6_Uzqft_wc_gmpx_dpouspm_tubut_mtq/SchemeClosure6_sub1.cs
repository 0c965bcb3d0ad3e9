/*
 * Implements a closure whose closureid selects one of four clauses, each pairing a matcher over
 * the argument list with a constant body. Ids 0 and 2 accept exactly two arguments, bind Counter
 * or TheArray plus Stat, and answer TRUE. Ids 1 and 3 bind Counter or TheArray to the first
 * argument, hand the single remaining term to CounterMatcher or ArrayCallMatcher, and answer FALSE
 * on success. apply either evaluates the body once in env adjoined with the first matched frame
 * or, when exp is CallXOperator, routes every matched frame back through call via
 * GenericInternalFunction. A failed match falls back on exp itself, and the nested matchers signal
 * failure with KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    //// ClosureAtom extensions 
    [Serializable]
    public class SchemeClosure6_sub1 : ClosureAtom
    {
        // Integer corresponding to a certain call 
        public int closureid = 0;

        /// <summary>
        /// Keeps only cid and the environment; globals is accepted but never stored or read, which
        /// is why getcopy can pass null.
        /// </summary>
        public SchemeClosure6_sub1(int cid,Environment env, Globals globals)
            : base(env)
        {
            
            closureid = cid;
        }

        public Flowable MatchArrayPattern(Compound exp, Environment env, Globals globals)
        {

            // Bindings start from the empty frame, so the match result holds only what this method
            // and the matchers it reaches add.
            Frame frame = PairFrame.nil;

			// An empty argument list cannot match; otherwise the first argument becomes TheArray,
			// which ArrayCallMatcher.MatchCallArgs later compares against the called name.
			if ( exp != Compound.nil ) {
				frame = frame.addBinding(new Binding(VbSymbolAtoms.TheArray, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}

			// Exactly one argument must remain: for args (A B) the frame {TheArray=A} and term B
			// go to an ArrayCallMatcher, and the stream is flatmapped through
			// SchMatcherInternalFunction with the same matcher list and term; (A) or (A B C) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new ArrayCallMatcher(env), null), exp.car, frame, env, globals)  // match the second term
				.flatmap(
				 new SchMatcherInternalFunction(VbSymbolAtoms.Sch, new SchMatcherFuncList(new ArrayCallMatcher(env) , null) , exp.car, env));

			} else {
				return KStream.theEmptyStream;
			}
        }

        public Flowable ArrayPatternBody(Environment env, Globals globals)
        {

            // The clause body is the constant FALSE; the bindings in env are not consulted.
            return Globals.FALSE;
        }

        public Flowable MatchArrayStat(Compound exp, Environment env, Globals globals)
        {

            Frame frame = PairFrame.nil;

			// Only a two-element list matches, e.g. (A S) yields the frame {TheArray=A, Stat=S},
			// returned directly as the match result rather than wrapped in a stream.
			if ( exp.Length() == 2 ) {
				frame = frame.addBinding(new Binding(VbSymbolAtoms.TheArray, exp.car));   //   match the head
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(VbSymbolAtoms.Stat, exp.car));   //   match the second term
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
        }

        public Flowable ArrayStatBody(Environment env, Globals globals)
        {
             
            // The body is the constant TRUE, so any two-element argument list makes this clause
            // answer TRUE.
            return Globals.TRUE;
        }

        public Flowable MatchCounterPattern(Compound exp, Environment env, Globals globals)
        {

            Frame frame = PairFrame.nil;

			// Same shape as MatchArrayPattern, but the first argument is bound to Counter, and the
			// remaining term is checked by CounterMatcher against that binding.
			if ( exp != Compound.nil ) {
				frame = frame.addBinding(new Binding(VbSymbolAtoms.Counter, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}

			// For (C X) the clause continues only when X is the single remaining term; fewer or
			// more arguments give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return new MatchSchArgs().apply(new SchMatcherFuncList(new CounterMatcher(env), null), exp.car, frame, env, globals)  // match the second term
				.flatmap(
				 new SchMatcherInternalFunction(VbSymbolAtoms.Sch, new SchMatcherFuncList(new CounterMatcher(env) , null) , exp.car, env));

			} else {
				return KStream.theEmptyStream;
			}
        }

        public Flowable CounterPatternBody(Environment env, Globals globals)
        {

            return Globals.FALSE;
        }

        public Flowable MatchCounterStat(Compound exp, Environment env, Globals globals)
        {

            Frame frame = PairFrame.nil;

			// Two-element lists only: (C S) yields {Counter=C, Stat=S}.
			if ( exp.Length() == 2 ) {
				frame = frame.addBinding(new Binding(VbSymbolAtoms.Counter, exp.car));   //   match the head
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(VbSymbolAtoms.Stat, exp.car));   //   match the second term
				exp = exp.cdr;
				return frame;
			} else {
				return KStream.theEmptyStream;
			}
        }

        public Flowable CounterStatBody(Environment env, Globals globals)
        {
             
            return Globals.TRUE;
        }
         
        // call dispatches the delayed continuations by their label
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Labels come from the GenericInternalFunction objects built in apply: label 1 from
            // closureid 3 (array pattern) and label 0 from closureid 1 (counter pattern); any
            // other label leaves __ null.
            Flowable __ = null;      

            switch (label)
			{
			case 1:
				// The frame at the head of arg is adjoined to the closure's env and stored in the
				// shared InternalFunction.addjoinresult before the body runs; state[0] carries the
				// Globals given to apply.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				__ = ArrayPatternBody(InternalFunction.addjoinresult,(Globals) state[0]);
				break;
			case 0:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				__ = CounterPatternBody(InternalFunction.addjoinresult,(Globals) state[0]);
				break;
			}

            return __;
        }

        /// <param name="args">A list of expressions which is the input of the function.</param>
        /// <param name="exp">An expression waiting to be matched.</param> 
        /// <param name="globals">The global settings of the evaluation.</param>
        /// <returns> It may be  
        /// a   stream containing one combined frame (if pattern matching succeeds),
        /// a   stream containing the empty stream (empty stream) or
        /// the  expression exp.
        /// </returns>
        /// <exception cref="OutOfTheLanguageException">
        /// If arguments are out of the Scheme language lexicon.
        /// </exception>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result=null, matching_result=null;
            
            // closureid picks the clause; an id outside 0 to 3 leaves both locals null, so the
            // fallback below is skipped and apply returns null.
            switch (closureid) {
			case 3:
				matching_result = MatchArrayPattern(args, env, globals);
				if (matching_result != KStream.theEmptyStream) {
					// Outside a CallXOperator context only the head frame of the match is used;
					// under CallXOperator each frame in the stream is continued through call with
					// label 1, so several matches yield several results.
					if (exp != VbSymbolAtoms.CallXOperator) {
						result = ArrayPatternBody(env.adjoin((Frame)matching_result.getHead()), globals );
					} else {
						result = matching_result.flatmap(
						new GenericInternalFunction(this, 1, globals));
					}
				}
				break;
			case 2:
				matching_result = MatchArrayStat(args, env, globals);
				if ( matching_result != KStream.theEmptyStream ) {
					// Stat clauses evaluate the body once, with the frame MatchArrayStat returned.
					result = ArrayStatBody(env.adjoin((Frame)matching_result.getHead()), globals );
				}
				break;
			case 1:
				matching_result = MatchCounterPattern(args, env, globals);
				if (matching_result != KStream.theEmptyStream) {
					if (exp != VbSymbolAtoms.CallXOperator) {
						result = CounterPatternBody(env.adjoin((Frame)matching_result.getHead()), globals );
					} else {
						// Label 0 routes each counter-pattern frame to CounterPatternBody through
						// call.
						result = matching_result.flatmap(
						new GenericInternalFunction(this, 0, globals));
					}
				}
				break;
			case 0:
				matching_result = MatchCounterStat(args, env, globals);
				if ( matching_result != KStream.theEmptyStream ) {
					result = CounterStatBody(env.adjoin((Frame)matching_result.getHead()), globals );
				}
				break;
            }

            // Fallback when the chosen matcher failed: CallXOperator gets an empty stream, a
            // symbol is returned unchanged, and any other exp raises OutOfTheLanguageException.
            if (matching_result == KStream.theEmptyStream) {
                if (exp == VbSymbolAtoms.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }


        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the clause id but binds to the supplied environment.
            return new SchemeClosure6_sub1(closureid, env, null);
        }

        [Serializable]
        public class ArrayCallMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public ArrayCallMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // wfeFunctorCheckExpression returns null when exp is not a form of the given
                // marker; otherwise the cdr of its result holds the form's arguments.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.EqualsMarker)) != null)
                {
                    return (MatchEqualsArgs(((Compound)exp).cdr, cframe, env, globals));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchEqualsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (!(exp == Compound.nil))
                {
                    // The first argument must be the call form; each frame it yields is passed
                    // with the remaining arguments to call label 1, which binds Value.
                    return MatchCall(exp.car, cframe, env, globals).flatmap(
                        new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable BindValue(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Exactly one element must remain: for (V) Value is bound to V, while () or (V W)
                // fail.
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Value, exp.car));
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.CallMarker)) != null)
                {
                    return (MatchCallArgs(((Compound)exp).cdr, cframe, env, globals));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The called name must be equalp to the TheArray binding already in cframe, so
                // this matcher depends on that binding being present before it runs.
                if (exp != Compound.nil && cframe.getBinding(VbSymbolAtoms.TheArray).firstValue().equalp(exp.car))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }

                // After the name, exactly one argument, the parameter-list form, must follow.
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    return MatchParamList(exp.car, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, VbSymbolAtoms.ParamListMarker)) != null)
                {
                    return (MatchParamListArgs(((Compound)exp).cdr, cframe, env, globals));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable MatchParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // The parameter list must hold exactly one index, which is bound to AnyCounter and
                // then tested by CheckCounter.
                if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                {
                    return (CheckCounter(BindAnyCounter(exp.car, cframe, env, globals), env, globals));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable CheckCounter(Flowable matchresult,
          Environment env, Globals globals)
            {
                // Short-circuits when the binding step produced the empty stream.
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable __exp__ = null;
                // IsEqual runs in env extended with the candidate frame; a singleton FALSE rejects
                // it, any other singleton keeps matchresult, and a longer stream is flatmapped
                // through label 0 so each non-FALSE answer yields the frame again.
                __exp__ = EvalIsEqual(env.adjoin((Frame)matchresult), globals);
                if (__exp__ == KStream.theEmptyStream)
                {
                    __exp__ = KStream.theEmptyStream;
                }
                else if (__exp__.isSingletonStream())
                {   // check if RP is TRUE or FALSE
                    if (__exp__ != Globals.FALSE)
                    {
                        __exp__ = matchresult;
                    }
                    else
                    {

                        __exp__ = KStream.theEmptyStream;
                    }
                }
                else
                {
                    __exp__ = __exp__.flatmap(
                        new GenericInternalFunction(this, 0, matchresult));
                }

                return __exp__;
            }

            public Flowable EvalIsEqual(Environment env, Globals globals)
            {

                // Builds the argument list (AnyCounter Counter) by cross-consing their looked-up
                // values onto nil and applies the IsEqual procedure with a null exp; this matcher
                // never binds Counter, so it must be found in the adjoined frame or in env.
                return env.lookupVariable(VbSymbolAtoms.IsEqual).apply((env.lookupVariable(VbSymbolAtoms.AnyCounter).crossCons(env.lookupVariable(VbSymbolAtoms.Counter).crossCons(Compound.nil))), null, globals);
            }

            public Flowable BindAnyCounter(Sexp exp, Frame cframe,
                    Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.AnyCounter, exp));
                return cframe;
            }

            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable __ = null;
                // Label 1 continues MatchEqualsArgs with state holding the remaining arguments,
                // env and globals; label 0 continues CheckCounter with state[0] holding the
                // candidate frame.
                switch (label)
                {
                    case 1:
                        __ = BindValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                        break;
                    case 0:
                        // The test is a reference comparison against Globals.FALSE, so only that
                        // exact object rejects the frame.
                        if (!((object)arg == (object)Globals.FALSE))
                        {
                            __ = (Flowable)state[0];
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                }
                return __;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // Matching starts at the outer EqualsMarker form and works inward.
                return MatchEquals(exp, cframe, env, globals);
            }
        }

        [Serializable]
        public class CounterMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public CounterMatcher(Environment e)
            {
                env = e;
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // Succeeds, returning cframe unchanged, only when exp is equalp to the first value
                // bound to Counter in the frame.
                if(cframe.getBinding(VbSymbolAtoms.Counter).firstValue().equalp(exp) == false){
                    return KStream.theEmptyStream;
                }
                return cframe;
                
            }
        }
    }
  
}
