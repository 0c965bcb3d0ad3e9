/*
 * Implements four one-argument procedures that share one closure class, and the integer id given
 * at construction picks which one apply runs. Ids 0, 2 and 3 each bind the single argument, take
 * the head of its value, and require that head to pass the functor check with exactly two
 * operands. They then call the Combine procedure on the converted first operand and a looked-up
 * atom that differs per id. Id 1 binds a target instead and runs a fixed sequence of Context and
 * PropertyGetter calls that defines and returns Result. Every lookup goes through the environment
 * built by adjoining the freshly bound frames onto the closure's env.
 */
namespace Zenletia.VBUpgrade.Closures8
{
    /// <summary>
    /// Instances carry only their id beyond the base closure state, and getcopy rebuilds one with
    /// the same id over another environment.
    /// </summary>
    [System.Serializable]
    public class FormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds only for a one-element argument list: for (x) it returns a frame binding
        /// ArgumentSymbol to x, while () or (x y) yields theEmptyStream, which apply treats as a
        /// failed call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The second test is a doubled negation that means exp.cdr equals Compound.nil, so the
            // list has exactly one element.
            if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (!(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgumentSymbol, exp.car));
                return newFrame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for id 3, reached from apply with env already extended by the frame from
        /// BindSingleArgument, so ArgumentSymbol is visible here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateBindingCore(env, globals);
        }
        /// <summary>
        /// Returns Compound.nil rather than theEmptyStream when the pattern does not match, so a
        /// malformed argument still produces a value and does not reach apply's fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The bound value is read as a Flowable and only its head is matched, so any elements
            // after the first are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.ArgumentSymbol)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowh = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // cframe starts empty, and on success the returned frame holds FirstOperandSymbol and
            // SecondOperandSymbol.
            if ((flowh = MatchBindingPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the operand frame is what lets the next line look up
                // FirstOperandSymbol; skipping it would make that lookup fail or find an outer
                // binding.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowh.getHead())));
                // Builds the call Combine(Convert(first), LookupAtom(TagPrefixAtom)). The
                // one-element list holding TagPrefixAtom is created once and cached in
                // WebClassNames.UnsetCompound49, then reused on later calls.
                return env.lookupVariable(SymbolRegistry.CombineSymbol).apply(env.lookupVariable(SymbolRegistry.ConvertSymbol).apply(env.lookupVariable(SymbolRegistry.FirstOperandSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.LookupAtomSymbol).apply(WebClassNames.UnsetCompound49 != null?WebClassNames.UnsetCompound49:WebClassNames.UnsetCompound49 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.TagPrefixAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                flowh = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// The same matcher shape serves all three pattern paths: a functor check against
        /// PatternFunctorSymbol followed by a two-operand bind on the remaining items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression returns null when exp fails the check; otherwise its
            // result is cast to Compound, so it must be a compound whose cdr holds the operands.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PatternFunctorSymbol)) != null)
            {
                return BindTwoBindingArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// For an operand list (a b) this returns a frame binding FirstOperandSymbol to a and
        /// SecondOperandSymbol to b. One or three operands give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoBindingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Length is checked before car and cdr are read, so the two reads below never walk
            // past the end of the list.
            if (exp.Length() == 2)
            {
                // addBinding returns a new frame that is assigned back to cframe, so each binding
                // builds on the previous result.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FirstOperandSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SecondOperandSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-element check as BindSingleArgument, used by id 2; it also binds
        /// ArgumentSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (!(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgumentSymbol, exp.car));
                return newFrame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for id 2; it only delegates to EvaluateOperandCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateOperandCore(env, globals);
        }
        /// <summary>
        /// Same flow as EvaluateBindingCore, but the looked-up atom is ReScanReplacementsAtom, and
        /// a failed match again returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.ArgumentSymbol)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowh = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((flowh = MatchOperandPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowh.getHead())));
                // The cached one-element list lives in WebClassNames.UnsetCompound50 and is built
                // on first use.
                return env.lookupVariable(SymbolRegistry.CombineSymbol).apply(env.lookupVariable(SymbolRegistry.ConvertSymbol).apply(env.lookupVariable(SymbolRegistry.FirstOperandSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.LookupAtomSymbol).apply(WebClassNames.UnsetCompound50 != null?WebClassNames.UnsetCompound50:WebClassNames.UnsetCompound50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ReScanReplacementsAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                flowh = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Uses the same functor symbol as MatchBindingPattern, so ids 2 and 3 accept the same
        /// argument shapes and differ only in the atom passed to LookupAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PatternFunctorSymbol)) != null)
            {
                return BindTwoOperandArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Identical two-operand bind: exactly two items, bound in order to FirstOperandSymbol and
        /// SecondOperandSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperandArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FirstOperandSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SecondOperandSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The one-element check used by id 1. It binds TargetSymbol instead of ArgumentSymbol,
        /// which DefineVariableFromCall reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (!(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TargetSymbol, exp.car));
                return newFrame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for id 1. Unlike the other ids it does no pattern match, so any single
        /// argument is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithTarget(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return DefineVariableFromCall(env, globals);
        }
        /// <summary>
        /// Runs three steps in order, each forced with forceAllSolutions before the next begins.
        /// Context is called with (WebItemAtom). ResultSymbol is then defined in env as
        /// PropertyGetter(PropertiesAtom) applied to (target). Context is called again with
        /// (EmptyStringAtom). Reordering the steps changes which Context call precedes the
        /// definition.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineVariableFromCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.ContextSymbol)).apply(WebClassNames.UnsetCompound53 != null?WebClassNames.UnsetCompound53:WebClassNames.UnsetCompound53 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.WebItemAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env).defineVariable(SymbolRegistry.ResultSymbol, env.lookupVariable(SymbolRegistry.PropertyGetterSymbol).apply(WebClassNames.UnsetCompound52 != null?WebClassNames.UnsetCompound52:WebClassNames.UnsetCompound52 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.PropertiesAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(env.lookupVariable(SymbolRegistry.TargetSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The list for this second Context call is cached separately in UnsetCompound51, just
            // as the two calls above cache theirs in 53 and 52.
            env.lookupVariable(SymbolRegistry.ContextSymbol).apply(WebClassNames.UnsetCompound51 != null?WebClassNames.UnsetCompound51:WebClassNames.UnsetCompound51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.EmptyStringAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Reads Result back from env, so the caller gets the value that defineVariable stored
            // two steps earlier.
            return env.lookupVariable(SymbolRegistry.ResultSymbol);
        }
        /// <summary>
        /// The one-element check used by id 0; it binds ArgumentSymbol like ids 2 and 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ( (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (!(exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgumentSymbol, exp.car));
                return newFrame;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for id 0; it only delegates to EvaluateGoalCore.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateGoalCore(env, globals);
        }
        /// <summary>
        /// Same flow as the other pattern paths, with NameAtom as the looked-up atom; a failed
        /// match returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolRegistry.ArgumentSymbol)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowh = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((flowh = MatchGoalPattern(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(flowh.getHead())));
                // Cached in UnsetCompound54; each id uses its own cache field, so the four cached
                // lists stay distinct.
                return env.lookupVariable(SymbolRegistry.CombineSymbol).apply(env.lookupVariable(SymbolRegistry.ConvertSymbol).apply(env.lookupVariable(SymbolRegistry.FirstOperandSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.LookupAtomSymbol).apply(WebClassNames.UnsetCompound54 != null?WebClassNames.UnsetCompound54:WebClassNames.UnsetCompound54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.NameAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else
            {
                flowh = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// The same functor check and two-operand bind as the other matchers; only the delegate
        /// differs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PatternFunctorSymbol)) != null)
            {
                return BindTwoGoalArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-operand bind as BindTwoBindingArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FirstOperandSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SecondOperandSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Chooses the behaviour in apply: 0 runs the NameAtom path, 1 the target path, 2 the
        /// ReScanReplacementsAtom path and 3 the TagPrefixAtom path.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the id is stored here; env goes to the base constructor and the globals argument is
        /// not kept.
        /// </summary>
        public FormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// args is the call's argument list. exp is used only when the chosen binder rejects args,
        /// to decide between an empty result, returning exp itself, or an exception.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exps = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = null;
            bool localTest0;
            // Each case binds args into a frame, adjoins that frame onto the closure's env and
            // evaluates. Ids outside 0 to 3 run no binder, leaving body and exps null.
            switch(this.closureid)
            {
                case 3:
                    body = BindSingleArgument(args,env,globals);
                    if (!(localTest0 = (body == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        // body is the frame itself, so getHead yields the Frame to adjoin. The
                        // callee looks up ArgumentSymbol through this extended environment.
                        exps = EvaluateWithBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(body.getHead()))), globals);
                    }
                    break;
                case 2:
                    body = BindSingleOperand(args,env,globals);
                    if (!(localTest0 = (body == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        exps = EvaluateWithOperand(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(body.getHead()))), globals);
                    }
                    break;
                // Id 1 adjoins a frame holding TargetSymbol rather than ArgumentSymbol.
                case 1:
                    body = BindSingleTarget(args,env,globals);
                    if (!(localTest0 = (body == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        exps = EvaluateWithTarget(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(body.getHead()))), globals);
                    }
                    break;
                case 0:
                    body = BindSingleGoal(args,env,globals);
                    if (!(localTest0 = (body == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        exps = EvaluateWithGoal(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(body.getHead()))), globals);
                    }
                    break;
                // No binder runs for an unknown id, so the fallback test below compares a null
                // body.
                default:
                    break;
            }
            // Reached with theEmptyStream when args did not have exactly one element. For example,
            // a call with (a b) lands here whatever the id.
            if ( (localTest0 = (body == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) == true)
            {
                // If exp is NoValueSymbol the call yields theEmptyStream, meaning no result.
                if ( (localTest0 = (exp == SymbolRegistry.NoValueSymbol)) == false)
                {
                    // A symbol in exp is returned as the result unchanged; any other value raises
                    // OutOfTheLanguageException carrying exp.
                    if ( (localTest0 = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) == true)
                    {
                        exps = exp;
                    }
                    else
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
                else
                    exps = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // For a successful bind this is the evaluator's result, which is Compound.nil when a
            // pattern path failed to match.
            return exps;
        }
        /// <summary>
        /// Builds a closure with the same id over the given env; globals is passed as null because
        /// the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new FormClosure(this.closureid, env, null);
        }    
    }
}
