/*
 * Implements a compiled closure with four variants selected by closureid, each of which accepts
 * exactly one argument. Variant 1 splits a compound expression into a head (Functor) and the
 * remaining elements (Rest). It passes a variant-2 closure and Rest to the function bound to
 * map-segment, then evaluates Functor and applies it to that outcome. Variant 2 runs
 * eval-depth-first on its argument, variant 0 runs eval with the optimized environment, and
 * variant 3 applies the :id function to a cached list. Matching produces frames of bindings that
 * are adjoined to the closure environment; deferred steps go through flatmap with a
 * GenericInternalFunction that calls back into call with a label and a state array. SymbolNames
 * supplies the interned symbols used as binding names and as function lookups.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms {
    /// <summary>
    /// closureid decides which branch apply takes, and getcopy keeps it, so a copy bound to another
    /// environment runs the same variant.
    /// </summary>
    [System.Serializable]
    public class MapSegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts args only when it is a one-element list: nil fails through the ternary's true
        /// branch, and a non-nil cdr fails too. For (a) it returns a fresh frame binding X to a;
        /// for () or (a b) it returns theEmptyStream, which apply reads as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reads nothing bound by the match; the result is whatever the function bound to :id
        /// returns for a one-element list holding VbConstantMappings.MathName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMathIdentifier(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(SymbolNames.IdKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
            // The argument list is built on the first call and cached in
            // VbConstantMappings.ReservedCompound177, so every later call passes that very same
            // Compound instance.
            if ((object)VbConstantMappings.ReservedCompound177 != null) arguments = VbConstantMappings.ReservedCompound177; else {
                arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbConstantMappings.MathName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbConstantMappings.ReservedCompound177 = arguments;
            }
            return idFunction.apply(arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Uses the same one-element test as MatchArgumentCase3, but instead of binding X it hands
        /// the single element to MatchOriginalStructure, starting from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchOriginalStructure(exp.car, frame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the well-formedness check and the Functor and Rest bindings, then uses flatmap so
        /// each resulting frame also gets OriginalStructure. Which exp is bound depends on
        /// MatchWellFormedExpression reassigning only its own parameter: state[0] therefore keeps
        /// the expression as passed in here, not the value returned by wfeCheckExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchWellFormedExpression(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            MapSegmentClosure target = this;
            // Label 0 routes each frame from matches to case 0 of call, which reads state as exp,
            // env and globals in exactly this index order.
            int label = 0;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
        }
        /// <summary>
        /// Called from call with label 0 for one frame at a time; it returns the extended frame
        /// itself as the result for that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWellFormedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null from wfeCheckExpression means rejection. A non-null result replaces exp and
            // is cast to Compound, so a non-Compound result would throw InvalidCastException here.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Example: for (f a b) it binds Functor to f and Rest to a segment over (a b); for (f)
        /// Rest covers the empty tail; for nil it fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The tail is passed twice, once as the list to bind and once as iseg.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Rest is bound to a SegmentAtom running from exp up to nil, which is the whole
            // remaining list. The frame extended with that binding is the return value.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Needs env to already hold Functor and Rest, which apply provides by adjoining
        /// MatchCallPattern's frame. It first defines NewRest as the result of map-segment applied
        /// to (a new variant-2 closure over env, Rest). It then defines Result by evaluating
        /// Functor with eval and env.optimize(), and applying the function obtained to NewRest
        /// appended to nil. Each definition is forced with forceAllSolutions, and the order matters
        /// because the second statement reads NewRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapFunctorCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.NewRest, env.lookupVariable(SymbolNames.MapSegment).apply(new MapSegmentClosure(2, env, globals).crossCons(env.lookupVariable(SymbolNames.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(SymbolNames.NewRest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Result is read back from env instead of using the value that defineVariable
            // returned.
            return env.lookupVariable(SymbolNames.Result);
        }
        /// <summary>
        /// Same one-element test, used by variant 2; MapFunctorCall creates variant-2 instances and
        /// hands them to map-segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls eval-depth-first with the one-element list (X). X must already be bound in env,
        /// which apply ensures by adjoining the frame from MatchArgumentCase2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEvalDepthFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolNames.EvalDepthFirst).apply(env.lookupVariable(SymbolNames.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Same one-element test, used by variant 0 before EvalWithOptimize.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Calls eval with the two-element list (X, env.optimize()), defines Result in env with the
        /// forced outcome, and returns Result looked up again. Example: apply on args (e) binds X
        /// to e, so the call is eval(e, optimized env).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalWithOptimize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.Eval).apply(env.lookupVariable(SymbolNames.X).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolNames.Result);
        }
        /// <summary>
        /// Continuation entry reached through GenericInternalFunction: label picks the step and
        /// state carries values captured by index. Label 0 comes from MatchOriginalStructure with
        /// state [exp, env, globals] and a Frame as arg; label 1 comes from apply variant 1 with
        /// state [globals]. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 1:
                // Adjoins the head of arg to the closure's own env and stores the new environment
                // in the static InternalFunction.addjoinresult, which every caller shares. The
                // next line reads it back, so the two lines must stay together.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = MapFunctorCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 0:
                // arg is the frame produced by MatchFunctor, and it is cast to Frame directly.
                result = BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Variant selector: apply handles 0, 1, 2 and 3. Any other value leaves matches null, so
        /// apply skips the fallback and returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base, and cid becomes closureid.
        /// </summary>
        public MapSegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Each branch tries its pattern on args; on a match, the first frame (getHead) is adjoined
        /// to env and the variant's body runs. exp works as a marker and a fallback. In variant 1,
        /// exp equal to CallXOperator makes the body run through flatmap for every frame, not only
        /// the head. After a failed match, apply returns theEmptyStream if exp is CallXOperator,
        /// returns exp itself if it is a SymbolAtom, and otherwise throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            bool condition;
            switch (closureid) {
            case 2:
                matches = MatchArgumentCase2(args, env, globals);
                // No match is detected by reference comparison with the shared theEmptyStream
                // instance, which every match method returns on failure.
                condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    // Only the first frame of matches is used; the one-element matchers produce a
                    // single frame.
                    result = ApplyEvalDepthFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
                }
                break;
            case 3:
                matches = MatchArgumentCase3(args, env, globals);
                condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = BuildMathIdentifier(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
                }
                break;
            case 1:
                matches = MatchCallPattern(args, env, globals);
                condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    // Reference comparison, so this is true only for the very atom stored in
                    // SymbolNames.CallXOperator.
                    condition = (object)exp == (object)SymbolNames.CallXOperator;
                    if (!condition) {
                        // Eager path: MapFunctorCall runs once, on the head frame only.
                        result = MapFunctorCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
                        MapSegmentClosure target = this;
                        // Label 1 routes each frame to case 1 of call, which expects globals at
                        // state index 0.
                        int label = 1;
                        object[] state = new object[1];
                        state[0] = globals;
                        // Deferred path: the result is a stream whose elements are the
                        // MapFunctorCall results, one for each frame in matches.
                        result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, label, state));
                    }
                }
                break;
            case 0:
                matches = MatchArgumentCase0(args, env, globals);
                condition = (object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!condition) {
                    result = EvalWithOptimize(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead()), globals);
                }
                break;
            }
            // Runs the fallback only when matches is exactly theEmptyStream; a null matches from
            // an unknown closureid does not count. Example: variant 0 with args (a b) and exp a
            // symbol foo returns foo, but with exp a Compound it throws.
            condition = !((object)matches == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!condition) {
                // CallXOperator is checked before the SymbolAtom test because it is itself a
                // SymbolAtom and must yield the empty stream rather than be returned.
                condition = !((object)exp == (object)SymbolNames.CallXOperator);
                if (!condition) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    condition = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!condition) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid and takes the new env; null is passed for globals.
            return new MapSegmentClosure(closureid, env, null);
        }
    }
    [System.Serializable]
    public partial class SymbolNames {
        /// <summary>
        /// Carries no instance state; every symbol is a static field.
        /// </summary>
        public SymbolNames() {
        }
        /// <summary>
        /// Each field is looked up with SymbolTable.getSymbol during static initialization. Code
        /// here compares some of them by reference, as with CallXOperator, so they must be these
        /// exact instances.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMigrationToNewNetPlatform = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-new-net-platform?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-constant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReducedExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*reduced-expression*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbUserType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-user-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentCastType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-cast-type*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmUnableConstantUpgradedTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-unable-constant-upgraded-to");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogFieldNotSupportedInWfcFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-field-not-supported-in-wfc-func");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFieldRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogConstNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-const-not-upgraded-func");
        /// <summary>
        /// Looked up by BuildMathIdentifier as the function applied to the cached list.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// Marker that apply compares exp against: it selects the flatmap path in variant 1 and
        /// yields an empty stream on a failed match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// OriginalStructure, Functor and Rest are the binding names produced by MatchCallPattern's
        /// chain of steps.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        /// <summary>
        /// Looked up as a function in env by MapFunctorCall, together with Eval; NewRest and Result
        /// are names it defines there.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// Bound to the single argument by all three MatchArgumentCase methods.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// Looked up by ApplyEvalDepthFirst and applied to (X).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
