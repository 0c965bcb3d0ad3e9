/*
 * Implements six Kablok closures in one class, and closureid picks which one apply runs. Each
 * branch first matches the argument list against a fixed pattern, giving a Frame or
 * KStream.theEmptyStream, and on a match runs a body in the captured environment extended with
 * that frame. Ids 0, 1 and 2 flag hints or start loading them. Id 3 checks a per-project flag and,
 * when it is unset, sets it, reads the solution option and the project path, and hands ids 4 and 5
 * to the looked-up TryCatch function. Id 4 fetches hint text through Utils.GetUserHints, reads it
 * and evaluates it, and id 5 reports an error with that text; both read variables that id 3
 * defines beforehand in the environment they capture.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_VtfsIjout_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
   
    /// <summary>
    /// A serializable closure atom whose only added state is closureid; getcopy keeps that id, so a
    /// copy runs the same branch.
    /// </summary>
    [Serializable]
    public class DispatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the branch of apply: each value from 0 to 5 pairs one binder with one body. Any
        /// other value matches no case and leaves both locals null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is accepted but not stored. Only env goes to the base class, and
        /// apply reads it back as the inherited env.
        /// </summary>
        public DispatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Binder for id 3: it accepts exactly two arguments and binds the first to
        /// ProjectNameSymbol and the second to HintNameSymbol in a frame grown from PairFrame.nil.
        /// For ("proj" "h1") it returns a frame holding both bindings; for one or three arguments
        /// it returns theEmptyStream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                // exp is advanced with cdr after each binding so that car reads the next argument.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ProjectNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HintNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                return a;
            }
            else
            {
                // Returned instead of a frame so that apply can detect the arity mismatch by
                // comparing references.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 3. It first defines FlagKey as the result of the StringAppend function for
        /// ProjectName and HintName, which is the same derivation AssertFact uses, so both address
        /// the same key for the same pair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveNegatedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.FlagKeySymbol, env.lookupVariable(Symbols.StringAppendSymbol).apply(env.lookupVariable(Symbols.ProjectNameSymbol).crossCons(env.lookupVariable(Symbols.HintNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            // IsUserHintsLoaded is called with ProjectName and FlagKey, and its head is negated
            // twice. A head other than FALSE becomes FALSE, and the method then returns TRUE
            // without loading. A FALSE head becomes TRUE, and the result comes from
            // SolveRemainingGoals.
            return ((env.lookupVariable(Symbols.IsUserHintsLoadedSymbol).apply(env.lookupVariable(Symbols.ProjectNameSymbol).crossCons(env.lookupVariable(Symbols.FlagKeySymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : SolveRemainingGoals(env, globals));
        }
        
        /// <summary>
        /// Runs only when the flag is not set. It relies on FlagKey from SolveNegatedGoal and on
        /// ProjectName and HintName from the id 3 frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRemainingGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The flag is set before the load runs, so it stays set whatever the load does. Next,
            // SolutionName (the project's SolutionFileKey option), ProjectPath, UserHints (the
            // Segment result) and UserHintsText (EmptyString) are defined here. Closures 4 and 5
            // are created afterwards with this same env, so they can read and assign these names.
            // TryCatch receives closure 4 and then closure 5.
            env.lookupVariable(Symbols.SetUserHintsLoadedSymbol).apply(env.lookupVariable(Symbols.ProjectNameSymbol).crossCons(env.lookupVariable(Symbols.FlagKeySymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.SolutionNameSymbol, env.lookupVariable(Symbols.QualaraProjectInfoGetOptionSymbol).apply(env.lookupVariable(Symbols.GetProjectSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)HintConstants.SolutionFileKey).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.ProjectPathSymbol, env.lookupVariable(Symbols.QualaraProjectInfoGetPathSymbol).apply(env.lookupVariable(Symbols.GetProjectSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.UserHintsSymbol, env.lookupVariable(Symbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.UserHintsTextSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)HintConstants.EmptyString))).forceAllSolutions();
            (env.lookupVariable(Symbols.TryCatchSymbol).apply(new DispatchClosure(0x4, env, globals).crossCons(new DispatchClosure(0x5, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Passes FlagKey, UserHintsLoadedInfo and the current UserHints to PutHash and returns
            // its result. If closure 4 never assigned UserHints, the value passed is the Segment
            // result defined above.
            return env.lookupVariable(Symbols.PutHashSymbol).apply(env.lookupVariable(Symbols.FlagKeySymbol).crossCons(env.lookupVariable(Symbols.UserHintsLoadedInfoSymbol).crossCons(env.lookupVariable(Symbols.UserHintsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Binder for id 5: two arguments, bound to ExceptionMessageSymbol and StackTraceSymbol;
        /// any other length yields theEmptyStream. ResolveSubgoal reads neither binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ExceptionMessageSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.StackTraceSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                return a;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 5: passes SyntaxErrorMessage, HintName and the current UserHintsText to
        /// ReportErrorToConsole. If closure 4 got as far as assigning the text, the report shows
        /// that text; otherwise it shows the EmptyString set by SolveRemainingGoals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSubgoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.ReportErrorToConsoleSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)HintConstants.SyntaxErrorMessage).crossCons(env.lookupVariable(Symbols.HintNameSymbol).crossCons(env.lookupVariable(Symbols.UserHintsTextSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Body for id 4; it only forwards to ApplyUserHints with the same environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginHintLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ApplyUserHints(env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUserHints(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // SolutionName, ProjectPath, ProjectName and HintName are unwrapped to strings and
            // passed to Utils.GetUserHints, and the wrapped result is assigned to UserHintsText.
            // setVariable works here because the frame adjoined for id 4 is empty, while
            // SolveRemainingGoals already defined the name in the environment this closure
            // captured.
            env.setVariable(Symbols.UserHintsTextSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(Utils.GetUserHints(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(Symbols.SolutionNameSymbol)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(Symbols.ProjectPathSymbol)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(Symbols.ProjectNameSymbol)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(Symbols.HintNameSymbol))))).forceAllSolutions();
            // The text is parsed with ReadFromString, and Eval evaluates the parsed form with
            // env.optimize(); the value is assigned to UserHints, which SolveRemainingGoals then
            // hands to PutHash. The text is assigned one step earlier, so it is already visible to
            // closure 5 if this step fails.
            return env.setVariable(Symbols.UserHintsSymbol, env.lookupVariable(Symbols.EvalSymbol).apply(env.lookupVariable(Symbols.ReadFromStringSymbol).apply(env.lookupVariable(Symbols.UserHintsTextSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Binder for id 2: it matches exactly one argument and binds it to HintNameSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition reduces to "exp is not nil and exp.cdr is nil". ("h1") passes, ()
            // fails the first test and ("a" "b") fails the second.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HintNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            }
            else
            {
                // No match; apply then falls back on its exp argument.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 2: calls LoadUserHints with the ProjectNameGlobal value and the bound
        /// HintName and returns its result directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchTailMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.LoadUserHintsSymbol).apply(env.lookupVariable(Symbols.ProjectNameGlobalSymbol).crossCons(env.lookupVariable(Symbols.HintNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binder for id 1, with the same one-argument pattern and binding as BindHeadOnly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOnly(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same test as in BindHeadOnly: only a one-element list passes.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HintNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 1: calls SetUserHintsLoaded with ProjectNameGlobal and HintName, whereas
        /// SolveRemainingGoals passes ProjectName and the derived FlagKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchHeadMatches(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.SetUserHintsLoadedSymbol).apply(env.lookupVariable(Symbols.ProjectNameGlobalSymbol).crossCons(env.lookupVariable(Symbols.HintNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binder for id 0, with the same two-argument pattern as BindPairArgs: ProjectName first,
        /// then HintName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ProjectNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HintNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)); exp = exp.cdr;
                return a;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 0: derives FlagKey from ProjectName and HintName exactly as SolveNegatedGoal
        /// does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFact(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.FlagKeySymbol, env.lookupVariable(Symbols.StringAppendSymbol).apply(env.lookupVariable(Symbols.ProjectNameSymbol).crossCons(env.lookupVariable(Symbols.HintNameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            // Returns the PutHash result for FlagKey, UserHintsLoadedFlags and TRUE.
            return env.lookupVariable(Symbols.PutHashSymbol).apply(env.lookupVariable(Symbols.FlagKeySymbol).crossCons(env.lookupVariable(Symbols.UserHintsLoadedFlagsSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// The binder for closureid turns args into a frame, and the body runs in env adjoined with
        /// that frame's head. exp is used only when the binding fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // a holds the result and b the binder's output; both stay null if no case matches.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            switch (closureid)
            {
                // The handler closure that SolveRemainingGoals passes to TryCatch; it expects two
                // arguments.
                case 5:
                    b = BindPairTail(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d)
                    {
                        a = ResolveSubgoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                // Id 4 takes no arguments. Nil args bind an empty frame, and any argument makes b
                // theEmptyStream.
                case 4:
                    d = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    if (!d)
                    {
                        // An empty frame is adjoined, so the body runs one scope below the
                        // captured environment, and its setVariable calls reach the names defined
                        // there.
                        b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        a = BeginHintLookup(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    else
                    {
                        b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                // Id 3 is the load-once entry, with two arguments: project name, then hint name.
                case 3:
                    b = BindPairArgs(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d)
                    {
                        a = SolveNegatedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                // Id 2: one hint name, forwarded to LoadUserHints.
                case 2:
                    b = BindHeadOnly(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d)
                    {
                        a = SearchTailMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                // Id 1: one hint name, forwarded to SetUserHintsLoaded.
                case 1:
                    b = BindSecondOnly(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d)
                    {
                        a = SearchHeadMatches(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                // Id 0: project name and hint name, with TRUE passed to PutHash.
                case 0:
                    b = BindPairHead(args, env, globals);
                    d = b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d)
                    {
                        a = AssertFact(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
            }
            // The fallback runs only when the binder returned theEmptyStream; after a successful
            // match the body's result is returned.
            d = !(b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!d)
            {
                // When exp is CallXOperatorSymbol, the mismatch yields theEmptyStream as an empty
                // result rather than an error.
                d = !(exp == Symbols.CallXOperatorSymbol);
                if (!d)
                {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Otherwise exp is returned unchanged if it is a symbol. Anything else, null
                    // included, raises OutOfTheLanguageException carrying exp.
                    d = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!d)
                    {
                        a = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }
        
        /// <summary>
        /// A copy keeps closureid but binds to the given environment; passing null for globals has
        /// no effect because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new DispatchClosure(closureid, env, null);
        }
    }
}
