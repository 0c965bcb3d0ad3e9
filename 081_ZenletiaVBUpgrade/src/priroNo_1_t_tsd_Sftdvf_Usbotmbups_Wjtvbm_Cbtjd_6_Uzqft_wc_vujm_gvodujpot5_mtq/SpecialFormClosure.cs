/*
 * A closure whose behaviour is picked by closureid. apply matches the argument list against a
 * fixed shape, binds the matched parts in a new frame, adjoins that frame to the captured
 * environment and runs one of four bodies. Ids 3 and 1 call functions looked up from the
 * environment and invert whether the outcome's head is the FALSE object. Id 2 tries up to three
 * looked-up functions on its single argument and stops at the first result that is not FALSE,
 * while id 0 binds the whole argument list as a segment and yields FALSE. Continuations go through
 * flatmap with a GenericInternalFunction that calls back into call, whose label picks the next
 * step and whose state array carries the environment and globals.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{

    #region External dependencies

    using System;


    /// <summary>
    /// Instances differ only by closureid and the captured environment, and getcopy rebuilds one
    /// from those two values.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Matches exactly two arguments: for (a b) the frame binds m50480 to a and m51072 to b.
        /// Any other length, including an empty list, yields theEmptyStream, which apply treats as
        /// a failed match rather than as an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Bindings start from the empty PairFrame, and the frame returned by addBinding is the
            // one that carries each new binding, so it is reassigned every time.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50480, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51072, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Runs after the frame from BindPairArguments has been adjoined, so m50480 and m51072
        /// resolve to the two matched arguments. Each one is passed, as a one-element list, to its
        /// own looked-up function. The two results plus FALSE then go to the function built by
        /// MUtils.the_sexecuting, and that result plus prefix go to the function bound to
        /// ApplySymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // prefix comes from calling the z150079 function with an empty argument list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable prefix = env.lookupVariable(SymbolCatalog.z150079).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable left = env.lookupVariable(SymbolCatalog.z149715).apply(env.lookupVariable(SymbolCatalog.m50480).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable right = env.lookupVariable(SymbolCatalog.z149749).apply(env.lookupVariable(SymbolCatalog.m51072).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            // The argument list here is (left right FALSE), built right to left by nested
            // crossCons calls that end in Compound.nil.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comparison = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z151071, env.lookupVariable(SymbolCatalog.z149785)).apply(left.crossCons(right.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = env.lookupVariable(SymbolCatalog.ApplySymbol).apply(prefix.crossCons(comparison.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            // This is a reference comparison, so only the FALSE singleton counts as false. The
            // result is inverted: a FALSE head gives TRUE, and any other head, TRUE included,
            // gives FALSE.
            if (((object)(outcome.getHead())) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// The test accepts exactly one argument, because a nil list or a list whose cdr is not nil
        /// fails. For (a) the frame binds m49676 to a, and for () or (a b) the result is
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((object)exp) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First of three attempts on the bound argument: the m51064 function is applied to it, and
        /// each element of the result is handed to call with label 3, which is
        /// ReduceConstantCondition. The state array holds this adjoined env first and globals
        /// second, the order call reads them in, and it keeps m49676 visible to the later steps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = env.lookupVariable(SymbolCatalog.m51064).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            return results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                            env,
                            globals}));
        }
        /// <summary>
        /// A symbolic value cannot be decided, so it raises UnknownErrorException. A value other
        /// than FALSE is returned as the answer. FALSE triggers the second attempt, which applies
        /// z150271 to the same m49676 value and continues at label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool _g0 = !(arg.symbolicP());
            if (!(_g0)) {
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            _g0 = !(((object)arg) == ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
            if (!(_g0)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = env.lookupVariable(SymbolCatalog.z150271).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                    return results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                    env,
                                    globals}));
            }
            return arg;
        }
        /// <summary>
        /// Performs the same checks as the previous step. On FALSE, the third attempt applies
        /// z151063 to the m49676 value and continues at label 1, which is ShortCircuitFalse.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceFalsyCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool _g0 = !(arg.symbolicP());
            if (!(_g0)) {
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            _g0 = !(((object)arg) == ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
            if (!(_g0)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable results = env.lookupVariable(SymbolCatalog.z151063).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                    return results.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                    env,
                                    globals}));
            }
            return arg;
        }
        /// <summary>
        /// Last step of the chain: a symbolic value still raises, and any other value, FALSE
        /// included, is the final result. Example: if the m51064 and z150271 results are FALSE and
        /// z151063 gives 5, the chain yields 5; if all three give FALSE, it yields FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShortCircuitFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool _g1 = !(arg.symbolicP());
            if (!(_g1)) {
                    throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            _g1 = !(((object)arg) == ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
            if (!(_g1)) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return arg;
        }
        /// <summary>
        /// Like BindSingleArgument, but the single argument must also pass AMHelper.isType against
        /// z150099 in the closure's environment. A failed type check gives theEmptyStream, just as
        /// a wrong argument count does. On success, m50408 is bound to the argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool _g0 = ((object)exp) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(((object)exp.cdr) == ((object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if (!(_g0)) {
                    _g0 = !(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.z150099, exp.car, env, globals));
                    if (_g0) {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50408, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies m50966 to the list (Keywords.m51054, value of m50408), then applies z150187 to
        /// that result alone. The head of the outcome is inverted the same way NegateCondition does
        /// it: FALSE yields TRUE, and anything else yields FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestEqualityResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inner = env.lookupVariable(SymbolCatalog.m50966).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Keywords.m51054)).crossCons(env.lookupVariable(SymbolCatalog.m50408).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome = env.lookupVariable(SymbolCatalog.z150187).apply(inner.crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            if (((object)(outcome.getHead())) != ((object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Starts from an empty frame and passes the argument list as both exp and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartBindingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return AddSegmentBinding(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Binds m49754 to a SegmentAtom over the whole argument list, with Compound.nil as its
        /// second part. It never returns theEmptyStream, so the closureid 0 branch of apply always
        /// matches, even for an empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 0: returns FALSE whatever environment and globals it receives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        /// <summary>
        /// Dispatch for continuations created by GenericInternalFunction(this, label, state), so
        /// each label used there must have a case here. Labels 3, 2 and 1 expect state as [env,
        /// globals], while label 0 expects only [globals]. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            switch (label) {
            case 3:
            {
                return ReduceConstantCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
            }

            case 2:
            {
                return ReduceFalsyCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
            }

            case 1:
            {
                return ShortCircuitFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
            }

            case 0:
            {
                // Adjoins the frame carried by the stream element onto the closure's captured env.
                // The result is stored in the static InternalFunction.addjoinresult, which is
                // shared across instances rather than held per call.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                return ReturnFalse(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
            }
            }
            return null;
        }
        /// <summary>
        /// Values 0 to 3 select which body apply runs; the field is set once by the constructor.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and env are kept, and env goes to the base class.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Each case first builds a frame from args. A successful match adjoins the frame's head
        /// onto the captured env and runs the matching body. exp plays no part in the match, but it
        /// picks the path for id 0 and for a failed match.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _g2 = null;
            switch (closureid) {
            case 3:
            {
                _g2 = BindPairArguments(args, env, globals);
                if (!(((object)_g2) == ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        result = NegateCondition(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(_g2.getHead())))), globals);
                }
            }
            break;

            case 2:
            {
                _g2 = BindSingleArgument(args, env, globals);
                if (!(((object)_g2) == ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        result = ContinueWithArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(_g2.getHead())))), globals);
                }
            }
            break;

            case 1:
            {
                _g2 = BindTypedArgument(args, env, globals);
                if (!(((object)_g2) == ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        result = TestEqualityResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(_g2.getHead())))), globals);
                }
            }
            break;

            case 0:
            {
                _g2 = StartBindingSegment(args, env, globals);
                if (!(((object)_g2) == ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                        // With any exp other than EndMarker, the body runs once directly. With
                        // EndMarker, the frame is mapped through call label 0, which adjoins each
                        // element's frame and returns FALSE.
                        if (((object)exp) != ((object)SymbolCatalog.EndMarker)) {
                        result = ReturnFalse(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(_g2.getHead())))), globals);
                        }
                        else {
                                result = _g2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                                globals}));
                        }
                }
            }
            break;
            }
            // Fallback for a failed match, for example args (a) with closureid 3. If exp is
            // EndMarker, the result is theEmptyStream; a SymbolAtom exp is returned unchanged;
            // anything else throws OutOfTheLanguageException carrying exp.
            if (((object)_g2) == ((object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if (((object)exp) == ((object)SymbolCatalog.EndMarker)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    if ((((object)exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                            return exp;
                    }
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }
        /// <summary>
        /// Rebinds the same closureid to the given environment, passing null for globals, which the
        /// constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.SpecialFormClosure(closureid, env, null);
        }
    }
    #endregion
}
