/*
 * Builds a rule set that is registered under the VbOperation symbol, plus three closure classes
 * whose apply methods pick their behaviour from a numeric closure id. When a RuleSetConstructor
 * runs execbody, it installs SetType, GetType, GetStr, ConstExpression and other closures in the
 * environment once. It then resets the Type, AndAlsoCheck and three Adocommon variables on every
 * run. Its match binds Params to the whole argument list, and the closures read that list back by
 * lookup. Type is the shared state: id 0 closures write it from a single argument, and id 1
 * closures return it once it is no longer Undefined.
 */
namespace Zenletia.VBUpgrade.Rules {
    /// <summary>
    /// A closure whose closureid picks one of four bodies. execbody registers id 0 as SetType, 1 as
    /// GetType, 2 as GetStr and 3 as ConstExpression. Every body reads or writes variables of the
    /// environment the closure was built with.
    /// </summary>
    [System.Serializable]
    public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Looks up whatever ConstExpression is bound to in env and applies it to the Params list,
        /// so the result depends on that binding rather than on this class. crossAppend with nil
        /// turns the Params value into the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Ignores env and globals and always returns AtomConstants.Empty; this is the GetStr body
        /// when it is called with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AtomConstants.Empty;
        }
        /// <summary>
        /// Returns the stored Type once it has been set, and otherwise computes a type. There are
        /// three outcomes: if IsEqual(Type, Undefined) yields FALSE, Type was already assigned and
        /// is returned as it is. If Type is still Undefined and
        /// IsAdocommonFieldAttributeAndExpression() yields FALSE, the result is
        /// GetBooleanBitwiseOpType(TRUE, Params...). Otherwise the result is AmpBoolean().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of each predicate's result stream is compared, and by reference
            // against Globals.FALSE. Any other head, not just TRUE, counts as true here.
            return (object)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Undefined).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.Type) : (object)env.lookupVariable(CommonSymbols.IsAdocommonFieldAttributeAndExpression).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.GetBooleanBitwiseOpType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(env.lookupVariable(CommonSymbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(CommonSymbols.AmpBoolean).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Accepts exactly one argument. For (x) it returns a frame that binds NewType to x. For an
        /// empty list, or a list of two or more such as (x y), it returns the empty stream, which
        /// apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition is true only when exp is non-nil and its cdr is nil, that is, for a
            // one-element list.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                // Returning KStream.theEmptyStream rather than an empty frame is how a failed
                // match is signalled to apply.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Copies NewType into the Type variable. NewType is visible here because apply adjoins the
        /// frame built by BindSingleArgument before this call. setVariable updates the existing
        /// Type binding, which execbody creates.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.NewType));
        }
        /// <summary>
        /// Chooses which body apply runs; getcopy carries it over so a copy keeps the same
        /// behaviour.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; each call to apply receives globals again.
        /// </summary>
        public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid. Ids 1–3 run only when called with no arguments, and id 0 needs
        /// exactly one. When the argument check fails, frames becomes KStream.theEmptyStream and
        /// control falls through to the fallback after the switch. For an id outside 0–3 neither
        /// frames nor result is assigned, so the method returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool check;
            switch (closureid) {
            // ConstExpression body: with no arguments, adjoins the head of an empty PairFrame to
            // env and runs EvaluateTail in that extended environment.
            case 3:
                check = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!check) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Adjoining the frame gives the body a fresh scope over env, so bindings it
                    // creates do not land directly in the closure's environment.
                    result = EvaluateTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // GetStr body: with no arguments, returns the Empty constant; any argument sends
            // control to the fallback.
            case 2:
                check = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!check) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = ReturnEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // GetType body: with no arguments, returns the stored or derived type from
            // EvaluateConditional.
            case 1:
                check = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!check) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // SetType body: the frame from BindSingleArgument is both the match test and the scope
            // that AssignVariable reads NewType from.
            case 0:
                frames = BindSingleArgument(args, env, globals);
                // A reference comparison with theEmptyStream is enough, because BindSingleArgument
                // returns that exact instance on failure.
                check = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    result = AssignVariable(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            }
            // The fallback runs only when no body matched, meaning frames is exactly
            // theEmptyStream.
            check = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check) {
                // If the calling expression is the Callxoperator symbol, the call yields an empty
                // stream instead of failing.
                check = !((object)exp == (object)CommonSymbols.Callxoperator);
                if (!check) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Any other symbol is returned unchanged as the result, so an unmatched call
                    // made under symbol S evaluates to S itself.
                    check = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!check) {
                        result = exp;
                    } else {
                        // A calling expression that is neither Callxoperator nor a symbol cannot
                        // be handled and raises OutOfTheLanguageException carrying that
                        // expression.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rebinds the same behaviour to a different environment. globals is passed as null because
        /// the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure3(closureid, env, null);
        }
    }
    /// <summary>
    /// A type constructor that makes its instance reachable under VbOperation and fills the
    /// environment with the closures and variables that the rule bodies read.
    /// </summary>
    [System.Serializable]
    public class RuleSetConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Binds functor to a new instance in env. The constructor also binds VbOperation to the
        /// same instance, so both names refer to one object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRule(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleSetConstructor(env, globals));
        }
        /// <summary>
        /// The method definitions are guarded by IsInitialized, so an environment that is already
        /// initialized keeps its existing closures. The variable definitions below run on every
        /// call.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The numeric ids given to each closure must match the case labels in that closure's
            // apply. For example, GetType must be id 1 for RuleClosure3 to run
            // EvaluateConditional.
            if (!env.IsInitialized()) {
                env.defineMethod(CommonSymbols.SetType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(0, env, globals));
                env.defineMethod(CommonSymbols.GetType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(1, env, globals));
                env.defineMethod(CommonSymbols.GetStr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(2, env, globals));
                env.defineMethod(CommonSymbols.ConstExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure3(3, env, globals));
                env.defineMethod(CommonSymbols.SetAsAndalso, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(0, env, globals));
                env.defineMethod(CommonSymbols.CheckParenthesis, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(1, env, globals));
                env.defineMethod(CommonSymbols.NormalAndConvertion, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new RuleClosure4(3, env, globals));
                env.defineMethod(CommonSymbols.IsAdocommonFieldAttributeAndExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FieldClosure(0, env, globals));
                env.defineMethod(CommonSymbols.ToRes, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new FieldClosure(1, env, globals));
            }
            // Type starts as Undefined. That is the value EvaluateConditional and
            // EvaluateSelection test for before returning a stored type, so each execbody run
            // forgets any type set earlier by SetType.
            env.defineVariable(CommonSymbols.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)AtomConstants.Undefined);
            env.defineVariable(CommonSymbols.AndAlsoCheck, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            env.defineVariable(CommonSymbols.AdocommonFieldAttributeAndExpression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            env.defineVariable(CommonSymbols.AdocommonCompareExp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            env.defineVariable(CommonSymbols.AdocommonTheField, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        }
        /// <summary>
        /// Matching always succeeds: it starts from an empty frame and binds Params to the full
        /// argument list, without checking arity or shape.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchSegment(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Wraps the whole of exp, up to nil, in a SegmentAtom bound to Params and returns the
        /// extended frame as the match result. The assignment to cframe only makes that same frame
        /// the return value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// base receives AmpAnd as the constructor's symbol. type is set to VbOperation separately.
        /// </summary>
        public RuleSetConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(CommonSymbols.AmpAnd) {
            env = e;
            globals = g;
            type = CommonSymbols.VbOperation;
            // Registers the instance in the environment it was given during construction, before
            // DefineRule adds the functor binding.
            e.defineVariable(CommonSymbols.VbOperation, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }
    /// <summary>
    /// A single-body closure for id 0 that evaluates a boolean condition without arguments. It
    /// decides between a BitNot of the forced operand type and SolveGoal. Its stream callbacks come
    /// back through call, with label 1 going to EvaluateOperand and label 0 going to
    /// ShortCircuitFalse.
    /// </summary>
    [System.Serializable]
    public class AndClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Checks whether the GetType() result equals AmpBoolean(), then passes each element of
        /// that IsEqual stream through EvaluateOperand. If the head of the mapped stream is FALSE,
        /// the result is BitNot applied to ForceType(GetType(), Param). Otherwise it is SolveGoal.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // GetType and AmpBoolean are each applied with no arguments, and their results are
            // consed into the two-element argument list for IsEqual.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.GetType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.AmpBoolean).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            AndClosure self = this;
            int label = 1;
            object[] state = new object[2];
            state[0] = env;
            state[1] = globals;
            // Worked cases, traced through the helpers. If the types are equal and IsEqual yields
            // TRUE, the value passes through unchanged and SolveGoal runs. If IsEqual yields FALSE
            // and GenerateCsharp is set, the head stays FALSE and the BitNot branch runs. If
            // IsEqual yields FALSE and GenerateCsharp is FALSE, the head becomes TRUE and
            // SolveGoal runs.
            return (object)condition.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.BitNot).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.GetType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.Param).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : SolveGoal(env, globals);
        }
        /// <summary>
        /// Maps one element of the condition stream. A symbolic value throws UnknownErrorException.
        /// FALSE is rewritten based on GenerateCsharp and then sent through ShortCircuitFalse. Any
        /// other constant is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // symbolicP marks a value that is not yet a constant. Such a value cannot choose a
            // branch, so evaluation stops here.
            bool check = !arg.symbolicP();
            if (!check) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            check = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!check) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue, value;
                // Only the head of GenerateCsharp is compared. Any head other than FALSE keeps the
                // result FALSE; a FALSE head turns it into TRUE.
                if ((object)env.lookupVariable(CommonSymbols.GenerateCsharp).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    value = falseValue;
                } else value = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                AndClosure self = this;
                int label = 0;
                object[] state = new object[2];
                state[0] = env;
                state[1] = globals;
                // The flatmap runs the chosen value through call with label 0, which goes to
                // ShortCircuitFalse with the same env and globals stored in state.
                return value.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Second-stage mapper: it repeats the symbolic check, then returns the FALSE constant for
        /// FALSE and any other constant unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShortCircuitFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = !arg.symbolicP();
            if (!check) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            check = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!check) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Runs in a fresh child environment, so the NewParam defined here stays out of the
        /// caller's environment. The two side-effecting calls are forced before the final
        /// expression, because it reads NewParam.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Builds the child scope first. Without it, defineVariable would add NewParam to the
            // closure's own environment, and the binding would persist across calls.
            env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.NewParam, env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.Param).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Calls LogAspStringLogicEwiIfNeeded on NewParam and forces all of its solutions. Its
            // stream result is discarded, so only the evaluation done while forcing matters.
            env.lookupVariable(CommonSymbols.LogAspStringLogicEwiIfNeeded).apply(env.lookupVariable(CommonSymbols.NewParam).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Returns Not applied to ForceType(AmpBoolean(), NewParam), which is the negated
            // boolean-forced form of the converted parameter.
            return env.lookupVariable(CommonSymbols.Not).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpBoolean).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.NewParam).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// The callback entry used by GenericInternalFunction. state[0] must be the Environment and
        /// state[1] the Globals, matching how EvaluateAll and EvaluateOperand fill the array.
        /// Labels other than 0 and 1 give null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 1:
                result = EvaluateOperand(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            case 0:
                result = ShortCircuitFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                break;
            }
            return result;
        }
        public int closureid = 0;
        public AndClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Only id 0 has a body, and it runs when there are no arguments. Arguments lead to the
        /// same Callxoperator, symbol or exception fallback as the other closures. For any non-zero
        /// id, frames stays null, the fallback is skipped and the method returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            int id = closureid;
            bool check;
            if (id != 0) {
            } else {
                check = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!check) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = EvaluateAll(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            // The fallback is reached only when frames was set to theEmptyStream, that is, for id
            // 0 called with arguments.
            check = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check) {
                check = !((object)exp == (object)CommonSymbols.Callxoperator);
                if (!check) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    check = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!check) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Produces an AndClosure with the same id over the given environment; the globals argument
        /// is not used by the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AndClosure(closureid, env, null);
        }
    }
    /// <summary>
    /// Follows the same four-id layout and fallback as RuleClosure3. The difference is that ids 1
    /// and 3 read Param as a single value rather than the Params list. Id 1 also passes FALSE
    /// instead of TRUE to GetBooleanBitwiseOpType and has no IsAdocommonFieldAttributeAndExpression
    /// branch.
    /// </summary>
    [System.Serializable]
    public class OrClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Applies the current ConstExpression binding to a one-element list holding Param, instead
        /// of splicing a Params list as RuleClosure3 does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.Param).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Always returns AtomConstants.Empty, ignoring env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return AtomConstants.Empty;
        }
        /// <summary>
        /// Returns Type once it differs from Undefined. While Type is still Undefined, it returns
        /// GetBooleanBitwiseOpType(FALSE, Param).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSelection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // As elsewhere, only a head that is the FALSE instance counts as unequal. Any other
            // head from IsEqual selects the GetBooleanBitwiseOpType branch.
            return (object)env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.Undefined).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CommonSymbols.Type) : env.lookupVariable(CommonSymbols.GetBooleanBitwiseOpType).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(CommonSymbols.Param).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Same single-argument rule as BindSingleArgument: (x) binds NewType to x, and an empty or
        /// longer list returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.NewType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Writes NewType, which comes from the adjoined frame, into the existing Type variable, so
        /// later EvaluateSelection calls return it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.NewType));
        }
        public int closureid = 0;
        public OrClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Dispatch mirrors RuleClosure3.apply. Ids 1–3 need an empty argument list, id 0 needs
        /// exactly one argument, and any other id returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool check;
            switch (closureid) {
            case 3:
                check = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!check) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = EvaluateQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 2:
                check = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!check) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = ReturnEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 1:
                check = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!check) {
                    frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    result = EvaluateSelection(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                } else {
                    frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            // SetType-style body: binding and assignment happen only when BindQueryArgument
            // returns a real frame.
            case 0:
                frames = BindQueryArgument(args, env, globals);
                check = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    result = AssignQueryResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                }
                break;
            }
            // An unmatched call yields an empty stream for Callxoperator, returns the calling
            // symbol itself, or throws for any other expression.
            check = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!check) {
                check = !((object)exp == (object)CommonSymbols.Callxoperator);
                if (!check) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    check = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!check) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the closure with the same id onto a new environment, passing null for the globals
        /// argument that the constructor ignores.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new OrClosure(closureid, env, null);
        }
    }
}
