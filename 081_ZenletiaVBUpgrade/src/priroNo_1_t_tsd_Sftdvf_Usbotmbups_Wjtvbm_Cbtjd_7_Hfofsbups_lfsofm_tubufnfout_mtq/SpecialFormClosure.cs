/*
 * Rewrites small argument lists into new expressions, with one rule per closure number. Each rule
 * first matches the argument list, binding its parts to symbols in a fresh frame. On success it
 * builds the output by applying functions looked up by symbol in the captured environment extended
 * with that frame. A failed match is signalled by returning KStream.theEmptyStream, and apply then
 * decides the result from exp alone. A builder sees a match only through the variables its matcher
 * bound, so each matcher/builder pair must agree on symbol names. Rule 1 can defer its builder
 * through flatmap, which re-enters through call with label 0.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
        
    
    [System.Serializable()]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
            
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // The test is the negation of "empty or has a second element", so only a list of
                // exactly one element matches: (a) yields a frame binding ArgsAtom to a, while ()
                // or (a b) yields the empty stream.
                if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.ArgsAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return frame;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        }
        
        /// <summary>
        /// Expects ArgsAtom bound, as ExtractFirstBinding leaves it. The bound value is consed onto
        /// nil to form a one-element argument list for ResRewrite, and that result is wrapped the
        /// same way for EraseMarker, giving EraseMarker applied to (ResRewrite applied to (a)).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(VbStatementSymbols.EraseMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ArgsAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Case 2 calls this for an empty argument list; it applies the function bound to EndMarker
        /// to an empty list, with no bindings read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyArgs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return env.lookupVariable(VbStatementSymbols.EndMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Matches any non-empty list; an empty list gives the empty stream. For (m x y) the frame
        /// ends with MessageAtom bound to m and, through BindSegment, MsgTypePredicate bound to a
        /// segment over (x y); for (m) the segment is over an empty tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.MessageAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // exp has been advanced to the tail here, so BindSegment receives the remaining
                // elements rather than the whole list.
                return BindSegment(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Binds MsgTypePredicate to a SegmentAtom over exp, so every remaining element is held as
        /// one value, and returns the grown frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.MsgTypePredicate, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) 
                                    ));
        }
        
        /// <summary>
        /// Needs MessageAtom and MsgTypePredicate bound, as BindSequence leaves them. CallMarker
        /// receives a two-element list. The first element is IdMarker applied to
        /// (CutUnsecureNamespaceAtom's result on the fixed compound (FALSE MessageBoxShow)). The
        /// second is ParamMarker's result on a list that starts with ForceTypeAtom's result on
        /// (StringRefAtom's result on an empty list, the message) and continues with ResRewrite's
        /// result on the segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The fixed compound is built on first use and cached in
                // KnownAtoms.ReservedCompound1, so later calls reuse that object. Every argument
                // here is combined with crossCons except ResRewrite's result, which goes through
                // crossAppend.
                return env.lookupVariable(VbStatementSymbols.CallMarker).apply(
                    env.lookupVariable(VbStatementSymbols.IdMarker).apply(
                        env.lookupVariable(VbStatementSymbols.CutUnsecureNamespaceAtom).apply(
                            (KnownAtoms.ReservedCompound1 != null ? KnownAtoms.ReservedCompound1 : (KnownAtoms.ReservedCompound1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownAtoms.MessageBoxShow, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), 
                            null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
                        null, globals).crossCons(
                        env.lookupVariable(VbStatementSymbols.ParamMarker).apply(
                            env.lookupVariable(VbStatementSymbols.ForceTypeAtom).apply(
                                env.lookupVariable(VbStatementSymbols.StringRefAtom).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbStatementSymbols.MessageAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), 
                                null, globals).crossCons(
                                env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.MsgTypePredicate).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), 
                            null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), 
                    null, globals);
        }
        
        /// <summary>
        /// Matches exactly two arguments: (i v) binds IdentAtom to i and DateValueAtom to v. Any
        /// other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((exp.Length() == 2)) {
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.IdentAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(VbStatementSymbols.DateValueAtom, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return frame;
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
        }
        
        /// <summary>
        /// Case 0's builder; it reads the two bindings made by BindTwoArguments through
        /// EvaluateWithBindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return EvaluateWithBindings(env, globals);
        }
        
        /// <summary>
        /// Produces AssignMarker applied to (IdMarker's result, ResRewrite's result on the value).
        /// Only the IdMarker argument differs between branches. When the identifier is equalp to
        /// KnownAtoms.DateKeyword, it is the fixed compound (TodayLiteral); otherwise it is a
        /// one-element list of the bound identifier itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // lookupVariable yields a Flowable; its head is the identifier value that
                // MatchKeyword compares.
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(VbStatementSymbols.IdentAtom).getHead();
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
                if (((match = MatchKeyword(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // On success match is the PairFrame.nil passed in, so this adjoins its head,
                    // the same step the else branch takes.
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                    // ReservedCompound2 is created on first use and cached in KnownAtoms, so
                    // (TodayLiteral) is shared by all later calls.
                    return env.lookupVariable(VbStatementSymbols.AssignMarker).apply(
                        env.lookupVariable(VbStatementSymbols.IdMarker).apply(
                            (KnownAtoms.ReservedCompound2 != null ? KnownAtoms.ReservedCompound2 : (KnownAtoms.ReservedCompound2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownAtoms.TodayLiteral, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), 
                            null, globals).crossCons(
                            env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.DateValueAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), 
                        null, globals);
                }
                else {
                    // A failed keyword match still adjoins PairFrame.nil's head, so both branches
                    // look up variables through an environment extended the same way.
                    match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                    return env.lookupVariable(VbStatementSymbols.AssignMarker).apply(
                        env.lookupVariable(VbStatementSymbols.IdMarker).apply(env.lookupVariable(VbStatementSymbols.IdentAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(
                            env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.DateValueAtom).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), 
                        null, globals);
                }
        }
        
        /// <summary>
        /// Succeeds only when expr is equalp to KnownAtoms.DateKeyword, returning cframe unchanged
        /// as the match; any other value gives the empty stream. No binding is added because the
        /// keyword is a constant with nothing to capture.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if ((!expr.equalp(KnownAtoms.DateKeyword))) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    return cframe;
                }
        }
        
        /// <summary>
        /// Continuation entry for the GenericInternalFunction that case 1 builds with label 0. arg
        /// carries the frame to adjoin, and state[0] carries the Globals captured when apply ran.
        /// Any label other than 0 returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 0:
                    // env is the environment held by the base ClosureAtom, not a parameter. The
                    // extended environment is stored in the static InternalFunction.addjoinresult
                    // before BuildExpansion reads it back from there.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = this.BuildExpansion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects which rule apply runs, 0 to 3; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid is stored here and env goes to the base; the globals argument is not kept, so
        /// passing null, as getcopy does, changes nothing.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher for closureid on args. On success it adjoins the frame the matcher
        /// returned (via getHead) to the captured env and runs the paired builder. applyresult
        /// doubles as the failure flag checked after the switch. A closureid outside 0 to 3 leaves
        /// both locals null, so apply returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable applyresult = null;
            switch (this.closureid) {
                case 3:
                    // Case 3 takes a single argument and rewrites it with BuildResultList; zero or
                    // several arguments fall through to the fallback below.
                    applyresult = ExtractFirstBinding(args, env, globals);
                    if ((applyresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = BuildResultList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(applyresult.getHead()))), globals);
                    }
                    break;
                case 2:
                    // Case 2 matches only the empty list and has nothing to bind, so PairFrame.nil
                    // serves as the match. A non-empty list sets the failure value directly.
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        applyresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = ApplyEmptyArgs(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(applyresult.getHead()))), globals);
                    }
                    else {
                        applyresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // Case 1 takes one or more arguments; an empty list falls through to the
                    // fallback.
                    applyresult = BindSequence(args, env, globals);
                    if ((applyresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Reference comparison. When exp is the CallxOperatorAtom object, the
                        // builder is deferred through flatmap, which calls back into call with
                        // label 0 and the globals in the state array. Any other exp runs
                        // BuildExpansion at once on the adjoined frame.
                        if ((!((object)(exp) == (object)(VbStatementSymbols.CallxOperatorAtom)))) {
                            result = BuildExpansion(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(applyresult.getHead()))), globals);
                        }
                        else {
                            result = applyresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                case 0:
                    // Case 0 takes exactly two arguments and rebuilds them through Evaluate.
                    applyresult = BindTwoArguments(args, env, globals);
                    if ((applyresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = Evaluate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(applyresult.getHead()))), globals);
                    }
                    break;
            }
            // Fallback for a failed match. If exp is the CallxOperatorAtom, the empty stream is
            // returned; a SymbolAtom exp is returned as is; any other exp raises
            // OutOfTheLanguageException. For example, case 0 applied to a three-element list with
            // a SymbolAtom s as exp returns s.
            if ((applyresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == VbStatementSymbols.CallxOperatorAtom)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    result = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Makes a closure with the same rule number bound to the given environment; globals is
        /// null because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SpecialFormClosure(this.closureid, env, null);
        }
    }
}
