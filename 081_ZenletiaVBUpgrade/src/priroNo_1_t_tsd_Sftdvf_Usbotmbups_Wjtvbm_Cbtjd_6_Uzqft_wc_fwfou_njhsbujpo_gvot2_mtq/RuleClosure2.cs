/*
 * Implements a family of pattern-matching rules over s-expressions, chosen by closureid. One rule
 * splits a name string such as Command1_Click at its last underscore and lists contained elements
 * joined with the event part. Another turns a four-parameter argument list into four variable
 * definitions followed by a rewritten Body. Every rule follows the same path through apply: a
 * parse method matches the argument list into a Frame of bindings, that frame is adjoined to the
 * captured environment, and a body method computes the result from the bindings. Multi-step
 * matches go on lazily through flatmap, interleave and promises that carry a label and a state
 * array back into call, which resumes the step that label names. The rewrite rules share state
 * only through the environment: IsChanged, NewElements, Body, Vars, SchReplaceTempFunction and
 * EvalNewStruct are defined by one method and read or set by closures created over that same
 * environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;

    /// <summary>
    /// One closure type serves thirteen rule bodies, and closureid picks which one apply runs.
    /// getcopy keeps that id when the closure is rebound to another environment. Closures with ids
    /// 1 to 10 and 12 are created inside this class, each over an environment its creator has just
    /// extended. The bindings they read, such as X, Rest, Functor, Button, Shift and TheEventName,
    /// therefore come from the method that built them. Ids 0 and 11 are not created here and act as
    /// entry rules.
    /// </summary>
    [Serializable()]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the case in apply. Ids 12, 9, 4 and 1 to 10 are assigned by the methods below
        /// that build closures; 0 and 11 come from outside this class.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and env are kept; env becomes the base ClosureAtom env that every body method
        /// runs against. The globals parameter is not read here, which is why getcopy can pass null
        /// for it.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid against the argument list args. Each case first calls
        /// its parse method, which returns a Frame, used directly as the result stream, or
        /// KStream.theEmptyStream when args do not fit the pattern. On a match, the body runs in
        /// env adjoined with the head frame. exp is a marker from the caller: when it is
        /// Symbols.CallXOperator, cases 10, 08, 05 and 03 return a stream over all their match
        /// frames instead of one value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            // result is compared with the empty stream after the switch, so each case must assign
            // its parse result here even when the body never runs.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            bool temp_bool;
            Object[] temp_objarr;
            // The cases come in pairs of parse method and body method. The unordered case labels
            // only select; nothing depends on their textual order.
            switch (closureid)
            {
                // Rule 12 takes one argument, binds it as NewElement and joins it with
                // DotSeparator and TheEventName. ApplyRewriteStep creates this rule and maps it
                // over ContainedElements.
                case 12:
                    {
                        // One element exactly; () or a two-element list leaves result empty and
                        // drops to the fallback after the switch.
                        result = ExtractHeadArgument(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = InvokeRewriter((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                // Rule 10 matches a CastSymbol term whose parts are an IdSymbol term naming the
                // current Shift binding and an IntegerSymbol term with no parts. It replaces that
                // term with IdSymbol applied to Shift.
                case 10:
                    {
                        result = MatchSingleRewriteArg(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            // With CallXOperator as exp, the rule returns every match lazily:
                            // flatmap sends each frame to label 12 of call, which runs
                            // ReturnCollectedList on it. The direct branch runs the same body on
                            // the head frame only.
                            temp_bool = exp == Symbols.CallXOperator;
                            if (!temp_bool)
                            {
                                val = ReturnCollectedList((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                            }
                            else
                            {
                                // The state array holds only globals, and call reads state[0] back
                                // as the Globals argument of the body.
                                temp_objarr = new Object[1];
                                temp_objarr[0] = globals;
                                val = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, temp_objarr));
                            }
                        }
                    }
                    break;
                // Rule 9 binds its single argument as X, sends it through SchReplaceTempFunction
                // and marks IsChanged when the result differs. ApplyTemplateRewrite creates it and
                // maps it over Rest.
                case 09:
                    {
                        result = ParseTemplateBinding(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = ProcessAlternativeResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                // Rule 8 accepts one argument that passes wfeCheckExpression. It binds the
                // argument's first element as Functor, the remaining elements as the segment Rest,
                // and the whole argument as OriginalStructure. The body rebuilds the term only if
                // some argument changed.
                case 08:
                    {
                        result = MatchSingleExpression(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            // As in case 10, CallXOperator switches to a stream over all match
                            // frames. Here each frame goes to label 9 of call, which runs
                            // ApplyTemplateRewrite.
                            temp_bool = exp == Symbols.CallXOperator;
                            if (!temp_bool)
                            {
                                val = ApplyTemplateRewrite((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                            }
                            else
                            {
                                temp_objarr = new Object[1];
                                temp_objarr[0] = globals;
                                val = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 09, temp_objarr));
                            }
                        }
                    }
                    break;
                // Rule 7 binds any single argument as X and returns it unchanged.
                case 07:
                    {
                        result = ParseSingleBinding(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = ReturnBoundSymbol((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                // Rule 6 is the EvalNewStruct installed by RegisterTemplateRules. It takes exactly
                // three arguments, the old term, its functor and the new argument list, and
                // ApplyTripleRewrite builds the replacement from them.
                case 06:
                    {
                        result = ParseTripleBinding(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = ApplyTripleRewrite((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                // Rule 5 mirrors rule 10 but tests the IdSymbol part against Button instead of
                // Shift and returns IdSymbol applied to Button.
                case 05:
                    {
                        result = ParseRewriteHead(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            // With CallXOperator, each match frame goes to label 7 of call, which
                            // runs ExtractRewriteList on that frame.
                            temp_bool = exp == Symbols.CallXOperator;
                            if (!temp_bool)
                            {
                                val = ExtractRewriteList((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                            }
                            else
                            {
                                temp_objarr = new Object[1];
                                temp_objarr[0] = globals;
                                val = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 07, temp_objarr));
                            }
                        }
                    }
                    break;
                // Rule 4 mirrors rule 9 for the Button pass. It rewrites one argument through
                // SchReplaceTempFunction and flags IsChanged. BuildAlternativeRules creates it and
                // maps it over Rest.
                case 04:
                    {
                        result = ParseAltBinding(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = ResolveAltResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                // Rule 3 mirrors rule 8 for the Button pass: one well-formed term, split into
                // Functor and Rest and recorded as OriginalStructure.
                case 03:
                    {
                        result = ParseRewriteSingle(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            // With CallXOperator, each match frame goes to label 4 of call, which
                            // runs BuildAlternativeRules on it.
                            temp_bool = exp == Symbols.CallXOperator;
                            if (!temp_bool)
                            {
                                val = BuildAlternativeRules((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                            }
                            else
                            {
                                temp_objarr = new Object[1];
                                temp_objarr[0] = globals;
                                val = result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 04, temp_objarr));
                            }
                        }
                    }
                    break;
                // Rule 2 mirrors rule 7: any single argument is bound as X and returned as it is.
                case 02:
                    {
                        result = ParseAltSymbol(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = ReturnAltSymbol((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                // Rule 1 is the EvalNewStruct installed by RegisterBaseRules. It takes three
                // arguments, the old term, the functor and the new elements, and
                // ResolveTripleResult rebuilds the term.
                case 01:
                    {
                        result = ParseAltTriple(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = ResolveTripleResult((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                // Rule 11 is an entry rule. Its one argument, bound as MethodName, is split and
                // looked up by RunRewriteStages, which returns the collected NewHandlesElements
                // segment.
                case 11:
                    {
                        result = ExtractSingleArgument(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = RunRewriteStages((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                // Rule 0 is the other entry rule. It needs exactly four arguments, bound as
                // CompName, EventParamName, Args and Body. RunMatchEntry then turns a matching
                // four-parameter Args into definitions followed by the rewritten Body.
                case 00:
                    {
                        result = ParseQuadPattern(args, env, globals);
                        temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!temp_bool)
                        {
                            val = RunMatchEntry((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead()), globals);
                        }
                    }
                    break;
                default:
                    break;
            }
            // A failed parse leaves result as the empty stream, and what comes back then depends
            // on exp. CallXOperator gives an empty stream with no solutions. A SymbolAtom exp is
            // returned as the value. Any other exp raises OutOfTheLanguageException. Example: rule
            // 10 applied to a term that is not a CastSymbol term, with exp a SymbolAtom, returns
            // that symbol.
            temp_bool = result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (temp_bool)
            {
                temp_bool = exp == Symbols.CallXOperator;
                if (temp_bool)
                {
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    temp_bool = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (temp_bool)
                    {
                        val = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return val;
        }
        /// <summary>
        /// Matches an argument list of exactly one element; a nil list or one with a second element
        /// fails. Example: ("Command1_Click") binds MethodName to that string, while () and (a b)
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resets NewHandlesElements to an empty Segment and both name variables to EmptyText, then
        /// runs the two stages in order. RewriteHeadMatch splits MethodName into TheComponentName
        /// and TheEventName. ApplyRewriteStep then appends one joined name per contained element of
        /// that component. If the name has no underscore, both names stay EmptyText, and the second
        /// stage looks up an entry under that empty name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRewriteStages(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each definition is forced with forceAllSolutions before the next line, so every
            // variable exists when the later stages look it up or set it.
            env.defineVariable(Symbols.NewHandlesElements, env.lookupVariable(Symbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(Symbols.TheComponentName, CachedConstants.EmptyText).forceAllSolutions();
            env.defineVariable(Symbols.TheEventName, CachedConstants.EmptyText).forceAllSolutions();
            // Order matters here. ApplyRewriteStep builds its lookup key from TheComponentName and
            // its joined names from TheEventName, and only RewriteHeadMatch fills those in.
            this.RewriteHeadMatch(env, globals).forceAllSolutions();
            this.ApplyRewriteStep(env, globals).forceAllSolutions();
            // The value is whatever ApplyRewriteStep left in NewHandlesElements; with no matching
            // entry it is still the empty Segment defined above.
            return env.lookupVariable(Symbols.NewHandlesElements);
        }
        /// <summary>
        /// Builds the term EPair(TheComponentName, GlobalContainedObjectsForEventHandlers) and
        /// matches it with MatchFunctorBody, which searches the global segment for an EPair entry
        /// whose first part equals the component name. On a match, ContainedElements is bound to
        /// the entry's second part, and NewHandlesElements becomes its old items followed by rule
        /// 12 mapped over ContainedElements. Example: component Frame1, event Click and entry
        /// EPair(Frame1, [Option1, Option2]) append Option1, DotSeparator and Click joined, then
        /// the same for Option2. With no entry, NewHandlesElements is left alone and nil is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRewriteStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The pair is built only to be matched at once. ExtractPairBinding binds its first
            // part as TheComponentName in the match frame, and MatchPairOfLength then compares
            // that binding with each entry it tries.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.EPair).apply(env.lookupVariable(Symbols.TheComponentName).crossCons((env.lookupVariable(Symbols.GlobalContainedObjectsForEventHandlers).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = this.MatchFunctorBody(exp, cframe, env, globals);
            if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head frame of the match stream is used; later matches in that stream
                // are not read.
                env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                // Rule 12 is created over this adjoined env so it can read TheEventName.
                // MapSegment applies it to each contained element, crossAppend splices the results
                // after the existing items, and Segment wraps the whole list again before
                // setVariable stores it.
                return env.setVariable(Symbols.NewHandlesElements, env.lookupVariable(Symbols.Segment).apply((env.lookupVariable(Symbols.NewHandlesElements).crossAppend(env.lookupVariable(Symbols.MapSegment).apply((new RuleClosure2(12, env, globals).crossCons((env.lookupVariable(Symbols.ContainedElements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Same one-element check as ExtractSingleArgument, but the element is bound as NewElement,
        /// the name InvokeRewriter reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewElement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Joins NewElement, DotSeparator and TheEventName with StringAppend, in that order.
        /// TheEventName comes from the environment rule 12 was created over, not from the argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeRewriter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.StringAppend).apply((env.lookupVariable(Symbols.NewElement).crossCons((CachedConstants.DotSeparator).crossCons((env.lookupVariable(Symbols.TheEventName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        /// <summary>
        /// A null from wfeFunctorCheckExpression is treated as no match. Otherwise the result is
        /// cast to Compound and its cdr, the parts after the EPair functor, goes to
        /// ExtractPairBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EPair);
            if (exp != null)
            {
                return this.ExtractPairBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects exactly two parts. The first is bound as TheComponentName, and the second must
        /// be the last item and is handed to MatchSegmentBody. Example: parts (Frame1, seg) bind
        /// TheComponentName to Frame1 and search seg; parts (Frame1) or (Frame1, seg, z) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Boolean temp_bool = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!temp_bool)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheComponentName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first part is consumed, exp must hold exactly one more item: a nil list or
            // one with a further item fails.
            temp_bool = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!temp_bool)
            {
                return this.MatchSegmentBody(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom can match; its segmentValue list is then searched from the start. Any
        /// other value gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchSegmentFromStart(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with the current position equal to the segment start, so S0 begins as an
        /// empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchSegmentItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans the list for items that MatchLeadingItem accepts. S0 is bound to a SegmentAtom
        /// running from iseg to the current position, and setEnd moves its end as non-matching
        /// items are skipped. The first match is returned interleaved with a GenericPromise for
        /// label 16 of call, which resumes the scan after that item from testframe, the frame
        /// without S0. Example: in [A, B, C] with B matching, S0 spans [A], and the promise can
        /// later yield C with S0 spanning [A, B].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame testframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                result = this.MatchLeadingItem(exp, cframe, env, globals);
                if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // State order is current position, segment start, frame before S0, env and
                    // globals; label 16 of call unpacks the array in exactly this order.
                    Object[] arguments = new object[5];
                    arguments[0] = exp;
                    arguments[1] = iseg;
                    arguments[2] = testframe;
                    arguments[3] = env;
                    arguments[4] = globals;
                    return (result.interleave(new GenericPromise(this, 16, arguments)));
                }
                else
                {
                    // Skip a non-matching item and widen S0 over it.
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // After the loop exp is nil, and MatchLeadingItem returns the empty stream for nil, so
            // reaching this line means no item matched.
            return this.MatchLeadingItem(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current item with MatchFirstFunctor. For each resulting frame, label 15 of
        /// call binds the items after it as S1 through MatchListPrefix. A nil list has no item and
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Object[] arguments = new object[3];
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                // state[0] is the list after the current item, which label 15 passes on as the
                // start of S1.
                return (this.MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, arguments)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// S1 starts at exp itself, the list after the matched item, so it may be empty when the
        /// match was the last entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.BindListPrefix(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // S1 is a SegmentAtom from exp to the end of the list; nothing is required of its
            // items.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The item must be an EPair term; its parts after the functor go to MatchPairOfLength.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EPair);
            if (exp != null)
            {
                return this.MatchPairOfLength(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two parts and compares the first, with equalp, against the
        /// TheComponentName already bound in cframe. On equality, the second part is bound as
        /// ContainedElements. Example: with TheComponentName bound to Frame1, EPair(Frame1, L)
        /// binds ContainedElements to L, while EPair(Frame2, L) or EPair(Frame1) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairOfLength(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Boolean temp_bool = exp.Length() != 2;
            if (!temp_bool)
            {
                // cframe must already hold TheComponentName; ExtractPairBinding adds it before the
                // segment search starts.
                temp_bool = cframe.getBinding(Symbols.TheComponentName).firstValue().equalp(exp.car);
                if (!temp_bool)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ContainedElements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reads the head of MethodName. If it is a StringAtom that splits at an underscore, the
        /// first split is adjoined and TheComponentName and TheEventName are set from it. With no
        /// StringAtom or no underscore, it returns nil and leaves both names as RunRewriteStages
        /// set them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteHeadMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.MethodName).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = this.MatchStringAtom(exp, cframe, env, globals);
            if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the head frame is used, so just one split point is taken from the match
                // stream.
                env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return this.SetupRewriteVariables(env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Sets TheComponentName first and forces it, then sets TheEventName. Both are made by
        /// StringName from the CompName and EventName segments, which crossAppend splices as
        /// separate characters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupRewriteVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(Symbols.TheComponentName, env.lookupVariable(Symbols.StringName).apply((env.lookupVariable(Symbols.CompName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return env.setVariable(Symbols.TheEventName, env.lookupVariable(Symbols.StringName).apply((env.lookupVariable(Symbols.EventName).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        /// <summary>
        /// Converts the string to a list of character atoms with toCharList, so the segment
        /// matchers below can walk it one character at a time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is StringAtom)
            {
                return this.MatchCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts with the current position equal to the start, so CompName begins as an empty
            // segment.
            return this.MatchCharsFromStart(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds the split point. CompName is bound to the characters from iseg up to the current
        /// position. At each position, MatchTailAfterMarker must see an underscore followed only by
        /// characters that are not underscores. Every underscore that has another one after it
        /// fails that tail test, so the split lands on the last underscore. Example:
        /// "My_Button_MouseDown" fails at the first underscore, because "Button_MouseDown" contains
        /// one, and succeeds at the second with CompName "My_Button" and EventName "MouseDown".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharsFromStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame testframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                result = this.MatchTailAfterMarker(exp, cframe, env, globals);
                if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    Object[] arguments = new object[5];
                    arguments[0] = exp;
                    arguments[1] = iseg;
                    arguments[2] = testframe;
                    arguments[3] = env;
                    arguments[4] = globals;
                    // Further split points are offered lazily through label 14 of call, which
                    // restarts one character later with testframe, the frame that lacks CompName.
                    return (result.interleave(new GenericPromise(this, 14, arguments)));
                }
                else
                {
                    // Move past a position that does not start a valid tail and widen CompName
                    // over it.
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
            }
            // Reached with exp nil. MatchTailAfterMarker fails on nil, so a name without any
            // underscore has no solution.
            return this.MatchTailAfterMarker(exp, cframe, env, globals);
        }
        /// <summary>
        /// The current character must equalp CharAtomUnderscore. That character is skipped, and the
        /// rest is matched from its own start by MatchTailItems. Nil, or any other character,
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailAfterMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.MatchTailItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to the characters from iseg up to the current position and checks each
        /// one with MatchTailItem. Any underscore ends the walk through EnsureAtEnd, which fails
        /// because items remain. Reaching the end leaves EventName spanning the whole tail.
        /// Example: for "Frame1_" the tail is empty, the loop does not run, and EnsureAtEnd accepts
        /// with an empty EventName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flstatus = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame testframe = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) seg));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The test runs against testframe, which lacks EventName. When it yields a single
                // frame, testframe moves to that frame so that later tests see its bindings.
                flstatus = this.MatchTailItem(exp.car, testframe, env, globals);
                if (flstatus != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (flstatus.isSingletonStream())
                    {
                        testframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) flstatus.getHead();
                    }
                    else
                    {
                        // State order is the remaining list, segment start, env and globals. Label
                        // 13 of call receives each solution frame as arg in place of testframe.
                        Object[] arguments = new object[4];
                        arguments[0] = exp;
                        arguments[1] = iseg;
                        arguments[2] = env;
                        arguments[3] = globals;
                        return (flstatus.flatmap(new GenericInternalFunction(this, 13, arguments)));
                    }
                }
                else
                {
                    // exp is not nil here, so EnsureAtEnd returns the empty stream and the whole
                    // tail match fails.
                    return this.EnsureAtEnd(exp, cframe, env, globals);
                }
                // Widen EventName past the character just accepted.
                seg.setEnd(exp);
            }
            // exp is nil after the loop, so this returns cframe with EventName covering the whole
            // tail.
            return this.EnsureAtEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negates MatchMarkerAtom: an underscore gives the empty stream, and any other item gives
        /// cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (this.MatchMarkerAtom(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Succeeds with cframe only when the list is exhausted; any remaining item gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnsureAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// Compares with CharAtomUnderscore using equalp and succeeds with cframe unchanged; it
        /// adds no binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(CachedConstants.CharAtomUnderscore))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        /// <summary>
        /// Requires exactly four arguments and binds them in order as CompName, EventParamName,
        /// Args and Body. Three or five arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseQuadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Delegates with the same adjoined environment; the four bindings from ParseQuadPattern
        /// are visible to every step below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return this.MatchSegmentAtoms(env, globals);
        }
        /// <summary>
        /// Matches the head of Args as a list of exactly four parameter terms. On a match, it
        /// builds the combined result in the extended env. Otherwise it returns Body untouched, so
        /// a Body whose Args have another shape comes back as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtoms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.Args).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // cframe starts empty; the four parameter matchers add Type1 to Type4 together with
            // Button, Shift, X and Y.
            result = this.MatchSegmentInput(exp, cframe, env, globals);
            if (result != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return this.BuildCombinedRewrite(env, globals);
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
                return env.lookupVariable(Symbols.Body);
            }
        }
        /// <summary>
        /// Builds a Vars segment of four definitions and returns Seq of those definitions followed
        /// by Body. Before that, Body may get a drag call prefixed and is rewritten by two passes.
        /// The definitions define Button, Shift, X and Y, the names bound from the four parameters,
        /// and compute them from the EventParamName parameter. Button comes from nested
        /// QuestionSymbol terms over its ButtonName field, Shift from DivideOperator over
        /// ModifierKeysName, and X and Y from the PixelsToTwipsXName and PixelsToTwipsYName
        /// converters on its XName and YName fields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCombinedRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each operator is looked up from env before the terms are built. The looked-up values
            // are applied to argument lists made with crossCons, each list ending in Compound.nil.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom varsSymbol = Symbols.Vars;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn = env.lookupVariable(Symbols.Segment);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable buttonDefFn = env.lookupVariable(Symbols.DefSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable buttonVar = env.lookupVariable(Symbols.Button);
            // IntegerSymbol applied to no arguments gives the type part of the Button definition.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable buttonType = env.lookupVariable(Symbols.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable questionFn = env.lookupVariable(Symbols.QuestionSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable equalsFn = env.lookupVariable(Symbols.EqualsSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFn = env.lookupVariable(Symbols.DotSymbol);
            // paramId is IdSymbol applied to the event parameter's name, the left side of every
            // field access built below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramId = env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable buttonIdFn = env.lookupVariable(Symbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound buttonArgs;
            // The one-element list holding ButtonName is built on first use and stored in
            // CompoundSlot040. Every later call, and the inner test below, reuse that same list
            // object.
            if (CachedConstants.CompoundSlot040 != null)
            {
                buttonArgs = CachedConstants.CompoundSlot040;
            }
            else
            {
                buttonArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.ButtonName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot040 = buttonArgs;
            }
            // buttonAccess is DotSymbol applied to the parameter id and the ButtonName id.
            // leftTest then compares it with the MouseButtonsLeftFullText id using EqualsSymbol.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable buttonAccess = dotFn.apply((paramId.crossCons(buttonIdFn.apply(buttonArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable leftIdFn = env.lookupVariable(Symbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound leftArgs;
            if (CachedConstants.CompoundSlot108 != null)
            {
                leftArgs = CachedConstants.CompoundSlot108;
            }
            else
            {
                leftArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.MouseButtonsLeftFullText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot108 = leftArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable leftTest = equalsFn.apply((buttonAccess.crossCons(leftIdFn.apply(leftArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            // The OneInt atom becomes the second part of the outer QuestionSymbol term.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom one = CachedConstants.OneInt;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerQuestionFn = env.lookupVariable(Symbols.QuestionSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerEqualsFn = env.lookupVariable(Symbols.EqualsSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerDotFn = env.lookupVariable(Symbols.DotSymbol);
            // The inner test builds its own parameter id and ButtonName access from fresh lookups,
            // then compares that access with the MouseButtonsRightText id.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerParamId = env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerButtonIdFn = env.lookupVariable(Symbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound innerButtonArgs;
            if (CachedConstants.CompoundSlot040 != null)
            {
                innerButtonArgs = CachedConstants.CompoundSlot040;
            }
            else
            {
                innerButtonArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.ButtonName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot040 = innerButtonArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerButtonAccess = innerDotFn.apply((innerParamId.crossCons(innerButtonIdFn.apply(innerButtonArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rightIdFn = env.lookupVariable(Symbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rightArgs;
            // CompoundSlot106 caches the one-element list holding MouseButtonsRightText, built on
            // first use like the slots above.
            if (CachedConstants.CompoundSlot106 != null)
            {
                rightArgs = CachedConstants.CompoundSlot106;
            }
            else
            {
                rightArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.MouseButtonsRightText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot106 = rightArgs;
            }
            // The nesting is DefSymbol(Button, Integer(), QuestionSymbol(leftTest, 1,
            // QuestionSymbol(rightTest, 2, 4))). Here rightTest is EqualsSymbol over
            // innerButtonAccess and the MouseButtonsRightText id, and TwoInt and FourInt fill the
            // second and third parts of the inner term.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable buttonDefinition = buttonDefFn.apply((buttonVar.crossCons(buttonType.crossCons(questionFn.apply((leftTest.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) one).crossCons(innerQuestionFn.apply((innerEqualsFn.apply((innerButtonAccess.crossCons(rightIdFn.apply(rightArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.TwoInt).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.FourInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable shiftDefinition;
            // GenerateCsharp decides only the shape of the Shift definition. When its head is
            // anything but FALSE, the ModifierKeysName id is wrapped in a CastSymbol term with an
            // IntegerSymbol type before being divided by SixtyFiveKInt. When it is FALSE, the id
            // is divided directly.
            if (env.lookupVariable(Symbols.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable shiftDefFn = env.lookupVariable(Symbols.DefSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable shiftVar = env.lookupVariable(Symbols.Shift);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable shiftType = env.lookupVariable(Symbols.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable divideFn = env.lookupVariable(Symbols.DivideOperator);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable castFn = env.lookupVariable(Symbols.CastSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable modifierIdFn = env.lookupVariable(Symbols.IdSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound modifierArgs;
                // CompoundSlot039 caches the one-element list holding ModifierKeysName and is
                // shared by both branches, so whichever branch runs first creates it.
                if (CachedConstants.CompoundSlot039 != null)
                {
                    modifierArgs = CachedConstants.CompoundSlot039;
                }
                else
                {
                    modifierArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.ModifierKeysName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedConstants.CompoundSlot039 = modifierArgs;
                }
                // Shape: DefSymbol(Shift, Integer(),
                // DivideOperator(CastSymbol(id(ModifierKeysName), Integer()), SixtyFiveKInt)).
                shiftDefinition = shiftDefFn.apply((shiftVar.crossCons(shiftType.crossCons(divideFn.apply((castFn.apply((modifierIdFn.apply(modifierArgs, null, globals).crossCons(env.lookupVariable(Symbols.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.SixtyFiveKInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            else
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable shiftDefFn = env.lookupVariable(Symbols.DefSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable shiftVar = env.lookupVariable(Symbols.Shift);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable shiftType = env.lookupVariable(Symbols.IntegerSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable divideFn = env.lookupVariable(Symbols.DivideOperator);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable modifierIdFn = env.lookupVariable(Symbols.IdSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound modifierArgs;
                if (CachedConstants.CompoundSlot039 != null)
                {
                    modifierArgs = CachedConstants.CompoundSlot039;
                }
                else
                {
                    modifierArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.ModifierKeysName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedConstants.CompoundSlot039 = modifierArgs;
                }
                // Shape: DefSymbol(Shift, Integer(), DivideOperator(id(ModifierKeysName),
                // SixtyFiveKInt)), the same as the other branch without the CastSymbol wrapper.
                shiftDefinition = shiftDefFn.apply((shiftVar.crossCons(shiftType.crossCons(divideFn.apply((modifierIdFn.apply(modifierArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.SixtyFiveKInt).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            }
            // X and Y follow one pattern: DefSymbol(var, Single(), FuncallSymbol(converter id,
            // DotSymbol(parameter id, field id))). X uses PixelsToTwipsXName and XName, and Y uses
            // PixelsToTwipsYName and YName.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xDefFn = env.lookupVariable(Symbols.DefSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xVar = env.lookupVariable(Symbols.X);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xType = env.lookupVariable(Symbols.SingleSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xFuncallFn = env.lookupVariable(Symbols.FuncallSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xConverterIdFn = env.lookupVariable(Symbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound xConverterArgs;
            // CompoundSlot038 caches the one-element list holding PixelsToTwipsXName;
            // CompoundSlot037 below does the same for XName.
            if (CachedConstants.CompoundSlot038 != null)
            {
                xConverterArgs = CachedConstants.CompoundSlot038;
            }
            else
            {
                xConverterArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.PixelsToTwipsXName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot038 = xConverterArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xConverter = xConverterIdFn.apply(xConverterArgs, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xDotFn = env.lookupVariable(Symbols.DotSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xParamId = env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xNameIdFn = env.lookupVariable(Symbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound xNameArgs;
            if (CachedConstants.CompoundSlot037 != null)
            {
                xNameArgs = CachedConstants.CompoundSlot037;
            }
            else
            {
                xNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.XName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot037 = xNameArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable xDefinition = xDefFn.apply((xVar.crossCons(xType.crossCons(xFuncallFn.apply((xConverter.crossCons(xDotFn.apply((xParamId.crossCons(xNameIdFn.apply(xNameArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yDefFn = env.lookupVariable(Symbols.DefSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yVar = env.lookupVariable(Symbols.Y);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yType = env.lookupVariable(Symbols.SingleSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yFuncallFn = env.lookupVariable(Symbols.FuncallSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yConverterIdFn = env.lookupVariable(Symbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound yConverterArgs;
            // CompoundSlot036 and CompoundSlot035 cache the PixelsToTwipsYName and YName argument
            // lists in the same way.
            if (CachedConstants.CompoundSlot036 != null)
            {
                yConverterArgs = CachedConstants.CompoundSlot036;
            }
            else
            {
                yConverterArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.PixelsToTwipsYName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot036 = yConverterArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yConverter = yConverterIdFn.apply(yConverterArgs, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yDotFn = env.lookupVariable(Symbols.DotSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yParamId = env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable yNameIdFn = env.lookupVariable(Symbols.IdSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound yNameArgs;
            if (CachedConstants.CompoundSlot035 != null)
            {
                yNameArgs = CachedConstants.CompoundSlot035;
            }
            else
            {
                yNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.YName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot035 = yNameArgs;
            }
            // The Y definition is built inline as the fourth item. Segment wraps Button, Shift, X
            // and Y in that order, and the result is defined as Vars and forced before Body is
            // touched.
            env.defineVariable(varsSymbol, segmentFn.apply((buttonDefinition.crossCons(shiftDefinition.crossCons(xDefinition.crossCons(yDefFn.apply((yVar.crossCons(yType.crossCons(yFuncallFn.apply((yConverter.crossCons(yDotFn.apply((yParamId.crossCons(yNameIdFn.apply(yNameArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dragResult;
            // A drag call is added only when SegmentIncludes finds CompName in
            // DragModeAutomaticObjects. Body then becomes
            // Seq(FuncallSymbol(DotSymbol(id(CompName), id(DoBeginDragName)))) followed by the
            // statements that MUtils.the_sexecuting takes from Body under Estatutos, spliced with
            // crossAppend. Any other component keeps Body as it is.
            if (env.lookupVariable(Symbols.SegmentIncludes).apply((env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.DragModeAutomaticObjects).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFn = env.lookupVariable(Symbols.SeqSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dragFuncallFn = env.lookupVariable(Symbols.FuncallSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dragDotFn = env.lookupVariable(Symbols.DotSymbol);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable compId = env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.CompName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dragIdFn = env.lookupVariable(Symbols.IdSymbol);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound dragArgs;
                if (CachedConstants.CompoundSlot034 != null)
                {
                    dragArgs = CachedConstants.CompoundSlot034;
                }
                else
                {
                    // CompoundSlot034 caches the one-element list holding DoBeginDragName, built
                    // on first use.
                    dragArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedConstants.DoBeginDragName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedConstants.CompoundSlot034 = dragArgs;
                }
                dragResult = env.setVariable(Symbols.Body, seqFn.apply((dragFuncallFn.apply((dragDotFn.apply((compId.crossCons(dragIdFn.apply(dragArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.Estatutos, env.lookupVariable(Symbols.Body)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
            }
            else
            {
                dragResult = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            // Forcing runs the Body assignment now, before the rewrite passes below read Body.
            dragResult.forceAllSolutions();
            // The two rewrite passes run in this order, and each stores its result back into Body.
            // RegisterBaseRules replaces the Button cast terms first, then RegisterTemplateRules
            // replaces the Shift cast terms, so the second pass works on the first pass's output.
            env.setVariable(Symbols.Body, this.RegisterBaseRules(env, globals)).forceAllSolutions();
            env.setVariable(Symbols.Body, this.RegisterTemplateRules(env, globals)).forceAllSolutions();
            // Returns Seq with the Vars items spliced by crossAppend and the final Body as the
            // last item. Example: Vars [d1, d2, d3, d4] and Body b give Seq(d1, d2, d3, d4, b).
            return env.lookupVariable(Symbols.SeqSymbol).apply((env.lookupVariable(Symbols.Vars).crossAppend(env.lookupVariable(Symbols.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Installs the Shift-pass rules over this env and applies them to Body. EvalNewStruct
        /// becomes rule 6, and SchReplaceTempFunction is defined as its own symbol and then as
        /// rules 7, 8 and 10. Rules 8 and 9 recurse through SchReplaceTempFunction into the
        /// arguments of well-formed terms. Example: with Shift bound to s, F(a,
        /// CastSymbol(IdSymbol(s), IntegerSymbol())) can become F(a, IdSymbol(s)) through
        /// EvalNewStruct.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterTemplateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Symbols.EvalNewStruct, new RuleClosure2(6, env, globals)).forceAllSolutions();
            // Keep this sequence: the lookup on the last line reads what these successive
            // definitions leave under SchReplaceTempFunction.
            env.defineVariable(Symbols.SchReplaceTempFunction, Symbols.SchReplaceTempFunction).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new RuleClosure2(7, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new RuleClosure2(8, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new RuleClosure2(10, env, globals)).forceAllSolutions();
            return env.lookupVariable(Symbols.SchReplaceTempFunction).apply((env.lookupVariable(Symbols.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// One argument, which must be a CastSymbol term; its parts are matched by
        /// MatchFunctorRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRewriteArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchFunctorHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A null from wfeFunctorCheckExpression means the argument is not a CastSymbol term.
        /// Otherwise the parts after the functor are passed on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CastSymbol);
            if (exp != null)
            {
                return this.MatchFunctorRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first part with MatchPatternHead. For each resulting frame, label 11 of call
        /// checks that the remaining parts are exactly one IntegerSymbol term with no parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Object[] arguments = new object[3];
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                return (this.MatchPatternHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, arguments)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one part must remain after the IdSymbol term. Example: CastSymbol(IdSymbol(s),
        /// IntegerSymbol(), z) fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchFunctorAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The remaining part must be an IntegerSymbol term; EnsureFunctorAtEnd then requires it to
        /// have no parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerSymbol);
            if (exp != null)
            {
                return this.EnsureFunctorAtEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for an empty part list, so IntegerSymbol(k) with any part fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnsureFunctorAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// The first part must be an IdSymbol term with exactly one part. That part is bound as
        /// Name and tested against Shift.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol);
            if (exp != null)
            {
                return this.MatchPatternPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A nil part list, or one with more than one part, fails before anything is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.ApplyMatchResult(this.BindMatchedValue(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Acts as a guard after a binding step: with the frame adjoined, RunMatchedRewrite is
        /// evaluated, and the frame survives only where the result is not FALSE. An empty test
        /// result or a single FALSE gives the empty stream, and any other single value returns
        /// matchresult. A multi-value result is flatmapped through label 10 of call, which keeps
        /// matchresult for each non-FALSE value. Example: if IsEqualValue gives FALSE for Name and
        /// Shift, the frame is dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lstatus;
            Boolean temp_bool = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!temp_bool)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                lstatus = null;
                // The test runs in env adjoined with matchresult, so Name comes from the match
                // while Shift comes from the closure's environment.
                lstatus = this.RunMatchedRewrite(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                temp_bool = lstatus != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!temp_bool)
                {
                    lstatus = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    temp_bool = !lstatus.isSingletonStream();
                    if (!temp_bool)
                    {
                        temp_bool = lstatus != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!temp_bool)
                        {
                            lstatus = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            lstatus = matchresult;
                        }
                    }
                    else
                    {
                        Object[] arguments = new object[1];
                        arguments[0] = matchresult;
                        return (lstatus.flatmap(new GenericInternalFunction(this, 10, arguments)));
                    }
                }
                return lstatus;
            }
        }
        /// <summary>
        /// The guard test: IsEqualValue on the matched Name and the Shift bound in the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchedRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.IsEqualValue).apply((env.lookupVariable(Symbols.Name).crossCons((env.lookupVariable(Symbols.Shift).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Binds the IdSymbol's single part as Name, the binding the guard reads alongside Shift.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// The replacement term for rule 10: IdSymbol applied to Shift from the environment, so the
        /// CastSymbol wrapper is dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCollectedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.Shift).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// One argument, split by MatchAndEvaluateExpression; a nil list or a longer list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchAndEvaluateExpression(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the term into Functor and Rest. For each frame, label 8 of call adds the whole
        /// term as OriginalStructure, so the body can return the very same term when nothing
        /// changed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndEvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = this.MatchWellFormedExpression(exp, cframe, env, globals);
            Object[] arguments = new object[3];
            arguments[0] = exp;
            arguments[1] = env;
            arguments[2] = globals;
            return (result.flatmap(new GenericInternalFunction(this, 8, arguments)));
        }
        /// <summary>
        /// Binds the unsplit term as OriginalStructure; ApplyTemplateRewrite returns it when no
        /// argument changed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// A null from wfeCheckExpression means no match; otherwise the value is cast to Compound
        /// and split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWellFormedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if (exp != null)
            {
                return this.MatchTemplateHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first element as Functor and hands the rest on. A nil compound has no functor
        /// and fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindTemplateTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest is the SegmentAtom from exp to the end of the list. Nothing is required of its
        /// items, so any argument count, zero included, matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Resets IsChanged to FALSE, maps rule 9 over Rest into NewElements, and rebuilds only if
        /// some argument changed. An unchanged term is returned as the same OriginalStructure. A
        /// changed one goes to EvalNewStruct with the original term, the Functor and NewElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTemplateRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Symbols.IsChanged, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // Rule 9 is created over this env, where IsChanged was just defined, and the map is
            // forced so that all its IsChanged updates happen before the test on the next line.
            env.defineVariable(Symbols.NewElements, env.lookupVariable(Symbols.MapSegment).apply((new RuleClosure2(9, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            return env.lookupVariable(Symbols.IsChanged).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.OriginalStructure) : env.lookupVariable(Symbols.EvalNewStruct).apply((env.lookupVariable(Symbols.OriginalStructure).crossCons(env.lookupVariable(Symbols.Functor).crossCons(env.lookupVariable(Symbols.NewElements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// One argument, bound as X for ProcessAlternativeResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTemplateBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies SchReplaceTempFunction to X and keeps the result in Res. When IsEqual reports X
        /// and Res as different, IsChanged is set to TRUE. Res is returned in both cases.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAlternativeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Symbols.Res, env.lookupVariable(Symbols.SchReplaceTempFunction).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_bool_arg;
            // temp_bool_arg holds the negated equality: FALSE when X and Res are equal, TRUE when
            // they differ. The conditional that follows sets IsChanged only in the TRUE case.
            if (env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.X).crossCons(env.lookupVariable(Symbols.Res).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                temp_bool_arg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                temp_bool_arg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            (temp_bool_arg.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.IsChanged, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
            return env.lookupVariable(Symbols.Res);
        }
        /// <summary>
        /// One argument, bound as X; rule 7 returns it without further checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches any single argument and returns it as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBoundSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.X);
        }
        /// <summary>
        /// Exactly three arguments, bound in order as OldStruct, Functor and NewElements; other
        /// counts give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTripleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewElements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds NewStruct from Functor and NewElements. When IsNull on env.optimize() gives
        /// FALSE, Functor is first passed with that value to Eval, and the result is applied to
        /// NewElements. Otherwise Functor is applied to NewElements directly. NewElements is
        /// spliced with crossAppend, so its items become separate arguments. Example: Functor F and
        /// NewElements [a, b] give F applied to (a, b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTripleRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Symbols.NewStruct, env.lookupVariable(Symbols.IsNull).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply((env.lookupVariable(Symbols.NewElements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Symbols.Functor).apply((env.lookupVariable(Symbols.NewElements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // A second test applies IsNull to the cached list holding Compound.nil. When that test
            // is not FALSE, NewStruct is kept. When it is FALSE, NewStruct is set to the result of
            // applying Compound.nil to (OldStruct, NewStruct).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isNullFn = env.lookupVariable(Symbols.IsNull);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nilArgs;
            // CompoundSlot033 is the same cached list ResolveTripleResult uses; whichever method
            // runs first creates it.
            if (CachedConstants.CompoundSlot033 != null)
            {
                nilArgs = CachedConstants.CompoundSlot033;
            }
            else
            {
                nilArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot033 = nilArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_bool_arg;
            if (isNullFn.apply(nilArgs, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                temp_bool_arg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                temp_bool_arg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            (temp_bool_arg.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.NewStruct, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).apply((env.lookupVariable(Symbols.OldStruct).crossCons(env.lookupVariable(Symbols.NewStruct).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
            return env.lookupVariable(Symbols.NewStruct);
        }
        /// <summary>
        /// Installs the Button-pass rules over this env and applies them to Body. EvalNewStruct
        /// becomes rule 1, and SchReplaceTempFunction is defined as its own symbol and then as
        /// rules 2, 3 and 5. The lookup on the last line reads what these successive definitions
        /// leave under that name, so keep their order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterBaseRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Symbols.EvalNewStruct, new RuleClosure2(1, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, Symbols.SchReplaceTempFunction).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new RuleClosure2(2, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new RuleClosure2(3, env, globals)).forceAllSolutions();
            env.defineVariable(Symbols.SchReplaceTempFunction, new RuleClosure2(5, env, globals)).forceAllSolutions();
            return env.lookupVariable(Symbols.SchReplaceTempFunction).apply((env.lookupVariable(Symbols.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// One argument, which must be a CastSymbol term; otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseRewriteHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchRewriteFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A null from wfeFunctorCheckExpression means no CastSymbol term. Otherwise its parts
        /// after the functor go to MatchRewriteList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewriteFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CastSymbol);
            if (exp != null)
            {
                return this.MatchRewriteList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first part with MatchRewritePattern. For each resulting frame, label 6 of
        /// call requires the rest to be one IntegerSymbol term with no parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewriteList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Object[] arguments = new object[3];
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                return (this.MatchRewritePattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, arguments)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one part must remain; a nil list or extra parts fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseRewriteBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchRewriteAtom(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That part must be an IntegerSymbol term; EnsureRewriteAtEnd then requires it to have no
        /// parts of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewriteAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerSymbol);
            if (exp != null)
            {
                return this.EnsureRewriteAtEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with cframe only for an empty part list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EnsureRewriteAtEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// The first part must be an IdSymbol term with exactly one part, bound as Name and tested
        /// against Button.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewritePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol);
            if (exp != null)
            {
                return this.MatchRewritePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A nil part list or extra parts fail before Name is bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewritePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.FinishRewriteMatch(this.BindRewriteValue(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same guard as ApplyMatchResult, with BuildRewriteEnvironment as the test. An empty
        /// result or a single FALSE drops the frame, any other single value keeps it, and a
        /// multi-value result goes through label 5 of call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishRewriteMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lstatus;
            Boolean temp_bool = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!temp_bool)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                lstatus = null;
                // The frame is adjoined so that Name is visible to the test alongside the
                // environment's Button.
                lstatus = this.BuildRewriteEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                temp_bool = lstatus != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!temp_bool)
                {
                    lstatus = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    temp_bool = !lstatus.isSingletonStream();
                    if (!temp_bool)
                    {
                        temp_bool = lstatus != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!temp_bool)
                        {
                            lstatus = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            lstatus = matchresult;
                        }
                    }
                    else
                    {
                        Object[] arguments = new object[1];
                        arguments[0] = matchresult;
                        return (lstatus.flatmap(new GenericInternalFunction(this, 5, arguments)));
                    }
                }
                return lstatus;
            }
        }
        /// <summary>
        /// The guard test: IsEqualValue on the matched Name and the Button bound from the first
        /// parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRewriteEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.IsEqualValue).apply((env.lookupVariable(Symbols.Name).crossCons((env.lookupVariable(Symbols.Button).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Binds the IdSymbol's single part as Name for the guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRewriteValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// The replacement term for rule 5: IdSymbol applied to Button, without the CastSymbol
        /// wrapper.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractRewriteList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.IdSymbol).apply((env.lookupVariable(Symbols.Button).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// One argument, split by MatchRewriteSingle; a nil list or a longer list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseRewriteSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchRewriteSingle(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the term into Functor and Rest. For each frame, label 3 of call records the whole
        /// term as OriginalStructure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRewriteSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = this.CheckRewriteExpression(exp, cframe, env, globals);
            Object[] arguments = new object[3];
            arguments[0] = exp;
            arguments[1] = env;
            arguments[2] = globals;
            return (result.flatmap(new GenericInternalFunction(this, 3, arguments)));
        }
        /// <summary>
        /// Binds the unsplit term as OriginalStructure; BuildAlternativeRules returns it when no
        /// argument changed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// A null from wfeCheckExpression means no match; otherwise the value is cast to Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRewriteExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp);
            if (exp != null)
            {
                return this.BindRewriteHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first element as Functor and passes the rest on; a nil compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRewriteHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return this.BindRewriteTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Rest spans from exp to the end of the list, so a term with no arguments still matches,
        /// with an empty Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRewriteTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Button-pass twin of ApplyTemplateRewrite. It resets IsChanged, maps rule 4, created over
        /// this env, across Rest into NewElements and forces the map. It then returns
        /// OriginalStructure unchanged or EvalNewStruct(OriginalStructure, Functor, NewElements).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAlternativeRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Symbols.IsChanged, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
            // Forcing the map completes every update rule 4 makes to IsChanged before the test on
            // the next line reads it.
            env.defineVariable(Symbols.NewElements, env.lookupVariable(Symbols.MapSegment).apply((new RuleClosure2(4, env, globals).crossCons(env.lookupVariable(Symbols.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            return env.lookupVariable(Symbols.IsChanged).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.OriginalStructure) : env.lookupVariable(Symbols.EvalNewStruct).apply((env.lookupVariable(Symbols.OriginalStructure).crossCons(env.lookupVariable(Symbols.Functor).crossCons(env.lookupVariable(Symbols.NewElements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// One argument, bound as X for ResolveAltResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAltBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rewrites X through SchReplaceTempFunction into Res and returns Res. IsChanged is set to
        /// TRUE only when IsEqual reports X and Res as different.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAltResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Symbols.Res, env.lookupVariable(Symbols.SchReplaceTempFunction).apply(env.lookupVariable(Symbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_bool_arg;
            // temp_bool_arg is FALSE when X and Res are equal and TRUE when they differ; only TRUE
            // leads to the IsChanged update that follows.
            if (env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.X).crossCons(env.lookupVariable(Symbols.Res).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                temp_bool_arg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                temp_bool_arg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            (temp_bool_arg.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.IsChanged, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
            return env.lookupVariable(Symbols.Res);
        }
        /// <summary>
        /// One argument, bound as X; rule 2 returns it unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAltSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches any single argument and returns it as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnAltSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.X);
        }
        /// <summary>
        /// Exactly three arguments, bound in order as OldStruct, Functor and NewElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAltTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.OldStruct, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewElements, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Button-pass twin of ApplyTripleRewrite: the same IsNull test on env.optimize() chooses
        /// between Eval of Functor and Functor itself, applied to the spliced NewElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTripleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.defineVariable(Symbols.NewStruct, env.lookupVariable(Symbols.IsNull).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply((env.lookupVariable(Symbols.NewElements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(Symbols.Functor).apply((env.lookupVariable(Symbols.NewElements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The same second IsNull test on the cached nil list as in ApplyTripleRewrite. It
            // decides whether NewStruct is kept or replaced by Compound.nil applied to (OldStruct,
            // NewStruct).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isNullFn = env.lookupVariable(Symbols.IsNull);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nilArgs;
            if (CachedConstants.CompoundSlot033 != null)
            {
                nilArgs = CachedConstants.CompoundSlot033;
            }
            else
            {
                nilArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedConstants.CompoundSlot033 = nilArgs;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp_bool_arg;
            if (isNullFn.apply(nilArgs, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                temp_bool_arg = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                temp_bool_arg = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            (temp_bool_arg.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(Symbols.NewStruct, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).apply((env.lookupVariable(Symbols.OldStruct).crossCons(env.lookupVariable(Symbols.NewStruct).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))).forceAllSolutions();
            return env.lookupVariable(Symbols.NewStruct);
        }
        /// <summary>
        /// Args must be a SegmentAtom. Its items are matched as exactly four parameter terms, each
        /// a VbArgSymbol term of three parts whose first part is skipped. Example: [VbArg(k, T1,
        /// b), VbArg(k, T2, s), VbArg(k, T3, x), VbArg(k, T4, y)] binds Button b, Shift s, X x and
        /// Y y. Three or five items fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first parameter, binding Type1 and Button, then label 2 of call matches the
        /// remaining items with MatchSegmentTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Object[] arguments = new object[3];
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                return (this.MatchSegmentHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, arguments)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the second parameter, binding Type2 and Shift, then label 1 of call goes on with
        /// MatchSegmentList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Object[] arguments = new object[3];
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                return (this.MatchSegmentPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, arguments)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the third parameter, binding Type3 and X, then label 0 of call requires exactly
        /// one item left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Object[] arguments = new object[3];
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                return (this.MatchSegmentHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, arguments)));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The fourth parameter must be the last item; a nil list, or a fifth item, fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchSegmentElement(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The item must be a VbArgSymbol term; its parts go to MatchSegmentTriple.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol);
            if (exp != null)
            {
                return this.MatchSegmentTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Length must be 3. The first part is skipped, and the second and third are bound as Type4
        /// and Y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The item must be a VbArgSymbol term; its parts go to MatchSegmentPairRight.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol);
            if (exp != null)
            {
                return this.MatchSegmentPairRight(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Length must be 3. The first part is skipped, and the second and third are bound as Type3
        /// and X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPairRight(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The item must be a VbArgSymbol term; its parts go to MatchSegmentPairLeft.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPairFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol);
            if (exp != null)
            {
                return this.MatchSegmentPairLeft(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Length must be 3. The first part is skipped, and the second and third are bound as Type2
        /// and Shift.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPairLeft(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Shift, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first item must be a VbArgSymbol term; its parts go to MatchSegmentPairTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol);
            if (exp != null)
            {
                return this.MatchSegmentPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Length must be 3. The first part is skipped, and the second and third are bound as Type1
        /// and Button.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Button, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation entry for GenericInternalFunction and GenericPromise. label picks the step,
        /// state is the array packed by the method that created the continuation, and arg is the
        /// current solution. Labels 16 and 14 restart a scan one item later. Labels 15, 13, 11, 8,
        /// 6, 3, 2, 1 and 0 continue a match with arg as the frame. Labels 12, 9, 7 and 4 run a
        /// rule body with arg's head frame adjoined to env. Labels 10 and 5 keep the saved frame
        /// unless arg is FALSE.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Environment adjoinresult;
            bool temp_bool;
            switch (label)
            {
                case 16:
                    // State from MatchSegmentItems: matched position, segment start, frame without
                    // S0, env and globals. The scan resumes at the item after the match, with S0
                    // again starting at the segment start.
                    val = this.MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 15:
                    // arg is a frame from MatchFirstFunctor holding ContainedElements, and
                    // state[0] is the list after the matched entry, which becomes S1.
                    val = this.MatchListPrefix((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 14:
                    // State from MatchCharsFromStart: the split point resumes one character later,
                    // with CompName rebuilt from the same start.
                    val = this.MatchCharsFromStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                case 13:
                    // arg replaces testframe for one solution of a character test, and state[0] is
                    // already past that character.
                    val = this.MatchTailItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                case 12:
                    // env here is this closure's own environment, the one rule 10's apply ran
                    // against, so the body sees the same Shift binding.
                    adjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    val = this.ReturnCollectedList(adjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 11:
                    // arg is a frame holding Name from MatchPatternHead; the remaining parts in
                    // state[0] must be one empty IntegerSymbol term.
                    val = this.MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 10:
                    // arg is one value of the guard test, and state[0] is the saved match frame.
                    // The frame is kept for every value that is not FALSE, so a guard with three
                    // non-FALSE values yields it three times.
                    temp_bool = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if (!temp_bool)
                    {
                        val = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 9:
                    // Rule 8's body for one match frame, run in this closure's environment
                    // adjoined with that frame.
                    adjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    val = this.ApplyTemplateRewrite(adjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 8:
                    // arg holds Functor and Rest; the unsplit term in state[0] is added as
                    // OriginalStructure.
                    val = this.BindTemplateValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 7:
                    // Rule 5's body for one match frame, producing IdSymbol applied to Button.
                    adjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    val = this.ExtractRewriteList(adjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 6:
                    // arg holds Name after the Button guard; the remaining parts must be one empty
                    // IntegerSymbol term.
                    val = this.ParseRewriteBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 5:
                    // Button-pass twin of label 10: the saved frame in state[0] is kept for each
                    // guard value that is not FALSE.
                    temp_bool = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if (!temp_bool)
                    {
                        val = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 4:
                    // Rule 3's body for one match frame, mapping rule 4 over Rest.
                    adjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    val = this.BuildAlternativeRules(adjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 3:
                    // arg holds Functor and Rest, and the unsplit term in state[0] is added as
                    // OriginalStructure.
                    val = this.BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 2:
                    // arg holds Type1 and Button, and state[0] is the parameter list after the
                    // first item.
                    val = this.MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 1:
                    // arg adds Type2 and Shift; the third parameter comes next.
                    val = this.MatchSegmentList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                case 0:
                    // arg adds Type3 and X; exactly one parameter must remain.
                    val = this.MatchSegmentElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
            }
            // val stays null only for a label outside 0 to 16.
            return val;
        }
        /// <summary>
        /// Makes a closure with the same closureid over another environment. null is passed for
        /// globals, which the constructor does not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq.RuleClosure2(closureid, env, null);
        }
    }
}
