/*
 * Implements four rewrite rules of an s-expression mapping language as one closure, with closureid
 * choosing the rule. apply matches the argument list against that rule's pattern to get a lazy
 * stream of binding frames, then evaluates a body in the closure environment extended with a
 * frame. When exp is CallXOperator, every frame is mapped through the body by flatmap with a
 * GenericInternalFunction whose label routes back into call; otherwise only the first frame is
 * used. When nothing matches, apply returns the empty stream, returns exp itself if it is a
 * symbol, or throws. Two nested matchers recognise UpgradeTodoKeyword forms for rules 3 and 2,
 * while rules 1 and 0 enumerate split points of the argument list, resuming later splits lazily
 * through GenericPromise labels that call handles.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
    [System.Serializable]
    public class CustomMappingClosure : ClosureAtom {

        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored.
        /// </summary>
        public CustomMappingClosure(int cid, Environment env, Globals globals): base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// res holds the stream of binding frames from matching and eres the evaluated result;
        /// bdone only steers the branches inside each case.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable eres = null;
            Flowable res = null;
            var bdone = false;

            switch (closureid) {
                
            // Each case has the same shape: an empty match leaves eres null for the fallback
            // below; under CallXOperator the body runs lazily once per frame through flatmap;
            // otherwise only the head frame is adjoined to env and the body runs once.
            case 3:
                res = MatchSingleArgument(args, env, globals);
                bdone = (res == KStream.theEmptyStream);
                if (!bdone) {
                    bdone = (exp == CustomMappingSymbols.CallXOperator);
                    if (!bdone) {
                        eres = BuildSingleResult(env.adjoin((Frame)res.getHead()), globals);
                    } else {
                        // The label must select the branch in call that runs the same body; labels
                        // 5, 4, 3 and 1 pair with closureid 3, 2, 1 and 0.
                        eres = res.flatmap(new GenericInternalFunction(this, 5, globals));
                    }
                }
                break;
                    
            case 2:
                res = MatchFunctorArgument(args, env, globals);
                bdone = (res == KStream.theEmptyStream);
                if (!bdone) {
                    bdone = (exp == CustomMappingSymbols.CallXOperator);
                    if (!bdone) {
                        eres = BuildFunctorResult(env.adjoin((Frame)res.getHead()), globals);
                    } else {
                        eres = res.flatmap(new GenericInternalFunction(this, 4, globals));
                    }
                }
                break;
                    
            case 1:
                res = ExpandSegmentMatch(args, env, globals);
                bdone = (res == KStream.theEmptyStream);
                if (!bdone) {
                    bdone = (exp == CustomMappingSymbols.CallXOperator);
                    if (!bdone) {
                        eres = LookupElement(env.adjoin((Frame)res.getHead()), globals);
                    } else {
                        eres = res.flatmap(new GenericInternalFunction(this, 3, globals));
                    }
                }
                break;
                    
            case 0:
                res = ExpandSequenceMatch(args, env, globals);
                bdone = (res == KStream.theEmptyStream);
                if (!bdone) {
                    bdone = (exp == CustomMappingSymbols.CallXOperator);
                    if (!bdone) {
                        eres = AppendSegments(env.adjoin((Frame)res.getHead()), globals);
                    } else {
                        eres = res.flatmap(new GenericInternalFunction(this, 1, globals));
                    }
                }
                break;
                
            }
            // Fallback when no frame matched: with CallXOperator the caller gets an empty stream
            // of solutions, a symbol exp comes back unchanged, and anything else raises
            // OutOfTheLanguageException. A closureid outside 0 to 3 leaves res null, so this block
            // is skipped and null is returned.
            if (res == KStream.theEmptyStream) {
                if (exp == CustomMappingSymbols.CallXOperator) {
                    eres = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    eres = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return eres;
        }

        /// <summary>
        /// Builds the same rule bound to another environment; passing null for globals is harmless
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new CustomMappingClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Continuation entry point for flatmap and interleave. Labels 5, 4, 3 and 1 take a match
        /// frame from arg.getHead(), adjoin it to the closure environment, record it in the static
        /// InternalFunction.addjoinresult and run the rule body with the Globals saved in state[0].
        /// Labels 2 and 0 resume split enumeration.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;

            switch (label) {
                
            case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildSingleResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                
            case 4:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildFunctorResult(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                
            case 3:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = LookupElement(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                
            // state holds the exp, iseg, iframe, env and globals saved by InterleaveSegments.
            // Taking cdr of the saved exp restarts the search one position past the split already
            // returned, using the frame from before EwiNumberOpt was bound.
            case 2:
                result = InterleaveSegments(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                break;
                
            case 1:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = AppendSegments(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
                
            case 0:
                // The same resumption for InterleaveSequence, continuing after the empty-list
                // element already used.
                result = InterleaveSequence(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                break;
                
            }
            return result;
        }

        /// <summary>
        /// Matches an UpgradeTodoKeyword form whose first argument is equalp to the EwiNumber
        /// already bound in the incoming frame, and binds Rest to the arguments after it. For
        /// example, with EwiNumber 7, arguments 7 x y give Rest = (x y), while arguments 8 x give
        /// no match.
        /// </summary>
        [System.Serializable]
        public class UpgradeTodoWithNumberMatcher: SchMatcherFunc { 
            private Environment env;
            public UpgradeTodoWithNumberMatcher(Environment e) { env = e; }
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
                // wfeFunctorCheckExpression returns null when exp is not a form headed by the
                // keyword; otherwise the cdr of its result is the argument list.
                var expp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.UpgradeTodoKeyword);
                if (expp == null) {
                    return KStream.theEmptyStream;
                }
                return MatchLiteralHead(((Compound)(expp)).cdr, cframe, env, globals);
            }
            
            public Flowable MatchLiteralHead(Compound exp, Frame cframe, Environment env, Globals globals) {
                // A form with no arguments, or whose first argument differs from EwiNumber, yields
                // the empty stream.
                if ((exp == Compound.nil) || (!(cframe.getBinding(CustomMappingSymbols.EwiNumber).firstValue().equalp(exp.car)))) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
                return BindRestSegment(exp, exp, cframe, env, globals);
            }
            
            
            /// <summary>
            /// A frame is returned directly as a one-solution result; the segment runs from exp to
            /// the end of the list.
            /// </summary>
            public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(CustomMappingSymbols.Rest, new SegmentAtom(exp, Compound.nil)) );
                return cframe;
            }
            

            
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {return MatchExpression(exp, cframe, env, globals);}
        }
                
        
        /// <summary>
        /// Matches any UpgradeTodoKeyword form, binding Rest to its whole argument list and TheEwi
        /// to the form itself.
        /// </summary>
        [System.Serializable]
        public class UpgradeTodoMatcher: SchMatcherFunc { 
            private Environment env;
            public UpgradeTodoMatcher(Environment e) { env = e; }
            public Flowable MatchAndInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
                Flowable res = null;
                var restmp = MatchFunctorBody(exp, cframe, env, globals);
                // Each frame from the body match goes through call label 0 with the original exp,
                // env and globals saved as state, so TheEwi is added on top of Rest.
                res = restmp.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
                return res;
            }
            
            public Flowable BindVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TheEwi, exp) );
                return cframe;
            }
            
            public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
                var expp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.UpgradeTodoKeyword);
                if (expp == null) {
                    return KStream.theEmptyStream;
                }
                return MatchBodyExpression(((Compound)(expp)).cdr, cframe, env, globals);
            }
            

            public Flowable MatchBodyExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
                return BindBodySegment(exp, exp, cframe, env, globals);
            }

            
            public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                cframe = cframe.addBinding(new Binding(CustomMappingSymbols.Rest, new SegmentAtom(exp, Compound.nil)) );
                return cframe;
            }


            
            public override Flowable call(int label, object[] state, Sexp arg) {
                Flowable result = null;
                
                switch (label) {
                    case 0:
                        // arg is a frame produced by MatchFunctorBody; state holds the values
                        // captured in MatchAndInterleave.
                        result = BindVariable((Sexp)(state[0]), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                        break;
                }
                
                return result;
            }
            
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {return MatchAndInterleave(exp, cframe, env, globals);}
        }
                
        
        /// <summary>
        /// Rule 3 matcher. The arguments must number exactly two. The first is bound to EwiNumber
        /// before the second is matched, so that UpgradeTodoWithNumberMatcher can compare against
        /// it.
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame aframe = PairFrame.nil;
            if (exp != Compound.nil) {
                aframe = aframe.addBinding(new Binding(CustomMappingSymbols.EwiNumber, ((Flowable)(exp.car))) );
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // After the first argument is taken, exactly one element must remain; one argument or
            // three arguments give no match.
            if ((exp == Compound.nil) || ((exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            // The matcher list is built twice: once for MatchSchArgs to produce frames, and once
            // for SchMatcherInternalFunction, which processes each frame together with the Sch
            // symbol and the matched expression.
            return new MatchSchArgs().apply(new SchMatcherFuncList(new UpgradeTodoWithNumberMatcher(env), null), exp.car, aframe, env, globals).flatmap(new SchMatcherInternalFunction(CustomMappingSymbols.Sch, new SchMatcherFuncList(new UpgradeTodoWithNumberMatcher(env), null), exp.car, env));
        }
        
        public Flowable BuildSingleResult(Environment env, Globals globals) {
            // Calls RemoveLog with the list of EwiNumber followed by the Rest elements and forces
            // all of its solutions; the result is discarded.
            env.lookupVariable(CustomMappingSymbols.RemoveLog).apply(env.lookupVariable(CustomMappingSymbols.EwiNumber).crossCons(env.lookupVariable(CustomMappingSymbols.Rest).crossAppend(Compound.nil)), null, globals).forceAllSolutions();
            // RemoveEwis receives two arguments: EwiNumber, and CaretOperator applied to Sch and
            // the result of calling SeqKeyword with no arguments.
            return env.lookupVariable(CustomMappingSymbols.RemoveEwis).apply(env.lookupVariable(CustomMappingSymbols.EwiNumber).crossCons(env.lookupVariable(CustomMappingSymbols.CaretOperator).apply(env.lookupVariable(CustomMappingSymbols.Sch).crossCons(env.lookupVariable(CustomMappingSymbols.SeqKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Rule 2 matcher: exactly one argument, matched by UpgradeTodoMatcher starting from an
        /// empty frame.
        /// </summary>
        public Flowable MatchFunctorArgument(Compound exp, Environment env, Globals globals) {
            var aframe = PairFrame.nil;
            if ((exp == Compound.nil) || ((exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            return new MatchSchArgs().apply(new SchMatcherFuncList(new UpgradeTodoMatcher(env), null), exp.car, aframe, env, globals).flatmap(new SchMatcherInternalFunction(CustomMappingSymbols.Sch, new SchMatcherFuncList(new UpgradeTodoMatcher(env), null), exp.car, env));
        }
        
        /// <summary>
        /// Works like BuildSingleResult but is keyed by the whole matched form: RemoveLog gets a
        /// one-element list holding TheEwi, and RemoveEwis gets only the CaretOperator result.
        /// </summary>
        public Flowable BuildFunctorResult(Environment env, Globals globals) {
            env.lookupVariable(CustomMappingSymbols.RemoveLog).apply(env.lookupVariable(CustomMappingSymbols.TheEwi).crossCons(Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(CustomMappingSymbols.RemoveEwis).apply(env.lookupVariable(CustomMappingSymbols.CaretOperator).apply(env.lookupVariable(CustomMappingSymbols.Sch).crossCons(env.lookupVariable(CustomMappingSymbols.SeqKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable ExpandSegmentMatch(Compound exp, Environment env, Globals globals) {
            var aframe = PairFrame.nil;
            return InterleaveSegments(exp, exp, aframe, env, globals);
        }
        
        /// <summary>
        /// Enumerates split points lazily. seg123 covers iseg up to the current position exp and is
        /// bound as EwiNumberOpt; the frame holds that same object, so setEnd moves its end as the
        /// loop advances. The first position where BindSingleElement succeeds is returned,
        /// interleaved with a promise that resumes at the next position through call label 2. For
        /// (a b c), the attempts at (a b c) and (b c) fail and (c) succeeds, giving EwiNumberOpt =
        /// (a b) and X = c.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame iframe = cframe;
            SegmentAtom seg123 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.EwiNumberOpt, seg123) );
            Flowable result = null;
            while (exp != Compound.nil) {
                result = BindSingleElement(exp, cframe, env, globals);
                if (result != KStream.theEmptyStream) {
                    return result.interleave(new GenericPromise(this, 2, exp, iseg, iframe, env, globals));
                }
                exp = exp.cdr;
                seg123.setEnd(exp);
            }
            // Reached when no position matched, including for an empty list; with exp at nil this
            // yields the empty stream.
            return BindSingleElement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when exactly one element remains, and binds that element to X.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil) || ((exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.X, ((Flowable)(exp.car))) );
            return cframe;
        }
        
        public Flowable LookupElement(Environment env, Globals globals) {
            return env.lookupVariable(CustomMappingSymbols.X);
        }
        
        /// <summary>
        /// Rule 0: starting from an empty frame, finds each argument that is the empty list,
        /// binding S1 to the arguments before it and S2 to those after it.
        /// </summary>
        public Flowable ExpandSequenceMatch(Compound exp, Environment env, Globals globals) {
            var aframe = PairFrame.nil;
            return InterleaveSequence(exp, exp, aframe, env, globals);
        }
        
        /// <summary>
        /// Uses the same lazy enumeration as InterleaveSegments, binding the prefix as S1 and
        /// resuming through call label 0. For (a () b ()), the first frame has S1 = (a) and S2 = (b
        /// ()); the resumed search from (b ()) yields S1 = (a () b) and S2 = ().
        /// </summary>
        public Flowable InterleaveSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame iframe = cframe;
            SegmentAtom seg123 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(CustomMappingSymbols.S1, seg123) );
            Flowable result = null;
            while (exp != Compound.nil) {
                result = SkipFirstElement(exp, cframe, env, globals);
                if (result != KStream.theEmptyStream) {
                    return result.interleave(new GenericPromise(this, 0, exp, iseg, iframe, env, globals));
                }
                exp = exp.cdr;
                seg123.setEnd(exp);
            }
            return SkipFirstElement(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when the current element is the empty list, then binds S2 to everything
        /// after it.
        /// </summary>
        public Flowable SkipFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil) && ((exp.car == Compound.nil))) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(CustomMappingSymbols.S2, new SegmentAtom(exp, Compound.nil)) );
        }
        
        /// <summary>
        /// Calls SeqKeyword with the S1 elements followed by the S2 elements, so the chosen
        /// empty-list argument is dropped; for the first frame in the example above, that is (a b
        /// ()).
        /// </summary>
        public Flowable AppendSegments(Environment env, Globals globals) {
            return env.lookupVariable(CustomMappingSymbols.SeqKeyword).apply(env.lookupVariable(CustomMappingSymbols.S1).crossAppend(env.lookupVariable(CustomMappingSymbols.S2).crossAppend(Compound.nil)), null, globals);
        }
    }
}
