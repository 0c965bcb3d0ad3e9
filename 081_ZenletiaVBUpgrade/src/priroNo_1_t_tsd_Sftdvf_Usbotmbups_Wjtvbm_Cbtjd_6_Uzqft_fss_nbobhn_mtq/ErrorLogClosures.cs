/*
 * Implements four closures of an error-logging routine. Each closure id first matches its argument
 * list into a frame of bindings, then runs a body in the environment extended with that frame. Id
 * 0 takes an Epair-headed entry plus extra arguments, cleans each extra argument through id 1,
 * and, when RubyDefaultProperty's head is FALSE, writes a message built from the entry's number, a
 * string resource and each argument added through id 2. Id 3 reports an invalid error with its
 * parameters through the display log. The call method is the continuation that flatmapped streams
 * use to resume a match or run a body.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq {
    [System.Serializable()]
    public class ErrorLogClosures : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        #region Methods
        /// <summary>
        /// Needs at least one argument: the first is bound to InvalidError and the rest go to
        /// BindInvalidErrorParams. An empty argument list fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInvalidError(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The first argument is cast to Flowable as it is, with no check on its shape; a
                // value that is not a Flowable throws on the cast.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.InvalidError, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed twice, as the list and as iseg; only exp is read by the callee.
            return BindInvalidErrorParams(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInvalidErrorParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Wraps whatever arguments remain, possibly none, in a SegmentAtom bound to Params.
            // For (e a b), InvalidError is e and Params is the segment (a b). The extended frame
            // is returned as the match result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Body of closure 3: formats nil, a reserved atom, InvalidError and Params through
        /// FormatKeyword, then passes LogmInvalidError and that formatted value to DoDisplayLog.
        /// The display call's stream is the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReportInvalidError(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.DoDisplayLog).apply(env.lookupVariable(SymbolCatalog.LogmInvalidError).crossCons(env.lookupVariable(SymbolCatalog.FormatKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ReservedAtoms.m144030)).crossCons(env.lookupVariable(SymbolCatalog.InvalidError).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Matching for closure 0 is split in two because the Epair match on the first argument
        /// yields a stream. Each frame it produces is passed to call with label 0, which then binds
        /// Params from the remaining arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The order of this state array must match the indexes read in call case 0:
                // state[0] is the remaining arguments, state[1] the environment and state[2]
                // globals.
                return MatchEpair(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                            exp.cdr, 
                            env, 
                            globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 0; cframe already holds Num and MessageKeyword from the Epair
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorEntryRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindErrorEntryParams(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Works like BindInvalidErrorParams: the remaining arguments, possibly none, become a
        /// SegmentAtom bound to Params in the frame from the Epair match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindErrorEntryParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEpair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The result of wfeFunctorCheckExpression replaces exp. A non-null result is cast to
            // Compound and its cdr is passed on as the fields; null means no match and gives the
            // empty stream.
            if ((((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null))) {
                return BindEpairFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly two fields, in order. For fields (42 m), Num is bound to 42 and
        /// MessageKeyword to m; one or three fields fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEpairFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Num, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MessageKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                exp = exp.cdr;
                // The frame returned here is the single match result.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 0, run in an environment holding Num, MessageKeyword and Params.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessErrorEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Replaces Params with the result of MapSegment applying closure 1 to each element.
            // Later steps, including the iteration in WriteErrorMessage, therefore see the cleaned
            // arguments.
            env.setVariable(SymbolCatalog.Params, env.lookupVariable(SymbolCatalog.MapSegment).apply(new ErrorLogClosures(1, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable y;
            // Inverts the head of RubyDefaultProperty: any value other than FALSE gives y FALSE,
            // and FALSE gives y TRUE. So the message is written only when RubyDefaultProperty is
            // FALSE; any other value skips the entry.
            if ((env.lookupVariable(SymbolCatalog.RubyDefaultProperty).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable z = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                y = z;
            }
            else {
                y = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            if ((y.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // The skip path also returns the result of Nop, as the write path does, so callers
                // get the same kind of value either way.
                return env.lookupVariable(SymbolCatalog.Nop).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            return WriteErrorMessage(env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WriteErrorMessage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Opens the message with the string resource looked up for MessageKeyword. Each step
            // in this method is forced with forceAllSolutions before the next one starts, so
            // begin, arguments, write and end happen in this order.
            env.lookupVariable(SymbolCatalog.BeginErrorMsg).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.MessageKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Runs closure 2 on each cleaned element of Params, adding each one as a formatted
            // message argument between the begin and the write.
            env.lookupVariable(SymbolCatalog.IterSegment).apply(new ErrorLogClosures(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Writes to the log under Num, using whatever GetErrorMsg returns after the arguments
            // have been added.
            env.lookupVariable(SymbolCatalog.WriteToLog).apply(env.lookupVariable(SymbolCatalog.Num).crossCons(env.lookupVariable(SymbolCatalog.GetErrorMsg).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // Closes the message only after the write.
            env.lookupVariable(SymbolCatalog.EndErrorMsg).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Nop).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Matches exactly one argument and binds it to X; zero arguments, or two or more, fail
        /// with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMessageArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 2: formats nil, a reserved atom and X through FormatKeyword, then passes
        /// the single result to AddErrorMsgArg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMessageArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.AddErrorMsgArg).apply(env.lookupVariable(SymbolCatalog.FormatKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ReservedAtoms.m143992)).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Uses the same single-argument match as MatchMessageArg, here for closure 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCleanArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure 1: passes a reserved atom and X to RemoveCharFromString. The call's
        /// stream is what MapSegment collects into the new Params.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CleanArg(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.RemoveCharFromString).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (ReservedAtoms.z1143983)).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Resumes work suspended by flatmap: label picks the step and state holds what it needs.
        /// Labels 1 and 2 extend this closure's own env with the matched frame and read globals
        /// from state[0], while label 0 reads every value from state. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            switch (label) {
                case 2:
                    // Label 2 is the deferred form of closure 3 and label 1 that of closure 0. The
                    // adjoined environment is stored in the static InternalFunction.addjoinresult
                    // and then passed on.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                    r = ReportInvalidError(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                    r = ProcessErrorEntry(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
                    break;
                case 0:
                    // Here arg is the frame itself, not a stream, so it is cast directly without
                    // getHead.
                    r = MatchErrorEntryRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
                    break;
            }
            return r;
        }
        #endregion // Methods
        
        #region Constructors
        /// <summary>
        /// globals is not stored; only the id and the environment passed to the base constructor
        /// are kept.
        /// </summary>
        public ErrorLogClosures(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        #endregion // Constructors
        
        /// <summary>
        /// Set by the constructor: 0 handles an error entry, 1 cleans an argument, 2 adds a message
        /// argument and 3 reports an invalid error.
        /// </summary>
        public int closureid = 0;
        
        #region Methods
        /// <summary>
        /// Matches args for this closure id, then runs the body. When exp is CallXOperator, the
        /// body is deferred through flatmap over the match result and a stream comes back. Any
        /// other exp runs the body at once on the head of the match result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable state = null;
            switch (closureid) {
                case 2:
                    // Closures 1 and 2 have no deferred path; when the match succeeds they always
                    // run their body at once.
                    state = MatchMessageArg(args, env, globals);
                    if ((state != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        res = AddMessageArg(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state.getHead()))), globals);
                    }
                    break;
                case 1:
                    state = MatchCleanArg(args, env, globals);
                    if ((state != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        res = CleanArg(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state.getHead()))), globals);
                    }
                    break;
                case 3:
                    state = MatchInvalidError(args, env, globals);
                    if ((state != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            res = ReportInvalidError(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state.getHead()))), globals);
                        }
                        else {
                            // Each match frame is passed to call with label 2, which runs
                            // ReportInvalidError. Only globals travels in the state array, because
                            // env comes from this instance.
                            res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 0:
                    state = MatchErrorEntry(args, env, globals);
                    if ((state != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            res = ProcessErrorEntry(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state.getHead()))), globals);
                        }
                        else {
                            // Label 1 routes each match frame to ProcessErrorEntry.
                            res = state.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                            globals}));
                        }
                    }
                    break;
            }
            // Runs only when the match returned the empty stream. For a CallXOperator request the
            // failure becomes an empty stream; otherwise a symbol exp is returned unchanged and
            // anything else raises OutOfTheLanguageException. An id outside 0 to 3 leaves state
            // null, so this block is skipped and null is returned.
            if ((state == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        res = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        #endregion // Methods
        
        #region Methods
        /// <summary>
        /// The copy keeps closureid but binds to the given environment; passing null for globals
        /// matches the constructor, which ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ErrorLogClosures(closureid, env, null);
        }
        #endregion // Methods
    }
}
