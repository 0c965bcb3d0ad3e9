/*
 * Four closures each bind their call arguments to the pattern xxxx.z14353, take the head of that
 * binding as a caller expression, and test it against two shapes in turn. A shape matches when
 * WfeHelper.wfeFunctorCheckExpression accepts it for a fixed functor (xxxx.m4358 first, xxxx.m4364
 * second) and nothing follows the functor. On a match the closure extends its environment with the
 * match frame, applies the function bound to xxxx.z14359 to a list of quoted values and returns
 * that result. With no match it returns Compound.nil. The DrawCell class passes event and type
 * names, while the other three share one body and pass single values.
 */
namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.VBUpgrade;
    using Zenletia.Kablok.Runtime.matcher;


    /// <summary>
    /// Closure for the DrawCell caller; the environment given to the constructor goes to
    /// ClosureAtom, and apply reads it as env.
    /// </summary>
    [Serializable]
    public class _PRIDALIN_VSFlexGrid_VSFlexGrid_DrawCell : ClosureAtom {
        public _PRIDALIN_VSFlexGrid_VSFlexGrid_DrawCell(Environment env) : 
                base(env) {
        }

        /// <summary>
        /// The exp parameter is not used: only args are matched against xxxx.z14353, and Evaluate
        /// runs in the environment that match returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment newenv = null;
            // Evaluate reads the variable xxxx.z14353 first, so this binding must supply it.
            newenv = MUtils.mmpat(xxxx.z14353, args, env);
            return Evaluate(newenv, globals);
        }

        /// <summary>
        /// Tries the first caller shape, then the second, and returns on the first that matches, so
        /// if both could match only the first branch runs.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals) {
            // Only the head of the bound value is examined; anything after it in that binding is
            // not read here.
            Sexp temp_Callerobj = env.lookupVariable(xxxx.z14353).getHead();
            Flowable exp = null;
            // Matching starts from the empty frame PairFrame.nil, and the Rest methods hand that
            // frame back unchanged on success.
            Frame cframe = PairFrame.nil;
            // The (object) casts make this a reference test against KStream.theEmptyStream, the
            // value every matcher here returns on failure.
            if ((object)(exp = MatchFirstCaller(temp_Callerobj, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                // Adjoining the head of the match result, cast to Frame, before the lookup means
                // xxxx.z14359 is resolved in the extended environment.
                env = env.adjoin(((Frame) exp.getHead()));
                // Five quoted arguments are chained with crossCons onto Compound.nil: xxxx.m4360,
                // the event name, the argument type name, the handler type name and xxxx.m4708.
                // Null goes in as exp and the callee's result is returned as is.
                return env.lookupVariable(xxxx.z14359).apply((new QuotedAtom(xxxx.m4360))
                            .crossCons((new QuotedAtom(new StringAtom("OwnerDrawCell")))
                            .crossCons((new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.OwnerDrawCellEventArgs")))
                            .crossCons((new QuotedAtom(new StringAtom("C1.Win.C1FlexGrid.OwnerDrawCellEventHandler")))
                            .crossCons((new QuotedAtom(xxxx.m4708))
                            .crossCons(Compound.nil))))), null, globals);
            }
            else if ((object)(exp = MatchSecondCaller(temp_Callerobj, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                // This extension is reached only when the first matcher returned the empty stream.
                env = env.adjoin(((Frame) exp.getHead()));
                // The second shape passes three quoted values, xxxx.z14365, the event name and
                // xxxx.z14711, without the type names of the first branch.
                return env.lookupVariable(xxxx.z14359).apply((new QuotedAtom(xxxx.z14365))
                            .crossCons((new QuotedAtom(new StringAtom("OwnerDrawCell")))
                            .crossCons((new QuotedAtom(xxxx.z14711))
                            .crossCons(Compound.nil))), null, globals);
            }
            else {
                          // Neither shape matched: the result is the empty compound, not
                          // KStream.theEmptyStream, and xxxx.z14359 is never called.
                          return  Compound.nil;
            }
        }

        /// <summary>
        /// Checks the caller against the functor xxxx.m4364 and, if accepted, checks what follows
        /// it.
        /// </summary>
        public Flowable MatchSecondCaller(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The check result replaces exp and is cast to Compound, so an accepted expression
            // must come back as a Compound; null means the functor did not fit.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != 
                        null) {
                return MatchSecondCallerRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a remainder that is exactly Compound.nil, by reference. A caller made of
        /// the functor alone has cdr nil and returns cframe; one with any argument after it returns
        /// the empty stream.
        /// </summary>
        public Flowable MatchSecondCallerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as MatchSecondCaller but for the functor xxxx.m4358; Evaluate calls this one
        /// first.
        /// </summary>
        public Flowable MatchFirstCaller(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != 
                        null) {
                return MatchFirstCallerRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// As in the second shape, no argument may follow the functor, and the incoming frame is
        /// returned untouched.
        /// </summary>
        public Flowable MatchFirstCallerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Closure for the AfterDataRefresh caller with the same matching steps as the DrawCell class;
    /// only the values passed to xxxx.z14359 differ.
    /// </summary>
    [Serializable]
    public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterDataRefresh : ClosureAtom {
        public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterDataRefresh(Environment env) : 
                base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment newenv = null;
            // Binds args to xxxx.z14353 just as the DrawCell class does, so the caller expression
            // is expected under that name.
            newenv = MUtils.mmpat(xxxx.z14353, args, env);
            return Evaluate(newenv, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals) {
            Sexp temp_Callerobj = env.lookupVariable(xxxx.z14353).getHead();
            Flowable exp = null;
            Frame cframe = PairFrame.nil;
            // The first shape is tried before the second, both compared by reference with the
            // empty stream.
            if ((object)(exp = MatchFirstCaller(temp_Callerobj, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin(((Frame) exp.getHead()));
                // Passes a one-element list holding only xxxx.z14719, with no event or type names.
                return env.lookupVariable(xxxx.z14359).apply((new QuotedAtom(xxxx.z14719)).crossCons(
                            Compound.nil), null, globals);
            }
            else if ((object)(exp = MatchSecondCaller(temp_Callerobj, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin(((Frame) exp.getHead()));
                // For the second shape the single value is xxxx.m4722 instead.
                return env.lookupVariable(xxxx.z14359).apply((new QuotedAtom(xxxx.m4722)).crossCons(
                            Compound.nil), null, globals);
            }
            else {
                          // No match returns Compound.nil without any call to xxxx.z14359.
                          return  Compound.nil;
            }
        }

        public Flowable MatchSecondCaller(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Uses the functor xxxx.m4364, the same one the DrawCell class tests for its second
            // shape.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != 
                        null) {
                return MatchSecondCallerRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for an empty remainder; a caller with even one argument after the functor
        /// fails.
        /// </summary>
        public Flowable MatchSecondCallerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFirstCaller(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Uses the functor xxxx.m4358 for the first shape.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != 
                        null) {
                return MatchFirstCallerRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFirstCallerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Closure for the AfterMoveColumn caller; its body is the same as AfterDataRefresh, so a given
    /// caller leads to the same call in both.
    /// </summary>
    [Serializable]
    public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterMoveColumn : ClosureAtom {
        public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterMoveColumn(Environment env) : 
                base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment newenv = null;
            newenv = MUtils.mmpat(xxxx.z14353, args, env);
            return Evaluate(newenv, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals) {
            Sexp temp_Callerobj = env.lookupVariable(xxxx.z14353).getHead();
            Flowable exp = null;
            Frame cframe = PairFrame.nil;
            if ((object)(exp = MatchFirstCaller(temp_Callerobj, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin(((Frame) exp.getHead()));
                // Same single value xxxx.z14719 as AfterDataRefresh for the first shape.
                return env.lookupVariable(xxxx.z14359).apply((new QuotedAtom(xxxx.z14719)).crossCons(
                            Compound.nil), null, globals);
            }
            else if ((object)(exp = MatchSecondCaller(temp_Callerobj, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin(((Frame) exp.getHead()));
                // Same single value xxxx.m4722 as AfterDataRefresh for the second shape.
                return env.lookupVariable(xxxx.z14359).apply((new QuotedAtom(xxxx.m4722)).crossCons(
                            Compound.nil), null, globals);
            }
            else {
                          // Unmatched callers yield Compound.nil here too.
                          return  Compound.nil;
            }
        }

        public Flowable MatchSecondCaller(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != 
                        null) {
                // The cast to Compound holds only because a non-null check result is taken to be a
                // compound form.
                return MatchSecondCallerRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSecondCallerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFirstCaller(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != 
                        null) {
                return MatchFirstCallerRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Returns cframe, here PairFrame.nil, only when the remainder is nil.
        /// </summary>
        public Flowable MatchFirstCallerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
    /// <summary>
    /// Closure for the AfterMoveRow caller, identical in body to AfterMoveColumn and
    /// AfterDataRefresh.
    /// </summary>
    [Serializable]
    public class _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterMoveRow : ClosureAtom {
        public _PRIDALIN_VSFlexGrid_VSFlexGrid_AfterMoveRow(Environment env) : 
                base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment newenv = null;
            newenv = MUtils.mmpat(xxxx.z14353, args, env);
            return Evaluate(newenv, globals);
        }

        public Flowable Evaluate(Environment env, Globals globals) {
            Sexp temp_Callerobj = env.lookupVariable(xxxx.z14353).getHead();
            Flowable exp = null;
            Frame cframe = PairFrame.nil;
            if ((object)(exp = MatchFirstCaller(temp_Callerobj, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin(((Frame) exp.getHead()));
                // A first-shape match gives xxxx.z14719 as the only argument.
                return env.lookupVariable(xxxx.z14359).apply((new QuotedAtom(xxxx.z14719)).crossCons(
                            Compound.nil), null, globals);
            }
            else if ((object)(exp = MatchSecondCaller(temp_Callerobj, cframe, env, globals)) != (object)KStream.theEmptyStream) {
                env = env.adjoin(((Frame) exp.getHead()));
                // A second-shape match gives xxxx.m4722 as the only argument.
                return env.lookupVariable(xxxx.z14359).apply((new QuotedAtom(xxxx.m4722)).crossCons(
                            Compound.nil), null, globals);
            }
            else {
                          // No shape matched, so the empty compound is returned.
                          return  Compound.nil;
            }
        }

        public Flowable MatchSecondCaller(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4364)) != 
                        null) {
                // The functor part is dropped and only its cdr is checked by the Rest method.
                return MatchSecondCallerRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSecondCallerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFirstCaller(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4358)) != 
                        null) {
                // The functor part is dropped and only its cdr is passed on, as in the second
                // shape.
                return MatchFirstCallerRest(((Compound) exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchFirstCallerRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            // A nil remainder returns the incoming frame; anything else returns the empty stream.
            if ((object)exp == (object)Compound.nil) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
