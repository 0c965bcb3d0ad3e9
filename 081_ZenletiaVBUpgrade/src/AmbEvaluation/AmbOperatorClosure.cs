/*
 * Implements a closure whose apply picks one of four behaviours by closureid: calling the
 * StringAppend function on values derived from Item and Id, copying a single argument into
 * TypeSymbol or into Context, or choosing a SetAspRequestQs call for Item or Self. Each behaviour
 * first pattern-matches the argument list into a fresh frame, adjoins that frame to the closure's
 * environment and then runs a body that reads and writes environment variables. The rewrite tests
 * Item and Self against nested DotMarker and IdMarker shapes through chains of Match methods, each
 * returning either a frame or KStream.theEmptyStream. Conditions are combined lazily with flatmap
 * over GenericInternalFunction callbacks that come back through call(label, state, arg). When the
 * argument list does not match, apply returns theEmptyStream for CallXOperator, echoes a symbol,
 * or throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation {
    /// <summary>
    /// One class serves four closures that differ only in closureid, so getcopy must carry the id
    /// over or the copy would run a different body.
    /// </summary>
    [System.Serializable()]
    public class AmbOperatorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Runs in the environment apply builds for closureid 3, so Item, Id and FormatExpression
        /// are looked up through the closure's captured environment rather than through any
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFormattedString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies StringAppend to a three-element list. The first element is the value that
            // MUtils.the_sexecuting builds from GetExpr and FormatExpression, applied to the
            // one-element list (Item). The second is KnownSymbols.Separator. The third is the
            // value MUtils.the_sexecuting builds from IdName and the value of Id. crossCons builds
            // the list from the nil end outward.
            return env.lookupVariable(UpgradeSymbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetExpr, env.lookupVariable(UpgradeSymbols.FormatExpression)).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.Separator)).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(UpgradeSymbols.Id)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Pattern for closureid 2: accepts exactly one argument and returns a frame binding
        /// NewType to it. Otherwise it returns theEmptyStream, which apply treats as "no match".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNewTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a one-element list. For nil the first test short-circuits, so exp.cdr
            // is never read. For (t) the cdr is nil and the binding is made. For (t u) the cdr is
            // non-nil and the match fails.
            if ((!((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.NewType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                // The empty stream is the failure marker: apply compares sexp against this exact
                // object to decide whether to run the body or fall back.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 2. NewType is only visible because apply adjoined the frame from
        /// MatchNewTypeArgs. The result of setVariable is returned as the closure's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignTypeSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(UpgradeSymbols.TypeSymbol, env.lookupVariable(UpgradeSymbols.NewType));
        }
        /// <summary>
        /// Same one-argument shape as MatchNewTypeArgs, but binds SymbolV; used by closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolVArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolV, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1: copies the matched argument from SymbolV into Context and returns
        /// whatever setVariable returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignContext(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(UpgradeSymbols.Context, env.lookupVariable(UpgradeSymbols.SymbolV));
        }
        /// <summary>
        /// One-argument pattern for closureid 0. The bound FromCall value later decides whether
        /// RewriteQueryStringAccess may fall back to testing Self.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.FromCall, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0. It first defines ItemFullName as GetDotCompleteName applied to
        /// (Item) and forces all of its solutions. That definition must come before the condition
        /// below, because both the IsEqual call here and CheckQueryStringItem read ItemFullName
        /// from this same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteQueryStringAccess(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(UpgradeSymbols.ItemFullName, env.lookupVariable(UpgradeSymbols.GetDotCompleteName).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // First half of an OR: FALSE unless Item has the DotMarker(x,
            // IdMarker(QueryStringName)) shape, in which case it is IsEqual(ItemFullName,
            // QueryStringOwnerName). When the shape fails, IsEqual is never called.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable t190 = (((IsItemQueryString(env, globals)).getHead() == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.ItemFullName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.QueryStringOwnerName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
            // The closure, label 2 and state [env, globals] form the continuation that call routes
            // to CheckQueryStringItem. The state layout must match what that case casts.
            AmbOperatorClosure ds228 = this;
            int ds230 = ((int)(2));
            object[] ds229 = new object[] {
                    env,
                    globals};
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The flatmap supplies the second half of the OR lazily: a non-FALSE first value keeps
            // it, a FALSE one triggers the nested-shape test in CheckQueryStringItem. A non-FALSE
            // head of the combined stream selects the Item branch.
            if ((t190.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ds228, ds230, ds229)).getHead() != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                // Builds the callable from SetAspRequestQs and the current value of Item; it is
                // applied below to a one-element list holding FALSE.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable t192 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetAspRequestQs, env.lookupVariable(UpgradeSymbols.Item));
                // Lazily creates the list (FALSE) once and reuses the copy cached in
                // KnownSymbols.CachedCompound08. The same cache is shared with the Self branch
                // below.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound t191 = ((KnownSymbols.CachedCompound08 != null) ? ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(KnownSymbols.CachedCompound08)) : ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
                // Writes the cache back each time. When it was already set, this stores the same
                // object again.
                KnownSymbols.CachedCompound08 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(t191));
                result = t192.apply(t191, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // Self is only considered when the FromCall argument's first value is not FALSE.
                // Then Self must have the DotMarker(x, IdMarker(QueryStringName)) shape and
                // GetDotCompleteName(Self) must equal QueryStringOwnerName. Unlike the Item path,
                // this name is computed inline and not stored in the environment.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable t194 = ((env.lookupVariable(UpgradeSymbols.FromCall).getHead() != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((((IsSelfQueryString(env, globals)).getHead() == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.GetDotCompleteName).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.QueryStringOwnerName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals))) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
                if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(t194)).getHead() != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                    // Mirrors the Item branch, but SetAspRequestQs is given Self's value; the
                    // argument list is the same cached (FALSE).
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable t196 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.SetAspRequestQs, env.lookupVariable(UpgradeSymbols.Self));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound t195 = ((KnownSymbols.CachedCompound08 != null) ? ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(KnownSymbols.CachedCompound08)) : ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))));
                    KnownSymbols.CachedCompound08 = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(t195));
                    result = t196.apply(t195, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                }
                else {
                    // Globals.TRUE is tested against FALSE here, so when neither Item nor Self
                    // qualifies the result becomes the empty list Compound.nil.
                    if (((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() != ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable s196 = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(s196));
                    }
                    else {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
                    }
                }
            }
            // Holds the SetAspRequestQs application for Item or Self, or Compound.nil when neither
            // matched.
            return result;
        }
        /// <summary>
        /// Tests Item's first value against the DotMarker(x, IdMarker(QueryStringName)) shape,
        /// starting from an empty frame. Only whether a frame came back matters; its bindings are
        /// not returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsItemQueryString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Item).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable t198 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ds231 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any result other than the exact theEmptyStream object counts as a match and yields
            // Globals.TRUE. Callers compare the heads of these results with Globals.FALSE.
            if ((!(((t198) = MatchItemDot(exp, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ds231)), env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                t198 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Entry of the Item shape matcher. WfeHelper.wfeFunctorCheckExpression returns null unless
        /// exp passes its check against DotMarker. A non-null result is cast to Compound and its
        /// cdr, the arguments after the functor, is matched next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.DotMarker)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))) {
                return MatchItemDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expects at least two arguments after DotMarker. The first is bound to SymbolX, and the
        /// rest must be exactly one expression, which is checked for the IdMarker shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty argument list fails before any binding is made.
            bool ds233 = ((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            if (!(ds233)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first element is consumed, exactly one must remain. For (a (IdMarker
            // QueryStringName)) the rest has one element and matching continues. For (a b c) the
            // rest (b c) has a non-nil cdr and the match fails.
            ds233 = ((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            if ((!(ds233))) {
                return MatchItemIdMarker(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the second dot argument to pass the IdMarker functor check. It then matches
        /// that compound's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemIdMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.IdMarker)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))) {
                return MatchItemQueryStringName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Final step of the Item shape: the IdMarker arguments must be a single element that is
        /// equalp to KnownSymbols.QueryStringName. On success the frame with SymbolX is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemQueryStringName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The three tests short-circuit left to right. A nil list never reaches exp.cdr, and a
            // list longer than one never reaches the equalp comparison.
            if ((!((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.QueryStringName)))))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 2; arg is a value from the first OR operand. A symbolic value
        /// cannot be decided and raises an error. FALSE triggers the second operand, and any other
        /// value passes through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryStringItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The symbolic check comes first, so even a symbolic value that might later resolve to
            // FALSE is rejected rather than tested.
            bool ds235 = (!arg.symbolicP());
            if (!(ds235)) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // FALSE is tested by identity with the Globals.FALSE object.
            ds235 = (!(arg == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))));
            if ((!(ds235))) {
                // Second OR operand: FALSE unless Item has the nested DotMarker(DotMarker(x,
                // IdMarker(QueryStringName)), IdMarker(ItemName)) shape, in which case it is
                // IsEqual(ItemFullName, QueryStringItemName). It reads the ItemFullName defined by
                // RewriteQueryStringAccess.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable t200 = (((IsItemQueryStringItem(env, globals)).getHead() == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.ItemFullName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.QueryStringItemName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals));
                AmbOperatorClosure ds237 = this;
                int ds239 = ((int)(1));
                object[] ds238 = new object[] {
                        env,
                        globals};
                // Each value of the second operand goes through label 1, CheckFalseCondition,
                // which applies the same symbolic check to it.
                return t200.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ds237, ds239, ds238));
            }
            else {
                // A non-FALSE first operand short-circuits the OR, and the second shape is never
                // examined.
                return arg;
            }
        }
        /// <summary>
        /// Tests Item's first value against the nested shape, an outer DotMarker whose first
        /// argument is itself an Item-style dot expression. It returns TRUE when a frame results
        /// and FALSE when theEmptyStream does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsItemQueryStringItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Item).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable t202 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ds240 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!(((t202) = MatchOuterDot(exp, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ds240)), env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                t202 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Outer layer of the nested shape: passes the outer DotMarker's arguments to
        /// MatchOuterDotArgs, or fails when the functor check returns null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.DotMarker)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))) {
                return MatchOuterDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first outer argument must match the inner dot shape. Matching of the remaining
        /// arguments is deferred through flatmap, so it runs once for each frame the inner match
        /// yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                // The inner match extends cframe with SymbolX, so each frame handed on already
                // carries that binding.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable t204 = MatchInnerDot(exp.car, cframe, env, globals);
                AmbOperatorClosure ds242 = this;
                int ds244 = ((int)(0));
                // State for label 0 is [remaining outer arguments, env, globals]. call casts it in
                // this order and passes the inner frame as arg.
                object[] ds243 = new object[] {
                        exp.cdr,
                        env,
                        globals};
                return t204.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ds242, ds244, ds243));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation target for label 0: the remaining outer arguments must be exactly one
        /// expression, which must pass the IdMarker check. For (inner (IdMarker ItemName)) the rest
        /// is ((IdMarker ItemName)) and matching continues.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))) {
                return MatchOuterIdMarker(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires the outer second argument to pass the IdMarker functor check, then checks its
        /// arguments for ItemName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterIdMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.IdMarker)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))) {
                return MatchOuterItemName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The outer IdMarker must hold exactly one element equalp to KnownSymbols.ItemName. This
        /// is where the nested shape differs from the single-level one, which looks for
        /// QueryStringName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterItemName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.ItemName)))))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inner layer of the nested shape. It has the same structure as MatchItemDot but continues
        /// into the Inner chain, so the two shapes can be changed independently.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.DotMarker)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))) {
                return MatchInnerDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same argument rule as MatchItemDotArgs: one element is bound to SymbolX, and exactly one
        /// further element must match the IdMarker shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ds246 = ((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            if (!(ds246)) {
                // SymbolX is bound here on the frame passed down from MatchOuterDotArgs, so the
                // frame that reaches MatchOuterTail holds the inner dot's first argument.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            ds246 = ((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            if ((!(ds246))) {
                return MatchInnerIdMarker(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inner second argument must pass the IdMarker check, with its arguments checked for
        /// QueryStringName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerIdMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.IdMarker)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))) {
                return MatchInnerQueryStringName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inner IdMarker must hold exactly one element equalp to KnownSymbols.QueryStringName;
        /// on success the frame with SymbolX is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerQueryStringName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.QueryStringName)))))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 1, applied to values of the second OR operand. A symbolic value
        /// throws. FALSE and any other value are both returned as they are, so the only effect is
        /// the symbolic check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFalseCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ds248 = (!arg.symbolicP());
            if (!(ds248)) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            ds248 = (!(arg == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))));
            if ((!(ds248))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Same test as IsItemQueryString, applied to Self's first value through the Self matcher
        /// chain. RewriteQueryStringAccess calls it only after FromCall has been found non-FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSelfQueryString(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(UpgradeSymbols.Self).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable t206 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame ds249 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!(((t206) = MatchSelfDot(exp, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(ds249)), env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                t206 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Entry of the Self shape matcher. It checks the DotMarker functor and then matches the
        /// dot's arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelfDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.DotMarker)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))) {
                return MatchSelfDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds SymbolX to the first dot argument and requires exactly one more, which must pass
        /// the IdMarker check. A nil list or a list of three or more fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelfDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ds251 = ((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            if (!(ds251)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            ds251 = ((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            if ((!(ds251))) {
                return MatchSelfIdMarker(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second dot argument of Self must pass the IdMarker functor check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelfIdMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeSymbols.IdMarker)))) != ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(null))))) {
                return MatchSelfQueryStringName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The IdMarker arguments of Self must be a single element equalp to
        /// KnownSymbols.QueryStringName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelfQueryStringName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KnownSymbols.QueryStringName)))))))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dispatch point for the GenericInternalFunction continuations created in this class. Each
        /// label must agree with its creation site in both method and state layout. Labels 2 and 1
        /// read [env, globals]; label 0 reads [remaining list, env, globals] and treats arg as a
        /// Frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                // Created in RewriteQueryStringAccess with label 2, which applies the second OR
                // operand when the first is FALSE.
                case 2:
                {
                    result = CheckQueryStringItem(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                }
                // Created in CheckQueryStringItem with label 1.
                case 1:
                {
                    result = CheckFalseCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                }
                // Created in MatchOuterDotArgs with label 0. Here arg is a frame from the inner
                // dot match, not an expression.
                case 0:
                {
                    result = MatchOuterTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                }
            }
            // A label other than 0, 1 or 2 leaves result null.
            return result;
        }
        /// <summary>
        /// Selects which body apply runs: 3 for the StringAppend call, 2 for TypeSymbol, 1 for
        /// Context, 0 for the query-string rewrite.
        /// </summary>
        public int closureid = ((int)(0));
        /// <summary>
        /// The globals parameter is not stored; apply receives globals on each call instead. The
        /// environment goes to the base ClosureAtom and is the env used in apply.
        /// </summary>
        public AmbOperatorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Each case matches args, and on success adjoins the match frame to the captured
        /// environment and runs the body. When sexp ends up as theEmptyStream, the exp parameter
        /// decides the fallback below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sexp = null;
            bool ds253;
            switch (closureid) {
                // closureid 3 matches only an empty argument list and binds nothing.
                case 3:
                {
                    // The test is true only when args is nil, so the else branch handles every
                    // non-empty list.
                    ds253 = (!(args == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                    if (!(ds253)) {
                        Zenletia.Kablok.Runtime.evaluator.environments.Frame ds256 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The empty frame is still adjoined, so BuildFormattedString runs in a new
                        // frame layer on top of the captured environment.
                        sexp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ds256));
                        result = BuildFormattedString(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(sexp.getHead()))), globals);
                    }
                    else {
                        // Non-empty arguments for closureid 3 are reported as a failed match,
                        // which leads to the fallback.
                        sexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
                case 2:
                {
                    // Pattern cases share one shape: match args into a frame, run the body only on
                    // success, and leave sexp as the failure marker otherwise.
                    sexp = MatchNewTypeArgs(args, env, globals);
                    ds253 = (sexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!(ds253)) {
                        result = AssignTypeSymbol(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(sexp.getHead()))), globals);
                    }
                    break;
                }
                case 1:
                {
                    // The frame from MatchSymbolVArgs makes SymbolV visible to AssignContext.
                    sexp = MatchSymbolVArgs(args, env, globals);
                    ds253 = (sexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!(ds253)) {
                        result = AssignContext(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(sexp.getHead()))), globals);
                    }
                    break;
                }
                case 0:
                {
                    // The frame from MatchFromCallArgs makes FromCall visible to
                    // RewriteQueryStringAccess.
                    sexp = MatchFromCallArgs(args, env, globals);
                    ds253 = (sexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    if (!(ds253)) {
                        result = RewriteQueryStringAccess(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(sexp.getHead()))), globals);
                    }
                    break;
                }
            }
            // Fallback when no case matched. For example, closureid 2 called with (a b) gets
            // theEmptyStream from MatchNewTypeArgs and lands here.
            ds253 = (!(sexp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            if ((!(ds253))) {
                // When exp is the CallXOperator symbol, a failed match yields theEmptyStream.
                ds253 = (!(exp == UpgradeSymbols.CallXOperator));
                if ((!(ds253))) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other symbol is returned as the result. A non-symbol exp cannot be
                    // handled and is reported through OutOfTheLanguageException carrying exp.
                    ds253 = (!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
                    if ((!(ds253))) {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp));
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)));
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a closure with the same closureid over a new environment. Passing null globals is
        /// harmless because the constructor ignores that parameter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AmbOperatorClosure(this.closureid, env, ((Zenletia.Kablok.Runtime.evaluator.Globals)(null)));
        }
    }
}
