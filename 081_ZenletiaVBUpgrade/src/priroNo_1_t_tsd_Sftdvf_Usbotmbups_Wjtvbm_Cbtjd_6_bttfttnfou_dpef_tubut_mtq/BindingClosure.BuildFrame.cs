/*
 * Turns argument lists and stored values into binding frames, then runs the bodies that keep
 * per-element statistics in StatsContainer. Each frame builder returns a Frame when the shape
 * matches and KStream.theEmptyStream when it does not, so callers compare results against that
 * sentinel. Dispatch reads the four names BuildFrame binds, so those bindings must already be in
 * env. It fetches the value stored under ElementCompleteName and StatisticType, and either writes
 * a new four-part segment (SetUpBindings) or takes apart the stored segment with BindSegment and
 * BindFourFromList and writes it back with StatementType added (IterateNext). A separate
 * single-argument path calls IncStatCounter when the bound CompleteName equals ErrObjectRaiseName.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq {
    using Object = System.Object;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using System;
    
    
    [System.Serializable]
    public partial class BindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Matches a four-element argument list by position: the first element is bound to
        /// ElementCompleteName, the second to Context, the third to StatisticType and the fourth to
        /// StatementType. The names are bound into a fresh frame and nothing is evaluated.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f;
            // Starting from PairFrame.nil means the returned frame holds only the four bindings
            // added below and nothing inherited.
            f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any other length, for example 3 or 5 elements, is not a match and yields the
            // empty-stream sentinel rather than a partial frame.
            if ((exp.Length() == 4)) {
                {
                    // Each step binds the current car and then advances with cdr, so the order of
                    // these four steps fixes which argument position each name receives.
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.ElementCompleteName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.Context, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.StatisticType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.StatementType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return f;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// PrevVal must be defined before the test below reads it. It is the result of calling the
        /// function that the_sexecuting returns for GetSymbol on StatsContainer, applied to the
        /// list (ElementCompleteName StatisticType). forceAllSolutions makes the definition take
        /// effect now, before the branch is chosen.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Dispatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(AssessmentSymbols.PrevVal, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(AssessmentSymbols.GetSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.ElementCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.StatisticType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // IsNull returning FALSE means a value is already stored for this element and
            // statistic, so it is updated in place. Any other head, including a true result, takes
            // the path that creates a new entry.
            if ((env.lookupVariable(AssessmentSymbols.IsNull).apply(env.lookupVariable(AssessmentSymbols.PrevVal).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // IterateNext reads PrevVal from this same env, so the definition made above is
                // the value it takes apart.
                return IterateNext(env, globals);
            }
            else {
                // SetUpBindings ignores PrevVal and builds the stored value from the Context and
                // StatementType arguments alone.
                return SetUpBindings(env, globals);
            }
        }
        
        /// <summary>
        /// Builds a new stored value in steps, each forced straight away so the next step can look
        /// it up. StatContext is Context, or the result of GetDefaultContext when IsNull reports
        /// Context as null. StatsStatementTypes is a one-element segment holding StatementType.
        /// InvocationsUsingAsParameter and SyntaxContext are empty segments. StatsValue is a
        /// four-part segment of these values in that order, and that order is the layout
        /// BindFourFromList later expects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetUpBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(AssessmentSymbols.StatContext, ((env.lookupVariable(AssessmentSymbols.IsNull).apply(env.lookupVariable(AssessmentSymbols.Context).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(AssessmentSymbols.Context) : env.lookupVariable(AssessmentSymbols.GetDefaultContext).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(AssessmentSymbols.StatsStatementTypes, env.lookupVariable(AssessmentSymbols.Segment).apply(env.lookupVariable(AssessmentSymbols.StatementType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(AssessmentSymbols.InvocationsUsingAsParameter, env.lookupVariable(AssessmentSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(AssessmentSymbols.SyntaxContext, env.lookupVariable(AssessmentSymbols.Segment).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(AssessmentSymbols.StatsValue, env.lookupVariable(AssessmentSymbols.Segment).apply(env.lookupVariable(AssessmentSymbols.StatContext).crossCons(env.lookupVariable(AssessmentSymbols.StatsStatementTypes).crossCons(env.lookupVariable(AssessmentSymbols.InvocationsUsingAsParameter).crossCons(env.lookupVariable(AssessmentSymbols.SyntaxContext).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // The stored key is the same pair GetSymbol used in Dispatch, (ElementCompleteName
            // StatisticType), so a later Dispatch for the same pair finds this value and takes the
            // IterateNext path.
            return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(AssessmentSymbols.PutSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.ElementCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.StatisticType).crossCons(env.lookupVariable(AssessmentSymbols.StatsValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Updates an existing stored value. It takes apart the segment in PrevVal into its four
        /// parts, builds a new segment and stores it under the same key.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateNext(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newvframe;
            // Only the head of PrevVal is examined, so it is expected to hold the single stored
            // segment.
            head = env.lookupVariable(AssessmentSymbols.PrevVal).getHead();
            newvframe = null;
            // The frame starts from PairFrame.nil, so the only new bindings come from the
            // four-part destructuring in BindFourFromList.
            if ((newvframe = BindSegment(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                {
                    // The adjoined frame binds Context, StatsStatementTypes,
                    // InvocationsUsingAsParameter and SyntaxContext from the stored segment.
                    // StatementType and the key names still come from the bindings Dispatch was
                    // called with.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newvframe.getHead())));
                    // The new value keeps the stored Context, InvocationsUsingAsParameter and
                    // SyntaxContext as they are. Its second part is AppendSegment applied to the
                    // stored StatsStatementTypes and a one-element segment of the current
                    // StatementType.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(AssessmentSymbols.PutSymbol, env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.ElementCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.StatisticType).crossCons(env.lookupVariable(AssessmentSymbols.Segment).apply(env.lookupVariable(AssessmentSymbols.Context).crossCons(env.lookupVariable(AssessmentSymbols.AppendSegment).apply(env.lookupVariable(AssessmentSymbols.StatsStatementTypes).crossCons(env.lookupVariable(AssessmentSymbols.Segment).apply(env.lookupVariable(AssessmentSymbols.StatementType).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(AssessmentSymbols.InvocationsUsingAsParameter).crossCons(env.lookupVariable(AssessmentSymbols.SyntaxContext).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                }
            }
            else {
                {
                    // When the stored value is not a four-part segment, the method returns
                    // Compound.nil and nothing is written back to StatsContainer.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Succeeds only when expr is a SegmentAtom whose contents have exactly four elements. It
        /// then returns cframe extended with the four bindings, and otherwise returns the
        /// empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable attempt;
            if ((expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                {
                    // The result is compared against the sentinel before the cast, because the
                    // cast to Frame below is valid only for a successful match.
                    if ((attempt = BindFourFromList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(expr)).segmentValue(), cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(attempt));
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            else {
                // Any other kind of Sexp, such as a plain atom, fails the match at once.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Reached only after the successful branch has replaced cframe with the extended
            // frame.
            return cframe;
        }
        
        /// <summary>
        /// Takes apart a four-part stored value in the same order SetUpBindings builds StatsValue:
        /// Context, then StatsStatementTypes, then InvocationsUsingAsParameter, then SyntaxContext.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourFromList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 4)) {
                {
                    // Bindings are added to the frame passed in rather than to a new one, so any
                    // bindings the caller already put in cframe are kept.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.Context, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.StatsStatementTypes, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.InvocationsUsingAsParameter, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.SyntaxContext, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return cframe;
                }
            }
            else {
                // A list with any other length, such as a three-part value, is rejected as a whole
                // and no bindings are added.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches an argument list holding exactly one element and binds that element to
        /// CompleteName in a fresh frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe;
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both tests are needed. With (x) the match succeeds, with () the first test fails,
            // and with (x y) the second test fails.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.CompleteName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return cframe;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Pass-through entry point: the result comes entirely from EvaluateSingleArgumentBody with
        /// the same env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSingleArgumentBody(env, globals);
        }
        
        /// <summary>
        /// Acts only when the head of CompleteName equals ErrObjectRaiseName. In that case it calls
        /// IncStatCounter with a one-element list holding RaiseKeyword. Any other name returns
        /// Compound.nil and nothing is counted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newvframe;
            head = env.lookupVariable(AssessmentSymbols.CompleteName).getHead();
            newvframe = null;
            // MatchTag adds no bindings, so a successful match adjoins an empty frame and the
            // lookups below see the same names as before.
            if ((newvframe = MatchTag(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newvframe.getHead())));
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidate1 = env.lookupVariable(AssessmentSymbols.IncStatCounter);
                    // The argument list is built only the first time, while
                    // VbaKeywords.NullCompound01 is null. Later calls reuse the same Compound
                    // stored back on the next lines.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound candidate2 = VbaKeywords.NullCompound01;
                    if ( candidate2 == null )
                      candidate2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbaKeywords.RaiseKeyword)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    // Writing the value back even when it was already set keeps the shared member
                    // holding the list that is passed below.
                    VbaKeywords.NullCompound01 = candidate2;
                    
                    // The result of IncStatCounter is returned directly as this method's result.
                    return candidate1.apply(candidate2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                }
            }
            else {
                {
                    // A non-matching name is not a failure here: the method returns Compound.nil
                    // instead of the empty-stream sentinel.
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Acts as a literal pattern test. A match returns cframe unchanged, and anything else
        /// returns the empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The comparison uses equalp, so expr must equal ErrObjectRaiseName under equalp
            // rather than be the same object.
            if (!expr.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbaKeywords.ErrObjectRaiseName)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else { 
                return cframe;
            }
   
        }
        
        /// <summary>
        /// Matches an argument list holding exactly one element and binds it to Stat. It applies
        /// the same length rule as BindSingleArgument: () and (x y) both return the sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame f;
            f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                {
                    f = f.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(AssessmentSymbols.Stat, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return f;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The result comes entirely from EvaluateChain, called with this env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateChain(env, globals);
        }
    }
}
