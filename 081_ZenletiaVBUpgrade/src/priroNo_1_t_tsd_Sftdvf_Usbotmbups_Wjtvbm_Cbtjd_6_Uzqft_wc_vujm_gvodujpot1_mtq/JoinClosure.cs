/*
 * Runs one of four argument checks, chosen by closureid, on a one-argument call and, on a match,
 * calls the GetDotCompleteName function found in the environment on one extracted value. apply
 * runs the chosen EnterArgs, CheckFunctor and Bind methods, which build a frame starting from
 * PairFrame.nil or give the empty stream when the shape does not fit. A matched frame is adjoined
 * to the closure's environment and passed to the variant's Apply method. This happens at once, or,
 * when exp is the Callxoperator symbol, through flatmap with a GenericInternalFunction whose label
 * matches a case in call. When nothing matches, the result is the empty stream for Callxoperator,
 * exp itself for any other symbol, and an OutOfTheLanguageException otherwise.
 */
#pragma warning disable 414, 3021
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
    /// <summary>
    /// A closure atom whose behaviour is fixed by closureid; the environment it adjoins frames to
    /// is the one given to the base constructor.
    /// </summary>
    [Serializable]
    public class JoinClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the variant run by apply, one of 3, 2, 1 or 0; getcopy carries it over to
        /// copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the environment goes to the base closure, and
        /// apply later reads it as env.
        /// </summary>
        public JoinClosure(int cid, Environment env, Globals globals): base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Accepts only an argument list of exactly one element: an empty list, or one with a
        /// second element, gives the empty stream. The single element is then matched against a
        /// fresh empty frame.
        /// </summary>
        public Flowable EnterArgsThree (Compound exp, Environment env, Globals globals)
        {
            var cdarg = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
            {
                return CheckFunctorThree(exp.car, cdarg, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only when WfeHelper returns non-null for the AmpersandValinarray symbol; the
        /// returned value is cast to Compound, and its cdr holds the operands bound next.
        /// </summary>
        public Flowable CheckFunctorThree (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandValinarray))!=null) 
            {
                return BindFirstThree(((Compound)exp).cdr, cframe, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first operand as Functor and passes the remaining list on; an empty operand
        /// list fails with the empty stream. Each addBinding result is reassigned to cframe, so
        /// bindings build up by chaining the returned frames.
        /// </summary>
        public Flowable BindFirstThree (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) 
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Functor, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
            // For operands (f a b), Functor is f and exp is now (a b).
            return BindRestSegmentThree(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds everything after the functor, possibly nothing, as a segment under Indexes. The
        /// frame is returned as the Flowable result, and apply reads it back with getHead.
        /// </summary>
        public Flowable BindRestSegmentThree (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Indexes, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Looks up both GetDotCompleteName and Functor in the given environment, so the matched
        /// frame must already be adjoined to it; Indexes is bound but not read here. The function
        /// receives a one-element list built by crossCons with nil, and a null expression.
        /// </summary>
        public Flowable ApplyThree (Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.GetDotCompleteName).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same one-element check as EnterArgsThree, leading to the AmpersandCall pattern.
        /// </summary>
        public Flowable EnterArgsTwo (Compound exp, Environment env, Globals globals)
        {
            var cdarg = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
            {
                return CheckFunctorTwo(exp.car, cdarg, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes only when WfeHelper returns non-null for AmpersandCall; the cdr of the result
        /// holds the operands.
        /// </summary>
        public Flowable CheckFunctorTwo (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCall))!=null) 
            {
                return BindFirstTwo(((Compound)exp).cdr, cframe, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first operand as Functor, as in BindFirstThree; an empty operand list fails.
        /// </summary>
        public Flowable BindFirstTwo (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) 
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Functor, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
            return BindRestSegmentTwo(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Differs from BindRestSegmentThree only in the name used: the leftover operands are bound
        /// under Rest.
        /// </summary>
        public Flowable BindRestSegmentTwo (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Same lookup and call as ApplyThree; the Rest binding is not read here.
        /// </summary>
        public Flowable ApplyTwo (Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.GetDotCompleteName).apply(env.lookupVariable(SymbolAtoms.Functor).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same one-element check, leading to the AmpersandJokerDot pattern.
        /// </summary>
        public Flowable EnterArgsOne (Compound exp, Environment env, Globals globals)
        {
            var cdarg = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
            {
                return CheckFunctorOne(exp.car, cdarg, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckFunctorOne (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandJokerDot))!=null) 
            {
                return BindPairOne(((Compound)exp).cdr, cframe, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two operands: for (t e), Type is t and Exp is e. Any other count,
        /// including zero, yields the empty stream.
        /// </summary>
        public Flowable BindPairOne (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2) 
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Type, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only Exp is passed on; Type stays in the frame without being read here.
        /// </summary>
        public Flowable ApplyOne (Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.GetDotCompleteName).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Same one-element check, leading to the AmpersandWithJoker pattern.
        /// </summary>
        public Flowable EnterArgsZero (Compound exp, Environment env, Globals globals)
        {
            var cdarg = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
            {
                return CheckFunctorZero(exp.car, cdarg, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable CheckFunctorZero (Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandWithJoker))!=null) 
            {
                return BindSingleZero(((Compound)exp).cdr, cframe, env, globals);
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one operand, bound as Exp; an empty list or a second operand fails with
        /// the empty stream.
        /// </summary>
        public Flowable BindSingleZero (Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) 
            {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Exp, (Flowable)exp.car));
                return cframe;
            }
            else 
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ApplyZero (Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolAtoms.GetDotCompleteName).apply(env.lookupVariable(SymbolAtoms.Exp).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Callback for the lazy path: label matches the closureid used in apply, state[0] holds
        /// the Globals packed there, and the head of arg is cast to the matched frame.
        /// </summary>
        public override Flowable call (int label, Object[] state, Sexp arg)
        {
            Flowable rstring = null;
          switch(label){
            case  3 :	
            {
            // The adjoined environment goes through the static InternalFunction.addjoinresult
            // before use, so each call overwrites the value left by the previous one.
            InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            rstring = ApplyThree(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
            }
            case  2 :	
            {
            InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            rstring = ApplyTwo(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
            }
            case  1 :	
            {
            InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            rstring = ApplyOne(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
            }
            case  0 :	
            {
            InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            rstring = ApplyZero(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
            }
          }
          return rstring;
        }
        /// <summary>
        /// exp acts as a marker, not as an expression to evaluate: Callxoperator selects the
        /// flatmap path and an empty-stream result on failure, while any other symbol is returned
        /// unchanged when the match fails.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals)
        {
            Flowable _invokeResult19 = null;
            Flowable _invokeResult20 = null;
            bool test2;
            Object[] state;
            switch(closureid)
            {
                case  3 :
                {
                _invokeResult20 = EnterArgsThree(args, env, globals);
                // Compared by reference with the shared empty-stream instance that every failing
                // check returns.
                test2 = (_invokeResult20 == KStream.theEmptyStream);
                if (!test2)
                {
                    test2 = (exp == SymbolAtoms.Callxoperator);
                    if (!test2)
                    {
                        // Direct path: the head of the match result is adjoined as the frame.
                        _invokeResult19 = ApplyThree(env.adjoin((Frame)_invokeResult20.getHead()), globals);
                    }
                    else
                    {
                        // The globals are packed into state so call can recover them, and label 3
                        // routes back to ApplyThree.
                        _invokeResult19 = _invokeResult20.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, state = new object[1] {globals}));
                    }
                }
                break;
                }
                case  2 :
                {
                _invokeResult20 = EnterArgsTwo(args, env, globals);
                test2 = (_invokeResult20 == KStream.theEmptyStream);
                if (!test2)
                {
                    test2 = (exp == SymbolAtoms.Callxoperator);
                    if (!test2)
                    {
                        _invokeResult19 = ApplyTwo(env.adjoin((Frame)_invokeResult20.getHead()), globals);
                    }
                    else
                    {
                        _invokeResult19 = _invokeResult20.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, state = new object[1] {globals}));
                    }
                }
                break;
                }
                case  1 :
                {
                _invokeResult20 = EnterArgsOne(args, env, globals);
                test2 = (_invokeResult20 == KStream.theEmptyStream);
                if (!test2)
                {
                    test2 = (exp == SymbolAtoms.Callxoperator);
                    if (!test2)
                    {
                        _invokeResult19 = ApplyOne(env.adjoin((Frame)_invokeResult20.getHead()), globals);
                    }
                    else
                    {
                        _invokeResult19 = _invokeResult20.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, state = new object[1] {globals}));
                    }
                }
                break;
                }
                case  0 :
                {
                _invokeResult20 = EnterArgsZero(args, env, globals);
                test2 = (_invokeResult20 == KStream.theEmptyStream);
                if (!test2)
                {
                    test2 = (exp == SymbolAtoms.Callxoperator);
                    if (!test2)
                    {
                        _invokeResult19 = ApplyZero(env.adjoin((Frame)_invokeResult20.getHead()), globals);
                    }
                    else
                    {
                        _invokeResult19 = _invokeResult20.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state = new object[1] {globals}));
                    }
                }
                break;
                }
            }
            // Common failure handling for all four variants, run after the switch; on success
            // _invokeResult19 is returned as set above.
            test2 = (_invokeResult20 == KStream.theEmptyStream);
            if (test2)
            {
                test2 = (exp == SymbolAtoms.Callxoperator);
                if (test2)
                {
                    _invokeResult19 = KStream.theEmptyStream;
                }
                else
                {
                    test2 = (exp is SymbolAtom);
                    if (test2)
                    {
                        // A plain symbol in exp comes back unchanged as the result.
                        _invokeResult19 = exp;
                    }
                    else
                    {
                        // Any other exp, such as a compound, is rejected with an exception
                        // carrying it.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return _invokeResult19;
        }

        /// <summary>
        /// Copies keep the variant but take the new environment; null is passed for globals, which
        /// the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new JoinClosure(closureid, env, null);
        }
    }
}
