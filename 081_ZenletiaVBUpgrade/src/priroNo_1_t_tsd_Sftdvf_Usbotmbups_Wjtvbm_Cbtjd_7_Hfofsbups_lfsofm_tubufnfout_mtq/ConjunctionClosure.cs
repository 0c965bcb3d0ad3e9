/*
 * Implements four related rule procedures as one closure class, where the closure id chosen at
 * construction selects which rule apply runs. Each case first matches the argument list against a
 * pattern, building a one-binding frame on success or returning KStream.theEmptyStream on a
 * mismatch. It then evaluates a rule body in the captured environment extended by that frame, and
 * the body calls procedures looked up by symbol. Rule 3 can instead map its body over every frame
 * of a stream through flatmap, which later re-enters the class through call with label 0. A
 * mismatch in any case falls into a shared tail whose result depends on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
    /// <summary>
    /// Every rule body resolves its helper procedures through env.lookupVariable at call time, so
    /// the behaviour depends on what the captured environment binds to each symbol.
    /// </summary>
    [System.Serializable]
    public class ConjunctionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Rule 3's pattern accepts any argument list, including an empty one. It binds
        /// ParametrosAtom to a SegmentAtom that holds the whole list, and returns that frame, which
        /// is never the empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BeginSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Both exp and iseg get the full argument list, and the frame starts out empty as
            // PairFrame.nil.
            return AddSegmentBinding(exp, exp, a, env, globals);
        }
        /// <summary>
        /// Returns the frame produced by addBinding, which is cframe with one extra binding. The
        /// segment wraps exp with a nil tail, and iseg plays no part in the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ParametrosAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Calls the procedure bound to ReturnMarker with no arguments, wraps its result into a
        /// one-element argument list with crossCons onto nil, and hands that list to the procedure
        /// bound to SegmentAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbStatementSymbols.SegmentAtom).apply(env.lookupVariable(VbStatementSymbols.ReturnMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Rule 2's pattern matches an argument list of exactly one element and binds ErrorCodeAtom
        /// to it. For example, (x) gives the frame {ErrorCodeAtom = x}, while () or (x y) give the
        /// empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated conditional is true only when exp is not nil and exp.cdr is nil. For ()
            // the ternary yields true, which the negation turns to false. For (x y) the cdr is not
            // nil, so the inner test is true and the result is false.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ErrorCodeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                // Returning the stream sentinel instead of a frame tells apply that the pattern
                // failed, and apply then skips the rule body.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs three calls in order and keeps only the result of the third. The first is a
        /// combined call whose results are fully forced, the second forces the value of AtSignAtom,
        /// and the third picks what to pass to the SegmentAtom procedure based on whether the
        /// method return type equals the void value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(VbStatementSymbols.CallMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = env.lookupVariable(VbStatementSymbols.IdMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = env.lookupVariable(VbStatementSymbols.CutUnsecureNamespaceAtom);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound d;
            // The constant list (FALSE EnvironmentExit) is built on first use and cached in the
            // static KnownAtoms.ReservedCompound9, so every later call reuses the same instance.
            if ((object)KnownAtoms.ReservedCompound9 != null) d = KnownAtoms.ReservedCompound9; else {
                d = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.EnvironmentExit, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                KnownAtoms.ReservedCompound9 = d;
            }
            // The nesting evaluates from the inside out. The procedure c gets the constant list, b
            // gets c's result, and ParamMarker gets the result of ResRewrite applied to the
            // ErrorCodeAtom value. Procedure a then receives b's result and ParamMarker's result
            // as a two-element list. forceAllSolutions runs the call for its effects, and the
            // value is discarded.
            a.apply(b.apply(c.apply(d, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(VbStatementSymbols.ParamMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ErrorCodeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Forcing the stream bound to AtSignAtom makes any pending work in it run before the
            // result is computed.
            env.lookupVariable(VbStatementSymbols.AtSignAtom).forceAllSolutions();
            // When EqualPredicate returns FALSE, the return type differs from the void value.
            // SegmentAtom then receives ReturnMarker's result for the arguments produced by
            // GetNullReturnObject, and crossAppend splices that result in as the argument list
            // instead of wrapping it. When the types are equal, SegmentAtom is called with no
            // arguments.
            return (object)env.lookupVariable(VbStatementSymbols.EqualPredicate).apply(env.lookupVariable(VbStatementSymbols.MethodRettypeAtom).crossCons(env.lookupVariable(VbStatementSymbols.VoidKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(VbStatementSymbols.SegmentAtom).apply(env.lookupVariable(VbStatementSymbols.ReturnMarker).apply(env.lookupVariable(VbStatementSymbols.GetNullReturnObjectAtom).apply(env.lookupVariable(VbStatementSymbols.MethodRettypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(VbStatementSymbols.SegmentAtom).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Rule 1's pattern has the same one-element shape as BindFirstArgument but binds the
        /// element to GLabelAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.GLabelAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the label bound to GLabelAtom through GetVarNameFromLabelAtom and gives the
        /// result as the single argument of the LabelMarker procedure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppendStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbStatementSymbols.LabelMarker).apply(env.lookupVariable(VbStatementSymbols.GetVarNameFromLabelAtom).apply(env.lookupVariable(VbStatementSymbols.GLabelAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Rule 0's pattern is identical to BindOperandFrame and also binds GLabelAtom, which
        /// AppendFromResult reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.GLabelAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the list (GotoReturnPrefix label) to StringAppendAtom, then passes the joined
        /// string as the single argument of the RemMarker procedure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AppendFromResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(VbStatementSymbols.RemMarker).apply(env.lookupVariable(VbStatementSymbols.StringAppendAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownAtoms.GotoReturnPrefix).crossCons(env.lookupVariable(VbStatementSymbols.GLabelAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// This is the re-entry point used by the flatmap in rule 3. Each frame in the stream
        /// arrives as arg, and state[0] must hold the Globals that apply stored there.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            int b = label;
            // Only label 0 is handled, and any other label returns null.
            if (b != 0) {
            } else {
                // The extended environment is stored in the static field
                // InternalFunction.addjoinresult before use, so that value is shared by every
                // caller and is overwritten on each call.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                a = EvaluateRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            }
            return a;
        }
        /// <summary>
        /// This id selects the rule in apply. Ids 0 to 3 have cases, and any other id leaves b
        /// null, skips the tail, and returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is ignored, and only the environment is handed to the base closure.
        /// </summary>
        public ConjunctionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// exp controls both how a match is evaluated and what a mismatch returns. When exp is
        /// CallxOperatorAtom, rule 3 maps its body over every frame in b and a mismatch yields the
        /// empty stream. Any other exp makes rule 3 use only the head frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            switch (closureid) {
            case 3:
                b = BeginSegment(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    d = (object)exp == (object)VbStatementSymbols.CallxOperatorAtom;
                    if (!d) {
                        // Only the first frame of b is used here, through getHead, so any further
                        // frames are ignored.
                        a = EvaluateRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = b;
                        ConjunctionClosure g = this;
                        int h = 0;
                        // The one-slot state array carries globals to call, which reads it back as
                        // state[0]. Label h = 0 selects the only branch that call handles.
                        object[] e = new object[1];
                        e[0] = globals;
                        a = f.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)g, h, e));
                    }
                }
                break;
            case 2:
                b = BindFirstArgument(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    a = SolveAndCollect(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                }
                break;
            case 1:
                b = BindOperandFrame(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    a = ApplyAppendStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                }
                break;
            case 0:
                b = BindOperandStart(args, env, globals);
                d = (object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    a = AppendFromResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                }
                break;
            }
            // This tail runs only when the pattern produced the empty-stream sentinel. It returns
            // the empty stream for CallxOperatorAtom, returns exp itself when exp is any other
            // SymbolAtom, and throws in every other case.
            d = !((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!d) {
                d = !((object)exp == (object)VbStatementSymbols.CallxOperatorAtom);
                if (!d) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    d = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!d) {
                        a = exp;
                    } else {
                        // A non-symbol exp on a mismatch is rejected with
                        // OutOfTheLanguageException, which carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Builds a closure with the same rule id over a different environment. Passing null for
        /// globals is harmless because the constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ConjunctionClosure(closureid, env, null);
        }
    }
}
