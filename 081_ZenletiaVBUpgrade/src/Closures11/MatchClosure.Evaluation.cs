/*
 * Implements a pattern-matching closure. Its apply matches an argument list against one of four
 * pattern and body pairs, chosen by closureid, then evaluates the matching body in the closure
 * environment extended with the bindings found. Matching yields lazy streams of Frame objects.
 * Deferred steps are built as GenericPromise or GenericInternalFunction objects that point back to
 * this closure with a numeric label and a captured state array, and call decodes that label to
 * resume the right matcher. The parameter-list matcher at the end binds Ref to the single argument
 * of a ParamListType expression and keeps that frame only when a type test run in the extended
 * environment passes.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures11
{



    #region Closures classes

        //Cautious matcher closure
        public partial class MatchClosure : ClosureAtom
        {
            /// <summary>
            /// Selects the binder and body pair used by apply: 3 uses BindSingleVariable with
            /// Evaluate, 2 uses BindSingleFirst with EvaluateAlternative, 1 uses
            /// BindSingleSecondary with EvaluateSecondary, and 0 uses BindSingleDefault with
            /// EvaluateDefault; getcopy carries the id over to the copy.
            /// </summary>
            public int closureid=0;
            /// <summary>
            /// The globals parameter is not used here, so getcopy can pass null; the environment is
            /// handed to the base class, which exposes it as this.env.
            /// </summary>
            public MatchClosure(int cid,Environment env, Globals globals) 
                : base (env) 
            {  closureid=cid; }
            
            /// <summary>
            /// Only the head of the match stream is used, so the first frame that matches decides
            /// the body, and any later alternative bindings are dropped; for example, with
            /// closureid 2 the frame from BindSingleFirst is adjoined to env and
            /// EvaluateAlternative runs in that extended environment.
            /// </summary>
            public override Flowable apply(Compound args, Flowable exp, Globals globals)
            {
                Flowable result=null;
                Flowable matchresult=null;
                switch (this.closureid)
                {
                    case 3:
                        matchresult=this.BindSingleVariable(args, this.env, globals);
                        if (matchresult!=KStream.theEmptyStream)
                        {result=this.Evaluate(this.env.adjoin((Frame)matchresult.getHead()), globals);}
                        break;
                    case 2:
                        matchresult=this.BindSingleFirst(args, this.env, globals);
                        if (matchresult!=KStream.theEmptyStream)
                        {result=this.EvaluateAlternative(this.env.adjoin((Frame)matchresult.getHead()), globals);}
                        break;
                    case 1:
                        matchresult=this.BindSingleSecondary(args, this.env, globals);
                        if (matchresult!=KStream.theEmptyStream)
                        {result=this.EvaluateSecondary(this.env.adjoin((Frame)matchresult.getHead()), globals);}
                        break;
                    case 0:
                        matchresult=this.BindSingleDefault(args, this.env, globals);
                        if (matchresult!=KStream.theEmptyStream)
                        {result=this.EvaluateDefault(this.env.adjoin((Frame)matchresult.getHead()), globals);}
                        break;
                
                }

                // A failed match is reported to the caller by the form of exp rather than by the
                // result: an empty stream for CallXOperator, the symbol itself for any other
                // symbol, and an exception for anything else. CallXOperator is tested first, so it
                // yields an empty stream even if it is itself a SymbolAtom.
                if (matchresult==KStream.theEmptyStream)
                {
                    if (exp==KeywordSymbols.CallXOperator) return KStream.theEmptyStream;
                    if (exp is SymbolAtom) return exp;
                    
                    throw new OutOfTheLanguageException(exp);
                }
	            return result;
            }

            /// <summary>
            /// Rebinds the same pattern and body selection to another environment, which is how the
            /// closure is reused under a new scope.
            /// </summary>
            public override ClosureAtom getcopy(Environment env)
            {
                return new MatchClosure(this.closureid, env, null);
            }
		
            /// <summary>
            /// Resumes deferred matching steps. Labels that cast arg to Frame are continuations fed
            /// one frame at a time, with the remaining pattern, env and globals in state. Labels
            /// that read the frame from state[1] are promises that captured every input when they
            /// were built.
            /// </summary>
            public override  Flowable call(int label, object []state, Sexp arg)
            {
                Flowable retorno=null;
                switch (label)
                {
                    case 31:
                        return this.MatchExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 30:
                        return this.MatchSegmentsFrom((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 29:
                        return this.MatchSegmentSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    case 28:
                        return this.MatchAlternativeExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 27:
                        return this.MatchAlternativeSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 26:
                        return this.MatchAlternativeSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    case 25:
                        return this.MatchSecondaryExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 24:
                        return this.ProcessChainItemA((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                    case 23:
                        return this.ProcessChainItemB((Sexp)arg, (Environment)state[0], (Globals)state[1]);
                    case 22:
                        // Labels 22 down to 19 form a chain: each step interleaves one branch's
                        // stream with a promise for the next label, so branch D is tried first.
                        // Branches C, B and A are only computed when the stream is forced past the
                        // earlier results. Label 19 ends the chain with branch A alone.
                        return this.DispatchToBranchD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
                            new GenericPromise(this, 21, new object[] { state[0], state[1], state[2], state[3] }));
                    case 21:
                        return this.DispatchToBranchC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
                            new GenericPromise(this, 20, new object[] { state[0], state[1], state[2], state[3] }));
                    case 20:
                        return this.DispatchToBranchB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
                            new GenericPromise(this, 19, new object[] { state[0], state[1], state[2], state[3] }));
                    case 19:
                        return this.DispatchToBranchA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 18:
                        // Same promise chain as 22 to 19, over the four chain dispatchers: label
                        // 18 starts with D and label 15 ends with A.
                        return this.DispatchToChainD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
                            new GenericPromise(this, 17, new object[] { state[0], state[1], state[2], state[3] }));
                    case 17:
                        return this.DispatchToChainC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
                            new GenericPromise(this, 16, new object[] { state[0], state[1], state[2], state[3] }));
                    case 16:
                        return this.DispatchToChainB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(
                            new GenericPromise(this, 15, new object[] { state[0], state[1], state[2], state[3] }));
                    case 15:
                        return this.DispatchToChainA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 14:
                        return this.BindSingleValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 13:
                        return this.BindSingleBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 12:
                        return this.BindSingleBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 11:
                        return this.BindSingleHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 10:
                        return this.MatchBodyExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 9:
                        return this.BindSingleRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 8:
                        return this.BindSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 7:
                        return this.BindSingleItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 6:
                        return this.MatchItemExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 5:
                        return this.BindSingleTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 4:
                        return this.MatchDefaultExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    case 3:
                        return this.MatchParamSegments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    case 2:
                        return this.MatchParamSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    case 1:
                        // Labels 1 and 0 are filters. A non-FALSE answer lets through the match
                        // result stored in state[0], and FALSE turns into an empty stream.
                        // FilterParamMatch uses label 0 to apply this to each answer of a
                        // multi-answer type check.
                        if (arg!=Globals.FALSE)
                            return (Flowable)state[0];
                        else
                            return KStream.theEmptyStream;
                    case 0:
                        if (arg!=Globals.FALSE)
                            return (Flowable)state[0];
                        else
                            return KStream.theEmptyStream;
                    default:
                        break;

                }
                // Labels with no case fall through to here and yield null.
                return retorno;
            }


            /// <summary>
            /// Returns FALSE when the test succeeds and TRUE otherwise, so the returned value is
            /// the inverse of what SegmentIncludesQuery reports.
            /// </summary>
            public Flowable EvaluateRefTypeCheck(Environment env, Globals globals)
            {
                Flowable retorno;
                // Builds and runs a nested call from values looked up in env. GetTypeBeforeTyping
                // is applied to a one-element list holding the bound Ref. Segment is applied to
                // the results of VariantType and VoidArgType. SegmentIncludesQuery then receives
                // both results as a two-element list, and only the head of its answer is compared
                // with FALSE.
                if (env.lookupVariable(KeywordSymbols.SegmentIncludesQuery).apply(env.lookupVariable(KeywordSymbols.GetTypeBeforeTyping).apply(env.lookupVariable(KeywordSymbols.Ref).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.VariantType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.VoidArgType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead()!=Globals.FALSE)
                {Flowable a =Globals.FALSE;retorno=  a;}
                else 
                {     retorno=    Globals.TRUE; } 
                return retorno;
            }
            /// <summary>
            /// Binds Ref to the whole expression, which is the name the type checks above read back
            /// through env.lookupVariable.
            /// </summary>
            public Flowable BindRefVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe=cframe.addBinding(new Binding(KeywordSymbols.Ref, (Flowable)exp));
                return  cframe;
            }
            
            /// <summary>
            /// When the functor check returns null, the expression is not a ParamListType form and
            /// the match fails with an empty stream; otherwise only its argument list, the cdr, is
            /// matched.
            /// </summary>
            public Flowable MatchParamListExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                
                if ((exp=WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)KeywordSymbols.ParamListType ))!=null)
                { return this.MatchParamListSegments((Compound)((Compound)exp).cdr, cframe, env, globals); }
                else  return KStream.theEmptyStream;
                 
            }


            public Flowable MatchParamListSegments(Compound exp, Frame cframe,Environment env,Globals globals)
            {
                // Exactly one argument is accepted. For (ParamListType x) the argument list is
                // (x), and Ref is bound to x. An empty argument list, or one with two or more
                // entries, gives an empty stream.
                if (exp!=Compound.nil && exp.cdr==Compound.nil)
                { return this.FilterParamMatch(this.BindParamRef(exp.car, cframe, env, globals), env, globals); }
                else return KStream.theEmptyStream ;
			}

            /// <summary>
            /// matchresult is a single frame here, and it is cast directly to Frame before being
            /// adjoined. The frame survives only if EvaluateParamTypeCheck, run with that frame's
            /// bindings visible, does not answer FALSE.
            /// </summary>
            public Flowable FilterParamMatch(Flowable matchresult, Environment env, Globals globals)
            {
                Flowable retorno;
                if (matchresult==KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                retorno=null;
                retorno=this.EvaluateParamTypeCheck(env.adjoin((Frame)matchresult), globals);
                if (retorno==KStream.theEmptyStream)
                {
                    retorno=KStream.theEmptyStream;
                }
                else
                {   
                    //matchresult can contain stream so
                    if (retorno.isSingletonStream())
                    {
                        if (retorno!=Globals.FALSE)
                        {
                            retorno=matchresult;
                        }
                        else
                        {
                            retorno=KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // For a multi-answer check, label 0 of call maps each non-FALSE answer to
                        // matchresult and each FALSE answer to an empty stream, so the frame can
                        // appear once per passing answer.
                        retorno=retorno.flatmap(new GenericInternalFunction( this ,0, new object[] { matchresult} ));
                    }
                }
                return retorno;
			}
            

            /// <summary>
            /// Performs the same test, with the same inverted TRUE and FALSE result, as
            /// EvaluateRefTypeCheck; it reads Ref from the environment built from the frame that
            /// BindParamRef produced.
            /// </summary>
            public Flowable EvaluateParamTypeCheck(Environment env, Globals globals)
            {
                Flowable retorno;
                if (env.lookupVariable(KeywordSymbols.SegmentIncludesQuery).apply(env.lookupVariable(KeywordSymbols.GetTypeBeforeTyping).apply(env.lookupVariable(KeywordSymbols.Ref).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.Segment).apply(env.lookupVariable(KeywordSymbols.VariantType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(KeywordSymbols.VoidArgType).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead()!=Globals.FALSE)
                {Flowable a =Globals.FALSE;retorno=  a;}
                else 
                {     retorno=    Globals.TRUE; } 
                return retorno;
            }


            /// <summary>
            /// Produces the frame that FilterParamMatch adjoins to env, with Ref bound to the
            /// single argument of the parameter list.
            /// </summary>
            public Flowable BindParamRef(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe=cframe.addBinding(new Binding(KeywordSymbols.Ref, (Flowable)exp));
                return  cframe;
            }
        }
    #endregion
}
