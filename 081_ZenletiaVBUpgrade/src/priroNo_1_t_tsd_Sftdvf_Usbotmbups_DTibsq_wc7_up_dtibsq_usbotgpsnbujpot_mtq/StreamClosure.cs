/*
 * Maps a call to a type-name atom by matching its argument against one fixed functor form, chosen
 * by closureid: 0 for ByteType, 1 for DecimalType, 2 for SingleType and 3 for Date. apply runs
 * BeginChainN, which requires exactly one argument. It then runs ResolveNFunctor, which checks the
 * functor through WfeHelper, and FinishNChain, which requires nothing after the functor and yields
 * the empty frame PairFrame.nil. On a match, apply returns the NChainResult atom directly, or,
 * when exp is TransformationSymbols.CallXOperator, flat-maps the frame stream through a
 * GenericInternalFunction that calls back into call with the same number as its label. On no match
 * it returns the empty stream for CallXOperator, hands back exp if it is a SymbolAtom, and
 * otherwise throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;

    /// <summary>
    /// Closure atom whose behaviour depends only on closureid and the bound environment. getcopy
    /// carries the id over, so a copy matches the same functor.
    /// </summary>
    [Serializable()]
    public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// First step for id 3. The condition passes only when exp is non-nil and its cdr is nil,
        /// meaning exactly one argument. For example, an argument list holding the single element
        /// (Date) moves on, while an empty list or a two-element list gives the empty stream. The
        /// || short-circuits, so cdr is never read on nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginChainThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty frame, which FinishThreeChain returns unchanged on success. A
            // successful match therefore binds no variables.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ResolveThreeFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the single argument is a form headed by TransformationSymbols.Date. A null
        /// result from WfeHelper counts as no match and gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThreeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment replaces exp with the checked expression. The code casts that
            // expression to Compound and takes its cdr, so on success it must be a compound whose
            // car is the functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Date)) != null)
            {
                return FinishThreeChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
                   cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Last step for id 3. It succeeds only when nothing follows the functor, so (Date) matches
        /// but (Date x) gives the empty stream. On success it returns the frame passed down from
        /// BeginChainThree as a Flowable. apply then takes its head with getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishThreeChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for id 3. apply calls it directly after adjoining the matched frame, and call
        /// reaches it through the flat-map path. Both paths end in this same atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ThreeChainResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return KnownAtoms.DateTypeName;
        }
        /// <summary>
        /// First step for id 2, with the same single-argument rule as BeginChainThree. An empty
        /// list or a list of two or more elements gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginChainTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ResolveTwoFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a form headed by TransformationSymbols.SingleType. A null result from WfeHelper
        /// gives the empty stream, and otherwise the cdr after the functor goes to FinishTwoChain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTwoFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.SingleType)) != null)
            {
                return FinishTwoChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
                   cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for a bare (SingleType) form with no trailing elements, returning the
        /// frame it was given. Any trailing element gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishTwoChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for id 2. A SingleType match is answered with the float type-name atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TwoChainResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return KnownAtoms.FloatTypeName;
        }
        /// <summary>
        /// First step for id 1, with the same single-argument rule as the other BeginChain methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginChainOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ResolveOneFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a form headed by TransformationSymbols.DecimalType. On no match it returns the
        /// empty stream, which apply treats as failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOneFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DecimalType)) != null)
            {
                return FinishOneChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
                   cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the DecimalType form has no elements after the functor, returning the
        /// frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOneChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for id 1, the decimal type-name atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OneChainResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return KnownAtoms.DecimalTypeName;
        }
        /// <summary>
        /// First step for id 0, with the same single-argument rule as the other BeginChain methods.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginChainZero(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ResolveZeroFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a form headed by TransformationSymbols.ByteType and passes the cdr after the
        /// functor to FinishZeroChain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveZeroFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.ByteType)) != null)
            {
                return FinishZeroChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,
                   cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for a bare (ByteType) form, returning the frame passed in from
        /// BeginChainZero.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishZeroChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                       Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result for id 0, the byte type-name atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ZeroChainResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return KnownAtoms.ByteTypeName;
        }
        /// <summary>
        /// Callback for the GenericInternalFunction objects made in apply. label is the closure id
        /// given there, state[0] holds the Globals packed there, and arg is one element of the
        /// frame stream being flat-mapped. It rebuilds the same environment apply's direct path
        /// builds, then returns the matching NChainResult.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret=null;
            switch (label)
            {
                
                case 3:
                    // The adjoined environment is kept in the static field
                    // InternalFunction.addjoinresult, so its value is shared beyond this instance.
                    // Each case writes it immediately before reading it, so the read always gets
                    // the value set one line earlier.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret=ThreeChainResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret=TwoChainResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret=OneChainResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    ret=ZeroChainResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
        
            }
            // Stays null if label is not 0 to 3.
            return ret;
        }
        /// <summary>
        /// Selects which of the four chains apply runs. The constructor and getcopy set it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed to the base class and only cid is stored. globals is not kept, which
        /// is why getcopy can pass null.
        /// </summary>
        public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args is the call's argument list and exp decides the result shape. When exp is
        /// TransformationSymbols.CallXOperator the result stays a stream. Otherwise a plain atom is
        /// returned, or exp itself as a fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ap = null;
            // Each case runs its BeginChain and acts only if that returned something other than
            // the empty stream. A failed match leaves ret null here, and the check after the
            // switch sets it.
            switch (closureid)
            {
				
				case 3:
                    ap=BeginChainThree(args, env, globals);
                    // Compares against the shared theEmptyStream object by reference, the same
                    // object every chain method returns on failure.
                    if (!(ap == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Outside CallXOperator, only the head of the match stream is used: its
                        // frame is adjoined to env and the atom is returned directly.
                        if(exp != TransformationSymbols.CallXOperator)
                        {
                            ret = ThreeChainResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ap.getHead()), globals);
                        } else {
                            // For CallXOperator the stream is flat-mapped instead. Each element is
                            // sent back into call with label 3 and the current globals.
                            ret = ap.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
				
				case 2:
                    ap=BeginChainTwo(args, env, globals);
                    if (!(ap == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if(exp != TransformationSymbols.CallXOperator)
                        {
                            ret = TwoChainResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ap.getHead()), globals);
                        } else {
                            ret = ap.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }
                    break;
				
				case 1:
                    ap=BeginChainOne(args, env, globals);
                    if (!(ap == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if(exp != TransformationSymbols.CallXOperator)
                        {
                            ret = OneChainResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ap.getHead()), globals);
                        } else {
                            ret = ap.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
				
				case 0:
                    ap=BeginChainZero(args, env, globals);
                    if (!(ap == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if(exp != TransformationSymbols.CallXOperator)
                        {
                            ret = ZeroChainResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ap.getHead()), globals);
                        } else {
                            ret = ap.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
        
            }
            
            // Reached on any failed match. Matching is tried before this check, so a failed chain
            // is handled here whatever its id.
            if(ap==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Under CallXOperator, a failed match is an empty result rather than an error.
                if(exp == TransformationSymbols.CallXOperator) {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol exp is returned unchanged. Any other exp reaches the throw below.
                    if(exp is SymbolAtom) {
                        ret = exp;
                    } else {
                        // The failure is reported with exp, not args.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Makes a copy bound to a new environment with the same closureid, so it matches the same
        /// functor. The constructor does not keep globals, so passing null loses nothing.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new StreamClosure(this.closureid, env, null);
        }
    }
}
