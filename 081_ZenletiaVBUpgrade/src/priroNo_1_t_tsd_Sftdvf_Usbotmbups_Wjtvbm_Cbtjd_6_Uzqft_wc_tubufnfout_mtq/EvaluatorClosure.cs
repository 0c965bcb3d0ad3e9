/*
 * Implements a Kablok evaluator closure whose numeric id picks one of four bodies in apply, each
 * preceded by an argument-shape guard that yields either a binding frame or the empty stream. Body
 * 0 binds a statement and its trailing parameter segment. RunDefinitions then saves the current
 * statement and the secondary-effects flag, derives InhibitSecondaryEffects and WithoutMap from
 * the segment, and calls TryCatch between an add and a remove call of the statement scope
 * function. Afterwards it restores the saved values and returns Result. TryCatch receives bodies 1
 * and 2 of this same class: body 1 computes Result through rules, ResResult or the WithoutMap
 * variant, and body 2 logs an untranslated statement into Result. When a guard fails, apply
 * returns the empty stream or the symbol itself, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Closure atom that runs one of four bodies chosen by closureid; each body first matches its
    /// arguments into a frame, adjoins that frame to the captured env and evaluates within it.
    /// </summary>
    [System.Serializable()]
    public class EvaluatorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Guard for body 3: accepts exactly two arguments, binding the first to VarType and the
        /// second to NewValue in a fresh frame, e.g. (a b) gives VarType=a and NewValue=b; any
        /// other count returns the empty stream so apply falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.VarType, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 3 evaluates to the empty Compound whatever VarType and NewValue were bound to.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNilExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Guard for body 0: requires at least one argument, binding the first to Stat and passing
        /// the rest to BindRestSegment; for args (s FALSE) the frame holds Stat=s and Params as a
        /// segment over (FALSE). An empty list returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Stat, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, frame, env, globals);
        }
        
        /// <summary>
        /// Binds ParamsSymbol to a SegmentAtom wrapping the remaining arguments, possibly an empty
        /// list, which TestSegmentFirstElement and TestSegmentMembership later read back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ParamsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Body 0, run in the env extended with Stat and Params. Every step's result is forced with
        /// forceAllSolutions before the next one starts, which keeps the save, set, call and
        /// restore sequence in order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.NopKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MigrationSymbols.OldCurrentStatement, env.lookupVariable(MigrationSymbols.CurrentStatement)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MigrationSymbols.OldInhibitSecondaryEffects, env.lookupVariable(MigrationSymbols.InhibitSecondaryEffects)))).forceAllSolutions();
            // InhibitSecondaryEffects becomes TRUE when the Params segment starts with FALSE, e.g.
            // Params (FALSE) or (FALSE x); an empty segment or one starting with anything else
            // gives FALSE.
            env.setVariable(MigrationSymbols.InhibitSecondaryEffects, TestSegmentFirstElement(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(MigrationSymbols.WithoutMap, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))).forceAllSolutions();
            (((TestSegmentMembership(env, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(MigrationSymbols.WithoutMap, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).forceAllSolutions();
            // CurrentStatement points at this statement while the scope add call, TryCatch and the
            // scope remove call run; it is restored below.
            env.setVariable(MigrationSymbols.CurrentStatement, env.lookupVariable(MigrationSymbols.Stat)).forceAllSolutions();
            // The scope function is called with (AddKeyword) before TryCatch and again with
            // (RemoveKeyword) after it, around the work done by closures 1 and 2.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable addScopeFunction = env.lookupVariable(MigrationSymbols.AddOrRemoveStatementScope);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addArguments = null;
            // The one-element argument list is built on first use and cached in the static
            // SexpressionAtoms.CompoundSlot15, so later statements reuse the same Compound;
            // CompoundSlot14 plays the same role for the remove list.
            if ((SexpressionAtoms.CompoundSlot15 != null)) {
                addArguments = SexpressionAtoms.CompoundSlot15;
            }
            else {
                addArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtoms.AddKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SexpressionAtoms.CompoundSlot15 = addArguments;
            }
            (addScopeFunction.apply(addArguments, null, globals)).forceAllSolutions();
            // TryCatch gets a two-element list: closure 1 takes no arguments and computes Result,
            // and closure 2 takes exactly two arguments (exception message and stack trace) and
            // logs an untranslated statement. Both capture this env, so they reach the Stat, flags
            // and Result defined above.
            env.lookupVariable(MigrationSymbols.TryCatch).apply(new EvaluatorClosure(1, env, globals).crossCons(new EvaluatorClosure(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable removeScopeFunction = env.lookupVariable(MigrationSymbols.AddOrRemoveStatementScope);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound removeArguments = null;
            if ((SexpressionAtoms.CompoundSlot14 != null)) {
                removeArguments = SexpressionAtoms.CompoundSlot14;
            }
            else {
                removeArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SexpressionAtoms.RemoveKeyword, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SexpressionAtoms.CompoundSlot14 = removeArguments;
            }
            (removeScopeFunction.apply(removeArguments, null, globals)).forceAllSolutions();
            // Restores the saved values in the reverse of the order they were overwritten:
            // CurrentStatement first, then InhibitSecondaryEffects.
            env.setVariable(MigrationSymbols.CurrentStatement, env.lookupVariable(MigrationSymbols.OldCurrentStatement)).forceAllSolutions();
            env.setVariable(MigrationSymbols.InhibitSecondaryEffects, env.lookupVariable(MigrationSymbols.OldInhibitSecondaryEffects)).forceAllSolutions();
            // Returns whatever Result holds after TryCatch: the NopKeyword value if nothing
            // assigned it, or the value set by closure 1 or closure 2.
            return env.lookupVariable(MigrationSymbols.Result);
        }
        
        /// <summary>
        /// Guard for body 2: accepts exactly two arguments and binds them to ExceptionMessage and
        /// StackTrace; any other count yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ExceptionMessage, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.StackTrace, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 2 sets Result to LogAndGetEwi called with the values of LogmUntranslatedStatement
        /// and CurrentSubName, both looked up through the env chain; the bound message and stack
        /// trace are not passed to it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.LogAndGetEwi).apply((env.lookupVariable(MigrationSymbols.LogmUntranslatedStatement).crossCons(env.lookupVariable(MigrationSymbols.CurrentSubName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }
        
        /// <summary>
        /// Body 1 picks Result in three cases. With InhibitSecondaryEffects FALSE, Stat goes
        /// through ProcessStatementCatched and that result through the ApplyRules entry obtained
        /// from SelectiveRulesManager with MUtils.the_sexecuting. With the flag TRUE and WithoutMap
        /// FALSE, ResResult gets Stat alone; with both TRUE, ResResult also gets the value of
        /// WithoutMapSlot called with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(MigrationSymbols.Result, (((env.lookupVariable(MigrationSymbols.InhibitSecondaryEffects)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.ApplyRules, env.lookupVariable(MigrationSymbols.SelectiveRulesManager)).apply((env.lookupVariable(MigrationSymbols.ProcessStatementCatched).apply((env.lookupVariable(MigrationSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : (((env.lookupVariable(MigrationSymbols.WithoutMap)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(MigrationSymbols.ResResult).apply((env.lookupVariable(MigrationSymbols.Stat).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : env.lookupVariable(MigrationSymbols.ResResult).apply((env.lookupVariable(MigrationSymbols.Stat).crossCons((env.lookupVariable(MigrationSymbols.WithoutMapSlot).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))));
        }
        
        /// <summary>
        /// Returns TRUE when the Params segment has exactly two elements and the second one passes
        /// the WithoutMapSlot functor check with nothing after the functor; any other shape gives
        /// FALSE. The matched frame is discarded, and only whether it is the empty stream matters.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSegmentMembership(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.ParamsSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((str = MatchSegmentAtom(head, cframe, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                str = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Matches only when the looked-up head is a SegmentAtom; its list value is then checked by
        /// MatchSegmentBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return MatchSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Skips the first element and then requires exactly one more: for (a b) it continues with
        /// b, while (), (a) and (a b c) all yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((condition == false)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            condition = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            if ((condition == false)) {
                return MatchFunctorHead(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A non-null result from WfeHelper.wfeFunctorCheckExpression for WithoutMapSlot counts as
        /// a match and is cast to a Compound; its cdr, the part after the functor, must then be
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.WithoutMapSlot)) != null)) {
                return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Ends a successful match by returning the frame unchanged, but only if nothing follows
        /// the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns TRUE when the Params segment is non-empty and its first element is equalp to
        /// Globals.FALSE. The frame binding SSymbol to the rest is built, but only whether it is
        /// the empty stream is used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSegmentFirstElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.ParamsSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((str = MatchFirstSegmentAtom(head, cframe, env, globals))) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                str = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Same SegmentAtom check as MatchSegmentAtom, leading into the FALSE-prefix test instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return MatchFirstSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The conditional returns false on an empty list before car is read from Compound.nil; for
        /// (FALSE x y) matching continues with (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : false)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRemainingSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds SSymbol to a SegmentAtom over the elements after the leading FALSE and returns the
        /// extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Continuation used by body 0 when exp is CallXOperator. Label 0 adjoins each frame it
        /// receives to the captured env and runs RunDefinitions with the Globals stored in
        /// state[0]; other labels return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            switch (label) {
                case 0:
                    // The adjoined env is stored in the static field
                    // InternalFunction.addjoinresult, shared by all instances, and read back
                    // immediately for RunDefinitions.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    ret = RunDefinitions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return ret;
        }
        
        /// <summary>
        /// Selects the body apply runs: 0 drives one statement, 1 and 2 are the two closures
        /// RunDefinitions passes to TryCatch, and 3 accepts two arguments and yields nil. getcopy
        /// carries it over.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The env is passed to the ClosureAtom base and becomes the env each body adjoins its
        /// frame to.
        /// </summary>
        public EvaluatorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid and runs that body's guard to build a frame. When the guard
        /// matches, the body is evaluated in env adjoined with the frame's head. frameResult is the
        /// empty stream only when a guard failed, and that case drives the fallback after the
        /// switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameResult = null;
            switch (this.closureid) {
                case 2:
                    frameResult = ExtractPairArguments(args, env, globals);
                    if ((frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        ret = ApplyCrossCons(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameResult.getHead()))), globals);
                    }
                    break;
                case 1:
                    // Body 1 takes no arguments, so its frame is the empty PairFrame; any argument
                    // makes the match fail.
                    if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        ret = EvaluateConditional(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameResult.getHead()))), globals);
                    }
                    else {
                        frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    frameResult = ExtractPairFrame(args, env, globals);
                    if ((frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        ret = ReturnNilExpression(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameResult.getHead()))), globals);
                    }
                    break;
                case 0:
                    frameResult = BindFirstArgument(args, env, globals);
                    if ((frameResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // For an ordinary call the single frame is used at once; when exp is
                        // CallXOperator the frame stream is flatmapped through call label 0, which
                        // runs the body for each frame.
                        if ((exp != MigrationSymbols.CallXOperator)) {
                            ret = RunDefinitions(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frameResult.getHead()))), globals);
                        }
                        else {
                            ret = frameResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // Fallback for a failed guard: with CallXOperator the call yields the empty stream, a
            // symbol exp is returned as its own value, and any other exp raises
            // OutOfTheLanguageException. For example, body 2 applied to three arguments with a
            // symbol exp returns that symbol.
            if ((frameResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp != MigrationSymbols.CallXOperator)) {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        ret = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                else {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Makes a closure with the same closureid bound to the given env, so the copy runs the
        /// same body against the new env; null is passed for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new EvaluatorClosure(this.closureid, env, null);
        }
    }
}
