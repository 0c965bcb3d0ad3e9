/*
 * Implements a family of closures in one class: closureid (0 to 5) selects the body that apply
 * runs. Most cases first match the argument list into a new frame with a Bind method. The body
 * then runs in the closure's environment extended with that frame. Bodies look up runtime
 * functions by symbol and apply them to cons lists, forcing intermediate calls and returning a
 * Flowable stream. Ids 2, 4 and 5 are created inside other bodies and passed on as arguments, so
 * they see their creator's bindings. Deferred steps are GenericInternalFunction objects whose
 * integer label routes back into call, with captured values in a state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq {
    /// <summary>
    /// Each instance is one member of a fixed closure family. The environment handed to the base
    /// constructor is the one its body is evaluated against.
    /// </summary>
    [System.Serializable()]
    public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Closure 3's matcher. It accepts exactly two arguments: for args (p q) the frame binds
        /// z1241817 to p and m241826 to q. Args (p) or (p q r) yield the empty stream, which apply
        /// treats as no match. Closure 4 later reads both names, because it is created inside the
        /// environment built from this frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( exp.Length() == 2 ) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1241817, exp.car));
                exp = exp.cdr; cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m241826, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 3, run with the pair bound by BindPairArgs. z1241815 is defined first
        /// because the final test reads it, and so do the closures created at the end.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Calls m241816 with the first argument and XText, and stores the result as z1241815
            // before moving on. The next statement calls z1241821 with no arguments. When that
            // result's head is FALSE, the statement yields TRUE and does nothing more. Otherwise
            // it applies m241786 to the z1241819 result for env.optimize() and to m241820, forcing
            // that call.
            env.defineVariable(SymbolTable2.z1241815, env.lookupVariable(SymbolTable2.m241816).apply(env.lookupVariable(SymbolTable2.z1241817).crossCons(UpgradeConstants.XText.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            (env.lookupVariable(SymbolTable2.z1241821).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.z1241819).apply(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m241820).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // If z1241855 on the first argument and z1241815 gives head FALSE, the result is TRUE.
            // Otherwise m241822 receives two new closures, id 4 (no parameters) and id 5 (two
            // parameters). Both capture this environment and therefore its bindings.
            return env.lookupVariable(SymbolTable2.z1241855).apply(env.lookupVariable(SymbolTable2.z1241817).crossCons(env.lookupVariable(SymbolTable2.z1241815).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolTable2.m241822).apply(new SpecialFormClosure(4, env, globals).crossCons(new SpecialFormClosure(5, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Closure 5's matcher. It uses the same two-argument pattern as BindPairArgs but binds
        /// z1241853 and m241854. A wrong argument count yields the empty stream and apply's
        /// fallback.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( exp.Length() == 2 ) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1241853, exp.car));
                exp = exp.cdr; cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m241854, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of closure 5. Names not in its own frame resolve through the environment it was
        /// created in. It first applies z1241845 to the m241816 result for
        /// PreprocessingErrorMessage and z1241847, plus m241848, and forces that call. It then
        /// returns the stream from z1241849 applied to m241850 and z1241847.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessNamedPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolTable2.z1241845).apply(env.lookupVariable(SymbolTable2.m241816).apply(UpgradeConstants.PreprocessingErrorMessage.crossCons(env.lookupVariable(SymbolTable2.z1241847).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.m241848).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolTable2.z1241849).apply(env.lookupVariable(SymbolTable2.m241850).crossCons(env.lookupVariable(SymbolTable2.z1241847).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Closure 4's entry point. It takes no arguments and runs ExecuteBody in the environment
        /// that apply extended with an empty frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExecuteBody(env,globals);
        }
        /// <summary>
        /// Runs four forced steps in sequence and then returns an unforced stream. Each forced call
        /// completes before the next starts. The two setVariable steps read the current values of
        /// m241836 and m241840 before replacing them.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // m241826 is the second argument bound by closure 3's BindPairArgs. It is visible here
            // because closure 4 was created in that environment.
            env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.z1241825).apply(env.lookupVariable(SymbolTable2.m241826).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m241820).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Builds a condition: z1241833 is called with no arguments, its result goes with
            // NoTyperName to m241832, and that result goes with FalseUpperText to z1241831. Each
            // resulting value passes through continuation label 3 (ReduceCondition), so a symbolic
            // value throws and FALSE is replaced by the values of m241830. The reduced stream,
            // z1241817 and m241820 are passed to z1241827, whose result m241786 applies together
            // with m241820.
            var lhsexp = env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.z1241827).apply(env.lookupVariable(SymbolTable2.z1241831).apply(env.lookupVariable(SymbolTable2.m241832).apply(env.lookupVariable(SymbolTable2.z1241833).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(UpgradeConstants.NoTyperName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(UpgradeConstants.FalseUpperText.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{env, globals})).crossCons(env.lookupVariable(SymbolTable2.z1241817).crossCons(env.lookupVariable(SymbolTable2.m241820).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.m241820).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            // Forcing the stream drives the label 3 continuation over its solutions, which is
            // where ReduceCondition can throw.
            lhsexp.forceAllSolutions();
            // Replaces m241836 with z1241837 applied to the old value and a one-element list
            // holding the m241786 result. m241838 receives z1241839 wrapped in a QuotedAtom, so
            // the symbol itself is passed rather than looked up.
            env.setVariable(SymbolTable2.m241836, env.lookupVariable(SymbolTable2.z1241837).apply(env.lookupVariable(SymbolTable2.m241836).crossCons(env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.m241838).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolTable2.z1241839).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m241820).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // Same update for m241840, using the quoted symbol z1241841.
            env.setVariable(SymbolTable2.m241840, env.lookupVariable(SymbolTable2.z1241837).apply(env.lookupVariable(SymbolTable2.m241840).crossCons(env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.m241838).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolTable2.z1241841).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m241820).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The closure's result is m241786 applied to the m241838 result for quoted m241842 and
            // to m241820.
            return env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.m241838).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SymbolTable2.m241842).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m241820).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Continuation for label 3. A symbolic value cannot serve as a constant condition and
        /// throws UnknownErrorException. FALSE is not passed on: each value of m241830 goes through
        /// label 2 instead, so a FALSE condition falls back to that variable's values. Any other
        /// constant passes through unchanged.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if( arg.symbolicP() ) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if( arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
                return env.lookupVariable(SymbolTable2.m241830).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals}));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 2, applied to values of m241830. A symbolic value throws the same
        /// exception as ReduceCondition. Any constant, FALSE included, comes back as the same
        /// object, since both branches return a value equal to arg.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if( arg.symbolicP() ) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) {
                return arg;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Closure 1's matcher. The guard accepts only a one-element list; nil, or a list whose cdr
        /// is not nil, yields the empty stream. For args ((f a b)) it hands (f a b) to
        /// ExpandExpression, which returns a stream of frames rather than one frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ) ) {
                return ExpandExpression(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Destructures exp through CheckExpression, then extends each resulting frame through
        /// continuation label 0, binding m241804 to exp as passed in. That is not the value
        /// wfeCheckExpression returned. For (f a b) the final frame holds z1241797 = f, m241796 =
        /// segment over (a b) and m241804 = (f a b).
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable join  = null;
            join = CheckExpression(exp, cframe, env, globals);
            return join.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
        }
        /// <summary>
        /// Label 0 continuation: call casts the stream element to the Frame that this method
        /// extends.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddExpressionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m241804, exp));
            return cframe;
        }
        /// <summary>
        /// WfeHelper.wfeCheckExpression decides acceptance. A null result sends the empty stream
        /// back. A non-null result must be a Compound, because it is cast before ExpandCompound.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null ) {
                return ExpandCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits a non-empty list: the head is bound to z1241797 and the remainder goes to
        /// BindSegment. An empty list yields the empty stream, so at least one element is required.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1241797, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds m241796 to a SegmentAtom over the remaining elements: for (f a b) the segment
        /// holds (a b), and for (f) it holds nil. The updated frame is the return value.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.m241796, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body of closure 1, run in an environment holding z1241797 and m241796 from
        /// ExpandExpression's frame.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Calls m241792 with a new closure 2 and the segment m241796, and stores the result as
            // z1241791.
            env.defineVariable(SymbolTable2.z1241791, env.lookupVariable(SymbolTable2.m241792).apply(new SpecialFormClosure(2, env, globals).crossCons(env.lookupVariable(SymbolTable2.m241796).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // m241786 combines the head z1241797 with env.optimize(), and the result is applied to
            // z1241791. crossAppend makes z1241791 the argument list itself rather than a single
            // argument.
            env.defineVariable(SymbolTable2.z1241785, env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.z1241797).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(SymbolTable2.z1241791).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // The result is read back from the environment after the forced definition.
            return env.lookupVariable(SymbolTable2.z1241785);
        }
        /// <summary>
        /// Closure 2's matcher. Exactly one argument is bound to z1241787; zero or several
        /// arguments yield the empty stream.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ) ) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1241787, exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Closure 2's body applies m241782 to the single bound argument. DefineSegmentValue hands
        /// m241792 a closure 2, so this is the call m241792 gets to make.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolTable2.m241782).apply(env.lookupVariable(SymbolTable2.z1241787).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Closure 0's matcher, the same shape as BindFirstArg and binding the same name, z1241787.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if( !( (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ||  (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)  ) ) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.z1241787, exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Closure 0's body defines z1241785 as m241786 applied to the argument and env.optimize(),
        /// then returns it by lookup. It is the one-argument counterpart of DefineSegmentValue's
        /// last step.
        /// </summary>
        public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.defineVariable(SymbolTable2.z1241785, env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.z1241787).crossCons(env.optimize().crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolTable2.z1241785);
        }

        /// <summary>
        /// Runs the continuation named by label for one stream element, arg. The state layout must
        /// match how the GenericInternalFunction was built: labels 2 and 3 carry {env, globals},
        /// label 1 carries {globals}, and label 0 carries {exp, env, globals}. An unknown label
        /// returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch(label) {
                case 3:
                    res = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 2:
                    res = ReduceConditionConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 1:
                    // Label 1 takes its environment from this closure rather than from state. The
                    // adjoined environment passes through the static field
                    // InternalFunction.addjoinresult before DefineSegmentValue reads it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    res = DefineSegmentValue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    // The element is cast through object to Frame because the flatmapped stream
                    // carries frames from CheckExpression.
                    res = AddExpressionBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return res;
        }

        /// <summary>
        /// Selects which matcher and body apply uses. The constructor sets it, and getcopy carries
        /// it over.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only the environment reaches the base class.
        /// </summary>
        public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Matches args with the Bind method for closureid, then runs the body in env adjoined with
        /// the head of the matched result. frame2 stays the empty stream when matching fails, which
        /// triggers the fallback at the end. exp is compared with the marker z1241809 to choose
        /// between the two fallback behaviours.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame2 = null;
            switch(closureid) {
                case 5:
                    frame2 = BindNamedPair(args, env, globals);
                    if( frame2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        res = ProcessNamedPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame2.getHead()), globals);
                    }
                    break;
                case 4:
                    if( args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                        frame2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Closure 4 accepts only an empty argument list and adjoins the empty
                        // PairFrame, so its body sees the creating environment.
                        res = Execute(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame2.getHead()), globals);
                    } else {
                        // Any argument makes closure 4 fail to match.
                        frame2  = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    frame2 = BindFirstArg(args, env, globals);
                    if( frame2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        res = ApplyFirstArg(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame2.getHead()), globals);
                    }
                    break;
                case 3:
                    frame2 = BindPairArgs(args, env, globals);
                    if( frame2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        res = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame2.getHead()), globals);
                    }
                    break;
                case 1:
                    frame2 = BindSingleArg(args, env, globals);
                    if( frame2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        // Without the z1241809 marker only the first frame's head is used. With
                        // it, each matched frame goes through continuation label 1 and flatmap
                        // combines the results.
                        if( exp != SymbolTable2.z1241809 ) {
                            res = DefineSegmentValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame2.getHead()), globals);
                        } else {
                            res = frame2.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
                        }
                    }
                    break;
                case 0:
                    frame2 = BindOneArg(args, env, globals);
                    if( frame2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                        res = DefineResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame2.getHead()), globals);
                    }
                    break;
            }
            // On a failed match without the z1241809 marker, a SymbolAtom exp is returned as the
            // result and anything else raises OutOfTheLanguageException. With the marker, the
            // empty stream is returned instead.
            if( frame2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                if( exp != SymbolTable2.z1241809 ) {
                    if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
                        res = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                } else {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return res;
        }
        
        
        /// <summary>
        /// Rebinds the same closure id to another environment. Passing null for globals has no
        /// effect because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SpecialFormClosure(closureid, env, null);
        }
    }

}
