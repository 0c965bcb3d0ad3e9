/*
 * Implements four rewrite rules, selected by closureid, that each take one argument expression,
 * match it against a nested functor shape, and build results from the bindings of each match. A
 * match is built step by step: small methods check a functor head, bind argument-list segments
 * into Frame objects, and chain later steps through flatmap or interleave. The chaining uses
 * GenericInternalFunction or GenericPromise objects that carry a numeric label and a state array.
 * Those objects call back into call, which dispatches on the label, so each label must agree with
 * the state layout built where it was created. apply runs the match, adjoins a matching frame to
 * the closure's environment and evaluates the rule's result; rules 0 and 2 rebuild the input
 * through functions looked up in the environment, while rules 1 and 3 return the bound input
 * itself.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid; its environment comes through the base
    /// constructor and is replaced by getcopy.
    /// </summary>
    [Serializable()]
    public class StreamClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule in apply. 0 rewrites a SegmentAtom whose first value is an
        /// ImportDirective form, 1 returns its single argument, 2 rewrites a UnitDirective form
        /// containing an ImportsDirective element, and 3 returns a UnitDirective form containing a
        /// Package(MultiplePackages ...) element. Any other value leaves evalargs and result null,
        /// so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; only cid and env are kept, which is why getcopy can
        /// pass null for it.
        /// </summary>
        public StreamClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
               base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. Each case first builds a stream of match
        /// frames; if it is non-empty, the result is evaluated in env adjoined with a frame. Unless
        /// exp is CallXOperator only the head frame is used, giving one result; with CallXOperator
        /// every frame goes through flatmap, so all matches contribute to the returned stream.
        /// </summary>
        public override Flowable apply(Compound args,
                                          Flowable exp,
                                          Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result = null;
            Flowable evalargs = null;
            switch (closureid)
            {
                #region Case 3
                // Rule 3: one argument that is a UnitDirective form with a
                // Package(MultiplePackages ...) element somewhere among its arguments.
                case 3:
                    evalargs = (Flowable)EvaluateSingleOperand( args, 
                                                  env, 
                                                  globals);
                    // The empty-stream sentinel is compared by reference, so a failed match must
                    // return exactly KStream.theEmptyStream for the fallback after the switch to
                    // run.
                    if (evalargs != KStream.theEmptyStream)
                    {
                        // For any other call form only the first match is used; if the argument
                        // holds two Package elements, only the first one found is used.
                        if (exp != ParserSymbols.CallXOperator)
                        {
                            result = (Flowable)LookupFirstVariable( env.adjoin((Frame)evalargs.getHead()), 
                                                        globals);
                        }
                        else
                        {
                            // Label 9 in call repeats the Unit lookup for each frame of the match
                            // stream.
                            result = (Flowable)evalargs.flatmap((InternalFunction)new GenericInternalFunction(this, 9, new object[1] { globals}));
                        }
                    }
                break;
                #endregion

                #region Case 2
                // Rule 2: one argument that is a UnitDirective form with an ImportsDirective
                // element; the result replaces that element through BuildCrossProductResult.
                case 2:
                    evalargs = (Flowable)EvaluateFourthOperand( args, 
                                                  env, 
                                                  globals);
                    if (evalargs != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.CallXOperator)
                        {
                            result = (Flowable)BuildCrossProductResult( env.adjoin((Frame)evalargs.getHead()), 
                                                         globals);
                        }
                        else
                        {
                            // Label 5 in call runs BuildCrossProductResult for each match frame.
                            result = (Flowable)evalargs.flatmap((InternalFunction)new GenericInternalFunction(this, 5, new object[1] { globals}));
                        }
                    }
                break;
                #endregion

                #region Case 1
                // Rule 1 has no CallXOperator branch: BindSeventhOperand yields a frame binding
                // Unit to the argument, so the result is that argument.
                case 1:
                    evalargs = (Flowable)BindSeventhOperand( args, 
                                                  env, 
                                                  globals);
                    if (evalargs != KStream.theEmptyStream)
                    {
                        result = (Flowable)LookupHeadVariable( env.adjoin((Frame)evalargs.getHead()),
                                                 globals);
                    }
                break;
                #endregion

                #region Case 0
                // Rule 0: the argument must be a SegmentAtom whose first value is an
                // ImportDirective form that passes the check in CheckMatchResult.
                case 0:
                    evalargs = (Flowable)EvaluateEighthOperand( args,
                                             env,
                                             globals);
                    if (evalargs != KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.CallXOperator)
                        {
                            result = (Flowable)BuildMatchQuery( env.adjoin((Frame)evalargs.getHead()),
                                                    globals);
                        }
                        else
                        {
                            // Label 2 in call applies BuildMatchQuery for each match frame.
                            result = (Flowable)evalargs.flatmap((InternalFunction)new GenericInternalFunction(this, 2, new object[1] { globals}));
                        }
                    }
                break;
                #endregion
            }
            // Only a failed match reaches the inner branches; a successful case has already set
            // result and skips them.
            if (evalargs == KStream.theEmptyStream)
            {
                // With CallXOperator a failed match becomes an empty result stream rather than an
                // error.
                if (exp == ParserSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A symbol that matches no rule evaluates to itself.
                    result = exp;
                }
                else
                {
                    // Any other expression that matches no rule is reported as outside the
                    // language.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Creates the same rule bound to a new environment; globals is null because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new StreamClosure2( closureid,
                            env, 
                            null);
        }

        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. label picks the step, state is the array given at creation, and
        /// arg is the stream element passed by flatmap. The casts assume the exact state layout of
        /// the matching creation site, so changing one without the other breaks at runtime with a
        /// cast or index exception.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Label 9 (rule 3 with CallXOperator): the head frame of arg is adjoined to env
                // and the Unit binding is returned. The adjoined environment is also written to
                // the static InternalFunction.addjoinresult.
                case 9:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = LookupFirstVariable(InternalFunction.addjoinresult,
                                                 (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
                // Label 8: state is {exp, env, globals} from EvaluateWithFrame; binds Unit to the
                // whole matched expression in the frame arg.
                case 8:
                    result = BindHeadArgument((Sexp)state[0],
                                              (Frame)arg,
                                              (Environment)state[1],
                                              (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                // Label 7: resumes InterleaveSegmentArgs one position past the last match, using
                // the frame saved before S1 was bound, so S1 gets a fresh SegmentAtom instead of a
                // second binding.
                case 7:
                    result = InterleaveSegmentArgs(((Compound)state[0]).cdr,
                                                   (Compound)state[1],
                                                   (Frame)state[2],
                                                   (Environment)state[3],
                                                   (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                // Label 6: state[0] is the list after the matched element, which is bound to S2.
                case 6:
                    result = BindRestSegmentEntry((Compound)state[0],
                                                  (Frame)arg,
                                                  (Environment)state[1],
                                                  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildCrossProductResult(InternalFunction.addjoinresult,
                                                     (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
                // Label 4: the same resumption as label 7, but for InterleaveFourthSegments.
                case 4:
                    result = InterleaveFourthSegments(((Compound)state[0]).cdr,
                                                      (Compound)state[1],
                                                      (Frame)state[2],
                                                      (Environment)state[3],
                                                      (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
                // Label 3: binds the elements after the ImportsDirective element to S2.
                case 3:
                    result = ProcessFifthSegmentEntry((Compound)state[0],
                                                      (Frame)arg,
                                                      (Environment)state[1],
                                                      (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = BuildMatchQuery(InternalFunction.addjoinresult,
                                             (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
                // Label 1: binds the segment values after the first one to S.
                case 1:
                    result = ProcessNinthArgument((Compound)state[0],
                                                  (Frame)arg,
                                                  (Environment)state[1],
                                                  (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
                // Label 0: the filter step of CheckMatchResult; state[0] is the candidate frame,
                // kept unless the test value arg is FALSE.
                case 0:
                    // The reference comparison means any value other than the Globals.FALSE
                    // instance counts as true.
                    if ((object)arg != (object)Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                break;
            }
            return result;
        }

        /// <summary>
        /// Rule 3 matcher, starting from an empty PairFrame. Args (x) passes on to the match, while
        /// () or (x y) yield the empty stream.
        /// </summary>
        public Flowable EvaluateSingleOperand(Compound exp,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return (Flowable)EvaluateWithFrame( exp.car,
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches exp, then adds the Unit binding of exp to every resulting frame through label 8.
        /// </summary>
        public Flowable EvaluateWithFrame(Sexp exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
             Flowable result = null;
             result = (Flowable)MatchFunctorHead(  exp,
                                           cframe,
                                           env,
                                           globals);
            return result.flatmap((InternalFunction)new GenericInternalFunction(this, 8, new object[3]{exp,env,globals}));
        }
        /// <summary>
        /// The value returned by addBinding is used, so the caller receives the extended frame.
        /// </summary>
        public Flowable BindHeadArgument(Sexp exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ParserSymbols.Unit,(Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Accepts exp only when wfeFunctorCheckExpression with UnitDirective returns non-null; the
        /// returned expression is then treated as a Compound and its cdr, the argument list, is
        /// searched.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.UnitDirective)) != null)
            {                    return (Flowable)ProcessArgumentList( ((Compound)(exp)).cdr,
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts the search with the segment start and the current position both at the first
        /// argument.
        /// </summary>
        public Flowable ProcessArgumentList(Compound exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return (Flowable)InterleaveSegmentArgs( exp,
                                   exp,
                                   cframe,
                                   env,
                                   globals);
        }

        /// <summary>
        /// Searches the argument list for each element matching the Package form, binding S1 to the
        /// elements before it. The search is lazy: the first position that yields matches returns
        /// them interleaved with a promise (label 7) that continues from the next position. For
        /// arguments (a, Package(MultiplePackages(p)), b), a fails, the second element gives
        /// S1=[a], S3=[p], S2=[b], and the promise later tries b.
        /// </summary>
        public Flowable InterleaveSegmentArgs(Compound exp,
                             Compound iseg,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
             // saveframe keeps the frame without S1 for the continuation.
             Frame saveframe = cframe; Flowable launchresult = null;
             // Segment from iseg up to the current position exp; its end moves forward as the loop
             // advances.
             SegmentAtom somethingatom = new SegmentAtom(iseg,exp);
             // The same SegmentAtom instance is bound, so frames matched at a position see S1
             // ending there; returning right after a match stops any further setEnd on it in this
             // call.
             cframe = cframe.addBinding(new Binding(ParserSymbols.S1,(Flowable)somethingatom));
             while (exp != Compound.nil)
             {
                 // Tries the element at exp; any non-empty stream ends the loop.
                 if ( (launchresult = (Flowable)ProcessFirstArgument( exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return launchresult.interleave((Forzable)new GenericPromise(this, 7, new object[5]{exp,iseg,saveframe,env,globals}));
                 exp = exp.cdr;
                 // Widens S1 to include the element just rejected.
                 somethingatom.setEnd(exp);
             }
            // exp is nil here, so this returns the empty stream.
            return ProcessFirstArgument(exp,cframe,env,globals);
        }
        /// <summary>
        /// Matches the element at exp and, for each resulting frame, binds S2 to the elements after
        /// it through label 6.
        /// </summary>
        public Flowable ProcessFirstArgument(Compound exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if (exp != Compound.nil)
            {                    return (Flowable)MatchFunctorSecond( exp.car,
                                   cframe,
                                   env,
                                   globals).flatmap((InternalFunction)new GenericInternalFunction(this, 6, new object[3]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Entry for label 6; passes the list as both segment start and position.
        /// </summary>
        public Flowable BindRestSegmentEntry(Compound exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return (Flowable)BindRestSegment( exp,
                                   exp,
                                   cframe,
                                   env,
                                   globals);
        }

        /// <summary>
        /// Binds S2 to a SegmentAtom running from exp to Compound.nil, that is, all remaining
        /// elements, possibly none.
        /// </summary>
        public Flowable BindRestSegment(Compound exp,
                                        Compound iseg,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe=cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Accepts only a Package form and matches its argument list.
        /// </summary>
        public Flowable MatchFunctorSecond(Sexp exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.Package)) != null)
            {                    return (Flowable)EvaluateSingleSecond( ((Compound)(exp)).cdr,
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// A Package form must have exactly one argument.
        /// </summary>
        public Flowable EvaluateSingleSecond(Compound exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return (Flowable)MatchFunctorThird( exp.car,
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a MultiplePackages form; all of its arguments are bound to S3.
        /// </summary>
        public Flowable MatchFunctorThird(Sexp exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.MultiplePackages)) != null)
            {                    return (Flowable)ProcessThirdArgumentList( ((Compound)(exp)).cdr,
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ProcessThirdArgumentList(Compound exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return (Flowable)BindThirdSegment( exp,
                                   exp,
                                   cframe,
                                   env,
                                   globals);
        }

        /// <summary>
        /// Binds S3 to every argument of the MultiplePackages form, which may be an empty list.
        /// </summary>
        public Flowable BindThirdSegment(Compound exp,
                                        Compound iseg,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe=cframe.addBinding(new Binding(ParserSymbols.S3, new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Rule 3 result: the whole matched expression that BindHeadArgument bound to Unit.
        /// </summary>
        public Flowable LookupFirstVariable(
                               Environment env,
                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Flowable)env.lookupVariable(ParserSymbols.Unit);
        }

        /// <summary>
        /// Rule 2 matcher; the same one-argument check as EvaluateSingleOperand.
        /// </summary>
        public Flowable EvaluateFourthOperand(Compound exp,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return (Flowable)MatchFunctorFourth( exp.car,
                                  cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires a UnitDirective form and searches its arguments.
        /// </summary>
        public Flowable MatchFunctorFourth(Sexp exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.UnitDirective)) != null)
            {                    return (Flowable)ProcessFourthArgumentList( ((Compound)(exp)).cdr,
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ProcessFourthArgumentList(Compound exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return (Flowable)InterleaveFourthSegments( exp,
                                   exp,
                                   cframe,
                                   env,
                                   globals);
        }

        /// <summary>
        /// The same lazy search as InterleaveSegmentArgs, but for an element matching
        /// ImportsDirective; label 4 resumes after each match. Arguments (a, ImportsDirective(i,
        /// j), b) give S1=[a], Imports=[i, j], S2=[b].
        /// </summary>
        public Flowable InterleaveFourthSegments(Compound exp,
                             Compound iseg,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
             Frame saveframe = cframe; Flowable launchresult = null;
             SegmentAtom somethingatom = new SegmentAtom(iseg,exp);
             cframe = cframe.addBinding(new Binding(ParserSymbols.S1,(Flowable)somethingatom));
             while (exp != Compound.nil)
             {
                 // The first position with matches returns them interleaved with the rest of the
                 // search.
                 if ( (launchresult = (Flowable)ProcessFifthArgument( exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return launchresult.interleave((Forzable)new GenericPromise(this, 4, new object[5]{exp,iseg,saveframe,env,globals}));
                 exp = exp.cdr;
                 somethingatom.setEnd(exp);
             }
            return ProcessFifthArgument(exp,cframe,env,globals);
        }
        /// <summary>
        /// Matches one element against ImportsDirective, then binds S2 through label 3.
        /// </summary>
        public Flowable ProcessFifthArgument(Compound exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if (exp != Compound.nil)
            {                    return (Flowable)MatchFunctorFifth( exp.car,
                                   cframe,
                                   env,
                                   globals).flatmap((InternalFunction)new GenericInternalFunction(this, 3, new object[3]{exp.cdr,env,globals}));
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ProcessFifthSegmentEntry(Compound exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return (Flowable)BindFifthSegment( exp,
                                   exp,
                                   cframe,
                                   env,
                                   globals);
        }

        /// <summary>
        /// Binds S2 to all elements after the ImportsDirective element.
        /// </summary>
        public Flowable BindFifthSegment(Compound exp,
                                        Compound iseg,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe=cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Accepts only an ImportsDirective form; its whole argument list, possibly empty, becomes
        /// Imports.
        /// </summary>
        public Flowable MatchFunctorFifth(Sexp exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.ImportsDirective)) != null)
            {                    return (Flowable)ProcessSixthArgumentList( ((Compound)(exp)).cdr,
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable ProcessSixthArgumentList(Compound exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                return (Flowable)BindSixthSegment( exp,
                                   exp,
                                   cframe,
                                   env,
                                   globals);
        }

        public Flowable BindSixthSegment(Compound exp,
                                        Compound iseg,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe=cframe.addBinding(new Binding(ParserSymbols.Imports, new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Rule 2 result: a new UnitDirective call whose arguments are S1, then an ImportsDirective
        /// call, then S2. The ImportsDirective call takes as arguments the elements returned by
        /// ExtractGlobalUsingsToList when it is called with the Imports segment as its one
        /// argument.
        /// </summary>
        public Flowable BuildCrossProductResult(
                               Environment env,
                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Read inside out: Imports crossCons nil is the one-argument list for
            // ExtractGlobalUsingsToList, and appending nil to its result gives ImportsDirective's
            // argument list. That value is consed onto S2's elements and appended after S1's. The
            // functions are looked up by symbol in env on each call, so their current bindings are
            // used.
            return (Flowable)env.lookupVariable(ParserSymbols.UnitDirective).apply(           env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.ImportsDirective).apply(env.lookupVariable(ParserSymbols.ExtractGlobalUsingsToList).apply(env.lookupVariable(ParserSymbols.Imports).crossCons((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend((Flowable)Compound.nil))), null, globals);
        }

        /// <summary>
        /// Rule 1 matcher: binds Unit directly to the single argument with no shape check and
        /// returns that frame as the match.
        /// </summary>
        public Flowable BindSeventhOperand(Compound exp,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe=cframe.addBinding(new Binding(ParserSymbols.Unit,(Flowable)exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 1 result: the argument bound by BindSeventhOperand.
        /// </summary>
        public Flowable LookupHeadVariable(
                               Environment env,
                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Flowable)env.lookupVariable(ParserSymbols.Unit);
        }

        /// <summary>
        /// Rule 0 matcher; the same one-argument check as the other rules.
        /// </summary>
        public Flowable EvaluateEighthOperand(Compound exp,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return (Flowable)MatchSegmentAtom( exp.car,
                                  cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The argument must be a SegmentAtom; its segmentValue list is what gets matched.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if (exp is SegmentAtom)
            {                    return (Flowable)ProcessSegmentValues( ((SegmentAtom)(exp)).segmentValue(),
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only the first value is matched against ImportDirective, and the rest go to S through
        /// label 1. An empty segment yields the empty stream, so the rule does not apply.
        /// </summary>
        public Flowable ProcessSegmentValues(Compound exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                  return (Flowable)MatchFunctorNinth( exp.car,
                                   cframe,
                                   env,
                                   globals).flatmap((InternalFunction)new GenericInternalFunction(this, 1, new object[3]{exp.cdr,env,globals}));
              }
              else
                 return KStream.theEmptyStream;
        }

        public Flowable ProcessNinthArgument(Compound exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            return (Flowable)BindNinthSegment( exp,
                               exp,
                               cframe,
                               env,
                               globals);
        }

        /// <summary>
        /// Binds S to every segment value after the ImportDirective element.
        /// </summary>
        public Flowable BindNinthSegment(Compound exp,
                                        Compound iseg,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe=cframe.addBinding(new Binding(ParserSymbols.S, new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// Accepts only an ImportDirective form and checks its argument list.
        /// </summary>
        public Flowable MatchFunctorNinth(Sexp exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.ImportDirective)) != null)
            {                    return (Flowable)ProcessNinthArgumentList( ((Compound)(exp)).cdr,
                                   cframe,
                                   env,
                                   globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// An ImportDirective form must have exactly one argument; it is bound to Import and the
        /// binding is then tested by CheckMatchResult.
        /// </summary>
        public Flowable ProcessNinthArgumentList(Compound exp,
                             Frame cframe,
                             Environment env,
                             Zenletia.Kablok.Runtime.evaluator.Globals  globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return (Flowable) CheckMatchResult( BindMatchValue( exp.car,
                                  cframe,
                                   env,
                                   globals),
                           env,
                           globals);
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Keeps matchresult only when IsMatchFailure, evaluated with Import in scope, is not
        /// FALSE. Because IsMatchFailure inverts IsString, the frame survives only when IsString of
        /// Import is FALSE. A test stream that is not a singleton is filtered element by element
        /// through label 0.
        /// </summary>
        public Flowable CheckMatchResult(Flowable matchresult,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A failed binding step skips the test.
            if (matchresult == KStream.theEmptyStream)
                  return KStream.theEmptyStream;
              Flowable resultresult = null;
              resultresult = (Flowable)IsMatchFailure( env.adjoin((Frame)matchresult), globals);
              if (resultresult == KStream.theEmptyStream)
                  resultresult = KStream.theEmptyStream;
              else if (resultresult.isSingletonStream())
              {
                   // In the singleton branch the test value itself is compared by reference with
                   // Globals.FALSE.
                   if (resultresult != Globals.FALSE)
                       resultresult = matchresult; 
                   else
                       resultresult = KStream.theEmptyStream;
              }
              else
                 resultresult = (Flowable)resultresult.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[1]{matchresult}));      
              return resultresult;
        }

        /// <summary>
        /// Calls the IsString function bound in env on the Import value and inverts the result: a
        /// non-FALSE head gives FALSE, and a FALSE head gives TRUE. An Import that IsString accepts
        /// therefore makes the rule 0 match fail.
        /// </summary>
        public Flowable IsMatchFailure(
                               Environment env,
                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable result_20;
            if ((env.lookupVariable(ParserSymbols.IsString).apply(env.lookupVariable(ParserSymbols.Import).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE))
            {
                Flowable ifres_17 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                result_20 = ifres_17;
            }
            else 
                result_20 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            return (Flowable)result_20;
        }

        /// <summary>
        /// Binds Import to the single ImportDirective argument and returns the extended frame as
        /// the match.
        /// </summary>
        public Flowable BindMatchValue(Sexp exp,
                                       Frame cframe,
                                       Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe=cframe.addBinding(new Binding(ParserSymbols.Import,(Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Rule 0 result: calls the Segment function with a list whose head is ImportDirective
        /// applied to Import and whose tail is the elements returned by ExtractGlobalUsingsToList
        /// on S. For segment values (ImportDirective(x), y, z) with x rejected by IsString, Segment
        /// gets ImportDirective applied to x, followed by the elements of
        /// ExtractGlobalUsingsToList's result for [y, z].
        /// </summary>
        public Flowable BuildMatchQuery(
                               Environment env,
                               Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // ImportDirective here is called through its env binding rather than rebuilt as data,
            // and its single result is consed onto the appended list.
            return (Flowable)env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.ImportDirective).apply(env.lookupVariable(ParserSymbols.Import).crossCons((Flowable)Compound.nil),
null, globals).crossCons(env.lookupVariable(ParserSymbols.ExtractGlobalUsingsToList).apply(env.lookupVariable(ParserSymbols.S).crossCons((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)), null, globals);
        }
    }
}
