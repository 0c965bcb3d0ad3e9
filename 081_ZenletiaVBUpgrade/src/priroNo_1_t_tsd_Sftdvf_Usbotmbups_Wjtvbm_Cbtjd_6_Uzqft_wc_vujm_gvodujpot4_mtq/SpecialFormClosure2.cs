/*
 * Runs five closure bodies of one closure atom, with closureid choosing which one apply runs. Each
 * body checks the shape of the argument list, binds its elements into a fresh frame, adjoins that
 * frame to the captured environment and evaluates. Cases 3 and 1 build a GetHash key from
 * ArrayName (case 3 always prefixes ProjectName and the separator; case 1 only when AddProjectName
 * is not FALSE) and ArrayDimensionUsage. They then unpack an ExprPair from FlatArrayDimensions and
 * map a new closure of this class (id 4 or 2) over the result with MapSegment. call carries the
 * stream steps that case 1 chains by label.
 */
using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq {
    
    
    /// <summary>
    /// Closure atom whose closureid selects the body that apply runs; its own bodies create further
    /// instances with ids 4 and 2, and getcopy rebuilds one with the same id on another
    /// environment.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Argument binder for case 3: accepts a list of exactly one element and returns a frame
        /// binding it to ArrayNameSymbol, or the empty stream, which apply treats as a shape
        /// mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Rejects both the empty list and any list with a second element, so (a) binds while
            // () and (a b) both yield the empty stream.
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // The element is bound as it stands, without evaluation; EvaluateLoop later reads
                // it through the adjoined environment.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArrayNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
        }
        
        /// <summary>
        /// Body for case 3. It defines Dims as GetHash applied to two arguments: the StringAppend
        /// of ProjectName, the separator atom and ArrayName, and the ArrayDimensionUsage value. It
        /// then defines Conflict as FALSE. Each definition is forced with forceAllSolutions so that
        /// it has taken effect before the next step reads it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.DimsSymbol, env.lookupVariable(SymbolRegistry.GetHashSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.ProjectNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeAtomTable.DotSeparator)).crossCons(env.lookupVariable(SymbolRegistry.ArrayNameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrayDimensionUsageSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.ConflictSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))).forceAllSolutions();
            this.EvaluateSequence(env, globals).forceAllSolutions();
            // Keeps Dims when Conflict is still FALSE and otherwise replaces it with Segment
            // applied to no arguments. Both no match and a match whose clause part was FALSE keep
            // the unpacked or hashed Dims.
            env.setVariable(SymbolRegistry.DimsSymbol, ((env.lookupVariable(SymbolRegistry.ConflictSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? env.lookupVariable(SymbolRegistry.DimsSymbol) : env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // Maps a new case-4 closure, built on the current environment, over Dims via
            // MapSegment; each element is then handed to apply as a one-element argument list.
            return env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new SpecialFormClosure2(4, env, globals).crossCons(env.lookupVariable(SymbolRegistry.DimsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                        , null, globals);
        }
        
        /// <summary>
        /// Argument binder for case 4: accepts exactly one element and binds it to RadixSymbol,
        /// returning the empty stream for an empty list or one with more than one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                // The bound element is the single value MapSegment passes in for one segment
                // entry.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RadixSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
        }
        
        /// <summary>
        /// Body for case 4; it only forwards to EvaluateBranch, which does the pattern match on
        /// Radix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateBranch(env, globals);
        }
        
        /// <summary>
        /// Tests whether the value bound to Radix is a DimRange form with two arguments. On a match
        /// it applies To to the bound Start and End. Otherwise it applies To to a one-element list
        /// holding the MinusOne atom. For example, DimRange(a, b) yields To(a, b), while a plain
        /// value yields To(-1).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Takes only the head of the Radix stream, so only the first solution is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(SymbolRegistry.RadixSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchFormHeader returns either a stream whose head is a frame with Start and End, or
            // the empty stream; the reference comparison with theEmptyStream is what separates the
            // two cases.
            if (((match = this.MatchFormHeader(value, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Start and End are reachable only after this adjoin, so the lookups in the next
                // line depend on it.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return env.lookupVariable(SymbolRegistry.ToSymbol).apply(env.lookupVariable(SymbolRegistry.StartSymbol).crossCons(env.lookupVariable(SymbolRegistry.EndSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                            , null, globals);
            }
            else {
                // The fallback adjoins the head of PairFrame.nil rather than a match frame, so no
                // Start or End bindings are added on this path.
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // The argument list holding MinusOne is built on first use, stored in
                // UpgradeAtomTable.PendingCompound04 and reused on later calls through the
                // null-coalescing assignment.
                return env.lookupVariable(SymbolRegistry.ToSymbol).apply((UpgradeAtomTable.PendingCompound04 ?? (UpgradeAtomTable.PendingCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeAtomTable.MinusOne)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))
                            , null, globals);
            }
        }
        
        /// <summary>
        /// Matcher for the DimRange form: when the functor check succeeds, it hands the form's
        /// argument list (its cdr) to BindTwoArguments; otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormHeader(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression yields null on a mismatch; a non-null result is cast to
            // Compound, so it must be a compound for the cdr access to work.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimRangeSymbol)) != null)) {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds a two-element argument list to Start and End on the given frame and returns the
        /// extended frame; any other length gives the empty stream, which makes MatchFormHeader
        /// fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Length must be exactly 2, so DimRange(a) or DimRange(a, b, c) does not match and
            // EvaluateBranch falls back to To(-1).
            if ((exp.Length() == 2)) {
                // The first element becomes Start and the second End, in list order; swapping them
                // would reverse the range passed to To.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.StartSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EndSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Used by case 3. It applies FlatArrayDimensions to the current Dims and, if the head of
        /// the result is an ExprPair of two parts, assigns those parts to Dims and Conflict through
        /// AssignAndReturn. Otherwise it returns Compound.nil and leaves both variables as
        /// EvaluateLoop defined them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Dims is read here before AssignAndReturn can overwrite it, so the hash result is
            // always the input to FlatArrayDimensions.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(SymbolRegistry.FlatArrayDimensionsSymbol).apply(env.lookupVariable(SymbolRegistry.DimsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A match yields a frame with Dimension and Clause; the empty stream means the
            // flattened value was not a two-argument ExprPair.
            if (((match = this.MatchFormHeaderAlt(value, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return this.AssignAndReturn(env, globals);
            }
            else {
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // The caller forces this result and then ignores it; only the assignment side
                // effects on the match path matter.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Copies the matched Dimension into Dims and Clause into Conflict. Both set calls target
        /// names the caller defined, so the new values are visible when EvaluateLoop reads them
        /// after EvaluateSequence returns.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignAndReturn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Forced before Conflict is set, so the two updates happen in this order; the Conflict
            // update is returned to the caller, which forces it.
            env.setVariable(SymbolRegistry.DimsSymbol, env.lookupVariable(SymbolRegistry.DimensionSymbol)).forceAllSolutions();
            return env.setVariable(SymbolRegistry.ConflictSymbol, env.lookupVariable(SymbolRegistry.ClauseSymbol));
        }
        
        /// <summary>
        /// Matcher for ExprPair in the case-3 path: on a functor match it passes the form's
        /// argument list to BindTwoArgumentsAlt, otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormHeaderAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ExprPairSymbol)) != null)) {
                return this.BindTwoArgumentsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds a two-element list to Dimension (first) and Clause (second) on the given frame;
        /// any other length yields the empty stream, so EvaluateSequence takes its no-change
        /// branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DimensionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ClauseSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument binder for case 1: requires exactly two arguments, binding the first to
        /// ArrayName and the second to AddProjectName, and returns the empty stream for any other
        /// count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Unlike the one-argument binders, this test uses Length, so an empty list or one with
            // three elements both fail.
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArrayNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AddProjectNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for case 1. It defines Dims as GetHash over a key and ArrayDimensionUsage. The key
        /// is ArrayName alone when AddProjectName is FALSE, and otherwise the StringAppend of
        /// ProjectName, the separator and ArrayName. It then defines ResultDims as Segment of no
        /// arguments and Conflict as FALSE, forcing each so later steps see it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTwoBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.DimsSymbol, env.lookupVariable(SymbolRegistry.GetHashSymbol).apply(((env.lookupVariable(SymbolRegistry.AddProjectNameSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                                    ? env.lookupVariable(SymbolRegistry.ArrayNameSymbol) : env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.ProjectNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeAtomTable.DotSeparator)).crossCons(env.lookupVariable(SymbolRegistry.ArrayNameSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)).crossCons(env.lookupVariable(SymbolRegistry.ArrayDimensionUsageSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.ResultDimsSymbol, env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.ConflictSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))))).forceAllSolutions();
            // Must follow the three definitions above, since EvaluateSequenceSecond reads Dims and
            // may overwrite ResultDims and Conflict.
            this.EvaluateSequenceSecond(env, globals).forceAllSolutions();
            // The condition is IsNull(ResultDims), passed to ReduceIf (label 1); when that is
            // FALSE, ReduceIf also tests SegmentLength(ResultDims) <= One through ReduceConstant
            // (label 0). Only when both are FALSE is a case-2 closure mapped over ResultDims;
            // otherwise an empty Segment is returned. For example, a ResultDims of length 3 is
            // mapped, while one of length 1 gives Segment().
            return ((env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(env.lookupVariable(SymbolRegistry.ResultDimsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? env.lookupVariable(SymbolRegistry.MapSegmentSymbol).apply(new SpecialFormClosure2(2, env, globals).crossCons(env.lookupVariable(SymbolRegistry.ResultDimsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                            , null, globals) : env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Label-1 step in the chain from ExecuteTwoBindings: it receives the IsNull result and
        /// acts as the first half of an "or". A non-FALSE value is returned unchanged; FALSE leads
        /// to a length test on ResultDims.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A symbolic value here means the condition did not reduce to a constant, which the
            // conditional in ExecuteTwoBindings cannot branch on, so evaluation stops with an
            // exception.
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Anything other than the FALSE atom counts as true, so the length test is skipped
            // whenever IsNull did not return FALSE.
            if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return arg;
            }
            else {
                // Computes LessOrEqual(SegmentLength(ResultDims), One) and passes the result
                // through ReduceConstant (label 0), reusing the env and globals captured in the
                // state array.
                return env.lookupVariable(SymbolRegistry.LessOrEqualSymbol).apply(env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(env.lookupVariable(SymbolRegistry.ResultDimsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeAtomTable.One)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
        }
        
        /// <summary>
        /// Label-0 step: checks that the LessOrEqual result is a constant and returns it. It throws
        /// on a symbolic value; a non-FALSE value is returned as is and FALSE as Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Both branches return a value equal to arg, so the only effect of this method beyond
            // passing arg on is the symbolic check above.
            if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return arg;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Argument binder for case 2: accepts exactly one element and binds it to ElementSymbol;
        /// an empty or longer list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ElementSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
        }
        
        /// <summary>
        /// Body for case 2: applies VbOptionalParam to an empty argument list. The Element binding
        /// is placed in the environment but is not passed as an argument here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInvocation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.VbOptionalParamSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Used by case 1. It applies FlatArrayDimensions to Dims and, if the head is an ExprPair
        /// of two parts, stores the parts in ResultDims and Conflict through AssignFlag. Otherwise
        /// it returns Compound.nil, leaving ResultDims as the empty Segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Dims here is the GetHash result defined in ExecuteTwoBindings; this method does not
            // change Dims itself.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(SymbolRegistry.FlatArrayDimensionsSymbol).apply(env.lookupVariable(SymbolRegistry.DimsSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((match = this.MatchFormHeaderSecond(value, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return this.AssignFlag(env, globals);
            }
            else {
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Copies the matched Dimension into ResultDims and Clause into Conflict, forcing the first
        /// update before the second is made and returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(SymbolRegistry.ResultDimsSymbol, env.lookupVariable(SymbolRegistry.DimensionSymbol)).forceAllSolutions();
            return env.setVariable(SymbolRegistry.ConflictSymbol, env.lookupVariable(SymbolRegistry.ClauseSymbol));
        }
        
        /// <summary>
        /// Matcher for ExprPair in the case-1 path; it passes the form's argument list to
        /// BindTwoArgumentsThird on a match and returns the empty stream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormHeaderSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ExprPairSymbol)) != null)) {
                return this.BindTwoArgumentsThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds a two-element list to Dimension and Clause in that order; any other length yields
        /// the empty stream, so EvaluateSequenceSecond leaves ResultDims unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgumentsThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DimensionSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ClauseSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Argument binder for case 0: accepts exactly one element and binds it to ArrayNameSymbol,
        /// giving the empty stream for an empty or longer list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgumentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArrayNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
        }
        
        /// <summary>
        /// Body for case 0: applies GetArrayDimensions to the bound ArrayName and the TRUE atom,
        /// and returns that stream directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTrueCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.GetArrayDimensionsSymbol).apply(env.lookupVariable(SymbolRegistry.ArrayNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
                            , null, globals);
        }
        
        /// <summary>
        /// Continuation entry used by GenericInternalFunction: label selects the reduction step,
        /// state[0] must be the Environment and state[1] the Globals, matching the object arrays
        /// built in ExecuteTwoBindings and ReduceIf.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Only labels 0 and 1 are handled; any other label falls through and returns null.
            switch (label) {
                case 1:
                    result = this.ReduceIf(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 0:
                    result = this.ReduceConstant(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the body in apply: 0 GetArrayDimensions lookup, 1 hashed ResultDims mapping, 2
        /// VbOptionalParam, 3 hashed Dims mapping, 4 DimRange-to-To conversion.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Keeps only the captured environment (through the base class) and the body id.
        /// </summary>
        public SpecialFormClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the body chosen by closureid. The matching binder checks and binds args; on success
        /// the body is evaluated in the captured environment extended by the new frame. If the
        /// binder returns the empty stream, the fallback below decides the result from exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable lcframe = null;
            // Every case follows the same bind, compare and evaluate order, so the body never runs
            // with a missing binding.
            switch (this.closureid) {
                case 4:
                    lcframe = this.BindOperand(args, env, globals);
                    // The binder's success value is a stream whose head is the frame; only that
                    // head is adjoined.
                    if ((lcframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.EvaluateOperand(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lcframe.getHead()))), globals);
                    }
                    break;
                case 2:
                    lcframe = this.BindOneArgument(args, env, globals);
                    if ((lcframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.EvaluateInvocation(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lcframe.getHead()))), globals);
                    }
                    break;
                case 3:
                    lcframe = this.BindFirstArgument(args, env, globals);
                    if ((lcframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.EvaluateLoop(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lcframe.getHead()))), globals);
                    }
                    break;
                case 1:
                    lcframe = this.BindTwoArgumentsSecond(args, env, globals);
                    if ((lcframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.ExecuteTwoBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lcframe.getHead()))), globals);
                    }
                    break;
                case 0:
                    lcframe = this.BindOneArgumentAlt(args, env, globals);
                    if ((lcframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = this.ApplyTrueCheck(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(lcframe.getHead()))), globals);
                    }
                    break;
            }
            // Runs when the argument list had the wrong shape for the selected case.
            if ((lcframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // When the caller passed CallXOperatorSymbol as exp, the mismatch becomes the
                // empty stream, a failure with no solutions, rather than an error.
                if ((exp == SymbolRegistry.CallXOperatorSymbol)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol in exp is returned unchanged as the result, leaving the unapplied
                    // form as a symbol.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // Any other exp with mismatched arguments is reported as an
                        // OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds this closure to another environment with the same closureid; globals is passed
        /// as null because the constructor keeps only the environment and the id.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SpecialFormClosure2(this.closureid, env, globals: null);
        }
    }
}
