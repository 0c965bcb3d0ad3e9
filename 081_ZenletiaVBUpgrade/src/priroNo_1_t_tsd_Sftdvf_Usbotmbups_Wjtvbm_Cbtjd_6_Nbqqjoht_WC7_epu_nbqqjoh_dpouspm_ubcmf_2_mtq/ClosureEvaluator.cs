/*
 * Runs a pattern-matching closure on the runtime's stream-based evaluator, in which each rule
 * returns a stream of binding frames and theEmptyStream means no match. Execution starts from the
 * Expression binding that BuildArgumentFrame makes for a one-argument call. After an initial
 * match, DefineRules installs nested ClosureEvaluator instances under ExtractReference and
 * CreateSupportCall, then SolveGoals dispatches on the Parameters value. SolveGoals tries its
 * clauses in a fixed order and throws OutOfTheLanguageException when none matches, while
 * ExecuteSexp uses a negated match to decide whether to log. Several helpers combine streams
 * through interleave or flatmap, using GenericPromise and GenericInternalFunction objects built
 * from this instance, an integer and captured arguments, so that work runs later inside the
 * runtime.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
    
    [Serializable()]
    public partial class ClosureEvaluator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Builds the frame for the closure's argument list. It accepts exactly one argument, binds
        /// it to ParserSymbols.Expression in a fresh frame, and returns that frame (a Frame is
        /// itself a Flowable) so ExecuteBody can look it up later.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test passes only when exp is non-empty and its cdr is nil, so only a
            // one-element list matches. For example, (a) binds Expression to a, while () and (a b)
            // both fall through to the empty stream.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Expression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                // Returning the shared empty-stream singleton is how this evaluator signals "no
                // match". Callers compare against it by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point of the closure. All work is delegated to ExecuteBody, which starts the chain
        /// ExecuteBody, then DefineRules, then SolveGoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.ExecuteBody(env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // getHead takes the first value of the stream bound to Expression, which
            // BuildArgumentFrame places in the frame.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = env.lookupVariable(ParserSymbols.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The assignment and test are combined. m225280 is matched against a fresh empty
            // frame, and only a non-empty result stream continues into the rule body.
            if (!((solution = this.m225280(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Only the first solution frame is adjoined. Any further solutions in the stream
                // are ignored, and later lookups use the returned, extended environment.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solution.getHead())));
                return this.DefineRules(env, globals);
            }
            else {
                solution = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // On no match the closure yields Compound.nil rather than throwing, unlike
                // SolveGoals.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        
        /// <summary>
        /// Installs local closures in env before any goal is solved. ExtractReference is defined
        /// four times in a row, each time with a different integer passed to the constructor, and
        /// CreateSupportCall once. forceAllSolutions drives each lazy definition to completion so
        /// the binding exists before the next step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ParserSymbols.ExtractReference, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ClosureEvaluator(4, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ParserSymbols.ExtractReference, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ClosureEvaluator(5, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ParserSymbols.ExtractReference, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ClosureEvaluator(6, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ParserSymbols.ExtractReference, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ClosureEvaluator(7, env, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ParserSymbols.CreateSupportCall, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ClosureEvaluator(8, env, globals)))))).forceAllSolutions();
            // This call must come after the definitions. SolveGoals looks up CreateSupportCall,
            // and SolveRestGoals calls ExtractReference, so both would fail if run earlier.
            return this.SolveGoals(env, globals);
        }
        
        /// <summary>
        /// Dispatches on the first value bound to Parameters by trying three clauses in order. The
        /// first clause whose stream is non-empty wins, and its first frame is adjoined before the
        /// clause body runs. If all three fail, the method throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = env.lookupVariable(ParserSymbols.Parameters).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // First clause: the match comes from m225354. Its body reads Param, so it relies on
            // the matched frame supplying that binding.
            if (!((solution = this.m225354(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solution.getHead())));
                // This evaluates inside out. LongType is applied with no arguments, and its result
                // is consed onto (Param) to form the list (long-result Param). That list is passed
                // to ForceType, whose result is wrapped as a one-element list for
                // CreateSupportCall.
                return env.lookupVariable(ParserSymbols.CreateSupportCall).apply(env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.LongType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                // Second clause: the goal must be a ParamListType form with one argument that
                // ExpandGoal can expand. TrySecondRule and SolveFirst accept the same shape, so
                // SolveFirst runs only when this expansion produces no frames.
                if (!((solution = this.TrySecondRule(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solution.getHead())));
                    // The constant one-element compound (ControlTypeName) is created on first use
                    // and then cached in ControlNameTable.UnsetCompound16, so later calls reuse
                    // the same instance.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound controlType = ControlNameTable.UnsetCompound16;
                    if (controlType == null) {
                        controlType = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ControlNameTable.ControlTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                        ControlNameTable.UnsetCompound16 = controlType;
                    }
                    // ForceType receives a two-element list. The first element is TypeType applied
                    // to the cached compound, and the second is GetLeftVarNames applied to
                    // (DotRef), where DotRef comes from the frame that was just adjoined.
                    return env.lookupVariable(ParserSymbols.ForceType).apply(env.lookupVariable(ParserSymbols.TypeType).apply(controlType, null, globals).crossCons(env.lookupVariable(ParserSymbols.GetLeftVarNames).apply(env.lookupVariable(ParserSymbols.DotRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else {
                    // Third clause: SolveFirst binds Param to the single argument of a
                    // ParamListType goal, then CollectResults runs.
                    if (!((solution = this.SolveFirst(goal, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solution.getHead())));
                        return this.CollectResults(env, globals);
                    }
                    else {
                        // Reached when none of the three clauses matched the Parameters value.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(ControlNameTable.MatchCaseDirective);
                    }
                }
            }
        }
        
        /// <summary>
        /// Forces ExecuteSexp first so that its logging side effect happens before the result is
        /// built. It then returns CreateSupportCall applied to a one-element list holding
        /// ToRes(Param).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // forceAllSolutions evaluates the whole lazy stream. ExecuteSexp's value is discarded,
            // so only its effects matter here.
            this.ExecuteSexp(env, globals).forceAllSolutions();
            return env.lookupVariable(ParserSymbols.CreateSupportCall).apply(env.lookupVariable(ParserSymbols.ToRes).apply(env.lookupVariable(ParserSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSexp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // Looks up a callable through MUtils.the_sexecuting, using the GetTypeName symbol and
            // the SymbolTableName binding. It applies that callable to (Param) and keeps the first
            // value as the goal to inspect.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // RequireNoFailure is a negation. It succeeds, with the empty frame it was given, only
            // when the goal has no StringType match of either form tried by TryAlternatives.
            if (!((solution = this.RequireNoFailure(goal, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(solution.getHead())));
                // When the goal does not match StringType, LogEwi is called with three values:
                // LogmErrorBehaviorDifferent, the controls collection name and the controls item
                // key.
                return env.lookupVariable(ParserSymbols.LogEwi).apply(env.lookupVariable(ParserSymbols.LogmErrorBehaviorDifferent).crossCons(ControlNameTable.ControlsCollectionName.crossCons(ControlNameTable.ControlsItemKey.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // Fallback when a StringType match exists. AddExpressionBinding binds Else to the
                // goal in a new frame, and the method then returns Compound.nil without logging.
                if (!((solution = this.AddExpressionBinding(goal, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else {
                    // Raised only if the fallback frame compares equal to the empty-stream
                    // singleton.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(ControlNameTable.MatchCaseDirective);
                }
            }
        }
        
        /// <summary>
        /// Unconditional rule: it adds a binding of Else to expr on the given frame and returns the
        /// extended frame, so it matches any input.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Else, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Negation as failure. A non-empty alternatives stream makes this rule fail, and an empty
        /// one makes it succeed with cframe unchanged. No bindings from inside the negated goal
        /// escape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNoFailure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // The test compares the returned Flowable by reference with theEmptyStream, so only
            // that exact singleton counts as "no solutions".
            if (!((this.TryAlternatives(expr, cframe, env, globals) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Produces every solution for exp from two alternatives. MatchArguments is evaluated at
        /// once, while the second alternative is wrapped in a GenericPromise and evaluated later.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the incoming frame so the deferred alternative starts from the same bindings
            // as the eager one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = this.MatchArguments(exp, cframe, env, globals);
			
            object[] args = new object[] { exp, savedFrame, env, globals };
            // The promise records this instance, the integer 47 and the argument array. The
            // runtime uses these to make the deferred call once the stream reaches that point.
            Zenletia.Kablok.Runtime.utils.GenericPromise promise = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 47, args);
            // interleave merges the eager matches with the deferred ones, so solutions from both
            // alternatives can appear in one stream.
            return matches.interleave(promise);
        }
        
        /// <summary>
        /// Thin wrapper around SolveExpression that keeps the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpressionSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.SolveExpression(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches a StringType form with exactly one argument and binds that argument to Size. It
        /// is the one-argument counterpart of MatchArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null when exp is not a StringType form. Otherwise
            // its result is treated as a Compound whose cdr holds the arguments.
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.StringType)) == null)) {
                return this.BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same one-element test as BuildArgumentFrame. For example, the argument list (x) binds
        /// Size to x, while () or (x y) yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Size, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a StringType form with no arguments. It succeeds with cframe unchanged and adds
        /// no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.StringType)) == null)) {
                return this.RequireEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only on the empty argument list. A StringType form carrying any argument is
        /// left to SolveExpression instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireEmptyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a ParamListType form with exactly one argument, which BindFirstArgument binds to
        /// Param.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) == null)) {
                return this.BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// One-argument test. For example, the arguments (p) bind Param to p in cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Param, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the same ParamListType-with-one-argument shape as SolveFirst. It then hands the
        /// argument to ExpandGoal instead of binding it directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) == null)) {
                return this.SolveSecond(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument. Unlike BindFirstArgument, it adds no binding itself and
        /// returns whatever stream ExpandGoal produces for that argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.ExpandGoal(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Expands exp into a stream of frames by passing it first through m225358 and then
        /// m225360. Each resulting frame is then fed to a GenericInternalFunction.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable expansions = null;
            // The inner call receives the current frame, and the outer call receives the inner
            // stream together with env.
            expansions = this.m225360(this.m225358(exp, cframe, env, globals), env, globals);
			
            object[] args = new object[] { exp, env, globals };
            // The function records this instance, the integer 46, and exp, env and globals.
            // flatmap applies it to each expanded frame and concatenates the streams it returns.
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction internalFunction = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 46, args);
            return expansions.flatmap(internalFunction);
        }
        
        /// <summary>
        /// Takes the frames from SolveFrame and flatmaps each one through the internal function
        /// numbered 44, which captures env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = this.SolveFrame(exp, cframe, env, globals);
			
            object[] args = new object[] { env, globals };
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction internalFunction = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 44, args);
            return frames.flatmap(internalFunction);
        }
        
        /// <summary>
        /// Takes the frames from SolveRest and flatmaps each one through the internal function
        /// numbered 41, which captures env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWithAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = this.SolveRest(exp, cframe, env, globals);
			
            object[] args = new object[] { env, globals };
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction internalFunction = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, args);
            return frames.flatmap(internalFunction);
        }
        
        /// <summary>
        /// Logical negation of MissingMemberInClass applied to DotRef. Any result head other than
        /// Globals.FALSE is treated as true and returns FALSE; a FALSE head returns TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable boolToFlob_6 = null;
            if ((env.lookupVariable(ParserSymbols.MissingMemberInClass).apply(env.lookupVariable(ParserSymbols.DotRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                boolToFlob_6 = falseValue;
            }
            else
                boolToFlob_6 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            return boolToFlob_6;
        }
        
        /// <summary>
        /// exp is ignored. Only the frame matters here, since SolveFrameGoals reads its bindings
        /// through the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.SolveFrameGoals(cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFrameGoals(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cframe is adjoined first so that the later lookup of Param sees the bindings carried
            // by this frame.
            env = env.adjoin(cframe);
            // Computes DotType applied to the list (Ref, IdType(Param)). The result is a stream of
            // values to flatmap over.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable types = env.lookupVariable(ParserSymbols.DotType).apply(env.lookupVariable(ParserSymbols.Ref).crossCons(env.lookupVariable(ParserSymbols.IdType).apply(env.lookupVariable(ParserSymbols.Param).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			
            object[] args = new object[] { cframe, env, globals };
            // The internal function numbered 42 captures cframe as well as env. This lets each
            // produced value be combined with the original frame.
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction internalFunction = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, args);
            return types.flatmap(internalFunction);
        }
        
        /// <summary>
        /// Extends cframe with a DotRef binding to exp. NegateGoal and the second clause of
        /// SolveGoals later read DotRef.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFrameGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.DotRef, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Logical negation of NullPredicate applied to Ref. It returns TRUE only when the
        /// predicate's head is exactly Globals.FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateRestGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable boolToFlob_5 = null;
            // Any head other than FALSE counts as true here, so the method returns FALSE.
            if ((env.lookupVariable(ParserSymbols.NullPredicate).apply(env.lookupVariable(ParserSymbols.Ref).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                boolToFlob_5 = falseValue;
            }
            else
                boolToFlob_5 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            return boolToFlob_5;
        }
        
        /// <summary>
        /// exp is ignored. SolveRestGoals works only from the frame and environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.SolveRestGoals(cframe, env, globals);
        }
        
        /// <summary>
        /// Adjoins cframe and then calls the ExtractReference closure installed by DefineRules on
        /// the list (Controls). Each resulting reference is then flatmapped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRestGoals(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env = env.adjoin(cframe);
            // This lookup depends on DefineRules having run earlier on an environment that this
            // env extends.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable references = env.lookupVariable(ParserSymbols.ExtractReference).apply(env.lookupVariable(ParserSymbols.Controls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			
            object[] args = new object[] { cframe, env, globals };
            // The internal function numbered 39 captures cframe, env and globals. It is applied to
            // each value ExtractReference produces.
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction internalFunction = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, args);
            return references.flatmap(internalFunction);
        }
    }
}
