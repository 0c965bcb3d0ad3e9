/*
 * Implements pattern-matching rules for the Kablok runtime. RuleClosure picks one of four rewrite
 * behaviours by its numeric id, and three Property subclasses register themselves in an
 * environment under a type symbol and answer smatch with either a binding frame or
 * KStream.theEmptyStream. In RuleClosure, a matcher builds a PairFrame of bindings from the
 * argument list. apply adjoins that frame to the closure's environment, and a body method then
 * evaluates inside the extended environment. Continuations for flatmap and interleave are
 * GenericInternalFunction or GenericPromise objects that carry a label and a state array and come
 * back through the owner's call method, so each label and its array layout must agree on both
 * sides.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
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

    /// <summary>
    /// A closure whose behaviour is fixed by closureid: 0 evaluates its argument with Eval, 1
    /// matches a functor call and applies it to evaluated arguments, 2 evaluates its argument with
    /// EvalDepthFirst, and 3 returns its argument unchanged.
    /// </summary>
    [Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Chooses the branch in apply; getcopy carries it over, so a copy keeps the same behaviour
        /// in a new environment.
        /// </summary>
        public int closureid;

        /// <summary>
        /// The globals argument is not stored; the id given as cid overwrites the initial 0.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = 0;
            this.closureid = cid;
        }

        /// <summary>
        /// Every branch first matches args into a frame and, on success, runs its body in this.env
        /// adjoined with only the first frame of the match stream. The path for exp ==
        /// CallXOperator is the exception: it flatmaps over all frames. A closureid outside 0–3
        /// leaves both locals null, so apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable theEmptyStream = null;
            switch (this.closureid)
            {
                // Example: args (a) binds X to a, then RewriteOperand evaluates a; args () or (a
                // b) fail to match and fall through to the fallback below.
                case 0:
                    theEmptyStream = this.BindOperandHead(args, this.env, globals);
                    if (theEmptyStream != KStream.theEmptyStream)
                    {
                        flowable = this.RewriteOperand(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theEmptyStream.getHead()), globals);
                    }
                    break;

                // MatchFirstArgument yields frames binding Functor, Rest and OriginalStructure for
                // a single call-shaped argument.
                case 1:
                    theEmptyStream = this.MatchFirstArgument(args, this.env, globals);
                    if (theEmptyStream != KStream.theEmptyStream)
                    {
                        // Unless exp is CallXOperator, only the first matching frame is evaluated.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            flowable = this.ApplyRuleSet(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theEmptyStream.getHead()), globals);
                        }
                        else
                        {
                            // With CallXOperator, each matching frame is passed to call with label
                            // 1, whose state array holds only globals at index 0.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable self = theEmptyStream;
                            RuleClosure cl = this;
                            int lbl = 1;
                            object[] stat = new object[] { globals };
                            flowable = self.flatmap(new GenericInternalFunction(cl, lbl, stat));
                        }
                    }
                    break;

                // Closure id 2 is the one ApplyRuleSet creates and passes on with the Rest
                // segment.
                case 2:
                    theEmptyStream = this.BindHeadFrame(args, this.env, globals);
                    if (theEmptyStream != KStream.theEmptyStream)
                    {
                        flowable = this.InvokeOperator(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theEmptyStream.getHead()), globals);
                    }
                    break;

                case 3:
                    theEmptyStream = this.BindHead(args, this.env, globals);
                    if (theEmptyStream != KStream.theEmptyStream)
                    {
                        flowable = this.LookupHead(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)theEmptyStream.getHead()), globals);
                    }
                    break;
            }
            // Fallback for a failed match. With CallXOperator the result is an empty stream, so
            // the caller sees no solutions. Otherwise exp is returned unchanged, but only if it is
            // a symbol; any other exp raises OutOfTheLanguageException.
            if (theEmptyStream == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    flowable = KStream.theEmptyStream;
                }
                else
                {
                    if (!(exp is SymbolAtom))
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                    flowable = exp;
                }
            }
            return flowable;
        }

        /// <summary>
        /// Same closureid, new environment; globals is null because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure(this.closureid, env, null);
        }

        /// <summary>
        /// Label 0 comes from ContinueWithMatch with state [exp, env, globals]; label 1 comes from
        /// apply's CallXOperator path with state [globals]. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            int num2 = label;
            if (num2 != 0)
            {
                if (num2 != 1)
                {
                    return flowable;
                }
            }
            else
            {
                return this.BindArgument((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            }
            // The head of arg is taken as the frame, then adjoined to the closure's own
            // environment rather than the one in state.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            // The extended environment is also stored in the static
            // InternalFunction.addjoinresult, which all instances share, before the rule set is
            // evaluated.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = addjoinresult;
            return this.ApplyRuleSet(addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        }

        /// <summary>
        /// Calls the function bound to Eval with the value of X and the optimized environment,
        /// stores every solution under Result, and returns Result's value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions runs the stream fully before Result is read back on the next line.
            env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(env.optimize().crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }

        /// <summary>
        /// Needs Functor and Rest bound, as MatchRestArguments does. Example: for (f p q), the call
        /// passes a closure with id 2 and the segment (p q) to the function bound to MapSegment and
        /// stores that under NewRest. It then evaluates f with Eval and applies the resulting
        /// function to NewRest, appended onto an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The new closure with id 2 captures env, the frame-extended environment, not
            // this.env.
            env.defineVariable(SymbolCatalog.NewRest, env.lookupVariable(SymbolCatalog.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // NewRest must already be defined and forced by the previous line, because this line
            // reads it.
            env.defineVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(env.optimize().crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.NewRest).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Result);
        }

        /// <summary>
        /// Splits a non-empty list into Functor, bound to the first element, and Rest, bound to the
        /// remainder; an empty list yields no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Functor, exp.car));
                exp = exp.cdr;
            }
            else
            {
                // An empty list has no functor, so matching fails here.
                return KStream.theEmptyStream;
            }
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Records the whole matched expression under OriginalStructure in the frame passed through
        /// flatmap, so ApplyRuleSet's environment can see it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OriginalStructure, exp));
            return cframe;
        }

        /// <summary>
        /// Matches only a one-element argument list and binds X to its element. Shares its shape
        /// with BindHeadFrame and BindHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame peroba = PairFrame.nil;
            // The list must be non-empty and its cdr nil, so exactly one element is accepted.
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                peroba = peroba.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return peroba;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Evaluates the value of X with the function bound to EvalDepthFirst and returns that
        /// stream directly, without storing it under Result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.EvalDepthFirst).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Same one-element match as BindOperandHead, used by closure id 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame peroba = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                peroba = peroba.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return peroba;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly one argument and hands its element to ContinueWithMatch with an empty
        /// starting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame peroba = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                return this.ContinueWithMatch(exp.car, peroba, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Wraps the tail list in a SegmentAtom ending at nil, so Rest holds the whole remaining
        /// argument list as one value; iseg is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new SegmentAtom(exp, (Compound)Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// A null result from wfeCheckExpression means the expression has the wrong shape and
        /// yields no match; otherwise the checked value is cast to Compound and split into functor
        /// and arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = WfeHelper.wfeCheckExpression(exp);
            if (exp != null)
            {
                return this.MatchRestArguments((Compound)exp, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Composes the two matching stages: CheckExpression builds Functor and Rest, and each
        /// resulting frame then goes to call with label 0, which adds OriginalStructure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            flowable = this.CheckExpression(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable self = flowable;
            RuleClosure cl = this;
            int lbl = 0;
            // The order exp, env, globals must match the state indexes read in call's label 0
            // branch.
            object[] stat = new object[] { exp, env, globals };
            return self.flatmap(new GenericInternalFunction(cl, lbl, stat));
        }

        /// <summary>
        /// Used by closure id 3 to return the argument as it is, without evaluating it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.XSymbol);
        }

        /// <summary>
        /// Same one-element match as BindOperandHead, used by closure id 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame peroba = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                peroba = peroba.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, exp.car));
                return peroba;
            }
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// A type predicate registered under RAdditiveOpEndingWithConstant. It accepts a functor
    /// expression marked by ParenMarker whose single argument is itself of that same type, so its
    /// match recurses through isType.
    /// </summary>
    [Serializable]
    public class FunctorTypeProperty : Property
    {
        /// <summary>
        /// Registering in the constructor puts the property in env under its type symbol as soon as
        /// it is created.
        /// </summary>
        public FunctorTypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            base.env = e;
            base.globals = g;
            base.type = SymbolCatalog.RAdditiveOpEndingWithConstant;
            base.env.defineVariable(SymbolCatalog.RAdditiveOpEndingWithConstant, this);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A null result rejects the expression; otherwise its cdr, the part after the head, is
            // checked as the argument list.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParenMarker);
            if (exp != null)
            {
                return this.CheckFunctorArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts from an empty frame, so a successful match returns PairFrame.nil with no
        /// bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame peroba = PairFrame.nil;
            return (flowable = this.MatchFunctorExpression(exp, peroba, env, globals));
        }

        /// <summary>
        /// Exactly one argument is allowed, and it must satisfy the same type symbol this property
        /// is registered under; any other count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorArguments(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                if (AMHelper.isType(SymbolCatalog.RAdditiveOpEndingWithConstant, exp.car, env, globals))
                {
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// A second property registered under RAdditiveOpEndingWithConstant. It binds C to the input
    /// and keeps the frame only if the function bound to IsNumber does not answer FALSE.
    /// </summary>
    [Serializable]
    public class ResultFilterProperty : Property
    {
        public ResultFilterProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            base.env = e;
            base.globals = g;
            base.type = SymbolCatalog.RAdditiveOpEndingWithConstant;
            // Defines the same variable as FunctorTypeProperty's constructor.
            base.env.defineVariable(SymbolCatalog.RAdditiveOpEndingWithConstant, this);
        }

        /// <summary>
        /// Calls the function bound to IsNumber on the value of C in the frame-extended
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.CSymbol).crossCons(Compound.nil), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchInput(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CSymbol, exp));
            return cframe;
        }

        /// <summary>
        /// Turns the IsNumber stream into a frame result. Example: a single non-FALSE answer
        /// returns matchresult, a single FALSE returns the empty stream, and a longer stream is
        /// filtered one answer at a time through call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable;
            // BindMatchInput always returns a frame, so this test only matters if matchresult
            // comes from elsewhere.
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            flowable = null;
            flowable = this.ApplyMatchRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
            if (flowable == KStream.theEmptyStream)
            {
                return (flowable = KStream.theEmptyStream);
            }
            // A singleton stream is compared against FALSE directly, without the flatmap
            // continuation.
            if (flowable.isSingletonStream())
            {
                if (flowable != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return (flowable = matchresult);
                }
                return (flowable = KStream.theEmptyStream);
            }
            // The state array holds matchresult at index 0, which call returns for each non-FALSE
            // answer.
            return (flowable = flowable.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult })));
        }

        /// <summary>
        /// Only label 0 is used; for it, each FALSE answer yields no solution and any other answer
        /// yields the saved frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            if (label != 0)
            {
                return flowable;
            }
            if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                return (flowable = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// The frame is built from exp before filtering, so C is bound whenever IsNumber is
        /// consulted.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            flowable = this.FilterMatchResult(this.BindMatchInput(exp, frame, env, globals), env, globals);
            return flowable;
        }
    }

    /// <summary>
    /// A type predicate registered under VbVariantObjectReplacement. It succeeds with an empty
    /// frame when exp is of type VbUserType or of type VbPrimitiveType, and the two results are
    /// combined by interleave.
    /// </summary>
    [Serializable]
    public class TypeProperty : Property
    {
        public TypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
        {
            base.env = e;
            base.globals = g;
            base.type = SymbolCatalog.VbVariantObjectReplacement;
            // Makes this property visible under VbVariantObjectReplacement in env, its own type
            // symbol.
            base.env.defineVariable(SymbolCatalog.VbVariantObjectReplacement, this);
        }

        /// <summary>
        /// Example: an expression that is both a user type and a primitive type yields two frames,
        /// one from each check; one that is neither yields an empty stream from both.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithPromise(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeA = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            flowable = this.CheckTailType(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable self = flowable;
            TypeProperty cl = this;
            int lbl = 0;
            // cframeA holds the original frame for the deferred check; the order must match the
            // indexes read in call's label 0 branch.
            object[] stat = new object[] { exp, cframeA, env, globals };
            // The VbPrimitiveType check is wrapped in a GenericPromise, so interleave runs it
            // through call rather than here.
            return self.interleave(new GenericPromise(cl, lbl, stat));
        }

        /// <summary>
        /// Despite the name, this checks the whole expression against VbUserType and returns the
        /// unchanged frame on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailType(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbUserType, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Checks the whole expression against VbPrimitiveType; it runs through the promise's call
        /// with label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadType(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.VbPrimitiveType, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Label 0 unpacks [exp, cframe, env, globals] for CheckHeadType; any other label returns
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            int num = label;
            if (num == 0)
            {
                flowable = this.CheckHeadType((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            }
            return flowable;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
            flowable = this.MatchWithPromise(exp, cframe, env, globals);
            return flowable;
        }
    }
}
