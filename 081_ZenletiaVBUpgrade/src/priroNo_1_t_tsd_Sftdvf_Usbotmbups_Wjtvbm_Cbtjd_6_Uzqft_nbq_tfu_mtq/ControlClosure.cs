/*
 * Runs one of four pattern-matched clauses, and closureid picks the clause. Each clause first
 * matches the argument list into a Frame of bindings, or into KStream.theEmptyStream on a
 * mismatch. It then evaluates its body in the closure's env extended by that frame. When exp is
 * ClosureSymbols.z1110045, the frames are consumed through flatmap with a GenericInternalFunction
 * whose label routes back into call: labels 0 and 2 finish a match, and labels 1, 3 and 4 run a
 * body. Clause 1 drops the second argument and calls z1110055 again, clause 2 returns the value
 * from a pair whose first element equals the first argument, and clause 0 ends with an empty list.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_nbq_tfu_mtq
{
    [Serializable]
    public class ControlClosure: ClosureAtom
    {
        /// <summary>
        /// Apply handles only the values 3, 2, 1 and 0; any other value leaves cframe null, so the
        /// mismatch branch is skipped and apply returns null.
        /// </summary>
        public int closureid = 0;
        public ControlClosure(int cid,Environment env,Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// exp acts as a mode. When it is z1110045, the result is a stream flatmapped over the
        /// match results; otherwise only the head frame of the match is used. On a mismatch,
        /// z1110045 gives the empty stream, any other SymbolAtom is returned unchanged, and
        /// anything else raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable s = null;
            Flowable cframe = null;
            switch(closureid)
            {
                case 3:
                    // The labels passed to GenericInternalFunction here and below (4, 3, 1) are
                    // the body continuations handled in call.
                    cframe = BindArguments(args,env,globals);
                    if(cframe!=KStream.theEmptyStream)
                    {
                        if(exp!=ClosureSymbols.z1110045)
                        {
                            s = BuildResultStream(env.adjoin((Frame)cframe.getHead()),globals);
                        }else
                        {
                            s = cframe.flatmap(new GenericInternalFunction(this,4,globals));
                        }
                    }
                    break;
                case 2:
                    cframe = EvaluateSequence(args,env,globals);
                    if(cframe!=KStream.theEmptyStream)
                    {
                        if(exp!=ClosureSymbols.z1110045)
                        {
                            s = GetCurrentValue(env.adjoin((Frame)cframe.getHead()),globals);
                        }else
                        {
                            s = cframe.flatmap(new GenericInternalFunction(this,3,globals));
                        }
                    }
                    break;
                case 1:
                    cframe = EvaluateFirstArgument(args,env,globals);
                    if(cframe!=KStream.theEmptyStream)
                    {
                        if(exp!=ClosureSymbols.z1110045)
                        {
                            s = ApplyAppendedList(env.adjoin((Frame)cframe.getHead()),globals);
                        }else
                        {
                            s = cframe.flatmap(new GenericInternalFunction(this,1,globals));
                        }
                    }
                    break;
                case 0:
                    // Clause 0 has no flatmap branch, so even with z1110045 it returns
                    // Compound.nil directly rather than a stream.
                    cframe = MatchSingleBinding(args,env,globals);
                    if(cframe!=KStream.theEmptyStream)
                    {
                        s = ReturnEmptyList(env.adjoin((Frame)cframe.getHead()),globals);
                    }
                    break;
            }
            if(cframe==KStream.theEmptyStream)
            {
                if(exp==ClosureSymbols.z1110045)
                {
                    s = KStream.theEmptyStream;
                }else
                {
                    if(exp is SymbolAtom)
                    {
                        s = exp;
                    }else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Binds the first three arguments to m110060, z1110071 and m110086 in that order, and the
        /// rest to m110032. Fewer than three arguments gives the empty stream. Example: (a b c d e)
        /// binds a, b, c and a segment over (d e); (a b c) binds an empty segment.
        /// </summary>
        public Flowable BindArguments(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ClosureSymbols.m110060,exp.car));
                exp = exp.cdr;
            }else
            {
                return KStream.theEmptyStream;
            }
            if(exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ClosureSymbols.z1110071,exp.car));
                exp = exp.cdr;
            }else
            {
                return KStream.theEmptyStream;
            }
            if(exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ClosureSymbols.m110086,exp.car));
                exp = exp.cdr;
            }else
            {
                return KStream.theEmptyStream;
            }
            return AddRestSegmentBinding(exp,exp,cframe,env,globals);
        }

        public Flowable AddRestSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            // The SegmentAtom runs from exp to Compound.nil, so it covers the whole remaining
            // tail.
            return cframe = cframe.addBinding(new Binding(ClosureSymbols.m110032,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable BuildResultStream(Environment env,Globals globals)
        {
            // Applies m110082 to two arguments: the result of applying m110068 to the values of
            // m110060 and z1110071, and the m110032 segment. Here the segment goes in through
            // crossCons as one argument, whereas ApplyAppendedList adds it with crossAppend.
            return env.lookupVariable(ClosureSymbols.m110082).apply(env.lookupVariable(ClosureSymbols.m110068).apply(env.lookupVariable(ClosureSymbols.m110060).crossCons(env.lookupVariable(ClosureSymbols.z1110071).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(ClosureSymbols.m110032).crossCons(Compound.nil)),null,globals);
        }

        /// <summary>
        /// Matcher for clause 2, which needs at least two arguments. The first is bound to m110060
        /// and the second goes through MatchFunctorTail. For each resulting frame, call label 2
        /// binds the arguments after the second as the m110032 segment. Example: k, then an m110068
        /// compound with arguments k and v, then x, binds k, v and a segment over (x).
        /// </summary>
        public Flowable EvaluateSequence(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ClosureSymbols.m110060,exp.car));
                exp = exp.cdr;
            }else
            {
                return KStream.theEmptyStream;
            }
            if(exp!=Compound.nil)
            {
                return MatchFunctorTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
            }else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 2; state supplies the arguments left after the second one.
        /// </summary>
        public Flowable BindRestAsSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddSegmentBinding(exp,exp,cframe,env,globals);
        }

        public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ClosureSymbols.m110032,new SegmentAtom(exp,Compound.nil)));
        }

        /// <summary>
        /// wfeFunctorCheckExpression gives null unless exp has functor m110068; on success its
        /// argument list (the cdr) is matched next.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,ClosureSymbols.m110068))!=null)
            {
                return MatchPairedBinding(((Compound)exp).cdr,cframe,env,globals);
            }else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two functor arguments, with the first equal by equalp to the value already
        /// bound to m110060; the second becomes z1110071.
        /// </summary>
        public Flowable MatchPairedBinding(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp.Length()==2))
            {
                if(!(cframe.getBinding(ClosureSymbols.m110060).firstValue().equalp(exp.car)))
                {
                    return KStream.theEmptyStream;
                }else
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(ClosureSymbols.z1110071,exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            }else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of clause 2: just the value MatchPairedBinding bound to z1110071.
        /// </summary>
        public Flowable GetCurrentValue(Environment env,Globals globals)
        {
            return env.lookupVariable(ClosureSymbols.z1110071);
        }

        /// <summary>
        /// Matcher for clause 1, with the same shape as EvaluateSequence. MatchFirstFunctor does
        /// not compare the pair with m110060, so any two-argument m110068 compound matches; the
        /// rest is bound via label 0.
        /// </summary>
        public Flowable EvaluateFirstArgument(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(ClosureSymbols.m110060,exp.car));
                exp = exp.cdr;
            }else
            {
                return KStream.theEmptyStream;
            }
            if(exp!=Compound.nil)
            {
                return MatchFirstFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
            }else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindFirstSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddFirstSegmentBinding(exp,exp,cframe,env,globals);
        }

        public Flowable AddFirstSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(ClosureSymbols.m110032,new SegmentAtom(exp,Compound.nil)));
        }

        public Flowable MatchFirstFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,ClosureSymbols.m110068))!=null)
            {
                return BindSingleArgument(((Compound)exp).cdr,cframe,env,globals);
            }else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first of the two functor arguments to z1110065; the second is not bound.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if((exp.Length()==2))
            {
                cframe = cframe.addBinding(new Binding(ClosureSymbols.z1110065,exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of clause 1: calls z1110055 again with m110060 followed by the m110032 segment
        /// added by crossAppend, which drops the second argument. Example: (k p x y) becomes
        /// z1110055 applied to (k x y).
        /// </summary>
        public Flowable ApplyAppendedList(Environment env,Globals globals)
        {
            return env.lookupVariable(ClosureSymbols.z1110055).apply(env.lookupVariable(ClosureSymbols.m110060).crossCons(env.lookupVariable(ClosureSymbols.m110032).crossAppend(Compound.nil)),null,globals);
        }

        /// <summary>
        /// The condition fails for an empty list and for any list with a second element, so exactly
        /// one argument matches. Example: (k) binds k; (k p) fails.
        /// </summary>
        public Flowable MatchSingleBinding(Compound exp,Environment env,Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if(!(exp==Compound.nil||exp.cdr!=Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ClosureSymbols.m110060,exp.car));
                return cframe;
            }else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnEmptyList(Environment env,Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// Labels 4, 3 and 1 run the bodies of clauses 3, 2 and 1 on this closure's env extended
        /// with the frame head, and they store that extended environment in the static
        /// InternalFunction.addjoinresult; state[0] is globals. Labels 2 and 0 finish the matches
        /// of clauses 2 and 1, with state holding the remaining arguments, environment and globals.
        /// Any other label returns null.
        /// </summary>
        public override Flowable call(int label,Object[] state,Sexp arg)
        {
            Flowable s = null;
            switch(label)
            {
                case 4:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    s = BuildResultStream(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    s = GetCurrentValue(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 2:
                    s = BindRestAsSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    s = ApplyAppendedList(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 0:
                    s = BindFirstSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
            }
            return s;
        }

        /// <summary>
        /// Keeps the clause and rebinds it to env; null globals suffices because the constructor
        /// does not keep them.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ControlClosure(closureid,env,null);
        }
    }
}
