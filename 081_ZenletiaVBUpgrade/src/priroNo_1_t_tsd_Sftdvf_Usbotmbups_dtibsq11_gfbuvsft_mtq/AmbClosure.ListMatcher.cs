/*
 * Pattern matchers nested in AmbClosure that recognise an expression headed by EqualsKeyword whose
 * first argument is headed by IdKeyword, bind parts of it into a Frame, and keep a frame only when
 * the environment's IsEqual procedure accepts two bound variables. Each matcher checks the outer
 * form and walks its argument list, matching the first argument and then passing every resulting
 * frame through flatmap to a GenericInternalFunction that calls back into the same matcher's call
 * method with label 1 to handle the remaining arguments. Label 0 is the continuation used when the
 * IsEqual test yields a stream with more than one element. A failed step returns
 * KStream.theEmptyStream, so failures drop out of the flatmap chain.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq 
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    
    public partial class AmbClosure : ClosureAtom  
    {
        public partial class BindSingleMatcher2 : SchMatcherFunc  
        {
            /// <summary>
            /// Resumes a suspended step, so the label numbers and state layout must agree with the
            /// GenericInternalFunction that was built. For label 1, arg is the frame from the
            /// earlier step and state is {remaining argument list, environment, globals}. For label
            /// 0, arg is one element of a predicate result and state[0] is the frame to keep. Any
            /// other label leaves output null and returns null.
            /// </summary>
            public override Flowable call(int label,
                                          Object[] state,
                                          Sexp arg)
            {
                Flowable output = null;
                switch (label)
                {
                    case 1:
                        // The casts mirror the Object[] built before the flatmap: index 0 is the
                        // Compound rest list, 1 the Environment, 2 the Globals.
                        output = BindSingleTail(((Compound)state[0]), ((Frame)arg),
                                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                                        ((Globals)state[2]));
                        break;
                    case 0:
                        // This is a reference comparison: any element other than the Globals.FALSE
                        // object keeps the saved frame, and FALSE yields the empty stream so the
                        // frame is dropped for that element.
                        if(arg != (Globals.FALSE))output = ((Flowable)state[0]);
                        else return KStream.theEmptyStream;
                        break;
                }
                return output;
            }
            
            public override Flowable match(Sexp exp,
                                           Frame cframe,
                                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                           Globals globals)
            {
              // Entry point used through SchMatcherFunc; all matching work is delegated to
              // MatchSingle.
              return MatchSingle(exp,cframe,
                              env,globals);
            }
            
            /// <summary>
            /// Accepts only a one-element list: for (x) it binds VarName2 to x and returns the
            /// extended frame as the result; nil or a longer list such as (x y) gives the empty
            /// stream. The cast to Flowable throws if car is not a Flowable.
            /// </summary>
            public Flowable BindSingle(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                {
                    // The frame returned by addBinding is what is passed on, so the reassignment
                    // matters.
                    cframe = cframe.addBinding(new Binding(ParserSymbols.VarName2,
                                                           (Flowable)exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Matches (= (id X) Y): binds VarName4 to X, keeps the frame only if IsEqual applied to
        /// VarName4 and VarName succeeds, then binds Expr3 to Y.
        /// </summary>
        [Serializable]
        public class ListMatcher : SchMatcherFunc  
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public ListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                env = e;
            }
            /// <summary>
            /// Same dispatch as the matcher above, with label 1 going to BindFirst on the arguments
            /// left after the first.
            /// </summary>
            public override Flowable call(int label,
                                          Object[] state,
                                          Sexp arg)
            {
                Flowable output = null;
                switch (label)
                {
                    case 1:
                        output = BindFirst(((Compound)state[0]), ((Frame)arg),
                                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                                        ((Globals)state[2]));
                        break;
                    case 0:
                        if(arg != (Globals.FALSE))output = ((Flowable)state[0]);
                        else return KStream.theEmptyStream;
                        break;
                }
                return output;
            }
            
            public override Flowable match(Sexp exp,
                                           Frame cframe,
                                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                           Globals globals)
            {
              // Entry point used through SchMatcherFunc; matching starts at MatchList.
              return MatchList(exp,cframe,
                              env,globals);
            }
            
            /// <summary>
            /// exp is the argument list after the equals head. An empty list fails. Otherwise the
            /// first argument goes through MatchFirst and each frame it yields goes to call with
            /// label 1 and the rest of the list. For (= (id a) b), exp is ((id a) b), MatchFirst
            /// sees (id a), and state[0] is (b).
            /// </summary>
            public Flowable MatchRest(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if(exp != Compound.nil) {
                return MatchFirst(exp.car, cframe, env, globals).
                       flatmap(new GenericInternalFunction(this, 1,
                                    new Object[]{
                                                exp.cdr,
                                                env,
                                                globals}));
                }
                else return KStream.theEmptyStream;
            }
            public Flowable MatchList(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                // A null result from the check means exp is not an equals form; otherwise cdr
                // drops the head so only the arguments are matched.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != (null))
                return MatchRest(((Compound)exp).cdr,cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Requires exactly one argument after the first: for (b) it binds Expr3 to b; () or (b
            /// c) fail, so (= (id a)) and (= (id a) b c) give no match.
            /// </summary>
            public Flowable BindFirst(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.Expr3,
                                                           (Flowable)exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// exp is the argument list of the id form, such as (a) for (id a); only a single
            /// element is accepted, so (id a x) fails. The element is bound and then tested.
            /// </summary>
            public Flowable MatchPair(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                return HandleMatchResult(BindMatchValue(exp.car, cframe, env, globals),env, globals);
                
                return KStream.theEmptyStream;
            }
            public Flowable MatchFirst(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                // A null result means the first argument is not an id form; otherwise its
                // arguments go to MatchPair.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != (null))
                return MatchPair(((Compound)exp).cdr,cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Has three outcomes. An empty matchresult stops at once. Otherwise IsEqual runs and
            /// an empty result fails. A singleton result is compared directly with Globals.FALSE
            /// and, if it is not FALSE, the frame itself is returned instead of the predicate's
            /// value. A longer result goes through call with label 0, so each non-FALSE element
            /// yields the frame once; two such elements yield it twice.
            /// </summary>
            public Flowable HandleMatchResult(Flowable matchresult,
                                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                     Globals globals)
            {
                if (matchresult != KStream.theEmptyStream)
                {
                  Flowable result = null;
                  // The test runs in env extended by the new frame so that IsEqual sees the
                  // binding just made; the cast holds because BindMatchValue returns a Frame.
                  if ((result = ApplyTail(env.adjoin((Frame)matchresult), globals)) != KStream.theEmptyStream)
                  {
                  if (result.isSingletonStream())
                  {
                    if (result != (Globals.FALSE)) result = matchresult;
                    else return KStream.theEmptyStream;
                  }
                  else return result.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));}
                    // Reached only in the singleton case, where result has been replaced by the
                    // frame.
                    return result;
            }
                return KStream.theEmptyStream;
            }
            
            public Flowable ApplyTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                   Globals globals)
            {
                // Looks up IsEqual and applies it to a two-element list built with crossCons onto
                // nil: the value of VarName4 first, then the value of VarName. The second argument
                // to apply is passed as null.
                return (env.lookupVariable(ParserSymbols.IsEqual)).apply(
                       env.lookupVariable(ParserSymbols.VarName4).crossCons(
                       env.lookupVariable(ParserSymbols.VarName).crossCons(Compound.nil)), null,
                       globals);
            }
            
            /// <summary>
            /// Performs no shape check: it binds VarName4 to exp as given and returns the extended
            /// frame.
            /// </summary>
            public Flowable BindMatchValue(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.VarName4,
                                                           (Flowable)exp));
                return cframe;
            }
            
        }
        
        /// <summary>
        /// Matches the same (= (id X) Y) shape in a different order: the id argument X is bound to
        /// VarName2 with no test, then Y is bound to Expr2 and the frame is kept only if IsEqual
        /// applied to VarName2 and VarName succeeds.
        /// </summary>
        [Serializable]
        public class EnvironmentMatcher : SchMatcherFunc  
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public EnvironmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                env = e;
            }
            /// <summary>
            /// Same dispatch as above, with label 1 going to MatchHead, where the IsEqual test for
            /// this matcher takes place.
            /// </summary>
            public override Flowable call(int label,
                                          Object[] state,
                                          Sexp arg)
            {
                Flowable output = null;
                switch (label)
                {
                    case 1:
                        output = MatchHead(((Compound)state[0]), ((Frame)arg),
                                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],
                                        ((Globals)state[2]));
                        break;
                    case 0:
                        if(arg != (Globals.FALSE))output = ((Flowable)state[0]);
                        else return KStream.theEmptyStream;
                        break;
                }
                return output;
            }
            
            public override Flowable match(Sexp exp,
                                           Frame cframe,
                                           Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                           Globals globals)
            {
              // Entry point used through SchMatcherFunc; matching starts at MatchTop.
              return MatchTop(exp,cframe,
                              env,globals);
            }
            
            /// <summary>
            /// exp is the argument list after the equals head; an empty list fails. The first
            /// argument goes through MatchRemainder, which only binds, and each resulting frame
            /// goes to call with label 1 and the remaining list.
            /// </summary>
            public Flowable FlatMapTail(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if(exp != Compound.nil) {
                return MatchRemainder(exp.car, cframe, env, globals).
                       flatmap(new GenericInternalFunction(this, 1,
                                    new Object[]{
                                                exp.cdr,
                                                env,
                                                globals}));
                }
                else return KStream.theEmptyStream;
            }
            public Flowable MatchTop(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                // A null result means exp is not an equals form; otherwise cdr drops the head
                // before the argument list is walked.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != (null))
                return FlatMapTail(((Compound)exp).cdr,cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Binds VarName2 to the single argument of the id form; nil or more than one argument
            /// fails. This binding stays in the frame that MatchHead later tests.
            /// </summary>
            public Flowable BindRemainder(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.VarName2,
                                                           (Flowable)exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Requires exactly one argument after the id form; for (= (id a) b) this sees (b),
            /// binds Expr2 to b and then runs the test.
            /// </summary>
            public Flowable MatchHead(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                return HandleHeadResult(BindHead(exp.car, cframe, env, globals),env, globals);
                
                return KStream.theEmptyStream;
            }
            public Flowable MatchRemainder(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                // A null result means the first argument is not an id form, which fails the whole
                // match.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != (null))
                return BindRemainder(((Compound)exp).cdr,cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Same three outcomes as HandleMatchResult: an empty frame or empty predicate result
            /// fails, a singleton non-FALSE result returns the frame, and longer results are
            /// filtered element by element through label 0.
            /// </summary>
            public Flowable HandleHeadResult(Flowable matchresult,
                                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                     Globals globals)
            {
                if (matchresult != KStream.theEmptyStream)
                {
                  Flowable result = null;
                  // The extended environment is what lets IsEqual see VarName2 from the earlier
                  // step and Expr2 from this one.
                  if ((result = ApplyCollector(env.adjoin((Frame)matchresult), globals)) != KStream.theEmptyStream)
                  {
                  if (result.isSingletonStream())
                  {
                    if (result != (Globals.FALSE)) result = matchresult;
                    else return KStream.theEmptyStream;
                  }
                  else return result.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));}
                    return result;
            }
                return KStream.theEmptyStream;
            }
            
            public Flowable ApplyCollector(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                   Globals globals)
            {
                // Applies IsEqual to the values of VarName2 and VarName, in that order; Expr2 is
                // not part of the argument list.
                return (env.lookupVariable(ParserSymbols.IsEqual)).apply(
                       env.lookupVariable(ParserSymbols.VarName2).crossCons(
                       env.lookupVariable(ParserSymbols.VarName).crossCons(Compound.nil)), null,
                       globals);
            }
            
            /// <summary>
            /// Binds Expr2 to exp without a shape check and returns the extended frame.
            /// </summary>
            public Flowable BindHead(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Expr2,
                                                           (Flowable)exp));
                return cframe;
            }
            
        }
        
        [Serializable]
        public partial class EnvironmentMatchFunc : SchMatcherFunc  
        {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public EnvironmentMatchFunc(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                env = e;
            }
            
            /// <summary>
            /// exp is the argument list after the equals head; an empty list fails. The first
            /// argument goes through MatchNested, which binds and tests it, and each resulting
            /// frame goes to a label 1 callback with the rest of the list, using the same state
            /// layout as the other matchers.
            /// </summary>
            public Flowable FlatMapRoot(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if(exp != Compound.nil) {
                return MatchNested(exp.car, cframe, env, globals).
                       flatmap(new GenericInternalFunction(this, 1,
                                    new Object[]{
                                                exp.cdr,
                                                env,
                                                globals}));
                }
                else return KStream.theEmptyStream;
            }
            public Flowable MatchRoot(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                // A null result means exp is not an equals form; otherwise the argument list after
                // the head is walked.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != (null))
                return FlatMapRoot(((Compound)exp).cdr,cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Accepts only a one-element list: for (b) it binds Expr3 to b and returns the
            /// extended frame; nil or (b c) gives the empty stream.
            /// </summary>
            public Flowable BindAny(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.Expr3,
                                                           (Flowable)exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// exp is the argument list of the id form; only a single element is accepted, and it
            /// is bound and then tested.
            /// </summary>
            public Flowable MatchInner(Compound exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                if (!(exp == Compound.nil) && (exp.cdr == Compound.nil))
                return HandleInnerResult(BindRest(exp.car, cframe, env, globals),env, globals);
                
                return KStream.theEmptyStream;
            }
            public Flowable MatchNested(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                // A null result means the first argument is not an id form; otherwise its
                // arguments go to MatchInner.
                if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != (null))
                return MatchInner(((Compound)exp).cdr,cframe, env, globals);
                else return KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Same three outcomes as the other result handlers: an empty frame or empty predicate
            /// result fails, a singleton non-FALSE result returns the frame, and longer results go
            /// through label 0 so each non-FALSE element yields the frame.
            /// </summary>
            public Flowable HandleInnerResult(Flowable matchresult,
                                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                     Globals globals)
            {
                if (matchresult != KStream.theEmptyStream)
                {
                  Flowable result = null;
                  // Running the test in env extended by the frame makes the new VarName3 binding
                  // visible to IsEqual.
                  if ((result = ApplyRest(env.adjoin((Frame)matchresult), globals)) != KStream.theEmptyStream)
                  {
                  if (result.isSingletonStream())
                  {
                    if (result != (Globals.FALSE)) result = matchresult;
                    else return KStream.theEmptyStream;
                  }
                  else return result.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));}
                    return result;
            }
                return KStream.theEmptyStream;
            }
            
            public Flowable ApplyRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                   Globals globals)
            {
                // Applies IsEqual to the values of VarName3 and VarName, in that order.
                return (env.lookupVariable(ParserSymbols.IsEqual)).apply(
                       env.lookupVariable(ParserSymbols.VarName3).crossCons(
                       env.lookupVariable(ParserSymbols.VarName).crossCons(Compound.nil)), null,
                       globals);
            }
            
            public Flowable BindRest(Sexp exp,
                                    Frame cframe,
                                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                    Globals globals)
            {
                // Binds VarName3 to exp without a shape check and returns the extended frame.
                cframe = cframe.addBinding(new Binding(ParserSymbols.VarName3,
                                                           (Flowable)exp));
                return cframe;
            }
            
        }
        
    }
}
