/*
 * Expands a few fixed source forms into new expressions, with a numeric closure id choosing which
 * form this closure handles. For each id, apply runs a matcher that checks the argument list's
 * shape and returns a Frame of variable bindings, or KStream.theEmptyStream when the shape does
 * not fit. On a match, the frame is adjoined to the closure's environment and a builder looks up
 * symbols there to assemble the result. When the caller passes CallXOperator, the work is deferred
 * through flatmap, and the stream later calls back into call with a numeric label. On a failed
 * match, apply falls back to returning the symbol unchanged, returning an empty stream, or
 * throwing.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{

    using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;

    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;

    using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

    using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;

    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;

    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;

    using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;

    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

    using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;

    using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;

    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

    using MatchSchArgs = Zenletia.Kablok.Runtime.matcher.MatchSchArgs;

    using SchMatcherFunc = Zenletia.Kablok.Runtime.matcher.SchMatcherFunc;

    using SchMatcherFuncList = Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList;

    using SchMatcherInternalFunction = Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction;

    using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;

    using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;

    /// <summary>
    /// One class serves four rewrite rules; closureid, set once in the constructor, decides which
    /// matcher and builder apply runs.
    /// </summary>
    [Serializable]
    public class MatchClosureAtom : ClosureAtom
    {


        /// <summary>
        /// Closure id 3 matcher. It succeeds only when args holds exactly one item, and that item
        /// must also pass MatchFunctorBody and MatchSingleSymbol.
        /// </summary>
        public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from an empty frame, so this rule adds no bindings and a success
            // returns PairFrame.nil itself.
            Frame frame = PairFrame.nil;

            //*** ACTION: Process if exp is a list of exactly one element
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                return MatchFunctorBody(exp.car, frame, env, globals);
            }
            else
                return (KStream.theEmptyStream);




        }

        /// <summary>
        /// Checks that exp is a form headed by Symbols.IdSymbol, using
        /// WfeHelper.wfeFunctorCheckExpression, which yields null when it is not.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            //*** ACTION: Process if exp is a pair and car matched the functor
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
            {
                // exp now holds the value returned by the functor check, so its cdr is the form's
                // argument list after the head.
                return MatchSingleSymbol(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;




        }

        /// <summary>
        /// Succeeds only for a one-element list whose element is equalp to
        /// CachedConstants.LeftButtonConstantText.
        /// </summary>
        public Flowable MatchSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {




            //*** ACTION: Process if the only element matches the constant
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedConstants.LeftButtonConstantText))
            {
                // The unchanged frame is returned as the success value; callers tell success from
                // failure only by comparing with theEmptyStream.
                return (cframe);
            }
            else
                return (KStream.theEmptyStream);




        }

        /// <summary>
        /// Closure id 3 builder. It applies whatever IdSymbol is bound to in env to a one-element
        /// list holding MouseButtonsLeftFullText.
        /// </summary>
        public Flowable ApplyNamedFunction(Environment env, Globals globals)
        {
            // The argument list is built on first use and cached in CompoundSlot108, so later
            // calls reuse the same Compound instance.
            return env.lookupVariable(Symbols.IdSymbol).apply((CachedConstants.CompoundSlot108 != null ? CachedConstants.CompoundSlot108 : (CachedConstants.CompoundSlot108 = new Compound(CachedConstants.MouseButtonsLeftFullText, Compound.nil))), null, globals);
        }

        /// <summary>
        /// Closure id 2 matcher. For a one-element args list (x), it returns a fresh frame binding
        /// Symbols.Expr to x.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;




            //*** ACTION: Process if exp is a list of exactly one element
            if (exp != Compound.nil && exp.cdr == Compound.nil) {

                frame = frame.addBinding(new Binding(Symbols.Expr, (Flowable)exp.car));
                return (frame);
            }
            else
                return (KStream.theEmptyStream);




        }

        /// <summary>
        /// Closure id 2 builder. It produces CastSymbol applied to (Expr, ConstructorSymbol applied
        /// to (MouseButtonsTypeName)), reading Expr from the adjoined frame; the inner list is
        /// cached in CompoundSlot109.
        /// </summary>
        public Flowable ApplyPairedBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CastSymbol).apply(env.lookupVariable(Symbols.Expr).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply((CachedConstants.CompoundSlot109 != null ? CachedConstants.CompoundSlot109 : (CachedConstants.CompoundSlot109 = new Compound(CachedConstants.MouseButtonsTypeName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Closure id 1 matcher. It binds the first three args to LocalVarName, TypeName and
        /// EventFieldRef in order, and the fourth, which must be the last, goes on to
        /// MatchArgumentList.
        /// </summary>
        public Flowable BindFourParameters(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            // Each step fails on a list that is too short. For example, (a b) binds LocalVarName
            // and TypeName, then hits nil at the third check and returns theEmptyStream.
            if (exp != Compound.nil) {
                frame = frame.addBinding(new Binding(Symbols.LocalVarName, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return (KStream.theEmptyStream);

            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.TypeName, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return (KStream.theEmptyStream);

            if (exp != Compound.nil)
            {
                frame = frame.addBinding(new Binding(Symbols.EventFieldRef, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
                return (KStream.theEmptyStream);


            //*** ACTION: Process if exactly one element is left
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                // A fifth element makes exp.cdr non-nil, so lists longer than four items also fail
                // here.
                return MatchArgumentList(exp.car, frame, env, globals);
            }
            else
                return (KStream.theEmptyStream);




        }

        public Flowable MatchArgumentList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // MatchSchArgs runs ExpressionMatcher against exp with cframe, and the matches are
            // flatmapped through a SchMatcherInternalFunction keyed by Symbols.Sch. Each resulting
            // frame is then flatmapped through label 0 of call, which reaches BindRestArgument
            // with exp, env and globals taken from the packed state array.
            Flowable matchedArguments = null;

            //STAGE 1

            matchedArguments = new MatchSchArgs().apply(new SchMatcherFuncList(new ExpressionMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new ExpressionMatcher(env), null), exp, env));

            //STAGE 2
            return matchedArguments.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));


        }

        /// <summary>
        /// Binds Symbols.Body to the whole fourth element onto each frame produced by the sch
        /// matching stage, and returns that frame.
        /// </summary>
        public Flowable BindRestArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            cframe = cframe.addBinding(new Binding(Symbols.Body, (Flowable)exp));
            return (cframe);





        }

        /// <summary>
        /// Closure id 1 builder. It yields Seq(DefList(Segment(), Segment(Def(LocalVarName TypeName
        /// EventFieldRef))), Try(Seq(Body...), Catches(Finally(Seq(Assign(EventFieldRef,
        /// Id(LocalVarName))))))).
        /// </summary>
        public Flowable BuildMatchExpansion(Environment env, Globals globals)
        {
            // Body is added with crossAppend rather than crossCons. The other lists are closed
            // with Compound.nil. Every part of the tree is built by applying whatever each symbol
            // is bound to in env.
            return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.DefListSymbol).apply(env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.DefSymbol).apply(env.lookupVariable(Symbols.LocalVarName).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.EventFieldRef).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.TrySymbol).apply(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.Body).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.CatchesSymbol).apply(env.lookupVariable(Symbols.FinallySymbol).apply(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.AssignSymbol).apply(env.lookupVariable(Symbols.EventFieldRef).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.LocalVarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Closure id 0 matcher. For (a b c d) it binds LocalVarName=a, TypeName=b, EventFieldRef=c
        /// and Body=d. Any other length fails.
        /// </summary>
        public Flowable BindExactFourArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;

            //*** ACTION: Process if match ok 
            if (exp.Length() == 4)
            {
                // The casts to Compound need no nil checks, because the Length test has already
                // guaranteed four cells.
                frame = frame.addBinding(new Binding(Symbols.LocalVarName, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.TypeName, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.EventFieldRef, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.Body, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                return (frame);
            }
            else
                return (KStream.theEmptyStream);




        }

        /// <summary>
        /// Closure id 0 builder. It returns the fourth argument bound as Body; for (a b c d) the
        /// result is d.
        /// </summary>
        public Flowable LookupRestArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.Body);
        }



        /// <summary>
        /// Callback for deferred work packed by apply and MatchArgumentList; the label says which
        /// continuation to run.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 2:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult field before use, so every caller shares that
                    // slot.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = ApplyNamedFunction(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildMatchExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;

                // Label 0 treats arg itself as the frame, while labels 1 and 2 take the frame from
                // arg.getHead().
                case 0:
                    retval = BindRestArgument((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;

            }

            return retval;
        }

        /// <summary>
        /// Selects the rule in apply: 3, 2, 1 or 0. Any other value matches no case, so apply
        /// returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; only env reaches the base ClosureAtom.
        /// </summary>
        public MatchClosureAtom(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        

        /// <summary>
        /// Dispatches on closureid to a matcher and, on success, to its builder. The exp argument
        /// doubles as a mode flag, CallXOperator, and as the fallback value on failure.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable result = null;

            // Every case leaves result set to the matcher's output, so the failure check after the
            // switch covers them all.
            switch (this.closureid)
            {
                // For id 3, a CallXOperator caller gets a stream flatmapped through call label 2;
                // other callers get the builder's value directly from the first frame.
                case 3:
                    result = MatchFirstArgument(args, env, globals);
                    if (result != KStream.theEmptyStream) {

                        if (exp != Symbols.CallXOperator)
                        {
                            ret = ApplyNamedFunction(env.adjoin((Frame)result.getHead()), globals);
                        }
                        else
                        {
                            //***Action-packing new arguments to evaluate
                            ret = result.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }


                    break;

                // Id 2 always evaluates directly; it has no deferred branch.
                case 2:
                    result = BindSingleVariable(args, env, globals);
                    if (result != KStream.theEmptyStream) {
                        ret = ApplyPairedBinding(env.adjoin((Frame)result.getHead()), globals);
                    }

                    break;
                // Id 1 mirrors id 3, but it defers through call label 1 to BuildMatchExpansion.
                case 1:
                    result = BindFourParameters(args, env, globals);
                    if(result != KStream.theEmptyStream) {

                        if (exp != Symbols.CallXOperator)
                        {
                            ret = BuildMatchExpansion(env.adjoin((Frame)result.getHead()), globals);
                        }
                        else
                        {
                            //***Action-packing new arguments to evaluate
                            ret = result.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }


                    break;
                // Id 0 returns the bound Body directly, whatever the mode.
                case 0:
                    result = BindExactFourArgs(args, env, globals);
                    if (result != KStream.theEmptyStream) {
                        ret = LookupRestArgument(env.adjoin((Frame)result.getHead()), globals);
                    }

                    break;
            }

            // Failure handling: under CallXOperator an empty stream tells the caller nothing
            // matched.
            if (result == KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperator)
                {
                    ret = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A symbol passed as exp is returned unchanged when the arguments did not fit.
                    ret = exp;
                }
                else
                {
                    // Any other exp with unmatched arguments is treated as outside the language.
                    throw new OutOfTheLanguageException(exp);
                }


            }

            return ret;
        }

        /// <summary>
        /// Returns a closure with the same rule id bound to a new environment; globals can be null
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosureAtom(closureid, env, null);
        }
        /// <summary>
        /// Per-argument matcher handed to MatchSchArgs by MatchArgumentList. It accepts forms of
        /// the shape (IdSymbol x).
        /// </summary>
        [Serializable]
        public class ExpressionMatcher : SchMatcherFunc
        {

            /// <summary>
            /// Set by the constructor; match works with the env parameter it is passed instead.
            /// </summary>
            private Environment env = null;

            public ExpressionMatcher(Environment e)
            {
                this.env = e;
            }

            /// <summary>
            /// Rejects anything that is not a form headed by IdSymbol, returning theEmptyStream.
            /// </summary>
            public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                //*** ACTION: Process if exp is pair and car matched the functor
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
                {
                    return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                    return KStream.theEmptyStream;




            }

            /// <summary>
            /// Requires exactly one argument after the head and adds a VarName binding for it to
            /// the incoming frame. For example, (IdSymbol v) extends cframe with VarName=v.
            /// </summary>
            public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                //*** ACTION: Process if match ok.
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.VarName, (Flowable)exp.car));
                    return (cframe);
                }
                else
                    return (KStream.theEmptyStream);

            }
            /// <summary>
            /// Entry point used by the sch matching machinery; it delegates to MatchExpression with
            /// the same arguments.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchExpression(exp, cframe, env, globals);
            }
        }


    }
}
