/*
 * Evaluates one of four pattern-matched clauses, chosen by the closure id given at construction,
 * against the argument list of a call. In each clause an args-pattern method either returns the
 * empty stream (no match) or a frame of bindings. On a match, that frame is adjoined to the
 * captured environment and the matching body runs in it. Clauses 2 and 0 can instead defer the
 * body through a flatmap that calls back into call with label 1 or 0. When nothing matches, the
 * result depends on the operator expression passed to apply.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
    [Serializable]
    public class TypeFunctionsClosure : ClosureAtom 
    {
        /// <summary>
        /// Selects the clause in apply: 3 inner type, 2 fun type, 1 vb type, 0 default. getcopy
        /// carries it to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; bodies get globals from the state array or from
        /// apply.
        /// </summary>
        public TypeFunctionsClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Entry point for the flatmap in apply, where arg is one solution frame. Label 1 matches
        /// closure id 2 and runs FunTypeBody; label 0 matches closure id 0 and runs DefaultBody.
        /// state[0] holds the globals packed by apply. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable flow = null;
            switch (label)
            {
                
                case 1: 
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult before being handed to the body.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    flow = FunTypeBody(InternalFunction.addjoinresult, (Globals) state[0]);
    
                    break;
                
                
                case 0: 
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    flow = DefaultBody(InternalFunction.addjoinresult, (Globals) state[0]);
    
                    break;
                
                
            }

            return flow;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable answer = null;
            

            switch (closureid)
            {
                
                // Clauses 3 and 1 always run their body directly, whatever the operator expression
                // is.
                case 3: 
                    answer = InnerTypeArgsPattern(args,
                        env, globals);
                    if (answer != KStream.theEmptyStream)
                    {
                        result = InnerTypeBody((Environment)env.adjoin((Frame) answer.getHead()),
                            globals);
                    }
    
                    break;
                
                case 2: 
                    answer = FunTypeArgsPattern(args,
                        env, globals);
                    if (answer != KStream.theEmptyStream)
                    {
                        // CallXOperator selects the deferred path, so the body runs once for each
                        // solution frame in answer.
                        if (exp != Symbols.CallXOperator)
                        {
                            result = FunTypeBody((Environment) env.adjoin((Frame) answer.getHead()),
                                globals);
                        }
                        else
                        {
                            result = answer.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
                        }
                    }
                    
                    break;
                
                case 1: 
                    answer = VbTypeArgsPattern(args,
                        env, globals);
                    if (answer != KStream.theEmptyStream)
                    {
                        result = VbTypeBody((Environment)env.adjoin((Frame) answer.getHead()),
                            globals);
                    }
                    
                    break;
                
                // DefaultArgsPattern never returns the empty stream, so clause 0 always reaches a
                // body.
                case 0: 
                    answer = DefaultArgsPattern(args,
                        env, globals);
                    if (answer != KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = DefaultBody((Environment)env.adjoin((Frame) answer.getHead()),
                                globals);
                        }
                        else
                        {
                            result = answer.flatmap(new GenericInternalFunction(this, 0, new Object[]{globals}));
                        }
                    }
                    
                    break;
                
                
            }

            // No match. Under CallXOperator this yields the empty stream (no solutions). A symbol
            // operator is returned unevaluated. Any other operator throws
            // OutOfTheLanguageException.
            if (answer == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps the clause id but captures the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new TypeFunctionsClosure(closureid, env, null);
        }

        
        /// <summary>
        /// Matches exactly one argument and binds Type to it. For example, (t) gives {Type: t},
        /// while () and (a b) give the empty stream.
        /// </summary>
        public Flowable InnerTypeArgsPattern(Compound exp, Environment env, Globals globals) 
        {
            Frame cframe = PairFrame.nil;
            
						if (exp == Compound.nil || exp.cdr != Compound.nil)
						{
								return KStream.theEmptyStream;
						}
						cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
                return cframe;
        }
        /// <summary>
        /// The order of steps matters: Result must be defined before it is set. Result becomes
        /// Type, then GetInnerType applied to the one-element list (Result).
        /// </summary>
        public Flowable InnerTypeBody(Environment env, Globals globals)
        {
            env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Type)).forceAllSolutions();
            env.setVariable(Symbols.Result, env.lookupVariable(Symbols.GetInnerType).apply(((Flowable)env.lookupVariable(Symbols.Result)).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            ((IsTypeDotSymbolResult(env, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(Symbols.Result, MUtils.the_sexecuting(Symbols.Reduce, env.lookupVariable(Symbols.Result)).apply(Compound.nil, null, globals))).forceAllSolutions();
            return env.lookupVariable(Symbols.Result);
        }

        /// <summary>
        /// Only the head of Result is tested, and the bindings from the match are discarded, so
        /// this yields Globals.TRUE or Globals.FALSE.
        /// </summary>
        public Flowable IsTypeDotSymbolResult(Environment env, Globals globals) 
        {
            Sexp exp = env.lookupVariable(Symbols.Result).getHead();
            Flowable answer = null;
            Frame cframe = PairFrame.nil;
            if ((answer = MatchTypeDotSymbol(exp, cframe, env, globals)) != KStream.theEmptyStream)
            {
                return Globals.TRUE;
            }

            return Globals.FALSE;
        }
        
        public Flowable MatchTypeDotSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            
            // A non-null return means exp has the TypeDotSymbol functor. It is then treated as a
            // Compound whose cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDotSymbol)) != null)
            {
                return MatchTypeDotSymbolArgs(((Compound) exp).cdr, cframe, env, globals);
            }

            
            return KStream.theEmptyStream;
        }

        public Flowable MatchTypeDotSymbolArgs(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            return BindTypeDotSymbolRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindTypeDotSymbolRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            
						// Binds Rest to a segment over every argument, so any form with the
						// functor matches, even one with no arguments.
						cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
						return cframe;
        }

        /// <summary>
        /// Requires exactly one argument, which must itself be a FunTypeSymbol form.
        /// </summary>
        public Flowable FunTypeArgsPattern(Compound exp, Environment env, Globals globals) 
        {
            Frame cframe = PairFrame.nil;
            
						if (exp == Compound.nil || exp.cdr != Compound.nil)
						{
								return KStream.theEmptyStream;
						}

            return MatchFunType(exp.car, cframe, env, globals);
        }

        public Flowable MatchFunType(Sexp exp, Frame cframe, Environment env, Globals globals) 
        {
            
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeSymbol)) != null)
            {
                return MatchFunTypeArgs(((Compound) exp).cdr, cframe, env, globals);
            }

            
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The form needs at least one argument. For (F t x y), with F the functor, TheType is
        /// bound to t and Rest to the segment (x y). For (F), the match fails.
        /// </summary>
        public Flowable MatchFunTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) 
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }

            cframe = cframe.addBinding(new Binding(Symbols.TheType, exp.car));
            exp = exp.cdr;
            return BindFunTypeRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindFunTypeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            
						cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
						return cframe;
        }

        /// <summary>
        /// Applies GlobalSecureGetOriginalTypeFromType from the environment to the list (TheType).
        /// </summary>
        public Flowable FunTypeBody(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.GlobalSecureGetOriginalTypeFromType).apply(((Flowable) env.lookupVariable(Symbols.TheType)).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// The single argument must pass AMHelper.isType for VbType before TheType is bound.
        /// </summary>
        public Flowable VbTypeArgsPattern(Compound exp, Environment env, Globals globals) 
        {
            Frame cframe = PairFrame.nil;
            
						if (exp == Compound.nil || exp.cdr != Compound.nil)
						{
								return KStream.theEmptyStream;
						}

						if (!AMHelper.isType(Symbols.VbType, exp.car, env, globals))
						{
								return KStream.theEmptyStream;
						}

						cframe = cframe.addBinding(new Binding(Symbols.TheType, exp.car));
            return cframe;
        }
        
        public Flowable VbTypeBody(Environment env, Globals globals) 
        {
            // Builds the OriginalType execution on TheType and returns it without applying it.
            return MUtils.the_sexecuting(Symbols.OriginalType, (Flowable) env.lookupVariable(Symbols.TheType));
        }

        /// <summary>
        /// Binds Rest to all arguments, including an empty list, so this pattern always succeeds.
        /// </summary>
        public Flowable DefaultArgsPattern(Compound exp, Environment env, Globals globals) 
        {
            Frame cframe = PairFrame.nil;
            return BindDefaultRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindDefaultRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            
						cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Always yields the empty list Compound.nil, ignoring any bindings.
        /// </summary>
        public Flowable DefaultBody(Environment env, Globals globals)
        {
            Flowable flow = Compound.nil;
            return flow;
        }
    }
}
