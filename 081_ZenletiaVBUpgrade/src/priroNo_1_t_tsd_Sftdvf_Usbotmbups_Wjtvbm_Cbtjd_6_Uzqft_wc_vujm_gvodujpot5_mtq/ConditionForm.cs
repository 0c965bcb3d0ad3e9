/*
 * Defines two closure types for the Kablok evaluator, each holding several bodies; the closureid
 * given at construction picks which body apply runs. Each body starts with a Bind method that
 * checks the argument list's shape and returns a Frame binding the parameters, or theEmptyStream
 * if the shape does not fit. apply adjoins that frame to the captured env and runs the body there,
 * looking up helpers by SymbolCatalog names. Some bodies create a new instance with another
 * closureid that captures the extended env, so the inner closure sees the outer parameters. Stream
 * results continue through GenericInternalFunction, which calls back into call with a label and a
 * state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    
    /// <summary>
    /// A closure whose bodies map one function over a whole argument list, apply an item function
    /// to one value, compare one value against ReferenceValue, or ignore a single argument.
    /// </summary>
    [System.Serializable()]
    public class QueryForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Binds DiscardedValue for body 3 when args holds exactly one element, for example (x);
        /// both () and (x y) give theEmptyStream so apply falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The list has exactly one element when it is not nil and its cdr is nil.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // The frame starts from PairFrame.nil, so it holds only this one binding.
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.DiscardedValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // The Frame itself is the Flowable result; apply reads it back through getHead.
                return newFrame;
            }
            else {
                // theEmptyStream means "no match" to apply, which then uses the exp fallback
                // instead of running the body.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 3 returns the empty list whatever value was bound, so the argument is accepted but
        /// never used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Body 1 takes any argument list, including the empty one, because it binds the whole list
        /// as one segment rather than matching positions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The args list is passed as both exp and iseg.
            return BindSegmentArgument(exp, exp, newFrame, env, globals);
        }

        /// <summary>
        /// Wraps the whole argument list exp in a SegmentAtom with a nil tail and binds it to
        /// ArgumentSegment in cframe; iseg, env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment only updates the local parameter, and its value, the extended frame,
            // is what gets returned.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgumentSegment, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Body 1: calls MapFunction with a fresh body-2 closure and the bound segment, so each
        /// element of the segment is passed to body 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The new QueryForm(2) captures env, the environment that already holds
            // ArgumentSegment, so it is built after the frame is adjoined.
            return env.lookupVariable(SymbolCatalog.MapFunction).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.QueryForm(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgumentSegment).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Binds ItemValue for body 2 under the same one-element rule as BindSingleArgument: (x)
        /// binds x, anything else gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ItemValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 2 applies the ItemFunction found in env to a one-element list holding ItemValue and
        /// returns its stream unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.ItemFunction).apply(env.lookupVariable(SymbolCatalog.ItemValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Binds OperandValue for body 0 when exactly one argument is given.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OperandValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 0 calls EqualsFunction with (OperandValue ReferenceValue); ReferenceValue is not
        /// bound here, so it has to come from the env the closure captured.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.OperandValue).crossCons(env.lookupVariable(SymbolCatalog.ReferenceValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Continuation entry for GenericInternalFunction; label 0 is the only label this class
        /// uses, from body 1's EndMarker path, and state[0] holds the globals captured there.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 0:
                    // arg is one element of the bound stream, whose head is a Frame; it is
                    // adjoined to this closure's own env, and the result passes through the shared
                    // static addjoinresult before being read back on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    // Runs the same mapping body as the non-EndMarker path, but once for each
                    // frame the stream yields.
                    result = RunQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the body apply runs: 0 compare, 1 map over list, 2 apply item function, 3 ignore
        /// argument.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted to match the constructor shape used elsewhere but is not stored;
        /// only env reaches the base class.
        /// </summary>
        public QueryForm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid; each case binds args, then runs its body in env extended with
        /// the bound frame, and the fallback after the switch handles a failed bind.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenvb = null;
            switch (closureid) {
                case 2:
                    cenvb = BindFirstArgument(args, env, globals);
                    if ((cenvb != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // cenvb.getHead() is the Frame built by the Bind method, since a
                        // successful bind returns the Frame directly.
                        result = ApplyFirstArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenvb.getHead()))), globals);
                    }
                    break;
                case 3:
                    cenvb = BindSingleArgument(args, env, globals);
                    if ((cenvb != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = EmptyArguments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenvb.getHead()))), globals);
                    }
                    break;
                case 1:
                    cenvb = BindArgumentList(args, env, globals);
                    if ((cenvb != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // With an exp other than EndMarker, only the head frame is used; with
                        // EndMarker, the frame stream is flatmapped through call label 0 so every
                        // frame yields results.
                        if ((exp != SymbolCatalog.EndMarker)) {
                            result = RunQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenvb.getHead()))), globals);
                        }
                        else {
                            result = cenvb.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    cenvb = BindOperandArgument(args, env, globals);
                    if ((cenvb != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ApplyOperands(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenvb.getHead()))), globals);
                    }
                    break;
            }
            // On a failed bind: an EndMarker exp gives an empty stream, a SymbolAtom exp is
            // returned as the result, and any other exp is rejected as outside the language.
            if ((cenvb == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.EndMarker)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds a fresh instance with the same closureid bound to a different env; null globals
        /// is fine because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.QueryForm(closureid, env, null);
        }
    }

    /// <summary>
    /// A closure whose bodies run a membership-style test with a fallback, build pairs around a
    /// fixed context value, map a pairing closure over a list, or resolve a label and register an
    /// action when a check fails.
    /// </summary>
    [System.Serializable()]
    public class ConditionForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Body 3 needs exactly two arguments: the first is bound to TestValue and the second to
        /// ContextValue; a list of any other length gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is checked first, so the two car/cdr steps below always find an element, for
            // example (t c) binds TestValue=t and ContextValue=c.
            if (exp.Length() == 2) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TestValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ContextValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 3: evaluates TestValue, folding a FALSE result into an evaluation of ContextValue
        /// through labels 1 and 0, then, only if that combined result is FALSE, compares the head
        /// of TestValue with ContextValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // tmp's head is the evaluated test if it is not FALSE, otherwise the evaluated
            // context; either step throws if its value is still symbolic.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = env.lookupVariable(SymbolCatalog.EvaluateFunction).apply(env.lookupVariable(SymbolCatalog.TestValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                env, 
                                globals}));
            // Read as nested negations: if tmp is not FALSE the result is FALSE; otherwise, if
            // Head(TestValue) equals ContextValue the result is TRUE, else RestTestFunction is
            // called with Tail(TestValue) and ContextValue. For example, with tmp FALSE, TestValue
            // (a b) and ContextValue a, the result is TRUE.
            return ((((tmp.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? ((((env.lookupVariable(SymbolCatalog.EqualsFunction).apply(env.lookupVariable(SymbolCatalog.HeadFunction).apply(env.lookupVariable(SymbolCatalog.TestValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ContextValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                            ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                            ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) : env.lookupVariable(SymbolCatalog.RestTestFunction).apply(env.lookupVariable(SymbolCatalog.TailFunction).apply(env.lookupVariable(SymbolCatalog.TestValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ContextValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)) 
                        : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
        }
        
        /// <summary>
        /// Label-1 continuation: rejects a symbolic value, passes a non-FALSE test value through,
        /// and when it is FALSE, evaluates ContextValue and continues with label 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // env is the extended environment stored in state[0], so ContextValue is visible
                // here even though this runs as a continuation.
                return env.lookupVariable(SymbolCatalog.EvaluateFunction).apply(env.lookupVariable(SymbolCatalog.ContextValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                env, 
                                globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Label-0 continuation: throws on a symbolic value and otherwise returns arg as it is; the
        /// FALSE branch yields the same FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Body 1 binds in the opposite order to BindTwoArguments: the first argument goes to
        /// ContextValue and the second to TestValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ContextValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TestValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls ForEachFunction with a fresh body-2 closure and TestValue; that closure captures
        /// env, so the ContextValue bound here becomes the middle element of every pair it builds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.ForEachFunction).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.ConditionForm(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.TestValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Body 2 binds PairFirst and PairSecond from exactly two arguments; it is only reachable
        /// through closures created by ApplyPairGuard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PairFirst, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PairSecond, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls PairFunction with three arguments in the order (PairFirst ContextValue
        /// PairSecond), so the captured context is placed between the two operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.PairFunction).apply(env.lookupVariable(SymbolCatalog.PairFirst).crossCons(env.lookupVariable(SymbolCatalog.ContextValue).crossCons(env.lookupVariable(SymbolCatalog.PairSecond).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Body 0 binds LabelValue to the first argument and ActionFunction to the second; the
        /// second is later applied as a function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLabelPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LabelValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ActionFunction, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return newFrame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body 0: defines ResolvedValue as ResolveFunction applied to LabelValue and forces it,
        /// then calls CheckFunction on it; a non-FALSE check returns the empty list, and a FALSE
        /// check runs ForceAndLookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.ResolvedValue, env.lookupVariable(SymbolCatalog.ResolveFunction).apply(env.lookupVariable(SymbolCatalog.LabelValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
            // This lookup only works because ResolvedValue was defined in env on the line above.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = env.lookupVariable(SymbolCatalog.CheckFunction).apply(env.lookupVariable(SymbolCatalog.ResolvedValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            // The negation-then-compare reduces to: a check result other than FALSE gives
            // Compound.nil, and FALSE gives the result of ForceAndLookup.
            return ((tmp.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
                        ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ForceAndLookup(env, globals)));
        }
        
        /// <summary>
        /// Applies ActionFunction to ResolvedValue and forces every solution, so its effects happen
        /// before RegisterFunction is called with (LabelValue ActionFunction), whose stream is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.ActionFunction).apply(env.lookupVariable(SymbolCatalog.ResolvedValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.RegisterFunction).apply(env.lookupVariable(SymbolCatalog.LabelValue).crossCons(env.lookupVariable(SymbolCatalog.ActionFunction).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Continuation entry for the GenericInternalFunction calls made in EvaluateTest and
        /// ReduceConstantTest; state[0] is the extended env and state[1] the globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
                case 1:
                    result = ReduceConstantTest(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 0:
                    result = ReduceConstantCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Selects the body apply runs: 0 resolve and check, 1 map pair builder, 2 build pair, 3
        /// test with fallback.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not stored; the closure keeps only env through the base class.
        /// </summary>
        public ConditionForm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid the same way as QueryForm.apply: bind, adjoin the frame to env,
        /// run the body, and use the exp fallback when the bind returns theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cenvb = null;
            switch (closureid) {
                case 2:
                    cenvb = BindPairOperands(args, env, globals);
                    if ((cenvb != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ApplyPairOperands(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenvb.getHead()))), globals);
                    }
                    break;
                case 3:
                    cenvb = BindTwoArguments(args, env, globals);
                    if ((cenvb != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = EvaluateTest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenvb.getHead()))), globals);
                    }
                    break;
                case 1:
                    cenvb = BindPairArguments(args, env, globals);
                    if ((cenvb != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ApplyPairGuard(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenvb.getHead()))), globals);
                    }
                    break;
                case 0:
                    cenvb = BindLabelPair(args, env, globals);
                    if ((cenvb != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = DefineAndCheck(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cenvb.getHead()))), globals);
                    }
                    break;
            }
            // A failed bind (wrong argument count) gives an empty stream for EndMarker, returns a
            // SymbolAtom exp unchanged, and throws OutOfTheLanguageException for anything else.
            if ((cenvb == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.EndMarker)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Copies the closure with its closureid onto a new env; the null globals is never read by
        /// the constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq.ConditionForm(closureid, env, null);
        }
    }
}
