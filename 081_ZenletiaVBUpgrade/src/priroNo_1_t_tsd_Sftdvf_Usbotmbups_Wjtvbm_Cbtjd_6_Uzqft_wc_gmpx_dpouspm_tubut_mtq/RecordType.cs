/*
 * Defines a pattern-matching type constructor and the closures that implement its methods. The
 * RecordType constructor registers the new instance under PredefinedStatement. When the
 * environment is not yet initialized, execbody attaches MatchClosure4, ArgumentClosure and
 * RuleClosure2 instances to method names. Each MatchClosure4 picks its behaviour from closureid in
 * apply: ids 0 and 1 return a constant atom for an empty argument list, id 2 binds three arguments
 * and returns the third, and id 3 matches three arguments and rebuilds a call to ChangeElemRef.
 * When the arguments do not fit, apply returns an empty stream, returns a symbol exp unchanged, or
 * throws.
 */
using System.Runtime.CompilerServices;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// One closure class serves four method bodies, chosen by closureid; getcopy keeps that id so a
    /// copied closure behaves the same in a new environment.
    /// </summary>
    [Serializable]
    public class MatchClosure4 : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for exactly three arguments: the first is bound to Elem and the second to
        /// CtrlArray, and the third must pass EqualityMatcher. The result is a stream of frames; an
        /// empty stream means no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Compound exp,Environment env,Globals globals)    
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Elem,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CtrlArray,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one element must remain. For (a b c) the rest is (c), so matching goes on;
            // for (a b) the rest is nil and for (a b c d) its cdr is not nil, so both give the
            // empty stream.
            if (!(exp == Compound.nil  || exp.cdr != Compound.nil))
            {
                // EqualityMatcher checks the third argument against the Elem value already in
                // cframe. The flatmap then passes each surviving frame to
                // SchMatcherInternalFunction, which handles the third argument under the Sch
                // symbol.
                return new MatchSchArgs().apply(
                new SchMatcherFuncList(
                new MatchClosure4.EqualityMatcher(env),
                null)
                ,
                exp.car
                ,
                cframe
                ,
                env
                ,
                globals
                )
                .flatmap(
                    new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(VbSymbolAtoms.Sch, new SchMatcherFuncList(new MatchClosure4.EqualityMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the argument list (Elem CtrlArray (CaretOperator Sch (CtrlArray))) from the
        /// current bindings and applies whatever ChangeElemRef resolves to in env. CtrlArray is
        /// called once with no arguments, and the result is combined with Sch through
        /// CaretOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResult(Environment env,Globals globals)    
        {
            return env.lookupVariable(VbSymbolAtoms.ChangeElemRef).apply(
            env.lookupVariable(VbSymbolAtoms.Elem).crossCons(
            env.lookupVariable(VbSymbolAtoms.CtrlArray).crossCons(
            env.lookupVariable(VbSymbolAtoms.CaretOperator).apply(
            env.lookupVariable(VbSymbolAtoms.Sch).crossCons(
            env.lookupVariable(VbSymbolAtoms.CtrlArray).apply((Compound)Compound.nil,null,globals).crossCons(Compound.nil))
            ,null,globals).crossCons(Compound.nil)))
            ,null,
            globals);
        }

        /// <summary>
        /// Binds Elem, CtrlArray and Code positionally when there are exactly three arguments. The
        /// returned frame serves as the success stream, and any other length gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Compound exp,Environment env,Globals globals)    
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Elem,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.CtrlArray,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.Code,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResultVariable(Environment env,Globals globals)    
        {
            return env.lookupVariable(VbSymbolAtoms.Code);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstantOne(Environment env,Globals globals)    
        {
            return VisualBasicTokens.ForEachAtom;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConstantTwo(Environment env,Globals globals)    
        {
            return VisualBasicTokens.BlankPlaceholderAtom;
        }
        
        
        /// <summary>
        /// Chooses which branch of apply runs; RecordType.execbody creates instances with ids 0 to
        /// 3.
        /// </summary>
        public int closureid = 0;
        
        public MatchClosure4(int cid, Environment env,Globals globals):base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Continuation invoked through GenericInternalFunction for each frame from MatchArguments;
        /// state[0] holds the Globals captured when the continuation was built.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 0:                                                
                    // The adjoined environment is also stored in the static
                    // InternalFunction.addjoinresult before the result is built from it.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    result = this.BuildMatchResult(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
            }
            return result;
        }
        
        
        
        /// <summary>
        /// exp tells apply how a failed match is reported. CallXOperator means the caller works
        /// with streams, so failure is an empty stream; any other symbol is returned as it is, and
        /// anything else throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Flowable unified = null;
            switch (closureid)
            {
                case 3:
                    unified = MatchArguments(args, env, globals);
                    if (unified != KStream.theEmptyStream)
                    {
                        // Outside a CallXOperator call only the first matching frame is used, so
                        // BuildMatchResult runs once on the head of the stream.
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            result = this.BuildMatchResult(env.adjoin(((Frame)unified.getHead())),globals);
                        }
                        else
                        {   //we need to propagate the stream inside the call, we create an anonymous clossure just for that
                            // Each frame of the stream goes back through call with label 0. That
                            // runs BuildMatchResult per frame instead of only for the head.
                            result = unified.flatmap((InternalFunction)new GenericInternalFunction(this,0,new Object[]{globals}));
                            break;
                        }
                    }
                    break;
                case 2:
                    unified = BindThreeArguments(args, env, globals);
                    if (unified != KStream.theEmptyStream)
                    {
                        result = this.LookupResultVariable(env.adjoin(((Frame)unified.getHead())), globals);
                    }
                    break;
                case 1:
                    // Ids 0 and 1 accept only an empty argument list. Their frame is
                    // PairFrame.nil, so the environment gains no bindings.
                    if (args == Compound.nil)
                    {
	                    unified = PairFrame.nil;
	                    result = this.GetConstantOne(env.adjoin(((Frame)unified.getHead())), globals);
                    }
                    else
                    {
	                    unified = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
	                    unified = PairFrame.nil;
	                    result = this.GetConstantTwo(env.adjoin(((Frame)unified.getHead())), globals);
                    }
                    else
                    {
	                    unified = KStream.theEmptyStream;
                    }
                    break;
            }
            // Reached by all four ids when their arguments do not fit, and for id 3 also when the
            // equality check rejects the third argument.
            if (unified == KStream.theEmptyStream)
            {
                if (exp == VbSymbolAtoms.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                	result = (Flowable)exp;
               	}
               	else
               	{
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// The copy has no Globals; only closureid and the new environment carry over.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosure4(closureid, env, null);
        }
        
        /// <summary>
        /// Match function used by MatchArguments. It accepts a value only when it equals the Elem
        /// binding of the frame being matched.
        /// </summary>
        [System.Serializable]
        public class EqualityMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {                
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public EqualityMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }
            
            public override Flowable match(Sexp exp,Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // equalp compares the candidate with the first value bound to Elem. On success the
                // unchanged frame is returned as a one-frame result.
                if(!cframe.getBinding(VbSymbolAtoms.Elem).firstValue().equalp(exp))
                {
                    return KStream.theEmptyStream;
                }
                else
                    return
                    cframe;
            }
        }
        
     }

    [Serializable]
    public class RecordType : TypeConstructor
    {
        /// <summary>
        /// Creates a RecordType and binds it to functor in env. The constructor also binds it under
        /// PredefinedStatement.
        /// </summary>
        public static Flowable DefineRecordType(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new RecordType(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The guard stops a second run from adding the same method definitions again.
            if (!env.IsInitialized())
            {
                env.defineMethod(VbSymbolAtoms.GetStr, new MatchClosure4(0, env, globals));
                env.defineMethod(VbSymbolAtoms.Lprint, new MatchClosure4(1, env, globals));
                env.defineMethod(VbSymbolAtoms.ChangeElemRef, new MatchClosure4(2, env, globals));
                // ChangeElemRef receives four closures in this order: MatchClosure4 ids 2 and 3,
                // then ArgumentClosure ids 0 and 1.
                env.defineMethod(VbSymbolAtoms.ChangeElemRef, new MatchClosure4(3, env, globals));
                env.defineMethod(VbSymbolAtoms.ChangeElemRef, new ArgumentClosure(0, env, globals));
                env.defineMethod(VbSymbolAtoms.ChangeElemRef, new ArgumentClosure(1, env, globals));
                env.defineMethod(VbSymbolAtoms.ReplaceControlArrayVar, new ArgumentClosure(2, env, globals));
                env.defineMethod(VbSymbolAtoms.ReplaceControlArrayVar, new ArgumentClosure(3, env, globals));
                env.defineMethod(VbSymbolAtoms.IsAspSpecialCase, new RuleClosure2(0, env, globals));
                env.defineMethod(VbSymbolAtoms.ConvertCollection, new RuleClosure2(1, env, globals));
                env.defineMethod(VbSymbolAtoms.ToRes, new RuleClosure2(2, env, globals));
            }
        }

        /// <summary>
        /// Needs at least two elements. The first is bound to ElementSymbol, the second to
        /// GroupSymbol, and everything after them to StatementName as a segment. For (x g s1 s2),
        /// StatementName holds the segment (s1 s2); for (x g) it holds an empty segment.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.ElementSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.GroupSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining list in a SegmentAtom and adds it to cframe. The returned frame is
        /// the match result.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbSymbolAtoms.StatementName, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// ForEachMarker goes to the base TypeConstructor, and the type field is set to
        /// PredefinedStatement.
        /// </summary>
        public RecordType(Environment e, Globals g) : base(VbSymbolAtoms.ForEachMarker)
        {
            env = e;
            globals = g;
            type = VbSymbolAtoms.PredefinedStatement;
            // Registering in the constructor means that each new RecordType becomes the
            // PredefinedStatement value of e.
            e.defineVariable(VbSymbolAtoms.PredefinedStatement, this);
        }
    }
}
