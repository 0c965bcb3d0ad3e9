/*
 * Pattern-matching steps that walk s-expression lists and produce streams of binding frames. An
 * empty stream means no match, and a returned frame stands for one match. Each matcher checks one
 * shape, such as a functor head, a fixed argument count, a single element or a segment. It adds
 * bindings like V, T, D, S1, S2 or Attributes through addBinding and passes the rest of the list
 * to a continuation through flatmap. Segment matchers bind a SegmentAtom and then widen its end in
 * place, while query and condition methods read bindings back from the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace TyperCorrector{
    [Serializable]
    public partial class BooleanFormAtom : ClosureAtom{
        /// <summary>
        /// Matches the first list element as an Epair functor form, then passes the remaining
        /// elements, with env and globals, to a continuation applied to every frame that match
        /// yields. An empty list gives no solutions.
        /// </summary>
        public Flowable ConjoinGoals(Compound exp, Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            if(exp != Compound.nil){
                return BindFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,46,new Object[] {exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a list of exactly one element and binds D to it; nil or a list of two
        /// or more elements yields the empty stream. Example: (x) binds D to x, and (x y) fails.
        /// </summary>
        public Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals){
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
                cframe = cframe.addBinding(new Binding(SymbolCatalog.D,exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns the form when its head is Epair and null
        /// otherwise; on success the form's argument list (its cdr) is matched.
        /// </summary>
        public Flowable BindFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair)) != null){
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two arguments, binding the first to V and the second to T, so (Epair a
        /// b) yields a frame with V=a and T=b. The trailing cdr step leaves exp at nil and does not
        /// affect the result.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp.Length() == 2){
                cframe = cframe.addBinding(new Binding(SymbolCatalog.V,exp.car));
                exp = (Compound)(exp.cdr);
                cframe = cframe.addBinding(new Binding(SymbolCatalog.T,exp.car));
                exp = (Compound)(exp.cdr);
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Takes the first solution of CorrectingSub passed through a continuation. A FALSE head
        /// skips the update. Otherwise the Epair form built from V and T, followed by the current
        /// NewVarDecls, is passed as a two-element list to ConsSegment, and the result is stored
        /// back into NewVarDecls. forceAllSolutions makes the chosen branch run now; D is returned
        /// either way.
        /// </summary>
        public Flowable RunQueryForVariable(Environment env, Globals globals){
            Object value = env.lookupVariable(SymbolCatalog.CorrectingSub).flatmap(new GenericInternalFunction(this,45,new Object[] {env,globals})).getHead();
            (((value == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.NewVarDecls,env.lookupVariable(SymbolCatalog.ConsSegment).apply(
                env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.V).crossCons(
                    env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil)),null,globals).crossCons(
                        env.lookupVariable(SymbolCatalog.NewVarDecls).crossCons(Compound.nil)),null,globals))))
                        .forceAllSolutions();;
            return env.lookupVariable(SymbolCatalog.D);
        }
        /// <summary>
        /// A symbolic argument means the condition did not reduce to a constant, which is raised as
        /// an error. FALSE calls Asp with no arguments and continues its result, and any other
        /// constant is returned as it is.
        /// </summary>
        public Flowable EvaluateCondition(Sexp arg, Environment env, Globals globals){
            if(arg.symbolicP()){
                throw new UnknownErrorException("Condition not reducible to constant");
            
                }
            if(arg == Globals.FALSE){
                return env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil,null,globals).flatmap(new GenericInternalFunction(this,44,new Object[] {env,globals}));
            
                }
            return arg;
        }
        /// <summary>
        /// Same checks as EvaluateCondition, but FALSE is returned itself instead of calling Asp.
        /// </summary>
        public Flowable EvaluateConditionOrFalse(Sexp arg, Environment env, Globals globals){
            if(arg.symbolicP()){
                throw new UnknownErrorException("Condition not reducible to constant");
            
                }
            if(arg == Globals.FALSE){
                return Globals.FALSE;
            
                }
            return arg;
        }
        /// <summary>
        /// Frame-matching counterpart of ConjoinGoals, with the same steps and a different
        /// continuation.
        /// </summary>
        public Flowable ConjoinFrameGoals(Compound exp, Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            if(exp != Compound.nil){
                return BindFrameFunctorArguments(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,42,new Object[] {exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindSingleFrameGoal(Compound exp, Frame cframe, Environment env, Globals globals){
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
                cframe = cframe.addBinding(new Binding(SymbolCatalog.D,exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindFrameFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Epair)) != null){
                return BindFramePairArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable BindFramePairArguments(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp.Length() == 2){
                cframe = cframe.addBinding(new Binding(SymbolCatalog.V,exp.car));
                exp = (Compound)(exp.cdr);
                cframe = cframe.addBinding(new Binding(SymbolCatalog.T,exp.car));
                exp = (Compound)(exp.cdr);
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same NewVarDecls update as RunQueryForVariable, reached through a different
        /// continuation.
        /// </summary>
        public Flowable RunQueryForFrame(Environment env, Globals globals){
            Object value = env.lookupVariable(SymbolCatalog.CorrectingSub).flatmap(new GenericInternalFunction(this,41,new Object[] {env,globals})).getHead();
            (((value == Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.NewVarDecls,env.lookupVariable(SymbolCatalog.ConsSegment).apply(
                env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.V).crossCons(
                    env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil)),null,globals).crossCons(
                        env.lookupVariable(SymbolCatalog.NewVarDecls).crossCons(Compound.nil)),null,globals))))
                        .forceAllSolutions();;
            return env.lookupVariable(SymbolCatalog.D);
        }
        /// <summary>
        /// Behaves like EvaluateCondition except for the continuation used after Asp.
        /// </summary>
        public Flowable EvaluateFrameCondition(Sexp arg, Environment env, Globals globals){
            if(arg.symbolicP()){
                throw new UnknownErrorException("Condition not reducible to constant");
            
                }
            if(arg == Globals.FALSE){
                return env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil,null,globals).flatmap(new GenericInternalFunction(this,40,new Object[] {env,globals}));
            
                }
            return arg;
        }
        public Flowable EvaluateFrameConditionOrFalse(Sexp arg, Environment env, Globals globals){
            if(arg.symbolicP()){
                throw new UnknownErrorException("Condition not reducible to constant");
            
                }
            if(arg == Globals.FALSE){
                return Globals.FALSE;
            
                }
            return arg;
        }
        /// <summary>
        /// Needs at least two elements: the first is bound to IsEvent, the second goes to
        /// MatchFunctor2, and the rest continues for each resulting frame. Fewer elements give the
        /// empty stream.
        /// </summary>
        public Flowable ConjoinPairedGoals(Compound exp, Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            if(exp != Compound.nil){
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IsEvent,exp.car));
                exp = (Compound)(exp.cdr);
            }else{
                return KStream.theEmptyStream;
            }
            if(exp != Compound.nil){
                return MatchFunctor2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,38,new Object[] {exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts exactly one element, and ExpandSegmentGoal then requires it to be a SegmentAtom.
        /// </summary>
        public Flowable ExpandSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals){
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)){
                return ExpandSegmentGoal(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ExpandSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals){
            if(exp is SegmentAtom){
                return ExpandSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the search with an empty prefix, so the start and the current position are both
        /// the list head.
        /// </summary>
        public Flowable ExpandSegment(Compound exp, Frame cframe, Environment env, Globals globals){
            return InterleaveSegmentGoals(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the list into a prefix bound to S1 and a suffix matched as goals. iseg1 is the
        /// same object the frame holds, so setEnd widens S1 as exp advances. Example: for (a b c)
        /// the suffixes (a b c), (b c) and (c) are tried in turn, with S1 as (), (a) and (a b).
        /// </summary>
        public Flowable InterleaveSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            Frame pframe = cframe;
            Flowable result = null;
            SegmentAtom iseg1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1,iseg1));
            while(exp != Compound.nil){
                // The first split that matches returns at once. The promise captures pframe, the
                // frame without S1, so the remaining splits are produced lazily and interleaved
                // with this one.
                if((result = ExpandGoalsSequence(exp, cframe, env, globals)) != KStream.theEmptyStream){
                    return ((Flowable)result).interleave(new GenericPromise(this,37,new Object[] {exp,iseg,pframe,env,globals}));
                }
                exp = (Compound)(exp.cdr);
                iseg1.setEnd(exp);
            }
            // exp is nil here, and ExpandGoalsSequence returns the empty stream for nil, so a list
            // with no matching split gives no solutions.
            return ExpandGoalsSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// The head must be an AmpSubDecl functor form. Its arguments are expanded, and each
        /// resulting frame continues with the remaining goals.
        /// </summary>
        public Flowable ExpandGoalsSequence(Compound exp, Frame cframe, Environment env, Globals globals){
            if(exp != Compound.nil){
                return ExpandGoalFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,36,new Object[] {exp.cdr,env,globals}));
            }
            return KStream.theEmptyStream;
        }
        public Flowable ExpandRestGoals(Compound exp, Frame cframe, Environment env, Globals globals){
            return BindSegmentGoal(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to everything from exp to the end of the list.
        /// </summary>
        public Flowable BindSegmentGoal(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2,new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable ExpandGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpSubDecl)) != null){
                return ExpandGoalArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable ExpandGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals){
            return ChainSegmentGoals(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy scan: Attributes covers the longest prefix of elements that pass CheckTypeGoal,
        /// and the first failing element starts the remainder given to ExpandRemainingGoals. No
        /// shorter prefix is retried. Example: in (p q r), where p and q are VbAttribute and r is
        /// not, Attributes becomes (p q) and (r) is matched next.
        /// </summary>
        public Flowable ChainSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
            Flowable result = null;
            Frame prevFrame = cframe;
            SegmentAtom iseg1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Attributes,iseg1));
            while(exp != Compound.nil){
                // The check runs on prevFrame, which lacks the Attributes binding, while cframe
                // keeps that binding for the remainder.
                if((result = CheckTypeGoal(exp.car, prevFrame, env, globals)) != KStream.theEmptyStream){
                    exp = (Compound)(exp.cdr);
                    if(result.isSingletonStream()){
                        prevFrame = (Frame)result.getHead();
                    }else{
                        // If a check yields more than one frame, the scan stops and each frame
                        // continues through the continuation with the rest of the list.
                        return result.flatmap(new GenericInternalFunction(this,35,new Object[] {exp,iseg,env,globals}));
                    }
                }else{
                    return ExpandRemainingGoals(exp, cframe, env, globals);
                }
                iseg1.setEnd(exp);
            }
            return ExpandRemainingGoals(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when AMHelper.isType reports exp as VbAttribute, and the
        /// empty stream otherwise, so it filters without adding bindings.
        /// </summary>
        public Flowable CheckTypeGoal(Sexp exp, Frame cframe, Environment env, Globals globals){
            if(AMHelper.isType(SymbolCatalog.VbAttribute,exp, env, globals)){
                return cframe;
            }else{
            return KStream.theEmptyStream;}
        }
        /// <summary>
        /// Passes the remaining list to MatchSegmentPattern as both the start and the current
        /// position.
        /// </summary>
        public Flowable ExpandRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals){
            return MatchSegmentPattern(exp, exp, cframe, env, globals);
        }
    }
}
