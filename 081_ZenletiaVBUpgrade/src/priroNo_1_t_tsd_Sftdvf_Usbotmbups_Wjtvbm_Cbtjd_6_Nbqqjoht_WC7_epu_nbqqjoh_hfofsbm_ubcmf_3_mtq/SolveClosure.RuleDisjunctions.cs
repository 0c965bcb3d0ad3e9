/*
 * Chooses between the draw-rectangle and fill-rectangle member names for a call, based on its
 * draw-mode argument, and splits an argument list into optional slots for a stream-based rule
 * evaluator. Evaluate reads the bound draw-mode value and tests it against two single-argument
 * patterns. The fill case also builds a solid-brush construction expression from an optional
 * color. EvaluateDisjunct starts a chain of Bind methods that assigns color, draw mode and a third
 * value to optional slots and gathers any leftovers into a trailing segment, yielding one frame
 * per take-or-skip choice. Every matcher returns a Flowable, and theEmptyStream means no match.
 */
#pragma warning disable 109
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
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq{
    public partial class SolveClosure: ClosureAtom
    {
        /// <summary>
        /// Tries the B pattern first and the BF pattern only if it fails. If neither matches, it
        /// returns Compound.nil as a value, not theEmptyStream.
        /// </summary>
        public Flowable Evaluate(Environment env,Globals globals)
        {
            // Only the head of the draw-mode variable's value stream is tested, so later
            // alternatives are ignored here.
            Sexp v = env.lookupVariable(SymbolRegistry.DrawModeArgVar).getHead();
            Flowable rprev = null;
            Frame cframe = PairFrame.nil;
            // Matching starts from the empty PairFrame. On success the matcher returns that frame
            // unchanged, because these patterns contain no variables.
            if (KStream.theEmptyStream != (rprev = TryMatchSecond(v,cframe,env,globals)))
            {
                // adjoin returns a new environment, so the result must be assigned back before
                // setVariable sees the matched frame.
                env = env.adjoin((Frame)rprev.getHead());
                return env.setVariable(SymbolRegistry.MemberNameVar,VbPropertyNames.DrawRectangleMemberName);
            }
            else
            if (KStream.theEmptyStream != (rprev = TryMatchFirst(v,cframe,env,globals)))
            {
                env = env.adjoin((Frame)rprev.getHead());
                return EvaluateRules(env,globals);
            }
            else
            {
               // A plain nil value rather than an empty stream, so callers receive one result
               // instead of none.
               return Compound.nil;
            }
        }

        /// <summary>
        /// The brush argument depends on ColorPresentVar. If it is not FALSE, ColorArgVar is passed
        /// through ConvertColorFn with the OLE-colour type reference. Otherwise the black colour
        /// member is used.
        /// </summary>
        public Flowable EvaluateRules(Environment env,Globals globals)
        {
            // The member-name assignment is forced and its result discarded, so it takes effect
            // before the brush expression is built and only the brush result is returned.
            env.setVariable(SymbolRegistry.MemberNameVar,VbPropertyNames.FillRectangleMemberName).forceAllSolutions();
            // Each ReservedCompound is built on first use with ??= and then reused on later calls.
            return env.setVariable(SymbolRegistry.BrushExpressionVar, env.lookupVariable(SymbolRegistry.NewObjectFn).apply(env.lookupVariable(SymbolRegistry.TypeReferenceFn).apply(VbPropertyNames.ReservedCompound56??(VbPropertyNames.ReservedCompound56=new Compound(VbPropertyNames.SolidBrushTypeName,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ArgumentListFn).apply((env.lookupVariable(SymbolRegistry.ColorPresentVar).getHead() != Globals.FALSE?env.lookupVariable(SymbolRegistry.ConvertColorFn).apply(env.lookupVariable(SymbolRegistry.ColorTypeReferenceFn).apply(VbPropertyNames.ReservedCompound54??(VbPropertyNames.ReservedCompound54=new Compound(VbPropertyNames.OleColorTypeName,Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ColorArgVar).crossCons(Compound.nil)),null,globals):env.lookupVariable(SymbolRegistry.ColorMemberFn).apply(VbPropertyNames.ReservedCompound55??(VbPropertyNames.ReservedCompound55=new Compound(VbPropertyNames.BlackColorName,Compound.nil)),null,globals)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals));
        }

        public Flowable TryMatchFirst(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // wfeFunctorCheckExpression yields null unless exp has the draw-mode functor. Only
            // then is the cast to Compound made.
            if (null != ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DrawModeFunctor))))
            {
                return MatchFirstPattern(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFirstPattern(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Accepts only an argument list of exactly one element that is equalp to BfDrawMode.
            // An empty list, two or more elements, or a different value all give theEmptyStream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.BfDrawMode)))
            {
                return cframe;
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        public Flowable TryMatchSecond(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // Same functor check as TryMatchFirst, but the argument is tested against BDrawMode.
            if (null != ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.DrawModeFunctor))))
            {
                return MatchSecondPattern(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSecondPattern(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Exactly one element, equalp to BDrawMode. For example, a list of one BDrawMode
            // matches, but the same value followed by anything else does not.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbPropertyNames.BDrawMode)))
            {
                return cframe;
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A symbolic argument cannot be reduced and throws. Any non-FALSE constant is returned as
        /// is.
        /// </summary>
        public Flowable ReduceConditionDeferred(Sexp arg,Environment env,Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            else
            if (arg == Globals.FALSE)
            {
                // For FALSE, DeferredConditionFn is applied to the list (FiveValue, condition),
                // and each of its results continues through internal function 5, with env and
                // globals captured.
                return env.lookupVariable(SymbolRegistry.DeferredConditionFn).apply(VbPropertyNames.FiveValue.crossCons(env.lookupVariable(SymbolRegistry.ConditionVar).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
            }
            else
            {
               return arg;
            }
        }

        /// <summary>
        /// Unlike the deferred variant, FALSE is returned directly, so every non-symbolic argument
        /// comes back unchanged.
        /// </summary>
        public Flowable ReduceConditionConstant(Sexp arg,Environment env,Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            else
            if (arg == Globals.FALSE)
            {
                return Globals.FALSE;
            }
            else
            {
               return arg;
            }
        }

        public Flowable TryDisjunction(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // Only an expression with the or functor proceeds. Its argument list becomes the
            // goals.
            if (null != ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.OrFunctor))))
            {
                return DisjunctionGoals(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first goal is tried with TryDisjunct. Each resulting frame is then passed with the
        /// remaining goals to internal function 4. An empty goal list yields no frames.
        /// </summary>
        public Flowable DisjunctionGoals(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable pprev = TryDisjunct(exp.car,cframe,env,globals);
                return pprev.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same shape as DisjunctionGoals, but each head goes through TryConjunctionHead and
        /// continues through internal function 3.
        /// </summary>
        public Flowable ConjunctionGoals(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable pprev = TryConjunctionHead(exp.car,cframe,env,globals);
                return pprev.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the whole argument list, unchanged, as one segment under ArgumentSegmentVar.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return AddSegmentBinding(exp,exp,cframe,env,globals);
        }

        public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolRegistry.ArgumentSegmentVar, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable TryConjunctionHead(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            // Only an and expression continues. Its arguments are processed by ConjunctionRest.
            if (null != ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.AndFunctor))))
            {
                return ConjunctionRest(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Tries the first conjunct, then hands each resulting frame and the remaining conjuncts to
        /// internal function 2. An empty list gives theEmptyStream.
        /// </summary>
        public Flowable ConjunctionRest(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable pprev = TryConjunct(exp.car,cframe,env,globals);
                return pprev.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
               return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Assigns the argument list to three optional slots in order, then a tail. For the list (c
        /// m), each slot is either taken or skipped. Any choice of at most two takes is valid, so
        /// 1+3+3 = 7 frames result.
        /// </summary>
        public Flowable EvaluateDisjunct(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return InterleaveAlternatives(exp,cframe,env,globals);
        }

        public Flowable InterleaveAlternatives(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // With no elements left, the colour slot is forced to be absent. The FALSE flag is
            // packed as car with the empty rest as cdr.
            if (Compound.nil == exp)
            {
                return BindRemainingFrames(new Compound(Globals.FALSE,exp),cframe,env,globals);
            }
            else
            {
                Flowable vsexp__1;
                if (KStream.theEmptyStream != (vsexp__1 = BindFirstFrame(exp.car,cframe,env,globals)))
                {
                    // The take branch (flag TRUE, rest cdr) is interleaved with the skip branch
                    // (flag FALSE, whole list). Interleaving keeps one infinite branch from
                    // starving the other, and the take branch's frames come first.
                    return BindRemainingFrames(new Compound(Globals.TRUE,exp.cdr),(Frame)vsexp__1,env,globals).interleave((Forzable)BindRemainingFrames(new Compound(Globals.FALSE,exp),cframe,env,globals));
                }
                else
                {
                    // If binding ColorArgVar yields the empty stream, only the skip branch
                    // remains.
                    return BindRemainingFrames(new Compound(Globals.FALSE,exp),cframe,env,globals);
                }
            }
        }

        public Flowable BindFirstFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolRegistry.ColorArgVar, exp));
        }

        /// <summary>
        /// Unpacks the (flag . rest) pair built by the caller. It records the flag as
        /// ColorPresentVar and passes the rest on to the draw-mode slot.
        /// </summary>
        public Flowable BindRemainingFrames(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (Compound.nil != exp)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ColorPresentVar, exp.car));
exp = exp.cdr;
            }
            else
            {
               return KStream.theEmptyStream;
            }
            return BindSecondFrames(exp,cframe,env,globals);
        }

        /// <summary>
        /// Same take-or-skip split as InterleaveAlternatives, applied to the draw-mode slot.
        /// </summary>
        public Flowable BindSecondFrames(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (Compound.nil == exp)
            {
                return BindTailFrames(new Compound(Globals.FALSE,exp),cframe,env,globals);
            }
            else
            {
                Flowable vsexp__1;
                if (KStream.theEmptyStream != (vsexp__1 = BindSecondFrame(exp.car,cframe,env,globals)))
                {
                    // Take binds DrawModeArgVar and continues with cdr. Skip leaves the list
                    // intact for the third slot.
                    return BindTailFrames(new Compound(Globals.TRUE,exp.cdr),(Frame)vsexp__1,env,globals).interleave((Forzable)BindTailFrames(new Compound(Globals.FALSE,exp),cframe,env,globals));
                }
                else
                {
                    return BindTailFrames(new Compound(Globals.FALSE,exp),cframe,env,globals);
                }
            }
        }

        public Flowable BindSecondFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolRegistry.DrawModeArgVar, exp));
        }

        /// <summary>
        /// Records whether the draw-mode slot took an element, then moves on to the third slot with
        /// the unpacked rest.
        /// </summary>
        public Flowable BindTailFrames(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (Compound.nil != exp)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.DrawModePresentVar, exp.car));
exp = exp.cdr;
            }
            else
            {
               return KStream.theEmptyStream;
            }
            return BindThirdFrames(exp,cframe,env,globals);
        }

        /// <summary>
        /// The third optional slot uses the same split, with ThirdArgVar and ThirdArgPresentVar.
        /// </summary>
        public Flowable BindThirdFrames(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (Compound.nil == exp)
            {
                return BindFourthFrames(new Compound(Globals.FALSE,exp),cframe,env,globals);
            }
            else
            {
                Flowable vsexp__1;
                if (KStream.theEmptyStream != (vsexp__1 = BindThirdFrame(exp.car,cframe,env,globals)))
                {
                    return BindFourthFrames(new Compound(Globals.TRUE,exp.cdr),(Frame)vsexp__1,env,globals).interleave((Forzable)BindFourthFrames(new Compound(Globals.FALSE,exp),cframe,env,globals));
                }
                else
                {
                    return BindFourthFrames(new Compound(Globals.FALSE,exp),cframe,env,globals);
                }
            }
        }

        public Flowable BindThirdFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolRegistry.ThirdArgVar, exp));
        }

        /// <summary>
        /// After the presence flag is bound, the remaining list is passed as both arguments of
        /// BindSegmentTail.
        /// </summary>
        public Flowable BindFourthFrames(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (Compound.nil != exp)
            {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ThirdArgPresentVar, exp.car));
exp = exp.cdr;
            }
            else
            {
               return KStream.theEmptyStream;
            }
            return BindSegmentTail(exp,exp,cframe,env,globals);
        }

        /// <summary>
        /// Whatever the three slots did not take, possibly nil, is bound as a segment under
        /// RemainingArgsVar. For (c m) with all three slots skipped, the segment holds both
        /// elements.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe.addBinding(new Binding(SymbolRegistry.RemainingArgsVar, new SegmentAtom(exp, Compound.nil)));
        }
    }
}
