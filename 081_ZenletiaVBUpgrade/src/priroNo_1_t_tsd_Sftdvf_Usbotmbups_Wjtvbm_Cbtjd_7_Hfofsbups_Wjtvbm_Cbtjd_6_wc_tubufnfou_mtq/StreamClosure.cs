/*
 * Defines StreamClosure, a single closure class in which closureid picks one of eleven
 * pattern-matching rules. apply matches the argument list against a fixed shape, turns a
 * successful match into a Frame of bindings, adjoins that Frame to the captured environment and
 * runs the rule's body. Multi-way matches are segment loops. Each loop binds a growing prefix
 * SegmentAtom, tries the rest, and pairs every success with a GenericPromise that resumes one
 * element later, so alternative splits arrive through interleave. Deferred steps are
 * GenericInternalFunction and GenericPromise objects built with this instance, a numeric label and
 * a state array, and the call method unpacks each label, so labels and state order must stay in
 * step on both sides. Rule 3 is the largest: it defines working variables, installs rules 4 to 10
 * as helper definitions and assembles output from the bound GetProp, SetProp and LetProp values,
 * while the nested PatternMatcher supplies the same machinery to MatchSchArgs.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.exceptions;
    /// <summary>
    /// Each instance is one complete rule. The environment comes from ClosureAtom through
    /// base(env), and apply both matches and evaluates, so the object carries the scope its rule
    /// body runs in.
    /// </summary>
    [Serializable()]
    public class StreamClosure : ClosureAtom
    {
        /// <summary>
        /// Selects which case of apply runs, 0 to 10. getcopy carries it over to the new instance.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Re-entry point for deferred steps. The label says which continuation to run, and state
        /// holds what its creator packed, in that order. arg is the value produced upstream: a
        /// Frame after a match step, or a condition value inside the or-chains of rule 3.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            switch (label)
            {
                // Labels 17 to 22 are links of or-chains. Each receives the previous condition's
                // value and either returns it or evaluates the next condition. Their state holds
                // only the environment and the globals.
                case 22:
                    return  this.ReduceIfTruthy((Sexp) arg, (Environment) state[0], (Globals) state[1]);
                case 21:
                    return  this.ReturnFalseOrArgAlt((Sexp) arg, (Environment) state[0], (Globals) state[1]);
                case 20:
                    return  this.ReduceIfTruthyOrNext((Sexp) arg, (Environment) state[0], (Globals) state[1]);
                case 19:
                    return  this.ReduceIfTruthyThird((Sexp) arg, (Environment) state[0], (Globals) state[1]);
                case 18:
                    return  this.ReturnFalseOrArg((Sexp) arg, (Environment) state[0], (Globals) state[1]);
                case 17:
                    return  this.ReduceSegmentConditional((Sexp) arg, (Environment) state[0], (Globals) state[1]);
                case 16:
                    return  this.ReturnFalseOrArgSegment((Sexp) arg, (Environment) state[0], (Globals) state[1]);
                // Promise labels 15, 10, 9, 7, 5 and 0 resume a segment loop at the cdr of the
                // position stored in state[0]. They reuse the fixed segment start in state[1] and
                // the frame in state[2], which was saved before the prefix was bound, so the loop
                // yields the next possible split.
                case 15:
                    return  this.MatchSegmentLoop((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                // Flatmap labels 14, 12, 8, 3 and 1 receive the Frame from matching one element in
                // arg and continue matching the rest list saved in state[0] against it.
                case 14:
                    return  this.MatchSegmentFrom((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                // Labels 13, 11, 4 and 2 come from apply when exp is CallXOperatorSymbol. The
                // frame's head is adjoined to this closure's environment, and the rule body runs
                // once for each frame. InternalFunction.addjoinresult is a static slot that each
                // of these calls overwrites and reads straight away.
                case 13:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    return  this.MatchSchemeResult(InternalFunction.addjoinresult, (Globals) state[0]);
                case 12:
                    return  this.BindExpressionFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                case 11:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    return  this.ReturnTrue(InternalFunction.addjoinresult, (Globals) state[0]);
                case 10:
                    return  this.MatchSegmentWithEnd((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                case 9:
                    return  this.MatchSegmentStep((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                case 8:
                    return  this.BindTailSegmentFrom((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                case 7:
                    return  this.MatchSegmentRest((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                // Reached after an ArgsMarker form matched the first field. The remaining fields
                // are rebuilt with TRUE at their head, so BindHeadArgument binds ArgsQuery to TRUE
                // and Rest to the fields after the marker.
                case 6:
                    return  this.BindHeadArgument((Compound) new Compound(((Sexp) Globals.TRUE), ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
                case 5:
                    return  this.MatchSegmentCollect((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                case 4:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    return  this.ApplyAssemblyRule(InternalFunction.addjoinresult, (Globals) state[0]);
                case 3:
                    return  this.BindOptionalFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                case 2:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                    return  this.ApplyCharRule(InternalFunction.addjoinresult, (Globals) state[0]);
                case 1:
                    return  this.BindSingleSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                case 0:
                    return  this.MatchCharSegment((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            }

            return null;
        }


        /// <summary>
        /// globals is not kept; the body stores only the id and passes env to the base constructor,
        /// which is why getcopy can pass null for it.
        /// </summary>
        public StreamClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the rule for closureid. A matcher returns KStream.theEmptyStream when nothing
        /// matched, or else a stream of Frames. On a normal call only the head frame is used, so
        /// the first solution wins. When exp is CallXOperatorSymbol, rules 0, 2, 7 and 9 flatmap
        /// their body over every frame instead. Failure handling after the switch is shared by all
        /// rules.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {

            Flowable returnFlowable = null;


            // The checks after the switch tell a failed match from a successful one by reference
            // equality with KStream.theEmptyStream.
            Flowable envadjoinresult = null;

            switch (this.closureid)
            {

                // Rule 10 takes exactly one argument, binds it to X and applies ResArrow to it.
                // ProcessFrameStep maps this rule over the flattened Imps.
                case 10:

                {
                        envadjoinresult = this.BindSingleValue((Compound) args, (Environment) this.env, (Globals) globals);
                        // Every matcher in this class reports failure with the same static
                        // KStream.theEmptyStream object, so a reference test is enough here and in
                        // each case below.
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            // Only the head frame is adjoined, so a matcher with several solutions
                            // contributes just its first one on this path.
                            returnFlowable = this.ApplyBoundSingle((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                        }

                        break;
                    }


                // Rule 9 takes one argument that must be a VbSubDecl form. It binds Fun to the
                // whole form and S to its tail segment, and its body hands TypeSymbol and Fun to
                // MUtils.the_sexecuting.
                case 9:

                {
                        envadjoinresult = this.BindFirstElement((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            // With CallXOperatorSymbol as exp, label 13 runs the body for every
                            // frame; otherwise only the first frame is evaluated.
                            if (!Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
                            {
                                    returnFlowable = this.MatchSchemeResult((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                            }
                            else
                            {
                                    returnFlowable = envadjoinresult.flatmap(new GenericInternalFunction(this, 13, new Object[] {globals}));
                            }
                        }

                        break;
                    }


                // Rule 8 accepts any single argument and yields the empty list. RunSetup defines
                // it together with rule 9 under GetTypeSymbol.
                case 8:

                {
                        envadjoinresult = this.BindSingleElement((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            returnFlowable = this.ReturnNil((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                        }

                        break;
                    }


                // Rule 7 searches its single argument with a PatternMatcher run through
                // MatchSchArgs and yields TRUE on a match. RunSetup defines it together with rule
                // 6 under HasByrefSymbol.
                case 7:

                {
                        envadjoinresult = this.MatchSchArgsEntry((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            if (!Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
                            {
                                    returnFlowable = this.ReturnTrue((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                            }
                            else
                            {
                                    returnFlowable = envadjoinresult.flatmap(new GenericInternalFunction(this, 11, new Object[] {globals}));
                            }
                        }

                        break;
                    }


                // Rule 6 accepts any single argument, binds nothing and yields FALSE.
                case 6:

                {
                        envadjoinresult = this.ReturnEmptyFrame((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            returnFlowable = this.ReturnFalse((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                        }

                        break;
                    }


                // Rule 5 needs two arguments with the second equal to TRUE. It yields the first
                // argument, Prefix, lower-cased by StringDowncase and followed by
                // WellKnownAtoms.UnderscoreString.
                case 5:

                {
                        envadjoinresult = this.BindTwoArguments((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            returnFlowable = this.ApplyMatcherRule((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                        }

                        break;
                    }


                // Rule 4 needs two arguments with the second equal to FALSE and yields Prefix
                // unchanged. Together, rules 4 and 5 form GetPrefix, one rule for each truth
                // value.
                case 4:

                {
                        envadjoinresult = this.BindTwoArgumentsAlt((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            returnFlowable = this.ReturnVariable((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                        }

                        break;
                    }


                // Rule 3 needs exactly eight arguments. It binds them in order to Modifiers,
                // Attributes, Header, Imps, GetProp, SetProp, LetProp and IsIndexer, and RunSetup
                // builds the result in an environment that holds those bindings.
                case 3:

                {
                        envadjoinresult = this.BindEightArguments((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            returnFlowable = this.RunSetup((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                        }

                        break;
                    }


                // Rule 2 needs a VbSubDecl form with at least four fields, followed by exactly one
                // more argument bound to Imps. The body rebuilds the form, passing its name and
                // args through FixPropName and FixInterfacePropArgs.
                case 2:

                {
                        envadjoinresult = this.MatchRestArguments((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            if (!Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
                            {
                                    returnFlowable = this.ApplyAssemblyRule((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                            }
                            else
                            {
                                    returnFlowable = envadjoinresult.flatmap(new GenericInternalFunction(this, 4, new Object[] {globals}));
                            }
                        }

                        break;
                    }


                // Rule 1 needs exactly two arguments and yields the first.
                case 1:

                {
                        envadjoinresult = this.BindTwoSlots((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            returnFlowable = this.ReturnFirstVariable((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                        }

                        break;
                    }

                // Rule 0 takes two strings. The first is split at an underscore into Class and
                // Method characters, and a split is kept only if the second string is Class,
                // DotChar, then Method; the body returns Method as a string. Example: "Ab_Cd" with
                // "Ab.Cd" binds Class to A,b and Method to C,d, so the result is "Cd".
                case 0:

                {
                        envadjoinresult = this.MatchSequenceOuter((Compound) args, (Environment) this.env, (Globals) globals);
                        if (!Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
                        {
                            if (!Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
                            {
                                    returnFlowable = this.ApplyCharRule((Environment) this.env.adjoin(((Frame) envadjoinresult.getHead())), (Globals) globals);
                            }
                            else
                            {
                                    returnFlowable = envadjoinresult.flatmap(new GenericInternalFunction(this, 2, new Object[] {globals}));
                            }
                        }

                        break;
                    }
            }

            // Failure path: a CallX caller gets an empty stream, a symbol expression is handed
            // back unchanged, and any other expression is rejected with OutOfTheLanguageException.
            if (Object.ReferenceEquals(envadjoinresult, KStream.theEmptyStream))
            {
                if (Object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
                {
                    returnFlowable = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    returnFlowable = exp;
                }
                else
                {
                    // Reached only for a failed match whose exp is neither CallXOperatorSymbol nor
                    // a SymbolAtom.
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return returnFlowable;

        }

        /// <summary>
        /// Creates the same rule bound to another environment. The id is the only per-rule state
        /// the constructor keeps, so passing it is enough.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new StreamClosure(closureid, env, null);
        }
        /// <summary>
        /// Matcher that rule 7 hands to MatchSchArgs. It accepts a VbSubDecl form whose tail holds
        /// a SegmentAtom element, which in turn holds a VbArgKeyword form whose first field equals
        /// TRUE. Around that find it binds Info, Params1, ParamInfo, Params2 and Rest. Its call
        /// method mirrors the outer one with its own labels 0 to 3.
        /// </summary>
        [Serializable()]
        public class PatternMatcher : SchMatcherFunc
        {

            private Environment env = null;

            public PatternMatcher(Environment e)
            {
                env = e;
            }

            /// <summary>
            /// Labels 3 and 1 resume the two segment loops one element later. Labels 2 and 0 finish
            /// a step by binding the remaining list.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                switch (label)
                {
                    case 3:
                        return this.MatchSegmentStart((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    case 2:
                        return this.MatchSegmentBind((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    case 1:
                        return this.MatchSegmentCollect((Compound) ((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    case 0:
                        return this.BindSegmentTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                }

                return null;
            }

            /// <summary>
            /// Override used through SchMatcherFunc; it forwards to MatchEntry with the caller's
            /// frame and environment.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchEntry((Sexp) exp, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            /// <summary>
            /// Only VbSubDecl forms are examined. A null from wfeFunctorCheckExpression is treated
            /// as no match, and the search starts on the form's tail.
            /// </summary>
            public Flowable MatchEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDeclSymbol)) != null)
                {
                    return this.MatchSequenceEntry((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
                }

                return KStream.theEmptyStream;

            }

            public Flowable MatchSequenceEntry(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.MatchSegmentStart(exp, exp, cframe, env, globals);
            }



            /// <summary>
            /// Scans the tail for a SegmentAtom element that holds the flagged VbArgKeyword form.
            /// seg starts empty, with start and end both at exp, and is bound to Info before the
            /// loop. At the first matching element, its result is interleaved with a label 3
            /// promise, so later elements are tried only when more solutions are asked for.
            /// </summary>
            public Flowable MatchSegmentStart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {

                // The frame from before Info is bound. It is saved so that a resumed search can
                // bind a fresh segment instead of stacking a second Info binding.
                Frame core_f = cframe;

                Flowable core_f2 = null;

                SegmentAtom seg = new SegmentAtom(iseg, exp);

                cframe = (Frame) cframe.addBinding(new Binding(SymbolRegistry.InfoSymbol, ((Flowable) seg)));

                while (!Object.ReferenceEquals(exp, Compound.nil))
                {

                    if (!Object.ReferenceEquals((core_f2 = this.MatchSequenceStep((Compound) exp, (Frame) cframe, (Environment) env, (Globals) globals)), KStream.theEmptyStream))
                    {

                        // The promise stores the position that matched, not its cdr. Label 3 takes
                        // the cdr itself when it resumes.
                        return core_f2.interleave(new GenericPromise(this, 3, new Object[] {exp, iseg, core_f, env, globals}));

                    }
                    else
                    {


                        // The end moves after exp advances. Because the frame holds this same
                        // SegmentAtom object, Info then covers exactly the elements already
                        // skipped; after skipping two elements, Info spans those two.
                        exp = exp.cdr;

                        seg.setEnd(exp);

                    }
                }

                // By now exp is nil, and MatchSequenceStep returns the empty stream for nil, so an
                // exhausted tail ends with no match.
                return this.MatchSequenceStep(exp, cframe, env, globals);
            }


            /// <summary>
            /// Matches one element as a SegmentAtom. Through label 2, it then binds Rest to
            /// everything after that element.
            /// </summary>
            public Flowable MatchSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                if (!Object.ReferenceEquals(exp, Compound.nil))
                {
                    return this.MatchSegmentValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[] {exp.cdr, env, globals}));

                }

                return KStream.theEmptyStream;
            }


            public Flowable MatchSegmentBind(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindSegmentFrame(exp, exp, cframe, env, globals);
            }

            public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {

                // Rest runs from exp to the end of the list and is empty when the matched element
                // was last.
                return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

            }


            /// <summary>
            /// Only SegmentAtom elements are searched, and their segmentValue is walked as a list
            /// of items.
            /// </summary>
            public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                if (exp is SegmentAtom)
                {
                    return this.MatchSegmentElements((Compound) ((Sexp) ((SegmentAtom) exp)).segmentValue(), (Frame) cframe, (Environment) env, (Globals) globals);
                }

                return KStream.theEmptyStream;
            }

            public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                return this.MatchSegmentCollect(exp, exp, cframe, env, globals);
            }


            /// <summary>
            /// Same growing-prefix loop as MatchSegmentStart, one level down. Params1 covers the
            /// items before the VbArgKeyword form that matched, the label 1 promise tries later
            /// positions, and Params2 receives the items after the match.
            /// </summary>
            public Flowable MatchSegmentCollect(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {

                Frame core_f2 = cframe;

                Flowable core_f3 = null;

                SegmentAtom seg = new SegmentAtom(iseg, exp);

                cframe = (Frame) cframe.addBinding(new Binding(SymbolRegistry.Params1Symbol, ((Flowable) seg)));

                while (!Object.ReferenceEquals(exp, Compound.nil))
                {

                    if (!Object.ReferenceEquals((core_f3 = this.MatchElementSegment((Compound) exp, (Frame) cframe, (Environment) env, (Globals) globals)), KStream.theEmptyStream))
                    {

                        // The saved frame core_f2 lacks the Params1 binding, so a resumed search
                        // binds a new Params1 span.
                        return core_f3.interleave(new GenericPromise(this, 1, new Object[] {exp, iseg, core_f2, env, globals}));

                    }
                    else
                    {


                        exp = exp.cdr;

                        seg.setEnd(exp);

                    }
                }

                return this.MatchElementSegment(exp, cframe, env, globals);
            }


            public Flowable MatchElementSegment(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                if (!Object.ReferenceEquals(exp, Compound.nil))
                {
                    return this.MatchFunctorSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));

                }

                return KStream.theEmptyStream;
            }


            public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return this.BindSegmentTailFrame(exp, exp, cframe, env, globals);
            }

            public Flowable BindSegmentTailFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {

                return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Params2Symbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

            }


            /// <summary>
            /// Requires a VbArgKeyword form, and MatchFunctorSegmentTail then checks its first
            /// field.
            /// </summary>
            public Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
            {

                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArgKeywordSymbol)) != null)
                {
                    return this.MatchFunctorSegmentTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
                }

                return KStream.theEmptyStream;

            }

            /// <summary>
            /// Example: a form whose fields are TRUE, a, b passes, and ParamInfo becomes the
            /// segment a, b. A form whose first field is FALSE, or that has no fields, gives the
            /// empty stream.
            /// </summary>
            public Flowable MatchFunctorSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {

                if (!Object.ReferenceEquals(exp, Compound.nil) && (exp.car).equalp(((Sexp) Globals.TRUE)))
                {
                    exp = exp.cdr;
                }
                else
                {
                    return KStream.theEmptyStream;
                }

                return this.BindTrueSegment(exp, exp, cframe, env, globals);
            }


            public Flowable BindTrueSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {

                // ParamInfo covers the fields after the TRUE flag, possibly none.
                return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.ParamInfoSymbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

            }

        }

        /// <summary>
        /// Length() must be exactly 8, so seven or nine arguments give the empty stream. Each car
        /// is bound in turn and exp advances by one, so each binding matches the argument in the
        /// same position.
        /// </summary>
        public Flowable BindEightArguments(Compound exp, Environment env, Globals globals)
        {

            // Bindings build up on the frame that each addBinding returns, starting from
            // PairFrame.nil.
            Frame core_f2 = PairFrame.nil;

            if (exp.Length() == 8)
            {
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.AttributesSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.HeaderSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.ImpsSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.GetPropSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.SetPropSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.LetPropSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.IsIndexerSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                return core_f2;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Runs rule 3's setup. The order matters because later steps read variables defined
        /// earlier, and forceAllSolutions runs each step before the next one. PropEwis is defined
        /// before NewHeader because computing NewHeader may overwrite it. PreStats and NewHeader
        /// exist before SetPropCode because that computation reads both and may extend PreStats.
        /// IsToActivex is FALSE unless StringQuery accepts Imps; in that case
        /// IsCompleteNameFromActivex decides from GetLeftSide of Imps.
        /// </summary>
        public Flowable RunSetup(Environment env, Globals globals)
        {

            ((Sexp) env.defineVariable(SymbolRegistry.GetPrefixSymbol, (Flowable) new StreamClosure(4, env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.GetPrefixSymbol, (Flowable) new StreamClosure(5, env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.PropEwisSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.NewHeaderSymbol, this.BindVariableValue(env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.AccessModifierSymbol, this.ApplyVariableRules(env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.PreStatsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.SetPropCodeSymbol, this.RunConditionalSetup(env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.HasByrefSymbol, (Flowable) new StreamClosure(6, env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.HasByrefSymbol, (Flowable) new StreamClosure(7, env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.GetTypeSymbol, (Flowable) new StreamClosure(8, env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.GetTypeSymbol, (Flowable) new StreamClosure(9, env, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.IsToActivexSymbol, (env.lookupVariable(SymbolRegistry.StringQuerySymbol).apply(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil), null, globals).getHead() == ((Sexp) Globals.FALSE) ? (Flowable) Globals.FALSE : env.lookupVariable(SymbolRegistry.IsCompleteNameFromActivexSymbol).apply(env.lookupVariable(SymbolRegistry.GetLeftSideSymbol).apply(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)))).forceAllSolutions();

            // The outcome has three branches: an empty Seq when AccessModifier equals the
            // EmptyArrow result, RunMatcherPhase when the byref check comes out true, and
            // ProcessFrameStep otherwise.
            Flowable result;

            // AccessModifier equals EmptyArrow() only when ApplyVariableRules found GetProp,
            // SetProp and LetProp all equal to Nop().
            if (env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply(env.lookupVariable(SymbolRegistry.AccessModifierSymbol).crossCons(env.lookupVariable(SymbolRegistry.EmptyArrowSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != ((Sexp) Globals.FALSE))
            {
                result = env.lookupVariable(SymbolRegistry.SeqSymbol).apply(Compound.nil, null, globals);
            }
            else
            {
                Flowable byrefCheck;

                // The byref check runs only when GenerateCsharp is set and IsIndexer is FALSE; in
                // every other case it is FALSE.
                if (env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol).getHead() != ((Sexp) Globals.FALSE))
                {
                    // notIndexer inverts IsIndexer into TRUE or FALSE.
                    Flowable notIndexer = env.lookupVariable(SymbolRegistry.IsIndexerSymbol).getHead() != ((Sexp) Globals.FALSE) ? (Flowable) Globals.FALSE : Globals.TRUE;

                    if (notIndexer.getHead() != ((Sexp) Globals.FALSE))
                    {
                        // Or-chain: PropWithSeveralArgs over the three bodies is tried first,
                        // then, if IsToActivex is set, HasByref on GetProp, on SetProp and on
                        // LetProp. Labels 22, 20, 19, 18 and 21 each pass on the first value that
                        // is not FALSE, so the chain stops at the first test that holds.
                        byrefCheck = env.lookupVariable(SymbolRegistry.PropWithSeveralArgsSymbol).apply(env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 22, new Object[] {env, globals}));
                    }
                    else
                    {
                        byrefCheck = Globals.FALSE;
                    }
                }
                else
                {
                    byrefCheck = Globals.FALSE;
                }

                // A true check leads to RunMatcherPhase, and FALSE leads to ProcessFrameStep.
                result = byrefCheck.getHead() == ((Sexp) Globals.FALSE) ? this.ProcessFrameStep(env, globals) : this.RunMatcherPhase(env, globals);
            }

            return result;
        }

        /// <summary>
        /// First link of the byref chain. A symbolic value means the condition did not reduce to a
        /// constant and raises UnknownErrorException. FALSE moves on to the IsToActivex branch,
        /// whose result label 21 normalises. Any other constant is returned as the chain's value.
        /// </summary>
        public Flowable ReduceIfTruthy(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {

                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (Object.ReferenceEquals(arg, ((Sexp) Globals.FALSE)))
            {

                return (env.lookupVariable(SymbolRegistry.IsToActivexSymbol).getHead() != ((Sexp) Globals.FALSE) ? env.lookupVariable(SymbolRegistry.HasByrefSymbol).apply((env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 20, new Object[] {env, globals})) : (Flowable) Globals.FALSE).flatmap(new GenericInternalFunction(this, 21, new Object[] {env, globals}));
            }

            return arg;
        }

        /// <summary>
        /// Final normaliser of the IsToActivex branch: after the same symbolic check, it returns
        /// FALSE or the true constant it received.
        /// </summary>
        public Flowable ReturnFalseOrArgAlt(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {

                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (Object.ReferenceEquals(arg, ((Sexp) Globals.FALSE)))
            {

                return Globals.FALSE;
            }

            return arg;
        }

        /// <summary>
        /// Tries HasByref on SetProp when the GetProp test gave FALSE, continuing with label 19.
        /// </summary>
        public Flowable ReduceIfTruthyOrNext(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {

                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (Object.ReferenceEquals(arg, ((Sexp) Globals.FALSE)))
            {

                return env.lookupVariable(SymbolRegistry.HasByrefSymbol).apply((env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 19, new Object[] {env, globals}));
            }

            return arg;
        }

        /// <summary>
        /// Tries HasByref on LetProp when the SetProp test gave FALSE, continuing with label 18.
        /// </summary>
        public Flowable ReduceIfTruthyThird(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {

                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (Object.ReferenceEquals(arg, ((Sexp) Globals.FALSE)))
            {

                return env.lookupVariable(SymbolRegistry.HasByrefSymbol).apply((env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 18, new Object[] {env, globals}));
            }

            return arg;
        }

        /// <summary>
        /// End of the HasByref chain: FALSE stays FALSE, and any other constant passes through.
        /// </summary>
        public Flowable ReturnFalseOrArg(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {

                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (Object.ReferenceEquals(arg, ((Sexp) Globals.FALSE)))
            {

                return Globals.FALSE;
            }

            return arg;
        }

        /// <summary>
        /// Ending of rule 3 for when the byref check holds. In order, it records a property
        /// mapping, rewrites GetProp with ReplaceExitPropWithExitFunc, defines LetPrefix, prefixes
        /// the three bodies through AddPrefixToPropertyName, and trims SetProp and LetProp with
        /// AdvanceCounters unless IsToActivex is set. The result is a Seq of the three bodies, each
        /// passed through ResArrow.
        /// </summary>
        public Flowable RunMatcherPhase(Environment env, Globals globals)
        {

            // AddGetSetPropertyMapping is taken from ReflectionHelperRenamingsTable through
            // MUtils.the_sexecuting. It is applied to three arguments: ProjectName, DotSeparator
            // and CurrentModuleName joined by StringAppend; NewHeader's NameSymbol value; and
            // FALSE.
            MUtils.the_sexecuting(SymbolRegistry.AddGetSetPropertyMappingSymbol, env.lookupVariable(SymbolRegistry.ReflectionHelperRenamingsTableSymbol)).apply(((env.lookupVariable(SymbolRegistry.StringAppendSymbol)).apply((env.lookupVariable(SymbolRegistry.ProjectNameSymbol).crossCons(((Sexp) WellKnownAtoms.DotSeparator).crossCons(env.lookupVariable(SymbolRegistry.CurrentModuleNameSymbol).crossCons(Compound.nil)))), null, globals)).crossCons(MUtils.the_sexecuting(SymbolRegistry.NameSymbol, env.lookupVariable(SymbolRegistry.NewHeaderSymbol)).crossCons(((Sexp) Globals.FALSE).crossCons(Compound.nil))), null, globals).forceAllSolutions();

            // GetType is the pair of rules 8 and 9. For a VbSubDecl body it yields the_sexecuting
            // of TypeSymbol on that body, and otherwise the empty list. That value and the old
            // GetProp go to ReplaceExitPropWithExitFunc.
            env.setVariable(SymbolRegistry.GetPropSymbol, env.lookupVariable(SymbolRegistry.ReplaceExitPropWithExitFuncSymbol).apply((env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetTypeSymbol).apply((env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.LetPrefixSymbol, (env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply((env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.NopKeywordSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).getHead() != ((Sexp) Globals.FALSE) ? (Flowable) WellKnownAtoms.SetPrefix : WellKnownAtoms.LetPrefix))).forceAllSolutions();

            // The LetPrefix definition just above picks the SetPrefix atom when SetProp equals
            // Nop() and the LetPrefix atom otherwise. Each prefix goes through GetPrefix with
            // IsToActivex: FALSE keeps it as it is, and TRUE lower-cases it and appends
            // UnderscoreString.
            env.setVariable(SymbolRegistry.GetPropSymbol, env.lookupVariable(SymbolRegistry.AddPrefixToPropertyNameSymbol).apply((env.lookupVariable(SymbolRegistry.IsToActivexSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetPrefixSymbol).apply(((Sexp) WellKnownAtoms.GetPrefix).crossCons(env.lookupVariable(SymbolRegistry.IsToActivexSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();

            env.setVariable(SymbolRegistry.SetPropSymbol, env.lookupVariable(SymbolRegistry.AddPrefixToPropertyNameSymbol).apply((env.lookupVariable(SymbolRegistry.IsToActivexSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetPrefixSymbol).apply(((Sexp) WellKnownAtoms.SetPrefix).crossCons(env.lookupVariable(SymbolRegistry.IsToActivexSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();

            // This update reads the LetPrefix variable rather than an atom, so it must follow that
            // definition. When SetProp is Nop(), LetProp receives the SetPrefix atom.
            env.setVariable(SymbolRegistry.LetPropSymbol, env.lookupVariable(SymbolRegistry.AddPrefixToPropertyNameSymbol).apply((env.lookupVariable(SymbolRegistry.IsToActivexSymbol).crossCons(env.lookupVariable(SymbolRegistry.GetPrefixSymbol).apply(env.lookupVariable(SymbolRegistry.LetPrefixSymbol).crossCons(env.lookupVariable(SymbolRegistry.IsToActivexSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();

            // notActivex is TRUE exactly when IsToActivex is FALSE. In that case the next
            // statement runs AdvanceCounters; otherwise it forces TRUE, which does nothing.
            Flowable notActivex = env.lookupVariable(SymbolRegistry.IsToActivexSymbol).getHead() != ((Sexp) Globals.FALSE) ? (Flowable) Globals.FALSE : Globals.TRUE;

            (notActivex.getHead() == ((Sexp) Globals.FALSE) ? (Flowable) Globals.TRUE : this.AdvanceCounters(env, globals)).forceAllSolutions();

            // The three ResArrow results are joined with crossAppend in get, set, let order and
            // handed to Seq.
            return env.lookupVariable(SymbolRegistry.SeqSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(Compound.nil), null, globals).crossAppend(((Flowable) Compound.nil)))), null, globals);
        }


        /// <summary>
        /// Replaces SetProp and LetProp with RemoveByrefLastParam of their current values. The
        /// first update is forced here; the second is returned and forced by the caller.
        /// </summary>
        public Flowable AdvanceCounters(Environment env, Globals globals)
        {

            env.setVariable(SymbolRegistry.SetPropSymbol, env.lookupVariable(SymbolRegistry.RemoveByrefLastParamSymbol).apply((env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();

            return env.setVariable(SymbolRegistry.LetPropSymbol, env.lookupVariable(SymbolRegistry.RemoveByrefLastParamSymbol).apply((env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(Compound.nil)), null, globals));
        }

        /// <summary>
        /// Main ending of rule 3. Without GenerateCsharp, SetupCounters passes NewHeader and the
        /// bodies through FixProp; with it, GetProp gets AddExitPropType. PropCode is Property
        /// over, in order: Attributes; Modifiers, minus one bare VbDefaultPropKeyword form when
        /// args are empty or IsIndexer holds; AccessModifier; the header from ModifyPropHeader; an
        /// ImplementsMarker over Imps when it is not empty; ModifyGetProp's getter; and
        /// SetPropCode.
        /// </summary>
        public Flowable ProcessFrameStep(Environment env, Globals globals)
        {

            (env.lookupVariable(SymbolRegistry.GenerateCsharpSymbol).getHead() == ((Sexp) Globals.FALSE) ? this.SetupCounters(env, globals) : env.setVariable(SymbolRegistry.GetPropSymbol, (env.lookupVariable(SymbolRegistry.AddExitPropTypeSymbol)).apply((env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(((env.lookupVariable(SymbolRegistry.GetTypeSymbol)).apply((env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil))), null, globals))).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.PropCodeSymbol, env.lookupVariable(SymbolRegistry.PropertySymbol).apply(
                env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.AttributesSymbol).crossCons(Compound.nil), null, globals)
                .crossAppend(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply((env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.ArgsSymbol, env.lookupVariable(SymbolRegistry.NewHeaderSymbol)).crossCons(Compound.nil), null, globals).flatmap(new GenericInternalFunction(this, 17, new Object[] {env, globals})).getHead() == ((Sexp) Globals.FALSE) ? env.lookupVariable(SymbolRegistry.ModifiersSymbol) : this.ResolveSegmentBindings(env, globals)).crossCons(Compound.nil), null, globals)
                .crossAppend(env.lookupVariable(SymbolRegistry.AccessModifierSymbol)
                .crossAppend(env.lookupVariable(SymbolRegistry.ModifyPropHeaderSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.NewHeaderSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IsIndexerSymbol).crossCons(Compound.nil)), null, globals)
                .crossAppend((env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil), null, globals).getHead() == ((Sexp) Globals.FALSE) ? env.lookupVariable(SymbolRegistry.ImplementsMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new StreamClosure(10, env, globals).crossCons(env.lookupVariable(SymbolRegistry.SegmentFlattenSymbol).apply(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals) : env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals))
                .crossAppend(env.lookupVariable(SymbolRegistry.ModifyGetPropSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)
                .crossAppend(env.lookupVariable(SymbolRegistry.SetPropCodeSymbol).crossAppend(Compound.nil))))))), null, globals))).forceAllSolutions();

            // hasNoPreStats is TRUE when PreStats is not empty. In that case PropCode becomes a
            // Seq of the PreStats items followed by the previous PropCode.
            Flowable hasNoPreStats = env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply((env.lookupVariable(SymbolRegistry.PreStatsSymbol).crossCons(Compound.nil)), null, globals).getHead() != ((Sexp) Globals.FALSE) ? (Flowable) Globals.FALSE : Globals.TRUE;

            (hasNoPreStats.getHead() == ((Sexp) Globals.FALSE) ? (Flowable) Globals.TRUE : env.setVariable(SymbolRegistry.PropCodeSymbol, env.lookupVariable(SymbolRegistry.SeqSymbol).apply((env.lookupVariable(SymbolRegistry.PreStatsSymbol).crossAppend(env.lookupVariable(SymbolRegistry.PropCodeSymbol).crossCons(Compound.nil))), null, globals))).forceAllSolutions();

            // This flag is TRUE when PropEwis is not empty. The result is then a Seq of
            // ResArrow(PropEwis) followed by PropCode, and otherwise PropCode alone.
            Flowable hasNoPropEwis = env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply((env.lookupVariable(SymbolRegistry.PropEwisSymbol).crossCons(Compound.nil)), null, globals).getHead() != ((Sexp) Globals.FALSE) ? (Flowable) Globals.FALSE : Globals.TRUE;

            return hasNoPropEwis.getHead() == ((Sexp) Globals.FALSE) ? env.lookupVariable(SymbolRegistry.PropCodeSymbol) : env.lookupVariable(SymbolRegistry.SeqSymbol).apply(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(env.lookupVariable(SymbolRegistry.PropEwisSymbol).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolRegistry.PropCodeSymbol).crossCons(Compound.nil)), null, globals);
        }


        /// <summary>
        /// Exactly one argument: the list is not nil and its cdr is nil. Zero arguments or two
        /// arguments give the empty stream.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) exp.car))));
                return core_f2;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of rule 10, which applies ResArrow to X.
        /// </summary>
        public Flowable ApplyBoundSingle(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply((env.lookupVariable(SymbolRegistry.XSymbol).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// First link of the modifiers test. It holds when the args list is empty; on FALSE, label
        /// 16 tries IsIndexer.
        /// </summary>
        public Flowable ReduceSegmentConditional(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {

                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (Object.ReferenceEquals(arg, ((Sexp) Globals.FALSE)))
            {

                return env.lookupVariable(SymbolRegistry.IsIndexerSymbol).flatmap(new GenericInternalFunction(this, 16, new Object[] {env, globals}));
            }

            return arg;
        }

        /// <summary>
        /// Ends that or: FALSE stays FALSE, and any other constant passes through.
        /// </summary>
        public Flowable ReturnFalseOrArgSegment(Sexp arg, Environment env, Globals globals)
        {

            if (arg.symbolicP())
            {

                throw new UnknownErrorException("Condition not reducible to constant");
            }

            if (Object.ReferenceEquals(arg, ((Sexp) Globals.FALSE)))
            {

                return Globals.FALSE;
            }

            return arg;
        }

        /// <summary>
        /// Removes a bare VbDefaultPropKeyword form from Modifiers when Modifiers is a SegmentAtom
        /// that holds one. S1 covers the items before the form, S2 the items after it, and Segment
        /// rebuilds S1 followed by S2. Only the first solution is used, so only the earliest such
        /// form is removed. Example: items a, K, b, where K is that form, give the segment a, b.
        /// </summary>
        public Flowable ResolveSegmentBindings(Environment env, Globals globals)
        {

            // Only the head of Modifiers is examined.
            Sexp core_s = env.lookupVariable(SymbolRegistry.ModifiersSymbol).getHead();

            Flowable core_f2 = null;

            Frame core_f = PairFrame.nil;

            if (!Object.ReferenceEquals((core_f2 = this.TryBindSegment(core_s, core_f, env, globals)), KStream.theEmptyStream))
            {
                // S1 and S2 come from the first solution only; crossAppend joins them.
                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.S1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.S2Symbol).crossAppend(Compound.nil)), null, globals);
            }

            // No match: Modifiers is returned unchanged.
            core_f2 = PairFrame.nil;
            env = env.adjoin(((Frame) core_f2.getHead()));
            return env.lookupVariable(SymbolRegistry.ModifiersSymbol);
        }

        /// <summary>
        /// Modifiers that are not a SegmentAtom cannot match.
        /// </summary>
        public Flowable TryBindSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp is SegmentAtom)
            {
                return this.BindSegmentCompound((Compound) ((Sexp) ((SegmentAtom) exp)).segmentValue(), (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Growing-prefix search. seg starts empty and is bound to S1, and each failed position
        /// advances exp and moves seg's end, so S1 always covers the items passed over. On a hit,
        /// the result is interleaved with a label 15 promise that restarts one item later from
        /// core_f. Trace for a, K, b: a fails and the end moves past a; K matches, with S1 = a.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame core_f = cframe;

            Flowable core_f2 = null;

            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = (Frame) cframe.addBinding(new Binding(SymbolRegistry.S1Symbol, ((Flowable) seg)));

            while (!Object.ReferenceEquals(exp, Compound.nil))
            {

                if (!Object.ReferenceEquals((core_f2 = this.MatchSequenceStep((Compound) exp, (Frame) cframe, (Environment) env, (Globals) globals)), KStream.theEmptyStream))
                {

                    return core_f2.interleave(new GenericPromise(this, 15, new Object[] {exp, iseg, core_f, env, globals}));

                }
                else
                {


                    exp = exp.cdr;

                    seg.setEnd(exp);

                }
            }

            // With exp at nil, MatchSequenceStep yields the empty stream, so an exhausted list
            // ends without a match.
            return this.MatchSequenceStep(exp, cframe, env, globals);
        }


        /// <summary>
        /// Matches one item as a bare VbDefaultPropKeyword form. Label 14 then binds S2 to the
        /// items after it.
        /// </summary>
        public Flowable MatchSequenceStep(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                return this.MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[] {exp.cdr, env, globals}));

            }

            return KStream.theEmptyStream;
        }


        public Flowable MatchSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentFromAlt(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSegmentFromAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            // S2 runs from exp to the end of the list and is empty when the form was last.
            return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.S2Symbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

        }


        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbDefaultPropKeywordSymbol)) != null)
            {
                return this.ReturnFrameIfEmpty((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }



        /// <summary>
        /// The form must carry no fields; any field at all makes it fail.
        /// </summary>
        public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (Object.ReferenceEquals(exp, Compound.nil))
            {

                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Passes NewHeader, GetProp, SetProp and LetProp through FixProp, each together with Imps,
        /// and stores the results back. The last update is returned so that the caller's
        /// forceAllSolutions runs it.
        /// </summary>
        public Flowable SetupCounters(Environment env, Globals globals)
        {

            env.setVariable(SymbolRegistry.NewHeaderSymbol, env.lookupVariable(SymbolRegistry.FixPropSymbol).apply((env.lookupVariable(SymbolRegistry.NewHeaderSymbol).crossCons(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil))), null, globals)).forceAllSolutions();

            env.setVariable(SymbolRegistry.GetPropSymbol, env.lookupVariable(SymbolRegistry.FixPropSymbol).apply((env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil))), null, globals)).forceAllSolutions();

            env.setVariable(SymbolRegistry.SetPropSymbol, env.lookupVariable(SymbolRegistry.FixPropSymbol).apply((env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil))), null, globals)).forceAllSolutions();

            return env.setVariable(SymbolRegistry.LetPropSymbol, env.lookupVariable(SymbolRegistry.FixPropSymbol).apply((env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil))), null, globals));
        }


        /// <summary>
        /// Accepts a single argument only. The match is delegated to MatchExpressionHead so that
        /// Fun can capture the argument with its head still in place.
        /// </summary>
        public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return this.MatchExpressionHead(exp.car, core_f2, env, globals);
            }

            return KStream.theEmptyStream;
        }


        /// <summary>
        /// MatchFunctorCall reassigns only its own parameter, so exp here is still the full form
        /// that label 12 binds to Fun.
        /// </summary>
        public Flowable MatchExpressionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            Flowable core_f2 = null;

            core_f2 = this.MatchFunctorCall(exp, cframe, env, globals);

            return core_f2.flatmap(new GenericInternalFunction(this, 12, new Object[] {exp, env, globals}));
        }


        public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {


            // Fun holds the complete argument, including its VbSubDecl head.
            cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.FunSymbol, ((Flowable) exp))));

            return cframe;
        }

        public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDeclSymbol)) != null)
            {
                return this.MatchCallTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;

        }

        public Flowable MatchCallTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindCallSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.SSymbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

        }

        /// <summary>
        /// Body of rule 9 and of label 13: passes TypeSymbol and the bound Fun form to
        /// MUtils.the_sexecuting.
        /// </summary>
        public Flowable MatchSchemeResult(Environment env, Globals globals)
        {

            return MUtils.the_sexecuting(SymbolRegistry.TypeSymbol, env.lookupVariable(SymbolRegistry.FunSymbol));
        }

        public Flowable BindSingleElement(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) exp.car))));
                return core_f2;
            }

            return KStream.theEmptyStream;
        }

        public Flowable ReturnNil(Environment env, Globals globals)
        {

            return Compound.nil;
        }

        /// <summary>
        /// Runs MatchSchArgs with a one-element matcher list holding a new PatternMatcher, on the
        /// single argument and an empty frame. The matches are then flatmapped through a
        /// SchMatcherInternalFunction built with SchSymbol, another such list and the same
        /// argument.
        /// </summary>
        public Flowable MatchSchArgsEntry(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return new MatchSchArgs().apply(new SchMatcherFuncList(new StreamClosure.PatternMatcher(env), (SchMatcherFuncList) null), exp.car, core_f2, env, globals).flatmap(new SchMatcherInternalFunction(SymbolRegistry.SchSymbol, new SchMatcherFuncList(new StreamClosure.PatternMatcher(env), (SchMatcherFuncList) null), exp.car, env));
            }

            return KStream.theEmptyStream;
        }


        public Flowable ReturnTrue(Environment env, Globals globals)
        {

            return Globals.TRUE;
        }

        /// <summary>
        /// Matches any single argument without binding anything, which is all rule 6 needs.
        /// </summary>
        public Flowable ReturnEmptyFrame(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return core_f2;
            }

            return KStream.theEmptyStream;
        }

        public Flowable ReturnFalse(Environment env, Globals globals)
        {

            return Globals.FALSE;
        }

        /// <summary>
        /// Computes SetPropCode. The IsSetAndLetHaveImplementation flag is set to TRUE only when
        /// neither SetProp nor LetProp equals Nop(), and it is reset to FALSE once InitialSetProp
        /// exists. ModifySetProp therefore runs with the flag TRUE in that case. InitialSetProp is
        /// ModifySetProp over the ResArrow results of SetProp and LetProp, and RunConditionalTail
        /// then reshapes it.
        /// </summary>
        public Flowable RunConditionalSetup(Environment env, Globals globals)
        {

            // setPropMissing is TRUE when SetProp does not equal Nop().
            Flowable setPropMissing = env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply((env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.NopKeywordSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).getHead() != ((Sexp) Globals.FALSE) ? (Flowable) Globals.FALSE : Globals.TRUE;

            Flowable bothImplemented;

            // LetProp is compared only when the SetProp test passed; otherwise bothImplemented is
            // FALSE without that comparison.
            if (setPropMissing.getHead() != ((Sexp) Globals.FALSE))
            {
                bothImplemented = env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply((env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.NopKeywordSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).getHead() != ((Sexp) Globals.FALSE) ? (Flowable) Globals.FALSE : Globals.TRUE;
            }
            else
            {
                bothImplemented = Globals.FALSE;
            }

            (bothImplemented.getHead() == ((Sexp) Globals.FALSE) ? (Flowable) Globals.TRUE : env.setVariable(SymbolRegistry.IsSetAndLetHaveImplementationSymbol, (Flowable) Globals.TRUE)).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.InitialSetPropSymbol, env.lookupVariable(SymbolRegistry.ModifySetPropSymbol).apply((env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply((env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply((env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals))).forceAllSolutions();

            // Reset to FALSE, so the flag always reads FALSE once this method returns.
            env.setVariable(SymbolRegistry.IsSetAndLetHaveImplementationSymbol, (Flowable) Globals.FALSE).forceAllSolutions();

            return this.RunConditionalTail(env, globals);
        }

        /// <summary>
        /// InitialSetProp's head is matched in two ways. A SegmentAtom ending in a
        /// SetPropertyMarker form binds PreStatsSet to the items before that form, and
        /// DefineResultVariables builds the code. An empty SegmentAtom gives an empty Segment.
        /// Anything else, including a SegmentAtom whose last item is some other form, throws
        /// OutOfTheLanguageException with MatchCaseMarker.
        /// </summary>
        public Flowable RunConditionalTail(Environment env, Globals globals)
        {

            Sexp core_s = env.lookupVariable(SymbolRegistry.InitialSetPropSymbol).getHead();

            Flowable core_f2 = null;

            Frame core_f = PairFrame.nil;

            if (!Object.ReferenceEquals((core_f2 = this.TryBindSegmentValue(core_s, core_f, env, globals)), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) core_f2.getHead()));
                return this.DefineResultVariables(env, globals);
            }

            // The PairFrame.nil here lets an empty InitialSetProp segment match without binding
            // anything.
            if (!Object.ReferenceEquals((core_f2 = this.ReturnFrameIfNoSegment(core_s, PairFrame.nil, env, globals)), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals);
            }

            throw new OutOfTheLanguageException(WellKnownAtoms.MatchCaseMarker);
        }


        /// <summary>
        /// Accepts only an empty SegmentAtom and leaves the frame unchanged.
        /// </summary>
        public Flowable ReturnFrameIfNoSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if (!(expr is SegmentAtom && ((SegmentAtom) expr).isEmpty()))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }


        /// <summary>
        /// Puts PreStatsSet in front of PreStats, defines LastArgName, and returns a one-element
        /// Segment. That element is a SetPropertyMarker form whose first field is an ArgsMarker
        /// form over Variable(Byval(), Var(LastArgName), ResArrow of NewHeader's TypeSymbol value);
        /// its remaining fields are Rest. LastArgName comes from GenerateCaseSensitiveValueString
        /// when ArgsQuery is FALSE, and otherwise from ResolveOptionalBinding.
        /// </summary>
        public Flowable DefineResultVariables(Environment env, Globals globals)
        {

            // PreStatsSet, the items that came before the marker form, goes ahead of the PreStats
            // collected so far.
            env.setVariable(SymbolRegistry.PreStatsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.PreStatsSetSymbol).crossAppend(env.lookupVariable(SymbolRegistry.PreStatsSymbol).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();

            ((Sexp) env.defineVariable(SymbolRegistry.LastArgNameSymbol, (env.lookupVariable(SymbolRegistry.ArgsQuerySymbol).getHead() == ((Sexp) Globals.FALSE) ? env.lookupVariable(SymbolRegistry.GenerateCaseSensitiveValueStringSymbol).apply(Compound.nil, null, globals) : this.ResolveOptionalBinding(env, globals)))).forceAllSolutions();

            // Rest holds the marker form's fields after its ArgsMarker form, or all of its fields
            // when ArgsQuery is FALSE.
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.SetPropertyMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsMarkerSymbol).apply(env.lookupVariable(SymbolRegistry.VariableSymbol).apply(env.lookupVariable(SymbolRegistry.ByvalSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.VarSymbol).apply(env.lookupVariable(SymbolRegistry.LastArgNameSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ResArrowSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.TypeSymbol, env.lookupVariable(SymbolRegistry.NewHeaderSymbol)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.RestSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Reads ArgRest, the fields of the ArgsMarker form. When it is empty, a fresh name comes
        /// from GenerateCaseSensitiveValueString. When its last item is a Variable form that
        /// contains a one-field Var form, that field (ArgName) is returned. Otherwise
        /// OutOfTheLanguageException is thrown.
        /// </summary>
        public Flowable ResolveOptionalBinding(Environment env, Globals globals)
        {

            Sexp core_s = env.lookupVariable(SymbolRegistry.ArgRestSymbol).getHead();

            Flowable core_f2 = null;

            Frame core_f = PairFrame.nil;

            // The empty case is tested first, so an ArgsMarker form with no fields never reaches
            // the Variable search.
            if (!Object.ReferenceEquals((core_f2 = this.ReturnFrameIfEmptyRest(core_s, PairFrame.nil, env, globals)), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.GenerateCaseSensitiveValueStringSymbol).apply(Compound.nil, null, globals);
            }

            if (!Object.ReferenceEquals((core_f2 = this.TryBindSegmentOrEmpty(core_s, core_f, env, globals)), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.ArgNameSymbol);
            }

            throw new OutOfTheLanguageException(WellKnownAtoms.MatchCaseMarker);
        }


        public Flowable TryBindSegmentOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp is SegmentAtom)
            {
                return this.BindSegmentValue((Compound) ((Sexp) ((SegmentAtom) exp)).segmentValue(), (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchSegmentWithEnd(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Only the last item can match, because BindFirstSegment needs a one-item list, and
        /// IgnoredArgs ends up as everything before it. Example: for items p, q, v, positions p and
        /// q fail because more than one item remains, v is tried alone, and IgnoredArgs becomes p,
        /// q.
        /// </summary>
        public Flowable MatchSegmentWithEnd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame core_f = cframe;

            Flowable core_f2 = null;

            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = (Frame) cframe.addBinding(new Binding(SymbolRegistry.IgnoredArgsSymbol, ((Flowable) seg)));

            while (!Object.ReferenceEquals(exp, Compound.nil))
            {

                if (!Object.ReferenceEquals((core_f2 = this.BindFirstSegment((Compound) exp, (Frame) cframe, (Environment) env, (Globals) globals)), KStream.theEmptyStream))
                {

                    return core_f2.interleave(new GenericPromise(this, 10, new Object[] {exp, iseg, core_f, env, globals}));

                }
                else
                {


                    exp = exp.cdr;

                    seg.setEnd(exp);

                }
            }

            return this.BindFirstSegment(exp, cframe, env, globals);
        }


        public Flowable BindFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return this.MatchFunctorCheck(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }


        public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableSymbol)) != null)
            {
                return this.MatchFunctorTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchSegmentStep(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Scans the Variable form's fields for a Var form. S1 receives the fields before it, and
        /// through label 8, S2 the fields after it. The label 9 promise resumes at later fields.
        /// </summary>
        public Flowable MatchSegmentStep(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame core_f2 = cframe;

            Flowable core_f3 = null;

            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = (Frame) cframe.addBinding(new Binding(SymbolRegistry.S1Symbol, ((Flowable) seg)));

            while (!Object.ReferenceEquals(exp, Compound.nil))
            {

                if (!Object.ReferenceEquals((core_f3 = this.MatchRemainingSequence((Compound) exp, (Frame) cframe, (Environment) env, (Globals) globals)), KStream.theEmptyStream))
                {

                    return core_f3.interleave(new GenericPromise(this, 9, new Object[] {exp, iseg, core_f2, env, globals}));

                }
                else
                {


                    exp = exp.cdr;

                    seg.setEnd(exp);

                }
            }

            return this.MatchRemainingSequence(exp, cframe, env, globals);
        }


        public Flowable MatchRemainingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                return this.MatchFunctorOrNothing(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new Object[] {exp.cdr, env, globals}));

            }

            return KStream.theEmptyStream;
        }


        public Flowable BindTailSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.BindTailSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.S2Symbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

        }


        public Flowable MatchFunctorOrNothing(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VarSymbol)) != null)
            {
                return this.BindSingleRest((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }



        /// <summary>
        /// The Var form must have exactly one field, which is bound to ArgName.
        /// </summary>
        public Flowable BindSingleRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {

                cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.ArgNameSymbol, ((Flowable) exp.car))));

                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable ReturnFrameIfEmptyRest(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            if (!(expr is SegmentAtom && ((SegmentAtom) expr).isEmpty()))
            {
                return KStream.theEmptyStream;
            }

            return cframe;
        }

        public Flowable TryBindSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp is SegmentAtom)
            {
                return this.BindSegmentRest((Compound) ((Sexp) ((SegmentAtom) exp)).segmentValue(), (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchSegmentRest(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Same last-item scan as MatchSegmentWithEnd, applied to InitialSetProp: PreStatsSet
        /// collects the items before a final SetPropertyMarker form.
        /// </summary>
        public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame core_f2 = cframe;

            Flowable core_f3 = null;

            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = (Frame) cframe.addBinding(new Binding(SymbolRegistry.PreStatsSetSymbol, ((Flowable) seg)));

            while (!Object.ReferenceEquals(exp, Compound.nil))
            {

                if (!Object.ReferenceEquals((core_f3 = this.BindSingleFirst((Compound) exp, (Frame) cframe, (Environment) env, (Globals) globals)), KStream.theEmptyStream))
                {

                    return core_f3.interleave(new GenericPromise(this, 7, new Object[] {exp, iseg, core_f2, env, globals}));

                }
                else
                {


                    exp = exp.cdr;

                    seg.setEnd(exp);

                }
            }

            return this.BindSingleFirst(exp, cframe, env, globals);
        }


        public Flowable BindSingleFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return this.MatchFunctorPredicate(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }


        public Flowable MatchFunctorPredicate(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SetPropertyMarkerSymbol)) != null)
            {
                return this.BindFunctorTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchArgumentList(exp, cframe, env, globals);
        }


        /// <summary>
        /// Reads the marker form's fields in up to two ways. An empty list gives ArgsQuery FALSE
        /// and an empty Rest. When the first field is an ArgsMarker form, ArgRest receives that
        /// form's fields, and label 6 yields ArgsQuery TRUE with Rest set to the fields after it.
        /// That reading is interleaved with the reading ArgsQuery FALSE and Rest set to all fields.
        /// </summary>
        public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (Object.ReferenceEquals(Compound.nil, exp))
            {
                // Putting FALSE in front of the list lets BindHeadArgument bind ArgsQuery from the
                // head and Rest from the actual fields.
                return this.BindHeadArgument(((Compound) new Compound(((Sexp) Globals.FALSE), exp)), cframe, env, globals);

            }

            Flowable core_f2 = null;

            core_f2 = this.MatchArgsMarker(exp.car, cframe, env, globals);

            if (!Object.ReferenceEquals(core_f2, KStream.theEmptyStream))
            {
                // The flatmap side yields the reading that keeps the marker out of Rest, and the
                // interleaved argument yields the plain reading.
                return core_f2.flatmap(new GenericInternalFunction(this, 6, new Object[] {exp, env, globals})).interleave(((Forzable)this.BindHeadArgument(((Compound) new Compound(((Sexp) Globals.FALSE), exp)), cframe, env, globals)));
            }
            else
            {
                return this.BindHeadArgument(((Compound) new Compound(((Sexp) Globals.FALSE), exp)), cframe, env, globals);
            }
        }


        public Flowable MatchArgsMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchFunctorCheckTwo(exp, cframe, env, globals);
        }


        /// <summary>
        /// Binds the head to ArgsQuery and the remainder to Rest. Each caller passes a list with a
        /// TRUE or FALSE head built for this step.
        /// </summary>
        public Flowable BindHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.ArgsQuerySymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return this.BindRemainingSegment(exp, exp, cframe, env, globals);
        }


        public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

        }


        public Flowable MatchFunctorCheckTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgsMarkerSymbol)) != null)
            {
                return this.ReturnFunctorTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;

        }

        public Flowable ReturnFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.BindSegmentIterate(exp, exp, cframe, env, globals);
        }


        public Flowable BindSegmentIterate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.ArgRestSymbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

        }

        /// <summary>
        /// Builds a pair with Epair. Its first part is whether GetProp equals Nop(). Its second
        /// part is whether SetProp and LetProp both do, and LetProp is compared only when SetProp
        /// matched. TRUE/TRUE gives EmptyArrow(), FALSE/TRUE a Segment of ReadOnly(), TRUE/FALSE a
        /// Segment of WriteOnly(), and FALSE/FALSE an empty Segment. Example: a getter body with
        /// SetProp and LetProp both Nop() gives FALSE/TRUE, hence ReadOnly.
        /// </summary>
        public Flowable ApplyVariableRules(Environment env, Globals globals)
        {

            Sexp core_s = env.lookupVariable(SymbolRegistry.EpairSymbol).apply((env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply((env.lookupVariable(SymbolRegistry.GetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.NopKeywordSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons((env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply((env.lookupVariable(SymbolRegistry.SetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.NopKeywordSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).getHead() == ((Sexp) Globals.FALSE) ? (Flowable) Globals.FALSE : env.lookupVariable(SymbolRegistry.EqualQuerySymbol).apply((env.lookupVariable(SymbolRegistry.LetPropSymbol).crossCons(env.lookupVariable(SymbolRegistry.NopKeywordSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)).crossCons(Compound.nil))), null, globals).getHead();

            Flowable core_f2 = null;

            Frame core_f = PairFrame.nil;

            // The four tests are tried in turn, and the first to succeed returns. They share
            // core_f because none of them binds anything.
            if (!Object.ReferenceEquals((core_f2 = this.CheckTrueTrue(core_s, core_f, env, globals)), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.EmptyArrowSymbol).apply(Compound.nil, null, globals);

            }

            if (!Object.ReferenceEquals((core_f2 = this.MatchCheckFalseTrue(core_s, core_f, env, globals)), KStream.theEmptyStream))
            {

                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply((env.lookupVariable(SymbolRegistry.ReadOnlySymbol)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);

            }

            if (!Object.ReferenceEquals((core_f2 = this.CheckTrueFalse(core_s, core_f, env, globals)), KStream.theEmptyStream))
            {

                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply((env.lookupVariable(SymbolRegistry.WriteOnlySymbol)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);

            }

            if (!Object.ReferenceEquals((core_f2 = this.MatchCheckTwoFalse(core_s, core_f, env, globals)), KStream.theEmptyStream))
            {

                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil, null, globals);

            }

            throw new OutOfTheLanguageException(WellKnownAtoms.MatchCaseMarker);
        }


        /// <summary>
        /// Each of the four checkers requires an Epair form. Its tail then needs exactly two
        /// fields, compared by equalp with a fixed TRUE/FALSE pattern.
        /// </summary>
        public Flowable MatchCheckTwoFalse(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
            {
                return this.CheckTwoFalse((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }


        /// <summary>
        /// The two fields must both be FALSE. A field that holds any value other than the exact
        /// TRUE or FALSE atoms fails all four checkers, and the caller then throws.
        /// </summary>
        public Flowable CheckTwoFalse(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                if (!(exp.car).equalp(((Sexp) Globals.FALSE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                if (!(exp.car).equalp(((Sexp) Globals.FALSE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                return cframe;

            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchCheckFalseTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
            {
                return this.CheckFalseTrue((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable CheckFalseTrue(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                if (!(exp.car).equalp(((Sexp) Globals.FALSE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                if (!(exp.car).equalp(((Sexp) Globals.TRUE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable CheckTrueFalse(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
            {
                return this.CheckTrueFalseTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable CheckTrueFalseTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                if (!(exp.car).equalp(((Sexp) Globals.TRUE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                if (!(exp.car).equalp(((Sexp) Globals.FALSE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable CheckTrueTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol)) != null)
            {
                return this.CheckTrueTrueTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable CheckTrueTrueTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp.Length() == 2)
            {

                if (!(exp.car).equalp(((Sexp) Globals.TRUE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                if (!(exp.car).equalp(((Sexp) Globals.TRUE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Computes NewHeader. When Header is a SeqKeyword form whose last item is a VbSubDecl
        /// form, ApplyConditionalResult sets PropEwis to the items before it and rebuilds the
        /// declaration. Example: a sequence x, y, (VbSubDecl f) sets PropEwis to x, y and yields
        /// the rebuilt VbSubDecl. Any other Header is returned as it is.
        /// </summary>
        public Flowable BindVariableValue(Environment env, Globals globals)
        {

            Sexp core_s = env.lookupVariable(SymbolRegistry.HeaderSymbol).getHead();

            Flowable core_f2 = null;

            Frame core_f = PairFrame.nil;

            if (!Object.ReferenceEquals((core_f2 = this.MatchPredicateForm(core_s, core_f, env, globals)), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) core_f2.getHead()));
                return this.ApplyConditionalResult(env, globals);

            }

            // BindExpressionValue binds Else to any value, so every header without the SeqKeyword
            // shape ends here.
            if (!Object.ReferenceEquals((core_f2 = this.BindExpressionValue(core_s, PairFrame.nil, env, globals)), KStream.theEmptyStream))
            {
                env = env.adjoin(((Frame) core_f2.getHead()));
                return env.lookupVariable(SymbolRegistry.HeaderSymbol);

            }

            throw new OutOfTheLanguageException(WellKnownAtoms.MatchCaseMarker);
        }


        public Flowable BindExpressionValue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {

            cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.ElseSymbol, ((Flowable) expr))));

            return cframe;
        }

        /// <summary>
        /// Overwrites the empty PropEwis segment defined in RunSetup with EwisProp, then rebuilds
        /// the VbSubDecl from its Decl fields.
        /// </summary>
        public Flowable ApplyConditionalResult(Environment env, Globals globals)
        {

            env.setVariable(SymbolRegistry.PropEwisSymbol, env.lookupVariable(SymbolRegistry.EwisPropSymbol)).forceAllSolutions();

            return env.lookupVariable(SymbolRegistry.VbSubDeclSymbol).apply(env.lookupVariable(SymbolRegistry.DeclSymbol).crossAppend(((Flowable) Compound.nil)), null, globals);
        }


        public Flowable MatchPredicateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqKeywordSymbol)) != null)
            {
                return this.MatchPredicateTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchPredicateTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchSegmentCollect(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// EwisProp collects the items before the item that matches. BindCollectSegment needs a
        /// one-item list, so only the last item can end the search, and the label 5 promise resumes
        /// after it.
        /// </summary>
        public Flowable MatchSegmentCollect(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame core_f2 = cframe;

            Flowable core_f3 = null;

            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = (Frame) cframe.addBinding(new Binding(SymbolRegistry.EwisPropSymbol, ((Flowable) seg)));

            while (!Object.ReferenceEquals(exp, Compound.nil))
            {

                if (!Object.ReferenceEquals((core_f3 = this.BindCollectSegment((Compound) exp, (Frame) cframe, (Environment) env, (Globals) globals)), KStream.theEmptyStream))
                {

                    return core_f3.interleave(new GenericPromise(this, 5, new Object[] {exp, iseg, core_f2, env, globals}));

                }
                else
                {


                    exp = exp.cdr;

                    seg.setEnd(exp);

                }
            }

            return this.BindCollectSegment(exp, cframe, env, globals);
        }


        public Flowable BindCollectSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return this.MatchCollectFunctor(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }


        public Flowable MatchCollectFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDeclSymbol)) != null)
            {
                return this.BindCollectTail((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable BindCollectTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.BindCollectFrame(exp, exp, cframe, env, globals);
        }


        public Flowable BindCollectFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.DeclSymbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

        }

        /// <summary>
        /// Exactly two arguments, with the second equalp TRUE; anything else gives the empty
        /// stream. BindTwoArgumentsAlt is the same check with FALSE.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (exp.Length() == 2)
            {
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.PrefixSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;

                if (!(exp.car).equalp(((Sexp) Globals.TRUE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                return core_f2;
            }

            return KStream.theEmptyStream;
        }

        public Flowable ApplyMatcherRule(Environment env, Globals globals)
        {


            // Example: Prefix "Abc" becomes "abc" through StringDowncase, and StringAppend then
            // places UnderscoreString after it.
            return env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply((env.lookupVariable(SymbolRegistry.StringDowncaseSymbol)).apply(env.lookupVariable(SymbolRegistry.PrefixSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp) WellKnownAtoms.UnderscoreString).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matcher for rule 4. Its first argument is bound to Prefix before the second is checked,
        /// but a failed check returns the empty stream, so that binding is discarded.
        /// </summary>
        public Flowable BindTwoArgumentsAlt(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (exp.Length() == 2)
            {
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.PrefixSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;

                if (!(exp.car).equalp(((Sexp) Globals.FALSE)))
                {

                    return KStream.theEmptyStream;
                }

                exp = exp.cdr;

                return core_f2;
            }

            return KStream.theEmptyStream;
        }

        public Flowable ReturnVariable(Environment env, Globals globals)
        {

            return env.lookupVariable(SymbolRegistry.PrefixSymbol);
        }

        /// <summary>
        /// The first argument must be a VbSubDecl form with at least four fields. Label 3 then
        /// requires exactly one more argument and binds it to Imps.
        /// </summary>
        public Flowable MatchRestArguments(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                return this.MatchFunctorStep(exp.car, core_f2, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] {exp.cdr, env, globals}));

            }

            return KStream.theEmptyStream;
        }


        public Flowable BindOptionalFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.ImpsSymbol, ((Flowable) exp.car))));
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDeclSymbol)) != null)
            {
                return this.MatchFourArguments((Compound) ((Compound) exp).cdr, (Frame) cframe, (Environment) env, (Globals) globals);
            }

            return KStream.theEmptyStream;

        }

        /// <summary>
        /// Binds the first four fields in order to Modifiers, Type, Name and Args, and fails if any
        /// of them is missing.
        /// </summary>
        public Flowable MatchFourArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.ModifiersSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.NameSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.ArgsSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Rest starts after the fourth field, so a form with exactly four fields gets an empty
            // Rest.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }


        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

        }

        /// <summary>
        /// Rebuilds the VbSubDecl form. Modifiers and Type are kept, Name passes through
        /// FixPropName together with Imps, Args passes through FixInterfacePropArgs, and the Rest
        /// fields are appended after them.
        /// </summary>
        public Flowable ApplyAssemblyRule(Environment env, Globals globals)
        {

            return env.lookupVariable(SymbolRegistry.VbSubDeclSymbol).apply(((env.lookupVariable(SymbolRegistry.ModifiersSymbol)).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.FixPropNameSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ImpsSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.FixInterfacePropArgsSymbol).apply(env.lookupVariable(SymbolRegistry.ArgsSymbol).crossCons(Compound.nil), null, globals).crossCons(((env.lookupVariable(SymbolRegistry.RestSymbol)).crossAppend(((Flowable) Compound.nil)))))))), null, globals);
        }

        /// <summary>
        /// Exactly two arguments, bound to X and Y in order.
        /// </summary>
        public Flowable BindTwoSlots(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (exp.Length() == 2)
            {
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                core_f2 = ((Frame) core_f2.addBinding(new Binding(SymbolRegistry.YSymbol, ((Flowable) exp.car))));
                exp = exp.cdr;
                return core_f2;
            }

            return KStream.theEmptyStream;
        }

        public Flowable ReturnFirstVariable(Environment env, Globals globals)
        {

            return env.lookupVariable(SymbolRegistry.XSymbol);
        }

        /// <summary>
        /// The first argument must be a StringAtom. Each candidate underscore split then goes to
        /// label 1, which checks the rest of the argument list against it.
        /// </summary>
        public Flowable MatchSequenceOuter(Compound exp, Environment env, Globals globals)
        {

            Frame core_f2 = PairFrame.nil;

            if (!Object.ReferenceEquals(exp, Compound.nil))
            {
                return this.MatchStringAtomAlt(exp.car, core_f2, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));

            }

            return KStream.theEmptyStream;
        }


        /// <summary>
        /// The rest of the argument list must be exactly one StringAtom, whose characters are
        /// checked against the split.
        /// </summary>
        public Flowable BindSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil) && Object.ReferenceEquals(exp.cdr, Compound.nil))
            {
                return this.MatchStringAtom(exp.car, cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }


        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp is StringAtom)
            {
                return this.MatchStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchStringSegment(exp, cframe, env, globals);
        }


        /// <summary>
        /// Compares the second string's characters with the Class segment that the first string's
        /// split bound. A mismatch, or a second string that runs out first, gives the empty stream.
        /// A Class binding that is not a SegmentAtom throws instead.
        /// </summary>
        public Flowable MatchStringSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            Compound segend = null;

            Compound seg = null;

            // Class must already be bound; MatchCharSegment binds it before label 1 reaches this
            // code.
            Sexp segf = cframe.getBinding(SymbolRegistry.ClassSymbol).firstValue();
            if (segf is SegmentAtom)
            {
                SegmentAtom sega = (SegmentAtom) segf;
                    segend = sega.getEnd();
                    seg = sega.getStart();
            }
            else
            {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            // The walk stops when seg reaches segend by reference, so exactly the Class characters
            // are compared. An empty Class compares nothing.
            while (!Object.ReferenceEquals(seg, segend))
            {

                if (!Object.ReferenceEquals(exp, Compound.nil))
                {
                    {
                        if (!exp.car.equalp(seg.car))
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }

                seg = seg.cdr;

                exp = exp.cdr;
            }

            return this.MatchStringRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// After the Class characters, the next character must be DotChar.
        /// </summary>
        public Flowable MatchStringRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp(WellKnownAtoms.DotChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return this.MatchStringSegmentAlt(exp, cframe, env, globals);
        }


        /// <summary>
        /// Same comparison against the Method segment; on success, matching continues with the
        /// characters that follow.
        /// </summary>
        public Flowable MatchStringSegmentAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            Compound segend = null;

            Compound seg = null;

            Sexp segf = cframe.getBinding(SymbolRegistry.MethodSymbol).firstValue();
            if (segf is SegmentAtom)
            {
                SegmentAtom sega = (SegmentAtom) segf;
                    segend = sega.getEnd();
                    seg = sega.getStart();
            }
            else
            {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            while (!Object.ReferenceEquals(seg, segend))
            {

                if (!Object.ReferenceEquals(exp, Compound.nil))
                {
                    {
                        if (!exp.car.equalp(seg.car))
                        {
                            return KStream.theEmptyStream;
                        }
                    }
                }
                else
                {
                    return KStream.theEmptyStream;
                }

                seg = seg.cdr;

                exp = exp.cdr;
            }

            return this.ReturnFrameIfMatched(exp, cframe, env, globals);
        }


        /// <summary>
        /// Succeeds only if the second string has no characters left; the loop always returns on
        /// its first pass.
        /// </summary>
        public Flowable ReturnFrameIfMatched(Compound exp, Frame cframe, Environment env, Globals globals)
        {


            while (true)
            {
                if (Object.ReferenceEquals(exp, Compound.nil))
                {

                    return cframe;
                }

                return KStream.theEmptyStream;
            }
        }


        public Flowable MatchStringAtomAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {

            if (exp is StringAtom)
            {
                return this.MatchStringCharsAlt(((StringAtom) exp).toCharList(), cframe, env, globals);
            }

            return KStream.theEmptyStream;
        }

        public Flowable MatchStringCharsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            return this.MatchCharSegment(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Scans the first string's characters for UnderscoreChar: Class receives the characters
        /// before it and Method those after it. The label 0 promise resumes after that underscore,
        /// so every underscore is a candidate. Example: a_b_c first gives Class a and Method b_c,
        /// then Class a_b and Method c.
        /// </summary>
        public Flowable MatchCharSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame core_f = cframe;

            Flowable core_f2 = null;

            SegmentAtom seg = new SegmentAtom(iseg, exp);

            cframe = (Frame) cframe.addBinding(new Binding(SymbolRegistry.ClassSymbol, ((Flowable) seg)));

            while (!Object.ReferenceEquals(exp, Compound.nil))
            {

                if (!Object.ReferenceEquals((core_f2 = this.MatchCharRest((Compound) exp, (Frame) cframe, (Environment) env, (Globals) globals)), KStream.theEmptyStream))
                {

                    // Stores exp at the underscore. Label 0 resumes from the next character with
                    // the frame saved before Class was bound.
                    return core_f2.interleave(new GenericPromise(this, 0, new Object[] {exp, iseg, core_f, env, globals}));

                }
                else
                {


                    exp = exp.cdr;

                    seg.setEnd(exp);

                }
            }

            return this.MatchCharRest(exp, cframe, env, globals);
        }


        public Flowable MatchCharRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {

            if (!Object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp(WellKnownAtoms.UnderscoreChar))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            return this.BindCharSegment(exp, exp, cframe, env, globals);
        }


        public Flowable BindCharSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            return cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.MethodSymbol, ((Flowable) new SegmentAtom(exp, Compound.nil)))));

        }


        /// <summary>
        /// Body of rule 0: builds a string from the Method characters with the function bound to
        /// StringSymbol.
        /// </summary>
        public Flowable ApplyCharRule(Environment env, Globals globals)
        {

            return env.lookupVariable(SymbolRegistry.StringSymbol).apply((env.lookupVariable(SymbolRegistry.MethodSymbol)).crossAppend(((Flowable) Compound.nil)), null, globals);
        }

    }

}
