/*
 * Implements the native body of a closure atom whose behaviour is chosen by closureid, from 0 to
 * 3. Each apply case works the same way. A matcher helper turns the argument list into a binding
 * Frame, or returns KStream.theEmptyStream when it does not match. The frame is then adjoined to
 * the closure's environment, and the body evaluates by calling functions looked up in that
 * environment. Steps that can produce several solutions are not run inline: they go through
 * flatmap or interleave, carrying a label and a state array that call(label, state, arg) later
 * unpacks. The exp argument of apply picks the mode: when it is SymbolCatalog.EndMarker every
 * solution is streamed; otherwise only the first frame is used, and a failed match gives back a
 * symbol exp or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    [System.Serializable]
    public class SyntaxRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matcher for closureid 3. The argument list must have exactly two elements. The first is
        /// bound to DelimiterVar, and the second must be a StringAtom, whose characters are split
        /// at every occurrence of the delimiter. Returns a stream of frames, one per split, or
        /// theEmptyStream when the shape does not fit.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame. Each successful step adds bindings on top of the
            // frame before it.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Reference comparison against the shared nil sentinel. Every list-end test in this
            // class is written this way, not with equalp.
            bool b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b) {
                // The first argument is bound as it stands, unevaluated. Later, ExpandRest
                // compares each character against this binding with equalp.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DelimiterVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
            }
            else {
                // An empty argument list matches nothing.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // True, meaning reject, when no second argument is left or when more than one is left.
            // Only a list of exactly two elements reaches ExpandAtom.
            b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b) {
                // The frame built so far, which holds only the delimiter, is passed on so that the
                // segment bindings stack on top of it.
                return ExpandAtom(exp.car, a, env, globals);
            }
            else {
                // Example: the argument list (d s t) has three elements, so exp.cdr is not nil
                // here and the form fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only string atoms can be split. Any other value, such as a symbol or a number, ends the
        /// match with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) {
                // Turns the string into a Compound list of characters. From here on the scan walks
                // cons cells, one character per cell.
                return ExpandCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) (object) exp).toCharList(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the same list twice. One copy is the moving scan position; the other is the fixed
        /// start that every prefix segment is measured from.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExpandSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans forward from exp looking for the delimiter. Example with delimiter ',' and chars
        /// (a , b , c): the scan skips a, finds the first ',', and yields prefix a with rest b,c.
        /// It then restarts after that comma and yields prefix a,b with rest c. Then it reaches the
        /// end and yields nothing more. Every prefix begins at iseg, the start of the whole string,
        /// not at the previous delimiter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame as it was before PrefixVar is bound. The restart through label 5
            // receives this frame, so each new call adds a single PrefixVar of its own instead of
            // stacking onto this one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // The prefix segment starts at iseg and for now ends at exp. The loop moves its end
            // forward with setEnd as characters are passed over.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // PrefixVar is bound to the SegmentAtom object c. The setEnd calls below change c
            // after this binding has been made.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PrefixVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) c));
            bool d;
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // ExpandRest gives a frame only when the character at exp equals the delimiter.
                // Otherwise it gives theEmptyStream and the scan moves on.
                d = (object)(b = ExpandRest(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    // A delimiter was found at exp. The frame b is returned with the rest of the
                    // search joined after it.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable g = b;
                    SyntaxRuleClosure h = this;
                    int i = 5;
                    // State for call label 5, read by index as exp, iseg, the outer frame, env and
                    // globals. The order must match the casts in call case 5.
                    object[] e = new object[5];
                    e[0] = exp;
                    e[1] = iseg;
                    e[2] = a;
                    e[3] = env;
                    e[4] = globals;
                    // The search past this delimiter is deferred through a GenericPromise, and it
                    // restarts with a fresh SegmentAtom. This means setEnd is never applied again
                    // to the c already placed in frame b.
                    return g.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) h, i, e));
                }

                // No delimiter at this cell. Step past it, and extend the prefix so that it now
                // covers this character.
                exp = exp.cdr;
                c.setEnd(exp);
            }

            // Reached only after exp has become nil. ExpandRest then returns theEmptyStream, so a
            // string with no further delimiter adds no solution.
            return ExpandRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests one position. If exp is non-empty and its first element equals the DelimiterVar
        /// value under equalp, the delimiter is skipped. The rest of the list is then bound as the
        /// SegmentKey segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Reads the delimiter back through cframe.getBinding, which uses the frame passed in.
            // Because no environment lookup is involved, the frame does not need to be adjoined to
            // an environment first.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !cframe.getBinding(SymbolCatalog.DelimiterVar).firstValue().equalp(exp.car))) {
                // Moves past the delimiter cell, so that neither the prefix nor the rest segment
                // contains the delimiter itself.
                exp = exp.cdr;
            }
            else {
                // Either the list is exhausted or the current character is not the delimiter.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // Both the exp and the iseg parameters receive the cell after the delimiter.
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SegmentKey to the segment that runs from exp to the end of the list, marked by
        /// Compound.nil. The frame, which also carries DelimiterVar and PrefixVar, is the
        /// successful match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment expression yields the new frame, and that frame is what gets
            // returned.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SegmentKey, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body for closureid 3, run once per split frame. It calls ApplyOperator with an argument
        /// list built by crossAppend from the PrefixVar and SegmentKey segments. It then calls
        /// BuildResultFunc with two arguments: the delimiter and that result. The null second
        /// argument of apply is not EndMarker, so each inner call runs in its first-solution mode.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.BuildResultFunc).apply(env.lookupVariable(SymbolCatalog.DelimiterVar).crossCons(env.lookupVariable(SymbolCatalog.ApplyOperator).apply(env.lookupVariable(SymbolCatalog.PrefixVar).crossAppend(env.lookupVariable(SymbolCatalog.SegmentKey).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Matcher for closureid 2. The argument list must have exactly two elements, and only the
        /// second one is kept, bound to ArgumentVar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is tested before any cell is taken, so a list of one element or of three
            // elements gives theEmptyStream.
            if (exp.Length() == 2) {
                exp = exp.cdr;
                // The first element is skipped and never bound.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgumentVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return a;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the value bound to ArgumentVar. Example: for arguments (x y), BindOneArgument
        /// binds y, so this returns y.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.ArgumentVar);
        }
        /// <summary>
        /// Matcher for closureid 1. It accepts exactly one argument and binds it to PatternVar.
        /// Empty lists and lists with two or more elements are rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PatternVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return a;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1. It first stores and forces two results, HeadResultVar from
        /// ExpandTemplateHead and PatternResultVar from MatchPattern, so that both are fully
        /// computed before anything reads them. It then calls CombineFunc with three arguments:
        /// OuterFunctionSymbol applied to InnerFunctionSymbol's result; SeparatorKeyword; and
        /// ResultFunctionSymbol applied to PatternResultVar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.HeadResultVar, ExpandTemplateHead(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.PatternResultVar, MatchPattern(env, globals))).forceAllSolutions();
            // The two functions from ModuleVar and the one from ResultModuleVar are obtained
            // through MUtils.the_sexecuting. The inner call receives HeadResultVar through
            // crossAppend, so its elements become separate arguments. The outer call and the
            // result call each receive a single argument.
            return env.lookupVariable(SymbolCatalog.CombineFunc).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.OuterFunctionSymbol, env.lookupVariable(SymbolCatalog.ModuleVar)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.InnerFunctionSymbol, env.lookupVariable(SymbolCatalog.ModuleVar)).apply(env.lookupVariable(SymbolCatalog.HeadResultVar).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.SeparatorKeyword).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.ResultFunctionSymbol, env.lookupVariable(SymbolCatalog.ResultModuleVar)).apply(env.lookupVariable(SymbolCatalog.PatternResultVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Classifies the PatternVar value by trying three shapes in a fixed order, with the first
        /// match winning. The first is an EllipsisFunctor form that wraps a RestFunctor form. The
        /// second is a WildcardFunctor form with one argument. The last is any other value, passed
        /// whole to WrapPatternFunc.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the variable's stream, so only one candidate
            // pattern is classified.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.PatternVar).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matchers start from an empty frame. On success, only the first frame of their result
            // is used.
            bool d = (object)(b = MatchEllipsisClause(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                // Adjoining the matched frame makes MatchedExpressionVar visible to the lookup on
                // the next line.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead());
                // Returns the bound Rest form itself. Example: for the pattern (Ellipsis (Rest
                // x)), the result is (Rest x), while x sits in NamedItemVar.
                return env.lookupVariable(SymbolCatalog.MatchedExpressionVar);
            }
            else {
                // This branch is tried only when the ellipsis shape failed, so a form headed by
                // EllipsisFunctor never reaches it.
                d = (object)(b = MatchWildcardClause(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead());
                    // Passes only the wildcard's single argument, taken from ItemVar, and not the
                    // wildcard form around it.
                    return env.lookupVariable(SymbolCatalog.WrapPatternFunc).apply(env.lookupVariable(SymbolCatalog.ItemVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                }
                else {
                    // BindWholeExpression has no failing condition of its own, so it acts as the
                    // fallback branch.
                    d = (object)(b = BindWholeExpression(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead());
                        // Passes the original PatternVar value, not the ExpressionVar just bound.
                        return env.lookupVariable(SymbolCatalog.WrapPatternFunc).apply(env.lookupVariable(SymbolCatalog.PatternVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                    }
                    else {
                        // Thrown with NoMatchKeyword if the fallback frame still compares equal to
                        // theEmptyStream.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Keywords.NoMatchKeyword);
                    }
                }
            }
        }
        /// <summary>
        /// Binds the whole expression to ExpressionVar with no test, and returns the extended
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ExpressionVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
            return cframe;
        }
        /// <summary>
        /// When exp is a WildcardFunctor form, its argument list (the cdr) must hold exactly one
        /// item. Any other value fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWildcardClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression is treated as a Compound whose cdr
            // holds the functor's arguments. Null means exp does not have that functor.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.WildcardFunctor)) != null) {
                return BindSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds ItemVar only when exp holds exactly one element. Example: (x) binds x, while ()
        /// and (x y) both fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First step of the ellipsis shape. It requires an EllipsisFunctor form with exactly one
        /// argument, which MatchSingleTail then checks further.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEllipsisClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.EllipsisFunctor)) != null) {
                return MatchSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The ellipsis must have exactly one argument. That argument, not the list around it, is
        /// handed to the Rest check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ExpandPatternFlatmap(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the RestFunctor check on exp and maps each resulting frame through call label 4.
        /// Label 4 adds MatchedExpressionVar, set to exp itself, which is the Rest form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPatternFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            a = MatchRestClause(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
            SyntaxRuleClosure d = this;
            // The label selects the case in call and is not tied to the state array's length.
            // Label 4 reads three state entries: exp, env and globals.
            int e = 4;
            object[] b = new object[3];
            b[0] = exp;
            b[1] = env;
            b[2] = globals;
            // flatmap over theEmptyStream gives no frames, so a failed Rest check leaves the
            // ellipsis branch unmatched.
            return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) d, e, b));
        }
        /// <summary>
        /// Continuation of the ellipsis branch, reached through call label 4. The frame arrives as
        /// call's arg, and MatchedExpressionVar is bound on top of it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MatchedExpressionVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Requires a RestFunctor form. Its single argument goes to BindNamedItem.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.RestFunctor)) != null) {
                return BindNamedItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds NamedItemVar to the only element of exp. Lists with zero or several elements give
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NamedItemVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The template twin of MatchPattern. It checks the same three shapes in the same order,
        /// but answers with EmptyTemplateFunc, or with WrapTemplateFunc instead of WrapPatternFunc.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplateHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Reads the same PatternVar that MatchPattern reads. ApplyTemplate calls this method
            // first, before MatchPattern.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.PatternVar).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool d = (object)(b = MatchTemplateEllipsis(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead());
                // For the ellipsis-over-Rest shape the template function is called with no
                // arguments, so none of the matched bindings are passed on.
                return env.lookupVariable(SymbolCatalog.EmptyTemplateFunc).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
            }
            else {
                // The wildcard shape, checked the same way as MatchWildcardClause.
                d = (object)(b = MatchTemplateClause(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead());
                    // Wraps only the wildcard's single argument, read from ItemVar.
                    return env.lookupVariable(SymbolCatalog.WrapTemplateFunc).apply(env.lookupVariable(SymbolCatalog.ItemVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                }
                else {
                    // Fallback with no condition, mirroring BindWholeExpression.
                    d = (object)(b = BindTemplateExpression(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead());
                        // The whole PatternVar value is wrapped as it stands.
                        return env.lookupVariable(SymbolCatalog.WrapTemplateFunc).apply(env.lookupVariable(SymbolCatalog.PatternVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
                    }
                    else {
                        // Thrown with NoMatchKeyword if even the fallback gives theEmptyStream.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Keywords.NoMatchKeyword);
                    }
                }
            }
        }
        /// <summary>
        /// Same binding as BindWholeExpression: ExpressionVar is set to the whole expression, with
        /// no test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ExpressionVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
            return cframe;
        }
        /// <summary>
        /// Same WildcardFunctor test as MatchWildcardClause, used on the template side.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.WildcardFunctor)) != null) {
                return BindTemplateItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one element is required, and it is bound to ItemVar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same EllipsisFunctor test as MatchEllipsisClause, used on the template side.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateEllipsis(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.EllipsisFunctor)) != null) {
                return MatchTemplateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one ellipsis argument is required, and it is passed to the Rest check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ExpandTemplateFlatmap(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Template version of ExpandPatternFlatmap. Frames from MatchTemplateRest are mapped
        /// through call label 3, which calls BindTemplateValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplateFlatmap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            a = MatchTemplateRest(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = a;
            SyntaxRuleClosure d = this;
            // Label 3 reads the same three state entries as label 4: exp, env and globals.
            int e = 3;
            object[] b = new object[3];
            b[0] = exp;
            b[1] = env;
            b[2] = globals;
            return c.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) d, e, b));
        }
        /// <summary>
        /// Reached through call label 3. It binds MatchedExpressionVar to the Rest form on top of
        /// the incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MatchedExpressionVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Requires a RestFunctor form with exactly one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.RestFunctor)) != null) {
                return BindTemplateSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds NamedItemVar to the only element of exp, or fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTemplateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NamedItemVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matcher for closureid 0. It takes exactly one argument, binds it to SubjectVar, and then
        /// keeps the frame only if GuardFunc accepts the subject.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The binding is made first and filtered second, so ApplyMatchResult can adjoin
                // the frame and GuardFunc can read SubjectVar from it.
                return ApplyMatchResult(BindGuardSubject(exp.car, a, env, globals), env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters a candidate frame through GuardFunc. It returns the frame for each GuardFunc
        /// result that is not Globals.FALSE, and theEmptyStream when every result is FALSE or there
        /// is no result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a;
            // A failed match is passed through unchanged, and GuardFunc is not called.
            bool b = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!b) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            a = null;
            // GuardFunc runs in the closure's environment extended with the candidate frame, which
            // is how it sees SubjectVar.
            a = FindMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) matchresult), globals);
            b = !((object)a == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!b) {
                a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // A single result is compared directly. A result stream with more than one value
                // is handled element by element further down.
                b = !a.isSingletonStream();
                if (!b) {
                    // The comparison is by reference with Globals.FALSE. Any other value, such as
                    // TRUE or a list, counts as acceptance.
                    b = (object)a == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    if (!b) {
                        a = matchresult;
                    }
                    else {
                        a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    // Several results: each one goes through call label 1. Example: the results
                    // TRUE, FALSE, TRUE give the frame twice, while FALSE, FALSE gives nothing.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = a;
                    SyntaxRuleClosure e = this;
                    int f = 1;
                    object[] c = new object[1];
                    c[0] = matchresult;
                    a = d.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) e, f, c));
                }
            }

            return a;
        }
        /// <summary>
        /// Calls GuardFunc with the single argument SubjectVar. The environment must already
        /// contain the frame that binds SubjectVar.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.GuardFunc).apply(env.lookupVariable(SymbolCatalog.SubjectVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
        }
        /// <summary>
        /// Binds the raw argument to SubjectVar, with no test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardSubject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SubjectVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 0. It gives Globals.FALSE immediately when GuardEnabledVar's first
        /// value is Globals.FALSE; otherwise it evaluates the guard body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestGuardPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The ?: operator evaluates only one side, so EvaluateGuardBody and its lookups run
            // only when the guard is enabled.
            return (object)env.lookupVariable(SymbolCatalog.GuardEnabledVar).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : EvaluateGuardBody(env, globals);
        }
        /// <summary>
        /// Gives TRUE when the subject equals EllipsisKeyword or LiteralKeyword. Otherwise the
        /// subject is resolved, and the result of that decides.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.SubjectVar).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The stream from InterleaveGuardMatches is only tested against theEmptyStream. No
            // binding from it is used.
            bool d = (object)(b = InterleaveGuardMatches(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                // Fallback with no condition: ExpressionVar is bound so that the next step always
                // runs.
                d = (object)(b = BindGuardHead(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead());
                    // The keyword test failed, so the answer now depends on ResolveFunc.
                    return ResolveGuardResult(env, globals);
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Keywords.NoMatchKeyword);
                }
            }
        }
        /// <summary>
        /// Calls ResolveFunc with SubjectVar and ContextVar and takes its first result. If that
        /// result is a PairFunctor form with two arguments, CheckGuardEmpty decides. Any other form
        /// gives Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGuardResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first value of ResolveFunc's result is classified. Any further values are
            // ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.ResolveFunc).apply(env.lookupVariable(SymbolCatalog.SubjectVar).crossCons(env.lookupVariable(SymbolCatalog.ContextVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A pair form with a number of arguments other than two fails here and falls through
            // to FALSE.
            bool d = (object)(b = MatchGuardFunctor(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead());
                return CheckGuardEmpty(env, globals);
            }
            else {
                // BindGuardItem has no condition, so a non-pair result ends in FALSE rather than
                // in the throw.
                d = (object)(b = BindGuardItem(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Keywords.NoMatchKeyword);
                }
            }
        }
        /// <summary>
        /// Binds ExpressionVar with no test. It serves as the catch-all branch for results that are
        /// not pairs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ExpressionVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
            return cframe;
        }
        /// <summary>
        /// Calls ClassifyFunc on the pair's first argument and gives TRUE only when its first
        /// result equals EmptyKeyword. Example: the result (Pair p q) with ClassifyFunc(p) equal to
        /// EmptyKeyword gives TRUE. PairSecondVar is bound but never read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(SymbolCatalog.ClassifyFunc).apply(env.lookupVariable(SymbolCatalog.PairFirstVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // RequireEqualSymbol returns the incoming frame on a match, so any result that is not
            // theEmptyStream counts as success.
            if (!((object)(b = RequireEqualSymbol(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Succeeds, returning cframe unchanged, only when expr equals EmptyKeyword under equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEqualSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.EmptyKeyword)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }
        /// <summary>
        /// Requires a PairFunctor form. Its argument list is passed to BindGuardPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.PairFunctor)) != null) {
                return BindGuardPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds PairFirstVar and PairSecondVar from an argument list of exactly two elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Checked by Length before car and cdr are read, so a shorter list is never read past
            // its end.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PairFirstVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PairSecondVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds ExpressionVar to the subject with no condition, so the fallback branch of
        /// EvaluateGuardBody always goes on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ExpressionVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) expr));
            return cframe;
        }
        /// <summary>
        /// Joins two keyword tests on the same subject. The test against EllipsisKeyword runs here,
        /// and the test against LiteralKeyword is deferred through call label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGuardMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // The test result goes into b, so that b is the stream that interleave starts from.
            b = MatchLiteralEllipsis(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = b;
            SyntaxRuleClosure e = this;
            // Label 0 state, in order: exp, the frame as it was on entry, env and globals. The
            // order must match the casts in call case 0.
            int f = 0;
            object[] c = new object[4];
            c[0] = exp;
            c[1] = a;
            c[2] = env;
            c[3] = globals;
            return d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) e, f, c));
        }
        /// <summary>
        /// Succeeds with cframe when exp equals LiteralKeyword, and otherwise gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.LiteralKeyword)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }
        /// <summary>
        /// Succeeds with cframe when exp equals EllipsisKeyword, and otherwise gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralEllipsis(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.EllipsisKeyword)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            return cframe;
        }
        /// <summary>
        /// Entry point for the continuations created in this class. The label picks the step, state
        /// holds the values captured when the continuation was made, and arg is the stream element
        /// being processed. Labels 2 and 6 use the closure's own env member, since call has no
        /// environment parameter.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            switch (label) {
                case 6: {
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult and is read back on the next line. This step
                    // must stay directly before the line that uses it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    // Continuation of closureid 3 in EndMarker mode. It runs once for each split
                    // frame.
                    a = BuildExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                }

                case 5: {
                    // Restarts the delimiter scan one cell past the delimiter found earlier, using
                    // the original start iseg and the frame without PrefixVar.
                    a = ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                }

                case 4: {
                    // arg is the frame from the RestFunctor match. state[0] is the Rest form, and
                    // it becomes MatchedExpressionVar.
                    a = BindMatchedExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                }

                case 3: {
                    // Template-side version of label 4.
                    a = BindTemplateValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                }

                case 2: {
                    // Same pattern as label 6: the value is written to the static field and then
                    // read at once.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
                    // Continuation of closureid 0 in EndMarker mode. The guard predicate runs once
                    // for each subject frame.
                    a = TestGuardPredicate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                }

                case 1: {
                    // Per-element guard filter. Any value other than Globals.FALSE keeps the
                    // captured frame, and FALSE drops it.
                    if (!((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        a = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }

                    break;
                }

                // Deferred half of InterleaveGuardMatches, which tests the subject against
                // LiteralKeyword.
                case 0: {
                    a = MatchLiteralKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                    break;
                }
            }

            return a;
        }
        /// <summary>
        /// Chooses the case that apply runs. It is copied by getcopy, and its default is 0.
        /// </summary>
        public System.Int32 closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; only env is passed to the base constructor.
        /// </summary>
        public SyntaxRuleClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Selects the matcher and body by closureid. After a successful match, exp chooses the
        /// mode: EndMarker streams every match, and any other value evaluates only the first one.
        /// After a failed match, EndMarker gives theEmptyStream, a SymbolAtom exp is returned
        /// unchanged, and anything else throws.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            object[] e;
            // closureid values 0 to 3 are handled. For other values b stays null, and the tail
            // code then returns null.
            switch (closureid) {
                case 3: {
                    // Splits the string argument at the delimiter. See ExpandForm.
                    b = ExpandForm(args, env, globals);
                    d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        // In EndMarker mode every split frame is mapped through label 6. In the
                        // other mode only the first split is expanded.
                        d = (object)exp == (object)SymbolCatalog.EndMarker;
                        if (!d) {
                            // b.getHead() takes only the first split, the one with the shortest
                            // prefix, and the remaining splits are never produced.
                            a = BuildExpansion(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead()), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = b;
                            SyntaxRuleClosure g = this;
                            int h = 6;
                            e = new object[1];
                            e[0] = globals;
                            // Only globals is captured. Label 6 takes the environment from the
                            // closure itself.
                            a = f.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) g, h, e));
                        }
                    }

                    break;
                }

                case 2: {
                    // Cases 2 and 1 ignore the mode. A match always evaluates only the first
                    // frame.
                    b = BindOneArgument(args, env, globals);
                    d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        // Returns the second element of args. See BindOneArgument.
                        a = LookupFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead()), globals);
                    }

                    break;
                }

                case 1: {
                    // Requires exactly one argument, which becomes PatternVar.
                    b = MatchSingleElement(args, env, globals);
                    d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        // Builds the combined result from the head template and the pattern match.
                        // See ApplyTemplate.
                        a = ApplyTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead()), globals);
                    }

                    break;
                }

                case 0: {
                    // Binds the single argument and keeps the frame only if GuardFunc accepts it.
                    b = MatchGuardClause(args, env, globals);
                    d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        d = (object)exp == (object)SymbolCatalog.EndMarker;
                        if (!d) {
                            // First-frame mode: runs the predicate once and returns TRUE or FALSE.
                            a = TestGuardPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) b.getHead()), globals);
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = b;
                            SyntaxRuleClosure j = this;
                            int k = 2;
                            e = new object[1];
                            e[0] = globals;
                            // EndMarker mode: label 2 evaluates the predicate for each frame that
                            // passed the filter.
                            a = i.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) j, k, e));
                        }
                    }

                    break;
                }
            }

            // Runs whenever the chosen matcher gave theEmptyStream, whatever the case.
            d = !((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!d) {
                // With EndMarker, a failed match is simply no solutions.
                d = !((object)exp == (object)SymbolCatalog.EndMarker);
                if (!d) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // In the other mode, a symbol exp is handed back as the result in place of a
                    // match.
                    d = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!d) {
                        a = exp;
                    }
                    else {
                        // Any other non-symbol exp raises OutOfTheLanguageException carrying that
                        // exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }

            return a;
        }
        /// <summary>
        /// Builds a new closure with the same closureid over the given environment. The null
        /// globals is accepted because the constructor never stores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SyntaxRuleClosure(closureid, env, null);
        }
    }
}
