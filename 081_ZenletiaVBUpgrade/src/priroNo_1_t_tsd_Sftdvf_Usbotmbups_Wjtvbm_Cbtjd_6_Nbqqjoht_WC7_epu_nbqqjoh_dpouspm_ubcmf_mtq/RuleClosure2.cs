/*
 * Rewrites calls on a control's Circle and Move members by pattern-matching s-expressions into
 * Frames and building replacement expressions through functions looked up in the environment. Each
 * RuleClosure2 instance runs one rule body, chosen by closureid in apply. The argument list is
 * matched into a Frame, that frame is adjoined to the captured environment, and an expander builds
 * the output from the bound variables. Matches over several list items are chained lazily with
 * flatmap: each link is a GenericInternalFunction whose label later comes back through call to the
 * next matcher, carrying the unmatched remainder, environment and globals in its state array. The
 * Move rule (id 0) defines ids 1 to 5 at run time as the GetNewCoord and GetSpecifiedBounds
 * clauses, and these share the SpecifiedBounds variable it creates first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using VbControlAtoms = Zenletia.VBUpgrade.ControlMappings.VbControlAtoms;
    
    
    [System.Serializable()]
    public class RuleClosure2 : ClosureAtom {
        
        /// <summary>
        /// Selects the rule body that apply runs. Id 6 expands a Circle call and id 0 a Move call.
        /// Ids 1 and 2 are registered as GetNewCoord clauses and ids 3, 4 and 5 as
        /// GetSpecifiedBounds clauses by DefineRuleBindings.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only the id and the environment are kept. The globals argument is not stored, so each
        /// apply and call receives globals from its caller or from a state array.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Continuation entry for GenericInternalFunction. flatmap passes each Frame produced by an
        /// earlier match as arg, and label picks the next matching step. For labels 0–2 and 5–10,
        /// state holds the unmatched rest of the list, the environment and the globals, in the
        /// order the creating matcher stored them. Labels 3 and 4 receive only globals and expand
        /// one solution of a full match stream built in apply.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 10:
                    result = MatchTailStep(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 9:
                    result = MatchSegmentHead(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    result = MatchTwoPairs(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 7:
                    result = MatchLeadingItems(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 6:
                    result = BindSegmentLeading(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    result = BindSingleLeading(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    // Labels 3 and 4 come from apply's flatmap over all matches, so the frame is
                    // the head of arg rather than arg itself. The adjoined environment passes
                    // through the static InternalFunction.addjoinresult, which every closure
                    // shares, and it is read in the very next statement.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ExpandConditional(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = ReturnEnvironment(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 2:
                    result = MatchDeepChain(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    result = MatchFirstStep(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    result = MatchTwoStep(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Runs this closure's rule on args. The matcher for closureid yields a Frame or the empty
        /// stream. On a match, the frame is adjoined to the captured env and handed to the
        /// expander. The exp parameter decides what a failed match returns and, for ids 2 and 4,
        /// whether only the first match or every match is expanded.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable xres = null;
            bool exp_IS_NOT_EMPTYSTREAM_34;
            switch (this.closureid) {
                case 5:
                    xres = BindOptionalSegment(args, this.env, globals);
                    // These matchers return at most one frame, so getHead takes the only solution.
                    exp_IS_NOT_EMPTYSTREAM_34 = xres != KStream.theEmptyStream;
                    if (exp_IS_NOT_EMPTYSTREAM_34) {
                        result = ExpandEmptyRule(this.env.adjoin(((Frame)(xres.getHead()))), globals);
                    }
                    break;
                case 4:
                    xres = BindSingleRest(args, this.env, globals);
                    exp_IS_NOT_EMPTYSTREAM_34 = xres != KStream.theEmptyStream;
                    if (exp_IS_NOT_EMPTYSTREAM_34) {
                        // When exp is CallXOperatorSymbol, every match is expanded through call
                        // label 4. Any other exp expands only the first match directly.
                        exp_IS_NOT_EMPTYSTREAM_34 = exp != SymbolAtoms.CallXOperatorSymbol;
                        if (exp_IS_NOT_EMPTYSTREAM_34) {
                            result = ExpandConditional(this.env.adjoin(((Frame)(xres.getHead()))), globals);
                        }
                        else {
                            result = xres.flatmap(new GenericInternalFunction(this, 4, new object[1] {
                                        globals}));
                        }
                    }
                    break;
                case 3:
                    xres = BindSingleValue(args, this.env, globals);
                    exp_IS_NOT_EMPTYSTREAM_34 = xres != KStream.theEmptyStream;
                    if (exp_IS_NOT_EMPTYSTREAM_34) {
                        result = LookupValue(this.env.adjoin(((Frame)(xres.getHead()))), globals);
                    }
                    break;
                case 2:
                    xres = MatchDeepFirst(args, this.env, globals);
                    exp_IS_NOT_EMPTYSTREAM_34 = xres != KStream.theEmptyStream;
                    if (exp_IS_NOT_EMPTYSTREAM_34) {
                        // Same choice as id 4: CallXOperatorSymbol maps every match through label
                        // 3, anything else uses just the first frame.
                        exp_IS_NOT_EMPTYSTREAM_34 = exp != SymbolAtoms.CallXOperatorSymbol;
                        if (exp_IS_NOT_EMPTYSTREAM_34) {
                            result = ReturnEnvironment(this.env.adjoin(((Frame)(xres.getHead()))), globals);
                        }
                        else {
                            result = xres.flatmap(new GenericInternalFunction(this, 3, new object[1] {
                                        globals}));
                        }
                    }
                    break;
                case 1:
                    xres = BindFourItems(args, this.env, globals);
                    exp_IS_NOT_EMPTYSTREAM_34 = xres != KStream.theEmptyStream;
                    if (exp_IS_NOT_EMPTYSTREAM_34) {
                        result = DefineEnvironmentRule(this.env.adjoin(((Frame)(xres.getHead()))), globals);
                    }
                    break;
                case 6:
                    xres = BindSingleItem(args, this.env, globals);
                    exp_IS_NOT_EMPTYSTREAM_34 = xres != KStream.theEmptyStream;
                    if (exp_IS_NOT_EMPTYSTREAM_34) {
                        result = ExpandRuleWithEnv(this.env.adjoin(((Frame)(xres.getHead()))), globals);
                    }
                    break;
                case 0:
                    xres = BindSingleFirst(args, this.env, globals);
                    exp_IS_NOT_EMPTYSTREAM_34 = xres != KStream.theEmptyStream;
                    if (exp_IS_NOT_EMPTYSTREAM_34) {
                        result = ExpandFirstStep(this.env.adjoin(((Frame)(xres.getHead()))), globals);
                    }
                    break;
            }
            // Failure path shared by every rule. If the match produced the empty stream and exp is
            // CallXOperatorSymbol, the result is the empty stream. If exp is any other symbol,
            // that symbol is returned. Anything else raises OutOfTheLanguageException. For
            // example, closure 3 given two arguments with exp a plain symbol returns that symbol.
            exp_IS_NOT_EMPTYSTREAM_34 = xres != KStream.theEmptyStream;
            if (!exp_IS_NOT_EMPTYSTREAM_34) {
                exp_IS_NOT_EMPTYSTREAM_34 = exp != SymbolAtoms.CallXOperatorSymbol;
                if (!exp_IS_NOT_EMPTYSTREAM_34) {
                    result = KStream.theEmptyStream;
                }
                else {
                    exp_IS_NOT_EMPTYSTREAM_34 = exp is SymbolAtom;
                    if (exp_IS_NOT_EMPTYSTREAM_34) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment. Globals is passed as null because the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure2(this.closureid, env, null);
        }
        
        /// <summary>
        /// Closure 6 matcher. Accepts exactly one argument and binds it to ExpressionSymbol in a
        /// fresh frame, which is returned as the single solution. Zero arguments, or two or more,
        /// give the empty stream.
        /// </summary>
        public Flowable BindSingleItem(Compound exp, Environment env, Globals globals) {
            Frame pat = PairFrame.nil;
            bool exp_IS_NOT_EMPTYSTREAM_303;
            exp_IS_NOT_EMPTYSTREAM_303 = exp == Compound.nil || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_303)) {
                pat = pat.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, ((Flowable)(exp.car))));
                return pat;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry from apply for closure 6; delegates to ExpandRule with the same environment.
        /// </summary>
        public Flowable ExpandRuleWithEnv(Environment env, Globals globals) {
            return ExpandRule(env, globals);
        }
        
        /// <summary>
        /// Rewrites the expression bound to ExpressionSymbol when it calls a member named
        /// CircleName. Two shapes are tried in order. MatchFunctorFirst requires the parameter list
        /// to be a point pair followed by exactly one radius. MatchFunctorTail requires a point
        /// pair followed by a radius, a color and any further items. Because the first needs
        /// exactly one parameter after the pair and the second at least two, at most one of them
        /// can match.
        /// </summary>
        public Flowable ExpandRule(Environment env, Globals globals) {
            Sexp fulltrans = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            Flowable policyres = null;
            Frame initialcompileframe = PairFrame.nil;
            // Shape traced: (&call (&dot id (&id CircleName)) (&paramList (&pointGs p1 p2) radius)
            // extra…). The extra call operands are bound to TSymbol and never used in the output.
            policyres = MatchFunctorFirst(fulltrans, initialcompileframe, env, globals);
            if (policyres != KStream.theEmptyStream) {
                Frame aggregatedFrame = ((Frame)(policyres.getHead()));
                env = env.adjoin(aggregatedFrame);
                // The helper call receives, in order: the helper name, CircleName, the target
                // built by ArrowRes from IdSymbol, then x, y, radius and color.
                Flowable helpercall = MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol));
                Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(Compound.nil), null, globals);
                // Builds once a one-item list wrapping the TwipsToPixelsX literal and caches it in
                // a static slot shared with other rules. The radius below reuses this same X-axis
                // literal.
                if (VbControlAtoms.CompoundSlot70 == null) {
                    VbControlAtoms.CompoundSlot70 = new Compound(((Sexp)(VbControlAtoms.TwipsToPixelsXLiteral)), Compound.nil);
                }
                // x = Funcall(Id(TwipsToPixelsX), ForceType(type from AmpersandSingle, Point1)).
                // The first point is forced to that type before being passed to the conversion.
                Flowable xarg = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot70, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.Point1Symbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                if (VbControlAtoms.CompoundSlot69 == null) {
                    VbControlAtoms.CompoundSlot69 = new Compound(((Sexp)(VbControlAtoms.TwipsToPixelsYLiteral)), Compound.nil);
                }
                // y has the same shape, using the TwipsToPixelsY literal and Point2.
                Flowable yarg = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot69, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.Point2Symbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                if (VbControlAtoms.CompoundSlot70 == null) {
                    VbControlAtoms.CompoundSlot70 = new Compound(((Sexp)(VbControlAtoms.TwipsToPixelsXLiteral)), Compound.nil);
                }
                // The radius bound to RadioSymbol is converted with the X-axis literal, exactly
                // like x.
                Flowable radiusarg = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot70, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.RadioSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                if (VbControlAtoms.CompoundSlot03 == null) {
                    VbControlAtoms.CompoundSlot03 = new Compound(((Sexp)(VbControlAtoms.BlackColorName)), Compound.nil);
                }
                // This shape carries no color argument, so a fixed identifier built from
                // BlackColorName is passed.
                Flowable colorarg = env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot03, null, globals);
                return helpercall.apply(((Sexp)(VbControlAtoms.ControlHelperName)).crossCons(((Sexp)(VbControlAtoms.CircleName)).crossCons(target.crossCons(xarg.crossCons(yarg.crossCons(radiusarg.crossCons(colorarg.crossCons(Compound.nil))))))), null, globals);
            }
            else {
                // Shape traced: (&call (&dot id (&id CircleName)) (&paramList (&pointGs p1 p2)
                // radius color others…) extra…). For example, four parameters after the pair bind
                // radius, color and a two-item Others segment.
                policyres = MatchFunctorTail(fulltrans, initialcompileframe, env, globals);
                if (policyres != KStream.theEmptyStream) {
                    Frame aggregatedFrame = ((Frame)(policyres.getHead()));
                    env = env.adjoin(aggregatedFrame);
                    return ExpandRemainder(env, globals);
                }
                else {
                    // Neither shape matched. Nil is returned as a value, not the empty stream, so
                    // apply treats it as a completed expansion and does not take its failure path.
                    return Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Second Circle shape. It builds the same helper call as ExpandRule, except that the color
        /// comes from the call. Before building it, the method may log a behavior-difference EWI
        /// naming CircleName, depending on the Others items.
        /// </summary>
        public Flowable ExpandRemainder(Environment env, Globals globals) {
            Flowable notalldefault;
            // If AllElementsDefaultValue(Others) returns a head that is Globals.FALSE, compared by
            // reference, notalldefault becomes TRUE and the log call below runs. Any other head
            // makes notalldefault FALSE and skips the log.
            if (((object)(env.lookupVariable(SymbolAtoms.AllElementsDefaultValueSymbol).apply(env.lookupVariable(SymbolAtoms.OthersSymbol).crossCons(Compound.nil), null, globals).getHead())) != ((object)(Globals.FALSE))) {
                notalldefault = Globals.FALSE;
            }
            else {
                notalldefault = Globals.TRUE;
            }
            Flowable warnres;
            if (((object)(notalldefault.getHead())) == ((object)(Globals.FALSE))) {
                warnres = Globals.TRUE;
            }
            else {
                warnres = env.lookupVariable(SymbolAtoms.LogEwiSymbol).apply(env.lookupVariable(SymbolAtoms.LogmErrorBehaviorDifferentSymbol).crossCons(((Sexp)(VbControlAtoms.CircleName)).crossCons(Compound.nil)), null, globals);
            }
            // Forces the possibly lazy log result so that the logging runs here, before the helper
            // call is built.
            warnres.forceAllSolutions();
            Flowable helpercall = MUtils.the_sexecuting(SymbolAtoms.ScMethodCallSymbol, env.lookupVariable(SymbolAtoms.HelpersSymbol));
            Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).crossCons(Compound.nil), null, globals);
            if (VbControlAtoms.CompoundSlot70 == null) {
                VbControlAtoms.CompoundSlot70 = new Compound(((Sexp)(VbControlAtoms.TwipsToPixelsXLiteral)), Compound.nil);
            }
            Flowable xarg = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot70, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.Point1Symbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            if (VbControlAtoms.CompoundSlot69 == null) {
                VbControlAtoms.CompoundSlot69 = new Compound(((Sexp)(VbControlAtoms.TwipsToPixelsYLiteral)), Compound.nil);
            }
            Flowable yarg = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot69, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.Point2Symbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            if (VbControlAtoms.CompoundSlot70 == null) {
                VbControlAtoms.CompoundSlot70 = new Compound(((Sexp)(VbControlAtoms.TwipsToPixelsXLiteral)), Compound.nil);
            }
            Flowable radiusarg = env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot70, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandSingleSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.RadioSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            // The caller's Color is forced to the type built by AmpersandLong, in place of the
            // fixed color used by the first shape.
            Flowable colorarg = env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandLongSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ColorSymbol).crossCons(Compound.nil)), null, globals);
            return helpercall.apply(((Sexp)(VbControlAtoms.ControlHelperName)).crossCons(((Sexp)(VbControlAtoms.CircleName)).crossCons(target.crossCons(xarg.crossCons(yarg.crossCons(radiusarg.crossCons(colorarg.crossCons(Compound.nil))))))), null, globals);
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp has the given functor. A non-null
        /// result is treated as a compound whose cdr holds the operands. This matcher shares the
        /// &amp;call and &amp;dot steps with MatchFunctorFirst but continues through labels 10, 9
        /// and 8.
        /// </summary>
        public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCallSymbol);
            if (exp != null) {
                return MatchTailItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first call operand against the &amp;dot pattern. Each resulting frame then
        /// continues at label 10 with the remaining operands. An empty operand list fails.
        /// </summary>
        public Flowable MatchTailItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable res = MatchFunctorNested(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 10, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 10 step. The next operand must be a &amp;paramList, and each frame then continues
        /// at label 9 with the operands after it.
        /// </summary>
        public Flowable MatchTailStep(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable res = MatchFunctorHead(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 9, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 9 step. Binds all remaining call operands, possibly none, to TSymbol as a segment;
        /// this step always succeeds.
        /// </summary>
        public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentHead(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.TSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Requires the &amp;paramList functor and hands its operands to MatchHeadItems.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamListSymbol);
            if (exp != null) {
                return MatchHeadItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first parameter must be a &amp;pointGs form. The parameters after it go through
        /// label 8 to MatchTwoPairs.
        /// </summary>
        public Flowable MatchHeadItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable res = MatchFunctorTwo(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 8, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the next two parameters to RadioSymbol and ColorSymbol, then binds the rest,
        /// possibly empty, to OthersSymbol. Fewer than two parameters fail. For example, (r c)
        /// gives Radio=r, Color=c and an empty Others segment.
        /// </summary>
        public Flowable MatchTwoPairs(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_25;
            exp_IS_NOT_EMPTYSTREAM_25 = (exp == Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_25)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.RadioSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            exp_IS_NOT_EMPTYSTREAM_25 = (exp == Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_25)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.ColorSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.OthersSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Requires the &amp;pointGs functor around the two point operands.
        /// </summary>
        public Flowable MatchFunctorTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandPointGsSymbol);
            if (exp != null) {
                return MatchTwoItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly two operands are bound, in order, to Point1 and Point2. Any other count fails
        /// before anything is bound.
        /// </summary>
        public Flowable MatchTwoItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Point1Symbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Point2Symbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the callee to be a &amp;dot form.
        /// </summary>
        public Flowable MatchFunctorNested(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
            if (exp != null) {
                return MatchNestedItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first &amp;dot operand is the object and is bound to IdSymbol. Exactly one more
        /// operand must follow, and it is checked by MatchNestedTail. For example, (&amp;dot obj m)
        /// can succeed, while (&amp;dot obj) and (&amp;dot obj a b) fail.
        /// </summary>
        public Flowable MatchNestedItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_24;
            exp_IS_NOT_EMPTYSTREAM_24 = (exp == Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_24)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            exp_IS_NOT_EMPTYSTREAM_24 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_24)) {
                return MatchNestedTail(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires an &amp;id form around the member name.
        /// </summary>
        public Flowable MatchNestedTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol);
            if (exp != null) {
                return MatchNilOrAtom(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when the &amp;id has exactly one operand that is equalp to CircleName. The
        /// frame is returned unchanged, with no new binding.
        /// </summary>
        public Flowable MatchNilOrAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_26;
            exp_IS_NOT_EMPTYSTREAM_26 = (exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(((Sexp)(VbControlAtoms.CircleName)));
            if (!(exp_IS_NOT_EMPTYSTREAM_26)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First Circle shape. It shares the &amp;call/&amp;dot prefix with MatchFunctorTail and
        /// continues through labels 7, 5 and 6.
        /// </summary>
        public Flowable MatchFunctorFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCallSymbol);
            if (exp != null) {
                return MatchFirstItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the callee through MatchFunctorPair. Each frame then continues at label 7 with
        /// the remaining call operands.
        /// </summary>
        public Flowable MatchFirstItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable res = MatchFunctorPair(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 7, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 7 step. The next operand must be a &amp;paramList; label 6 afterwards binds
        /// whatever call operands remain.
        /// </summary>
        public Flowable MatchLeadingItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable res = MatchFunctorLeading(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 6, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 6 step. Binds the remaining call operands to TSymbol as a segment and always
        /// succeeds.
        /// </summary>
        public Flowable BindSegmentLeading(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.TSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Requires the &amp;paramList functor, then passes its operands on to MatchLeadingRest.
        /// </summary>
        public Flowable MatchFunctorLeading(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamListSymbol);
            if (exp != null) {
                return MatchLeadingRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first parameter must be &amp;pointGs. The remaining parameters go through label 5,
        /// which demands exactly one more.
        /// </summary>
        public Flowable MatchLeadingRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable res = MatchFunctorThird(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 5, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 5 step. Exactly one parameter must remain, and it is bound to RadioSymbol. With
        /// none or with two or more, this fails, so a call that also passes a color is left to
        /// MatchFunctorTail.
        /// </summary>
        public Flowable BindSingleLeading(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_28;
            exp_IS_NOT_EMPTYSTREAM_28 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_28)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.RadioSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the &amp;pointGs functor, as in MatchFunctorTwo.
        /// </summary>
        public Flowable MatchFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandPointGsSymbol);
            if (exp != null) {
                return MatchPairItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same rule as MatchTwoItems: exactly two operands, bound to Point1 and Point2.
        /// </summary>
        public Flowable MatchPairItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Point1Symbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.Point2Symbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the callee to be a &amp;dot form, as in MatchFunctorNested.
        /// </summary>
        public Flowable MatchFunctorPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
            if (exp != null) {
                return MatchPairRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same rule as MatchNestedItems: binds IdSymbol, then expects exactly one member operand.
        /// </summary>
        public Flowable MatchPairRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_24;
            exp_IS_NOT_EMPTYSTREAM_24 = (exp == Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_24)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.IdSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            exp_IS_NOT_EMPTYSTREAM_24 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_24)) {
                return MatchFunctorSingle(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires an &amp;id form around the member name.
        /// </summary>
        public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol);
            if (exp != null) {
                return MatchSingleAtom(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same check as MatchNilOrAtom: a single operand equalp to CircleName, with no binding
        /// added.
        /// </summary>
        public Flowable MatchSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_25;
            exp_IS_NOT_EMPTYSTREAM_25 = (exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(((Sexp)(VbControlAtoms.CircleName)));
            if (!(exp_IS_NOT_EMPTYSTREAM_25)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Closure 0 matcher. Accepts exactly one argument and binds it to ExpressionSymbol; other
        /// counts fail.
        /// </summary>
        public Flowable BindSingleFirst(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            bool exp_IS_NOT_EMPTYSTREAM_31;
            exp_IS_NOT_EMPTYSTREAM_31 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_31)) {
                initialframe = initialframe.addBinding(new Binding(SymbolAtoms.ExpressionSymbol, ((Flowable)(exp.car))));
                return initialframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry from apply for closure 0; delegates unchanged.
        /// </summary>
        public Flowable ExpandFirstStep(Environment env, Globals globals) {
            return ExpandFirstBody(env, globals);
        }
        
        /// <summary>
        /// Rewrites a call on a member named MoveName. MatchFirstFunctor binds the object to
        /// XSymbol, every parameter to ParamsSymbol and any further call operands to
        /// StatPredicateSymbol. If there is no match, Compound.nil is returned as a value, so apply
        /// sees a completed expansion.
        /// </summary>
        public Flowable ExpandFirstBody(Environment env, Globals globals) {
            Sexp fulltrans = env.lookupVariable(SymbolAtoms.ExpressionSymbol).getHead();
            Flowable policyres = null;
            Frame initialframe = PairFrame.nil;
            policyres = MatchFirstFunctor(fulltrans, initialframe, env, globals);
            if (policyres != KStream.theEmptyStream) {
                Frame aggregatedFrame = ((Frame)(policyres.getHead()));
                env = env.adjoin(aggregatedFrame);
                return ExpandSecondBody(env, globals);
            }
            else {
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Calls RefillParamsWithDefaults with BoundsSpecifiedCode and Params to fill the parameter
        /// list. The head of the result must be a segment of exactly four items, bound to Left,
        /// Top, Width and Height. Any other result raises OutOfTheLanguageException with
        /// MatchCaseLiteral rather than returning the empty stream.
        /// </summary>
        public Flowable ExpandSecondBody(Environment env, Globals globals) {
            Sexp rewriteres = env.lookupVariable(SymbolAtoms.RefillParamsWithDefaultsSymbol).apply(((Sexp)(VbControlAtoms.BoundsSpecifiedCode)).crossCons(env.lookupVariable(SymbolAtoms.ParamsSymbol).crossCons(Compound.nil)), null, globals).getHead();
            Flowable compileres = null;
            Frame initialframe2 = PairFrame.nil;
            compileres = MatchSegmentExpr(rewriteres, initialframe2, env, globals);
            if (compileres != KStream.theEmptyStream) {
                Frame aggregatedFrame2 = ((Frame)(compileres.getHead()));
                env = env.adjoin(aggregatedFrame2);
                return DefineRuleBindings(env, globals);
            }
            throw new OutOfTheLanguageException(((Flowable)(VbControlAtoms.MatchCaseLiteral)));
        }
        
        /// <summary>
        /// Defines the working variables in env, each forced at once with forceAllSolutions so the
        /// definitions take effect in order. SpecifiedBounds starts as an empty segment. Then
        /// closures 1 and 2 are defined as GetNewCoord and closures 3, 4 and 5 as
        /// GetSpecifiedBounds, all capturing this env. SpecifiedBounds must exist before the
        /// coordinate calls below, because closure 1 updates it with setVariable.
        /// </summary>
        public Flowable DefineRuleBindings(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolAtoms.SpecifiedBoundsSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.GetNewCoordSymbol, new RuleClosure2(1, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.GetNewCoordSymbol, new RuleClosure2(2, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.GetSpecifiedBoundsSymbol, new RuleClosure2(3, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.GetSpecifiedBoundsSymbol, new RuleClosure2(4, env, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.GetSpecifiedBoundsSymbol, new RuleClosure2(5, env, globals)))).forceAllSolutions();
            // NewLeft = GetNewCoord(Left, &dot(X, &id LeftName), AxisX, XName). The member access
            // is built from a cached one-item list.
            if (VbControlAtoms.CompoundSlot31 == null) {
                VbControlAtoms.CompoundSlot31 = new Compound(((Sexp)(VbControlAtoms.LeftName)), Compound.nil);
            }
            ((Sexp)(env.defineVariable(SymbolAtoms.NewLeftSymbol, env.lookupVariable(SymbolAtoms.GetNewCoordSymbol).apply(env.lookupVariable(SymbolAtoms.LeftSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandDotSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandIdSymbol).apply(VbControlAtoms.CompoundSlot31, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AxisXSymbol).crossCons(((Sexp)(VbControlAtoms.XName)).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
            // NewTop uses Top, the member built from TopName, AxisY and YName.
            if (VbControlAtoms.CompoundSlot09 == null) {
                VbControlAtoms.CompoundSlot09 = new Compound(((Sexp)(VbControlAtoms.TopName)), Compound.nil);
            }
            ((Sexp)(env.defineVariable(SymbolAtoms.NewTopSymbol, env.lookupVariable(SymbolAtoms.GetNewCoordSymbol).apply(env.lookupVariable(SymbolAtoms.TopSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandDotSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandIdSymbol).apply(VbControlAtoms.CompoundSlot09, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AxisYSymbol).crossCons(((Sexp)(VbControlAtoms.YName)).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
            // NewWidth uses Width, the member built from WidthName, AxisX, and WidthName again as
            // its name argument.
            if (VbControlAtoms.CompoundSlot08 == null) {
                VbControlAtoms.CompoundSlot08 = new Compound(((Sexp)(VbControlAtoms.WidthName)), Compound.nil);
            }
            ((Sexp)(env.defineVariable(SymbolAtoms.NewWidthSymbol, env.lookupVariable(SymbolAtoms.GetNewCoordSymbol).apply(env.lookupVariable(SymbolAtoms.WidthSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandDotSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandIdSymbol).apply(VbControlAtoms.CompoundSlot08, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AxisXSymbol).crossCons(((Sexp)(VbControlAtoms.WidthName)).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
            // NewHeight uses Height, the member built from HeightName, AxisY, and HeightName as
            // its name argument.
            if (VbControlAtoms.CompoundSlot37 == null) {
                VbControlAtoms.CompoundSlot37 = new Compound(((Sexp)(VbControlAtoms.HeightName)), Compound.nil);
            }
            ((Sexp)(env.defineVariable(SymbolAtoms.NewHeightSymbol, env.lookupVariable(SymbolAtoms.GetNewCoordSymbol).apply(env.lookupVariable(SymbolAtoms.HeightSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandDotSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.AmpersandIdSymbol).apply(VbControlAtoms.CompoundSlot37, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AxisYSymbol).crossCons(((Sexp)(VbControlAtoms.HeightName)).crossCons(Compound.nil)))), null, globals)))).forceAllSolutions();
            // The target object expression is built by ArrowRes from the object bound to XSymbol.
            Flowable target = env.lookupVariable(SymbolAtoms.ArrowResSymbol).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil), null, globals);
            if (VbControlAtoms.CompoundSlot07 == null) {
                VbControlAtoms.CompoundSlot07 = new Compound(((Sexp)(VbControlAtoms.SetBoundsName)), Compound.nil);
            }
            // Builds Funcall(Dot(target, Id(SetBoundsName)), NewLeft, NewTop, NewWidth, NewHeight,
            // …). The result of GetSpecifiedBounds on the collected SpecifiedBounds is spliced
            // after the four coordinates with crossAppend. This runs after the forced coordinate
            // definitions, so any flags they appended are already in SpecifiedBounds.
            return env.lookupVariable(SymbolAtoms.FuncallKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(target.crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot07, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.NewLeftSymbol).crossCons(env.lookupVariable(SymbolAtoms.NewTopSymbol).crossCons(env.lookupVariable(SymbolAtoms.NewWidthSymbol).crossCons(env.lookupVariable(SymbolAtoms.NewHeightSymbol).crossCons(env.lookupVariable(SymbolAtoms.GetSpecifiedBoundsSymbol).apply(env.lookupVariable(SymbolAtoms.SpecifiedBoundsSymbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Closure 5 matcher. Requires exactly one argument, which must be a SegmentAtom of exactly
        /// four items; these are bound, in order, to X, Y, Width and Height. Anything else fails.
        /// </summary>
        public Flowable BindOptionalSegment(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            Flowable initialframeres;
            bool exp_IS_NOT_EMPTYSTREAM_33;
            exp_IS_NOT_EMPTYSTREAM_33 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_33)) {
                exp_IS_NOT_EMPTYSTREAM_33 = !(exp.car is SegmentAtom);
                if (!(exp_IS_NOT_EMPTYSTREAM_33)) {
                    initialframeres = MatchFourItems(((SegmentAtom)(exp.car)).segmentValue(), initialframe, env, globals);
                    exp_IS_NOT_EMPTYSTREAM_33 = initialframeres != KStream.theEmptyStream;
                    if (!(exp_IS_NOT_EMPTYSTREAM_33)) {
                        return KStream.theEmptyStream;
                    }
                    initialframe = ((Frame)(initialframeres));
                }
                else {
                    return KStream.theEmptyStream;
                }
                return initialframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFourItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.WidthSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.HeightSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Closure 5 result. Calls the Segment function with no items, giving an empty segment; the
        /// four bound values are not used.
        /// </summary>
        public Flowable ExpandEmptyRule(Environment env, Globals globals) {
            return env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Closure 4 matcher. Requires exactly one argument, which must be a segment;
        /// MatchTwoWithRest then needs at least two items in it.
        /// </summary>
        public Flowable BindSingleRest(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            bool exp_IS_NOT_EMPTYSTREAM_29;
            exp_IS_NOT_EMPTYSTREAM_29 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_29)) {
                return MatchSegmentRest(exp.car, initialframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A non-segment argument fails here.
        /// </summary>
        public Flowable MatchSegmentRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return MatchTwoWithRest(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first two items to X and Y, and the remainder, possibly empty, to Rest. For
        /// example, [a b c] gives X=a, Y=b, Rest=[c], while [a] fails.
        /// </summary>
        public Flowable MatchTwoWithRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_32;
            exp_IS_NOT_EMPTYSTREAM_32 = (exp == Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_32)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            exp_IS_NOT_EMPTYSTREAM_32 = (exp == Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_32)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.YSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRestSegmentFinal(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindRestSegmentFinal(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Combines X and Y with the Or keyword, or with BitOr when GenerateCsharp's head is not
        /// FALSE. It then calls GetSpecifiedBounds again on Segment(or(X,Y), Rest…), so each step
        /// shortens the segment by one item. For example, [a b c] becomes [or(a,b) c], and the next
        /// step gives [or(or(a,b),c)].
        /// </summary>
        public Flowable ExpandConditional(Environment env, Globals globals) {
            Flowable orkeyword;
            if (((object)(env.lookupVariable(SymbolAtoms.GenerateCsharpSymbol).getHead())) == ((object)(Globals.FALSE))) {
                orkeyword = env.lookupVariable(SymbolAtoms.OrKeywordSymbol);
            }
            else {
                orkeyword = env.lookupVariable(SymbolAtoms.BitOrKeywordSymbol);
            }
            return env.lookupVariable(SymbolAtoms.GetSpecifiedBoundsSymbol).apply(env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(orkeyword.apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(env.lookupVariable(SymbolAtoms.YSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.RestSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Closure 3 matcher. Accepts exactly one argument and binds it to BoundsSymbol.
        /// </summary>
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            bool exp_IS_NOT_EMPTYSTREAM_18;
            exp_IS_NOT_EMPTYSTREAM_18 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_18)) {
                initialframe = initialframe.addBinding(new Binding(SymbolAtoms.BoundsSymbol, ((Flowable)(exp.car))));
                return initialframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Closure 3 returns its argument unchanged.
        /// </summary>
        public Flowable LookupValue(Environment env, Globals globals) {
            return env.lookupVariable(SymbolAtoms.BoundsSymbol);
        }
        
        /// <summary>
        /// Closure 2 matcher. The first argument must be a &amp;defaultValue form with no operands.
        /// Label 2 then binds all later arguments to Rest, so any number of them is accepted.
        /// </summary>
        public Flowable MatchDeepFirst(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            if (!(exp == Compound.nil)) {
                Flowable res = MatchDeepFunctor(exp.car, initialframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 2, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 2 step. Binds the remaining arguments to RestSymbol as a segment; this always
        /// succeeds.
        /// </summary>
        public Flowable MatchDeepChain(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindDeepSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindDeepSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Requires the &amp;defaultValue functor.
        /// </summary>
        public Flowable MatchDeepFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDefaultValueSymbol);
            if (exp != null) {
                return MatchDeepEmpty(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The &amp;defaultValue form must carry no operands.
        /// </summary>
        public Flowable MatchDeepEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Closure 2 result. Always the ChangeEventCode constant, whatever was matched; unlike
        /// closure 1, it adds nothing to SpecifiedBounds.
        /// </summary>
        public Flowable ReturnEnvironment(Environment env, Globals globals) {
            return VbControlAtoms.ChangeEventCode;
        }
        
        /// <summary>
        /// Closure 1 matcher. Requires exactly four arguments, bound in order to Param, BoundRef,
        /// Axis and SpecifiedBoundName; other counts fail. For example, the NewLeft call passes
        /// (Left, x.Left, AxisX, XName).
        /// </summary>
        public Flowable BindFourItems(Compound exp, Environment env, Globals globals) {
            Frame initialframe = PairFrame.nil;
            if (exp.Length() == 4) {
                initialframe = initialframe.addBinding(new Binding(SymbolAtoms.ParamSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                initialframe = initialframe.addBinding(new Binding(SymbolAtoms.BoundRefSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                initialframe = initialframe.addBinding(new Binding(SymbolAtoms.AxisSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                initialframe = initialframe.addBinding(new Binding(SymbolAtoms.SpecifiedBoundNameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return initialframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Closure 1 result, with a side effect on shared state. It appends a flag to the
        /// SpecifiedBounds variable in the environment that DefineRuleBindings gave this closure.
        /// It then returns a converted coordinate built by CoordConv and passed through
        /// FixForMoveMapping.
        /// </summary>
        public Flowable DefineEnvironmentRule(Environment env, Globals globals) {
            if (VbControlAtoms.CompoundSlot10 == null) {
                VbControlAtoms.CompoundSlot10 = new Compound(((Sexp)(VbControlAtoms.BoundsSpecifiedTypeName)), Compound.nil);
            }
            // Sets SpecifiedBounds to Segment(SpecifiedBounds…, Dot(Id(BoundsSpecifiedTypeName),
            // Id(SpecifiedBoundName))), forced before Result is computed. For example, if the
            // NewLeft and NewTop calls both take this clause, two flags are collected: one named
            // by XName and one by YName.
            env.setVariable(SymbolAtoms.SpecifiedBoundsSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.SpecifiedBoundsSymbol).crossAppend(env.lookupVariable(SymbolAtoms.DotKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(VbControlAtoms.CompoundSlot10, null, globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeywordSymbol).apply(env.lookupVariable(SymbolAtoms.SpecifiedBoundNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolAtoms.ResultSymbol, env.lookupVariable(SymbolAtoms.CoordConvSymbol).apply(env.lookupVariable(SymbolAtoms.BoundRefSymbol).crossCons(env.lookupVariable(SymbolAtoms.ForceTypeSymbol).apply(env.lookupVariable(SymbolAtoms.AmpersandIntegerSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolAtoms.ParamSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolAtoms.GetScaleModeSymbol).apply(env.lookupVariable(SymbolAtoms.ParamSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.CoordPixelSymbol).crossCons(env.lookupVariable(SymbolAtoms.GetScaleModeSymbol).apply(env.lookupVariable(SymbolAtoms.BoundRefSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolAtoms.AxisSymbol).crossCons(Compound.nil)))))), null, globals)))).forceAllSolutions();
            // Result is overwritten with its FixForMoveMapping result before being returned.
            env.setVariable(SymbolAtoms.ResultSymbol, env.lookupVariable(SymbolAtoms.FixForMoveMappingSymbol).apply(env.lookupVariable(SymbolAtoms.ResultSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolAtoms.ResultSymbol);
        }
        
        /// <summary>
        /// Accepts only a SegmentAtom, whose items go to MatchFourNames. Any other value fails.
        /// </summary>
        public Flowable MatchSegmentExpr(Sexp expr, Frame cframe, Environment env, Globals globals) {
            Flowable cframeres;
            bool exp_IS_NOT_EMPTYSTREAM_35;
            exp_IS_NOT_EMPTYSTREAM_35 = !(expr is SegmentAtom);
            if (!(exp_IS_NOT_EMPTYSTREAM_35)) {
                cframeres = MatchFourNames(((SegmentAtom)(expr)).segmentValue(), cframe, env, globals);
                exp_IS_NOT_EMPTYSTREAM_35 = cframeres != KStream.theEmptyStream;
                if (!(exp_IS_NOT_EMPTYSTREAM_35)) {
                    return KStream.theEmptyStream;
                }
                cframe = ((Frame)(cframeres));
            }
            else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Exactly four items are bound, in order, to Left, Top, Width and Height; any other count
        /// fails.
        /// </summary>
        public Flowable MatchFourNames(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 4) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.LeftSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.TopSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.WidthSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolAtoms.HeightSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Move shape: (&amp;call (&amp;dot X (&amp;id MoveName)) (&amp;paramList params…) more…).
        /// It continues through labels 1 and 0.
        /// </summary>
        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandCallSymbol);
            if (exp != null) {
                return MatchFirstChain(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the callee through MatchThirdFunctor. Each frame then continues at label 1 with
        /// the remaining call operands.
        /// </summary>
        public Flowable MatchFirstChain(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable res = MatchThirdFunctor(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 1, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 1 step. The next operand must be a &amp;paramList. Label 0 then binds the operands
        /// after it to StatPredicateSymbol.
        /// </summary>
        public Flowable MatchFirstStep(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil)) {
                Flowable res = MatchSecondFunctor(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 0, new object[3] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 0 step. Binds the remaining call operands, possibly none, as a segment; this
        /// always succeeds.
        /// </summary>
        public Flowable MatchTwoStep(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTwoSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindTwoSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.StatPredicateSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Requires the &amp;paramList functor.
        /// </summary>
        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamListSymbol);
            if (exp != null) {
                return MatchSecondItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds every parameter, even none, to ParamsSymbol as one segment, so any parameter count
        /// matches here. The count is checked later, by ExpandSecondBody.
        /// </summary>
        public Flowable MatchSecondItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentSingle(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegmentSingle(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamsSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        /// <summary>
        /// Requires the callee to be a &amp;dot form.
        /// </summary>
        public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandDotSymbol);
            if (exp != null) {
                return MatchThirdItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the object to XSymbol, then expects exactly one further operand, an &amp;id
        /// member.
        /// </summary>
        public Flowable MatchThirdItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_23;
            exp_IS_NOT_EMPTYSTREAM_23 = (exp == Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_23)) {
                cframe = cframe.addBinding(new Binding(SymbolAtoms.XSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            exp_IS_NOT_EMPTYSTREAM_23 = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!(exp_IS_NOT_EMPTYSTREAM_23)) {
                return MatchThirdItem(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires an &amp;id form around the member name.
        /// </summary>
        public Flowable MatchThirdItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandIdSymbol);
            if (exp != null) {
                return MatchValueTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for a single operand equalp to MoveName. The frame is returned unchanged.
        /// </summary>
        public Flowable MatchValueTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool exp_IS_NOT_EMPTYSTREAM_30;
            exp_IS_NOT_EMPTYSTREAM_30 = (exp == Compound.nil) || (exp.cdr != Compound.nil) || !exp.car.equalp(((Sexp)(VbControlAtoms.MoveName)));
            if (!(exp_IS_NOT_EMPTYSTREAM_30)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
