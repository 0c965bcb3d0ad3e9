/*
 * Matches parsed forms against fixed shapes, turns their arguments into keyword bindings on a
 * frame, and then evaluates those bindings by building calls through functions looked up in the
 * environment. The matchers check the head functor with WfeHelper.wfeFunctorCheckExpression and
 * pass the remaining arguments to a binder. When the argument count fits, the binder adds bindings
 * to a frame; otherwise it returns theEmptyStream. EvaluateWithBindings reads the Expression
 * binding, runs InterleaveAlternatives on it, adjoins the first resulting frame to the environment
 * and builds a call from the bound file number and buffer. ExecuteQuery2 reports a warning and
 * builds a result from the BoolExp, TrueExp and FalseExp bindings that AddTripleBindings creates.
 * Deferred steps are packaged as GenericPromise or GenericInternalFunction objects that carry this
 * instance, a numeric call index and an argument array.
 */
namespace Zenletia.VBUpgrade.Closures11 {
    
    
    public partial class ClosureFormEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Runs in two steps. First it reports a fixed warning through the ReportErrorToConsole
        /// function and forces all solutions of that call, so the report runs before anything is
        /// returned. Then it returns the result of ToRes. It expects BoolExp, TrueExp and FalseExp
        /// to be bound in env, as AddTripleBindings binds them from a three-argument form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable reportError = env.lookupVariable(KeywordSymbols.ReportErrorToConsole);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound warningMessage = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(null));
            // The warning compound is built once and stored in
            // VisualBasicAliasTable.InputBoxCompound; later calls find it non-null and reuse that
            // same object.
            if ((VisualBasicAliasTable.InputBoxCompound != null)) {
                warningMessage = VisualBasicAliasTable.InputBoxCompound;
            }
            else {
                // Wraps the message in a one-element list ending in Compound.nil, which is the
                // argument-list shape every apply call in this file receives.
                warningMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VisualBasicAliasTable.InputBoxIifWarningMessage)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                VisualBasicAliasTable.InputBoxCompound = warningMessage;
            }
            // The value returned by forceAllSolutions is discarded; only the act of running the
            // report is wanted here.
            reportError.apply(warningMessage, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).forceAllSolutions();
            // Builds ToRes(IifType(BoolExp, TrueExp, FalseExp)). Each crossCons puts a value in
            // front of the list built so far, ending in Compound.nil, so the three bindings become
            // a three-element argument list. IifType's result is then wrapped in a one-element
            // list for ToRes.
            return env.lookupVariable(KeywordSymbols.ToRes).apply(env.lookupVariable(KeywordSymbols.IifType).apply(env.lookupVariable(KeywordSymbols.BoolExp).crossCons(env.lookupVariable(KeywordSymbols.TrueExp).crossCons(env.lookupVariable(KeywordSymbols.FalseExp).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Accepts only forms whose functor is ParamListType. wfeFunctorCheckExpression returns
        /// null on a mismatch, and the assignment keeps its result in exp. The cast and .cdr then
        /// drop the functor and pass just the argument list on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KeywordSymbols.ParamListType)))) == null) 
                        == false)) {
                return AddTripleBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                // A non-matching form yields the empty stream, meaning no solutions, rather than
                // null.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds by position. For arguments (a b c), it adds BoolExp=a, TrueExp=b and FalseExp=c to
        /// cframe in that order and returns the extended frame itself in place of a stream. Any
        /// other count, such as 2 or 4 arguments, returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTripleBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 3)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.BoolExp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Advancing with cdr moves to the next argument; the length check above guarantees
                // that each of the three car reads has an element.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.TrueExp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.FalseExp, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts from the empty PairFrame rather than a caller frame, so the result holds only the
        /// Expression binding. The guard accepts exactly one argument: nil (zero arguments) and a
        /// list with a non-nil cdr (two or more) both return theEmptyStream. For example, (x) binds
        /// Expression=x.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates directly; all the work is in EvaluateWithBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateWithBindings(env, globals);
        }
        
        /// <summary>
        /// Reads the value bound to Expression, as BindSingleArgument binds it, and takes its head
        /// as the form to match. Matching starts from an empty frame, so only bindings made by the
        /// matchers reach the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expression = env.lookupVariable(KeywordSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first match frame is used. getHead takes it and adjoin adds it to env, so
            // Buffer and Filenumber resolve from it in the call below. Later alternatives in the
            // interleaved stream are not inspected here.
            if (((matches = InterleaveAlternatives(expression, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matches.getHead())));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(KeywordSymbols.FuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(KeywordSymbols.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound functionName = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(null));
                // Uses the same lazy caching as ExecuteQuery2, but for the function-name compound
                // held in VisualBasicAliasTable.InputCompound.
                if ((VisualBasicAliasTable.InputCompound != null)) {
                    functionName = VisualBasicAliasTable.InputCompound;
                }
                else {
                    functionName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VisualBasicAliasTable.VbInputStringFunctionName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    VisualBasicAliasTable.InputCompound = functionName;
                }
                // Builds funcall(id(name), ForceType(LongType(), Filenumber),
                // ForceType(LongType(), Buffer)). The name comes from id applied to the cached
                // one-element compound, and LongType is applied to an empty argument list. Each
                // ForceType receives a two-element list of that type result and the bound value.
                // Filenumber comes before Buffer here, the reverse of their binding order.
                return funcall.apply(idKeyword.apply(functionName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(KeywordSymbols.Filenumber).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.LongType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(KeywordSymbols.Buffer).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            else {
                // When nothing matches, this returns Compound.nil, whereas the matchers return
                // theEmptyStream on failure.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Combines two sources of frames. MatchBindPairForm runs immediately on exp. A
        /// GenericPromise holding this object, call index 2 and the arguments (exp, frame, env,
        /// globals) is passed to interleave, which merges its results with the pair-form matches.
        /// frame is the incoming cframe, so both branches start from the same bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchBindPairForm(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = matches;
            ClosureFormEvaluator closure = this;
            System.Int32 callIndex = 2;
            // The slot order must match the parameters expected by the call that index 2 selects;
            // reordering these slots changes which value each parameter gets.
            System.Object[] arguments = new System.Object[4];
            arguments[0] = exp;
            arguments[1] = frame;
            arguments[2] = env;
            arguments[3] = globals;
            return stream.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(closure, callIndex, arguments))));
        }
        
        /// <summary>
        /// Delegates to ProcessPatternCore with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessPatternCore(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts only forms headed by CallType. On a match, the arguments after the functor go to
        /// FlatMapRest; otherwise the result is theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPatternCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KeywordSymbols.CallType)))) == null) 
                        == false)) {
                return FlatMapRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two arguments. The first is skipped without inspection, the second must
        /// pass MatchBindTwoForm, and whatever follows is carried into the deferred step. For (f P
        /// g h), where P is a ParamListType form, f is dropped, P is matched and (g h) is stored
        /// for later.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            System.Boolean isNil = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // An empty argument list has no first element to skip, so it fails at once.
            if ((isNil == false)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((isNil == false)) {
                // Each frame produced by matching the second argument is fed through flatmap to a
                // GenericInternalFunction with call index 1. Its bound arguments are the remaining
                // list, env and globals. cframe is not in the array, because flatmap supplies each
                // frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchBindTwoForm(exp.car, cframe, env, globals);
                ClosureFormEvaluator closure = this;
                System.Int32 callIndex = 1;
                System.Object[] arguments = new System.Object[3];
                arguments[0] = exp.cdr;
                arguments[1] = env;
                arguments[2] = globals;
                return stream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, callIndex, arguments))));
            }
            else {
                // Reached with exactly one argument after the functor: there is no second element
                // to match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passes the same list twice: one copy is consumed as goals are processed, while iseg
        /// keeps the full list for the deferred step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ConjoinGoalsLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the goal list while each goal yields exactly one frame, threading that frame into
        /// the next goal without building streams. When a goal yields several frames, the loop
        /// stops and flatmaps the rest of the list over them (call index 0, with iseg, env and
        /// globals). An empty result from any goal leads to theEmptyStream, because exp is still
        /// non-nil when CheckEndOfList sees it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinGoalsLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            for (
            ; (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == false); 
            ) {
                // exp is advanced before the singleton test, so the deferred step receives only
                // the goals after the current one.
                System.Boolean isEmpty = ((result = PassThroughFrame(exp.car, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if ((isEmpty == false)) {
                    exp = exp.cdr;
                    if ((result.isSingletonStream() == false)) {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        ClosureFormEvaluator closure = this;
                        System.Int32 callIndex = 0;
                        System.Object[] arguments = new System.Object[4];
                        arguments[0] = exp;
                        arguments[1] = iseg;
                        arguments[2] = env;
                        arguments[3] = globals;
                        return stream.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, callIndex, arguments))));
                    }
                    else {
                        // In the singleton case, the loop unwraps the one frame and continues with
                        // it, avoiding a flatmap for each goal.
                        frame = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead()));
                    }
                }
                else {
                    return CheckEndOfList(exp, cframe, env, globals);
                }
            }
            // Reached once the list is exhausted, so exp is nil and CheckEndOfList returns the
            // frame it is given. An empty input list reaches this point on the first test.
            return CheckEndOfList(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Ignores exp, env and globals and returns cframe unchanged, so each goal handled here
        /// yields the frame it was given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only at the end of the list: nil gives back cframe, and any remaining element
        /// gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the same ParamListType check as MatchQueryForm, but passes the arguments to
        /// BindTwoArguments, which expects exactly two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindTwoForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KeywordSymbols.ParamListType)))) == null) 
                        == false)) {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two arguments. For (b n), it adds Buffer=b and then Filenumber=n to
        /// cframe; one or three arguments give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Buffer, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Filenumber, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the same shape check as MatchBindTwoForm; this is the branch
        /// InterleaveAlternatives runs immediately, before the deferred one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(KeywordSymbols.ParamListType)))) == null) 
                        == false)) {
                return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the same way as BindTwoArguments: two arguments become Buffer and Filenumber in
        /// that order, and any other count yields theEmptyStream. EvaluateWithBindings adjoins this
        /// frame when this branch supplies the first match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Buffer, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KeywordSymbols.Filenumber, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
