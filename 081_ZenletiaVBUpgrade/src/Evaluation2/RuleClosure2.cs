/*
 * Implements four pattern rules behind one closure type, picked by closureid, each matching the
 * argument list of an application against a fixed shape and then evaluating a body in an
 * environment extended with the bindings that match produced. Match helpers return either
 * KStream.theEmptyStream for failure or a Frame used directly as the result stream, and callers
 * test identity against the empty stream and take getHead() as the frame. Nested shapes are
 * matched by chaining helpers through flatmap with GenericInternalFunction continuations, which
 * come back into call with a numeric label and a state array whose layout must agree with that
 * label. Rule bodies read and write variables such as Table and Result in the extended environment
 * and call functions looked up there by symbol, such as GetModule and NullP. When the chosen rule
 * does not match, apply returns the empty stream or the expression itself, or throws, depending on
 * exp.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
    /// <summary>
    /// Closure atom whose rule is selected by closureid, with the inherited env serving as the base
    /// environment that each matched frame is adjoined to before a rule body runs.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule selector read by apply: 0, 1, 2 and 3 pick a rule; any other value makes apply skip
        /// both the match and the fallback and return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores the rule selector; the environment goes to the base ClosureAtom and becomes the
        /// env that apply and call extend with match frames.
        /// </summary>
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Makes a closure with the same rule selector bound to a different environment, passing
        /// null for globals, so the copy runs the same rule against the new env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure2(closureid, env, null);
        }
        /// <summary>
        /// Matches args against the shape of the rule chosen by closureid and, on a match,
        /// evaluates the body in env adjoined with the match frame. exp both selects the mode and
        /// acts as the fallback: when exp is SymbolCatalog.CallXOperator every matching frame is
        /// run and failure yields the empty stream; otherwise only the first frame is used, and
        /// failure returns exp if it is a symbol or throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            object[] osv;
            // Each case sets match before any body runs, because the fallback after the switch
            // decides what to return from whether match is the empty stream.
            switch (closureid) {
                // Rule 3 expects a single argument of the form (AmpDot left (AmpId name)) and
                // calls GetModule with the GetType result for left and with name.
                case 3:
                    match = MatchSingleForm(args, env, globals);
                    if ((match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Outside CallXOperator mode only the head frame of the match stream is
                        // evaluated; in that mode the flatmap below runs RunCombinedPattern once
                        // per frame through label 6 of call.
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            res = RunCombinedPattern(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                        }
                        else {
                            // Label 6 reads globals from slot 0 of this one-element array, so the
                            // layout must stay in step with call.
                            osv = new object[1];
                            osv[0] = globals;
                            res = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, osv));
                        }
                    }
                    break;
                // Rule 2 takes exactly two arguments, a type and a name, and has no CallXOperator
                // branch: it always uses the head frame.
                case 2:
                    match = BindPairPattern(args, env, globals);
                    if ((match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        res = DefineMatchResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                    }
                    break;
                // Rule 1 takes exactly one argument, bound to Id, and returns the outcome of a
                // test on it.
                case 1:
                    match = BindGuardOperand(args, env, globals);
                    if ((match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        res = EvaluateGuardedTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                    }
                    break;
                // Rule 0 expects a single argument of the form (AmpCall ...) and calls GetModule
                // with its FunctionRef; like rule 3 it runs over all frames in CallXOperator mode,
                // here through label 1.
                case 0:
                    match = ValidateSingleArg(args, env, globals);
                    if ((match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            res = RunWithSubjectSegment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                        }
                        else {
                            osv = new object[1];
                            osv[0] = globals;
                            res = match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, osv));
                        }
                    }
                    break;
            }
            // Reached only when the chosen rule failed to match; when it matched, res already
            // holds the body result and is returned unchanged.
            if ((match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol expression is returned as is, so an unmatched symbol evaluates to
                    // itself rather than raising an error; any other expression is outside what
                    // the rule accepts.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        res = exp;
                    }
                    else {
                        // The exception carries exp so the caller sees the form that this
                        // closure's rule did not accept.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // res stays null when closureid is outside 0 to 3, since no case sets match and the
            // fallback test against the empty stream is false for null.
            return res;
        }
        /// <summary>
        /// Accepts a list of exactly one element and matches that element against the AmpDot shape;
        /// an empty list, or one with two or more elements, fails with the empty stream. The frame
        /// starts as PairFrame.nil, so every binding comes from the nested matchers.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ChainAfterMatch(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches exp against (AmpDot ...) and then, for each frame that match produces, adds a
        /// Ref binding for exp itself via label 5. exp is captured in the state array unchanged,
        /// because MatchFunctorCdr reassigns only its own parameter, so Ref holds the whole AmpDot
        /// form rather than its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainAfterMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            match = MatchFunctorCdr(exp, cframe, env, globals);
            // State layout [exp, env, globals] is what label 5 in call unpacks into
            // BindExpression's parameters.
            return match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                        exp,
                        env,
                        globals}));
        }
        /// <summary>
        /// Continuation for label 5: binds Ref to the whole matched AmpDot form and returns the
        /// extended frame as the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ref, exp));
            return cframe;
        }
        /// <summary>
        /// Checks that exp has functor AmpDot using WfeHelper; a non-null result is treated as a
        /// compound whose cdr is the argument list handed to MatchTwoArgs, and null means failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null) {
                return MatchTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches exactly two arguments: the first is bound to LeftSideOnly without any check, the
        /// second must itself match the AmpId shape. For (AmpDot a (AmpId n)) the cdr is (a (AmpId
        /// n)): a goes to LeftSideOnly and (AmpId n) goes on to ChainAfterSecond.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSideOnly, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first element is consumed the rest must hold exactly one item, so (AmpDot
            // a) and (AmpDot a b c) both fail here.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ChainAfterSecond(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the second argument against (AmpId ...) and, for each resulting frame, binds
        /// RightSide to the whole AmpId form through label 4, using the state layout [exp, env,
        /// globals].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainAfterSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            match = MatchSecondFunctor(exp, cframe, env, globals);
            return match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                        exp,
                        env,
                        globals}));
        }
        /// <summary>
        /// Continuation for label 4: adds RightSide bound to the entire (AmpId n) form, next to the
        /// RightSideName binding already made for n.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RightSide, exp));
            return cframe;
        }
        /// <summary>
        /// Requires functor AmpId on the second argument; its argument list goes to
        /// BindSecondOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null) {
                return BindSecondOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The AmpId form must carry exactly one argument, which is bound to RightSideName; (AmpId)
        /// and (AmpId n m) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RightSideName, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 3: applies the GetModule function from env to two arguments, the result of
        /// applying GetType, reached through MUtils.the_sexecuting on GlobalSymbolTable, to
        /// LeftSideOnly, and the RightSideName value. With LeftSideOnly bound to a and
        /// RightSideName to n, this is GetModule applied to (GetType result for a, n).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunCombinedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.GetModule).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.LeftSideOnly).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.RightSideName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matches an argument list of length exactly 2, binding LeftSideType to the first element
        /// and RightSideName to the second; lengths 0, 1 and 3 or more fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSideType, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RightSideName, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 2: defines Table as the GetType result for LeftSideType and forces all of
        /// its solutions, so the value is computed before DispatchMatchAlternatives reads its head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.defineVariable(SymbolCatalog.Table, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.LeftSideType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            return DispatchMatchAlternatives(env, globals);
        }
        /// <summary>
        /// Chooses among three outcomes by the shape of the head of Table, trying them in order: a
        /// ToMultipleHashtable form continues in FinishMatchChain, a ToTypeDefinition form returns
        /// GetCompleteNameSafe applied to LeftSideType, and anything else returns
        /// WellKnownAtoms.UnresolvedModuleAtom. The first shape that matches wins, and its frame is
        /// adjoined to env before that branch runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchMatchAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cachedresult = env.lookupVariable(SymbolCatalog.Table).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeloc33 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The matched frame binds S1 to the ToMultipleHashtable arguments; env is replaced by
            // the adjoined one so FinishMatchChain sees S1 alongside LeftSideType, RightSideName
            // and Table.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (match = MatchEighthFunctor(cachedresult, cframeloc33, env, globals)))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return FinishMatchChain(env, globals);
            }
            // ToTypeDefinition matches with any argument count, since its arguments are taken
            // whole as the Rest segment.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (match = MatchThirdFunctor(cachedresult, cframeloc33, env, globals)))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return env.lookupVariable(SymbolCatalog.GetCompleteNameSafe).apply(env.lookupVariable(SymbolCatalog.LeftSideType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            // No shape matched; match is reset to the empty frame and the fixed atom is returned.
            match = cframeloc33;
            return WellKnownAtoms.UnresolvedModuleAtom;
        }
        /// <summary>
        /// Tests functor ToTypeDefinition and hands its arguments, however many, to the segment
        /// binder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToTypeDefinition)) != null) {
                return ForwardSegmentMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentOne(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom over the whole argument list ending at Compound.nil; this
        /// step never fails, so the ToTypeDefinition functor check is the whole test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Continues rule 2 when Table holds a ToMultipleHashtable form: asks Table's GetBag for
        /// RightSideName plus the ForSub values and chooses a result by the shape of that bag's
        /// head. The three Bag shapes are tried from most specific to least: exactly three
        /// arguments, then a second argument in ToMultipleHashtable form, then a first argument
        /// that passes StringP; if none fit, EvaluateConditionalChain decides.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatchChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The argument list is RightSideName consed onto the ForSub value appended to an empty
            // list, and only the head of the GetBag result is inspected.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cachedresult = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetBag, env.lookupVariable(SymbolCatalog.Table)).apply(env.lookupVariable(SymbolCatalog.RightSideName).crossCons(env.lookupVariable(SymbolCatalog.ForSub).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeloc34 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // (Bag t m r) binds IsTypeP, ModuleNameKey and Reference, and the module key m is the
            // answer.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (match = MatchSeventhFunctor(cachedresult, cframeloc34, env, globals)))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return env.lookupVariable(SymbolCatalog.ModuleNameKey);
            }
            // (Bag t (ToMultipleHashtable ...)) with exactly two arguments returns the complete
            // name of LeftSideType instead of a module key; a three-argument bag never reaches
            // here because the first test already took it.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (match = MatchFifthFunctor(cachedresult, cframeloc34, env, globals)))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.LeftSideType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            // Any other Bag whose first argument passes StringP binds it to ModuleNameKey and
            // returns it; for (Bag "x" y z w) the key is "x" and (y z w) becomes the Reference
            // segment.
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (match = ProcessSequence(cachedresult, cframeloc34, env, globals)))) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return env.lookupVariable(SymbolCatalog.ModuleNameKey);
            }
            // No Bag shape matched: the empty frame PairFrame.nil takes the place of a match
            // frame, and the conditional chain runs in env adjoined with its head.
            match = cframeloc34;
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
            return EvaluateConditionalChain(env, globals);
        }
        /// <summary>
        /// Last resort for rule 2: computes the complete name of LeftSideType and its event
        /// interface type, tries to find RightSideName in that interface type's table, and
        /// otherwise asks for the module through the ancestors of LeftSideType. Result starts as
        /// nil and the two steps run in order, the second only while Result is still null per
        /// NullP, so a hit in the first step is kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditionalChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Result must be defined before SetLoopResult and SetFalseBranch, which update it with
            // setVariable rather than define it.
            env.defineVariable(SymbolCatalog.Result, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
            // LeftSideTypeCompleteName is defined first because both the event interface lookup on
            // the next line and SetLoopResult read it.
            env.defineVariable(SymbolCatalog.LeftSideTypeCompleteName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.LeftSideType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.EventInterfaceType, env.lookupVariable(SymbolCatalog.GetEventInterfaceType).apply(env.lookupVariable(SymbolCatalog.LeftSideTypeCompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // iftemp1 is TRUE when EventInterfaceType is not null according to NullP and FALSE
            // when it is; only the TRUE case calls SetLoopResult, and the statement after it calls
            // SetFalseBranch only when Result is still null, each forced with forceAllSolutions so
            // the updates to Result happen before Result is read.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iftemp1;
            if ((env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.EventInterfaceType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                iftemp1 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                iftemp1 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((iftemp1.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
                        : SetLoopResult(env, globals)).forceAllSolutions();
            ((env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Result).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
                        : SetFalseBranch(env, globals)).forceAllSolutions();
            // Returns the Result variable as set by whichever step assigned it, or the nil it was
            // defined with if neither did.
            return env.lookupVariable(SymbolCatalog.Result);
        }
        /// <summary>
        /// Ancestor step: defines Parent as GetAncestorAllSources of LeftSideType and, if Parent is
        /// not null per NullP, sets Result to GetModule applied to that ancestor value and
        /// RightSideName. Returns TRUE when Parent is null, otherwise the setVariable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFalseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.defineVariable(SymbolCatalog.Parent, env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.LeftSideType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iftemp2;
            if ((env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Parent).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                iftemp2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                iftemp2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            // The GetModule argument is a new GetAncestorAllSources call on LeftSideType, not the
            // Parent variable, so rebinding Parent does not change what is passed.
            return ((iftemp2.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
                        : env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.GetModule).apply(env.lookupVariable(SymbolCatalog.GetAncestorAllSources).apply(env.lookupVariable(SymbolCatalog.LeftSideType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.RightSideName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)));
        }
        /// <summary>
        /// Event-interface step: replaces Table with the GetType result for EventInterfaceType and,
        /// when that table is in ToMultipleHashtable form and its Get for RightSideName is not
        /// null, sets Result to LeftSideTypeCompleteName. Otherwise it returns TRUE and leaves
        /// Result nil, so the NullP check in EvaluateConditionalChain can still call
        /// SetFalseBranch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetLoopResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // setVariable overwrites the Table defined by DefineMatchResult; TestAnySolution and
            // the Get call below read this new value.
            env.setVariable(SymbolCatalog.Table, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.EventInterfaceType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iftemp3;
            // Get is called on Table only after TestAnySolution confirms the ToMultipleHashtable
            // form; if that form test fails, iftemp3 is FALSE at once.
            if ((TestAnySolution(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // iftemp3 becomes TRUE when the Get result is not null by NullP, inverting NullP's
                // answer.
                if ((env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Get, env.lookupVariable(SymbolCatalog.Table)).apply(env.lookupVariable(SymbolCatalog.RightSideName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    iftemp3 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else {
                    iftemp3 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
            }
            else {
                iftemp3 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            // Result is set to the complete name of LeftSideType, not of the event interface type,
            // when RightSideName is found in the interface table.
            return ((iftemp3.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
                        : env.setVariable(SymbolCatalog.Result, env.lookupVariable(SymbolCatalog.LeftSideTypeCompleteName)));
        }
        /// <summary>
        /// Shape test with no bindings kept: TRUE when the head of Table is a ToMultipleHashtable
        /// form, FALSE otherwise; the S3 frame from the match is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestAnySolution(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cachedresult = env.lookupVariable(SymbolCatalog.Table).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeloc35 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (match = MatchFourthFunctor(cachedresult, cframeloc35, env, globals)))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            match = cframeloc35;
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Checks for functor ToMultipleHashtable; any argument list is accepted because the
        /// segment binder below cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToMultipleHashtable)) != null) {
                return ForwardFourthMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardFourthMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentTwo(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to all arguments as one SegmentAtom; TestAnySolution only checks that a frame
        /// came back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Third Bag shape in FinishMatchChain: requires functor Bag and hands the argument list to
        /// ProcessSequenceTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null) {
                return ProcessSequenceTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs at least one argument: binds ModuleNameKey to the first, keeps the frame only if
        /// that value passes StringP in ResolveMatchResult, then binds the remaining arguments as
        /// Reference through label 3. (Bag) with no arguments fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // State [exp.cdr, env, globals] carries the tail so label 3 can turn it into the
                // Reference segment; for (Bag k a b) the tail is (a b).
                return ResolveMatchResult(BindHead(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 3: binds the tail of the Bag arguments, which may be empty, as
        /// the Reference segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSegmentThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentThree(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Reference, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Filters a candidate frame by a guard: runs CollectResults in env adjoined with the frame
        /// and keeps the frame when the guard is not FALSE. Empty input, an empty guard result or a
        /// FALSE guard all give the empty stream; a guard returning several values goes through
        /// label 2, which keeps the frame once for each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresultloc36;
            if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            matchresultloc36 = null;
            matchresultloc36 = CollectResults(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            if ((matchresultloc36 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                matchresultloc36 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // A single-value guard is compared with Globals.FALSE by identity of the stream
                // object itself, so a FALSE answer counts only when StringP returns that very
                // object.
                if (matchresultloc36.isSingletonStream()) {
                    if ((matchresultloc36 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        matchresultloc36 = matchresult;
                    }
                    else {
                        matchresultloc36 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    // State [matchresult] lets label 2 return the original frame for each value
                    // that is not FALSE.
                    matchresultloc36 = matchresultloc36.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                matchresult}));
                }
            }
            return matchresultloc36;
        }
        /// <summary>
        /// Guard used by ResolveMatchResult: applies StringP from env to the ModuleNameKey value
        /// bound by BindHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.StringP).apply(env.lookupVariable(SymbolCatalog.ModuleNameKey).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Binds ModuleNameKey to the first Bag argument before the StringP guard checks it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModuleNameKey, exp));
            return cframe;
        }
        /// <summary>
        /// Second Bag shape: functor Bag whose arguments are then matched by BindSubjectAndRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null) {
                return BindSubjectAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds IsTypeP to the first argument unchecked, then requires exactly one further
        /// argument that matches the ToMultipleHashtable form. For (Bag t (ToMultipleHashtable x
        /// y)) t goes to IsTypeP and S2 gets (x y); (Bag t) and (Bag t u v) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubjectAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsTypeP, exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchSixthFunctor(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires functor ToMultipleHashtable on the second Bag argument; its arguments go whole
        /// to the S2 segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToMultipleHashtable)) != null) {
                return ForwardSixthMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSixthMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentFive(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the ToMultipleHashtable arguments as one SegmentAtom; this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// First Bag shape: functor Bag with exactly three arguments, checked by BindTriplePattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null) {
                return BindTriplePattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the three arguments in order to IsTypeP, ModuleNameKey and Reference; any other
        /// length, including two, fails so the later shapes can try.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTriplePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 3)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsTypeP, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModuleNameKey, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Reference, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the head of Table for functor ToMultipleHashtable; this is the first test in
        /// DispatchMatchAlternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ToMultipleHashtable)) != null) {
                return ForwardEighthMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardEighthMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentSix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to the whole ToMultipleHashtable argument list as one SegmentAtom; this step
        /// cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Rule 1 pattern: exactly one argument, bound to Id; an empty list or two or more
        /// arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Id, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 1: FALSE unless IsFromActiveXP of Id is true and Id's head is an (AmpId x)
        /// form with one argument; in that case the result is EqualP comparing the complete name
        /// that GlobalSymbolTable gives for Id with the IdName value reached from Id. The checks
        /// run left to right, so the name lookups happen only after both guards pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable iftemp4;
            if ((env.lookupVariable(SymbolCatalog.IsFromActiveXP).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                if ((TestMatchPresence(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    iftemp4 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else {
                    // EqualP receives two arguments, the GetCompleteName result first and the
                    // IdName value second, and its result stream is returned as is.
                    iftemp4 = env.lookupVariable(SymbolCatalog.EqualP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IdName, env.lookupVariable(SymbolCatalog.Id)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
            }
            else {
                iftemp4 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return iftemp4;
        }
        /// <summary>
        /// Shape test on the head of Id: TRUE when it is (AmpId x) with exactly one argument, FALSE
        /// otherwise; no bindings are kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatchPresence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp cachedresult = env.lookupVariable(SymbolCatalog.Id).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeloc37 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream != (match = MatchNinthFunctor(cachedresult, cframeloc37, env, globals)))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            match = cframeloc37;
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Checks functor AmpId; the argument count is left to ReturnFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null) {
                return ReturnFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds with the unchanged frame only when the AmpId form has exactly one argument, so
        /// (AmpId) and (AmpId a b) make TestMatchPresence return FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 0 pattern: exactly one argument, which must be an AmpCall form; other lengths fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ExpandAndFlatten(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches exp against (AmpCall ...) and, for each frame, binds Ref to the whole AmpCall
        /// form through label 0; exp is the original form because MatchTenthFunctor reassigns only
        /// its own parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            match = MatchTenthFunctor(exp, cframe, env, globals);
            return match.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                        exp,
                        env,
                        globals}));
        }
        /// <summary>
        /// Continuation for label 0: binds Ref to the whole AmpCall form that rule 0 matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Ref, exp));
            return cframe;
        }
        /// <summary>
        /// Checks functor AmpCall; its whole argument list becomes the C segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTenthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null) {
                return ForwardTenthMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardTenthMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentSeven(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds C to all AmpCall arguments as one SegmentAtom; this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSeven(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.C, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Body of rule 0: applies GetModule from env to a one-element list holding the FunctionRef
        /// value reached from Ref through MUtils.the_sexecuting.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunWithSubjectSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.GetModule).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.FunctionRef, env.lookupVariable(SymbolCatalog.Ref)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Entry point for the flatmap continuations created above, switched on the label given to
        /// GenericInternalFunction. Labels 0, 3, 4 and 5 expect state [exp, env, globals] and arg
        /// as a Frame; labels 1 and 6 expect [globals] and take the frame from arg.getHead(); label
        /// 2 expects [frame]. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label) {
                case 6:
                    // Labels 6 and 1 adjoin to this closure's env field, not to an environment
                    // from state, and pass the result through the static
                    // InternalFunction.addjoinresult, which every user of that field shares,
                    // before evaluating.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = RunCombinedPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 5:
                    res = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 4:
                    res = BindOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 3:
                    // Label 3 turns the saved Bag tail into the Reference segment on the frame
                    // that passed the StringP guard.
                    res = ForwardSegmentThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    // Label 2 passes the saved frame through for a guard value that is not FALSE
                    // and drops it otherwise; the early return skips the break.
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        res = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    res = RunWithSubjectSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    res = BindSubject(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return res;
        }
    }
}
