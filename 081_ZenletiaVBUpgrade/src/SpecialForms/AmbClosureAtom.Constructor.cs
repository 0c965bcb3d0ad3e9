/*
 * Implements a closure atom for an evaluator whose results are Flowable streams, and it has two
 * entry points. apply picks one of four pairs of frame builder and body by closureid. It binds the
 * call's arguments into a frame, adjoins that frame to the captured env and runs the body; when
 * binding yields the empty stream it falls back on the applied expression instead. call runs
 * exactly one evaluation step chosen by an integer label, reading that step's operands from an
 * object[] state and, for some labels, from arg. Several steps produce one stream now and
 * interleave it with a GenericPromise that records this object, the next label and a copy of the
 * state, so labels chain downward, for example 21 to 20 to 19.
 */
namespace Zenletia.VBUpgrade.SpecialForms {
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects which frame-builder and body pair apply runs. Only 0 through 3 have a case, so
        /// any other value runs no pair. getcopy passes it on unchanged, so a copy dispatches
        /// exactly as its source does.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// env goes to the ClosureAtom base and is read back in apply as this.env; cid becomes
        /// closureid. The constructor body reads nothing from globals.
        /// </summary>
        public AmbClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Every case follows the same two steps. A builder turns args into a stream of frames
        /// under this.env. If that stream is not KStream.theEmptyStream, the head frame is adjoined
        /// to this.env and the matching body runs in the extended environment. Only the first frame
        /// of the stream is used, and any later frames are ignored. exp is not evaluated here; it
        /// is consulted only by the fallback after the switch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Both stay at their default until a case assigns them. With a closureid outside 0 to
            // 3 no case runs, so bindings reaches the empty-stream check below still in its
            // default state.
            Flowable result = default(Flowable);
            Flowable bindings = default(Flowable);
            switch (this.closureid) {
                // closureid 3 pairs MakeSingleFrame with Apply. An empty bindings stream means the
                // arguments could not be bound, so the body is skipped and result is left for the
                // fallback below.
                case 3:
                    bindings = MakeSingleFrame(args, this.env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // getHead is cast to Frame, so the builder must put Frame values in its
                        // stream; any other head type throws InvalidCastException here. adjoin is
                        // given the captured env, not the caller's, so the body sees the closure's
                        // own scope plus the new frame.
                        result = Apply(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                    }
                    break;
                // closureid 2 pairs BindSingleParameter with Run; the guard and the adjoin step
                // are the same as in case 3.
                case 2:
                    bindings = BindSingleParameter(args, this.env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = Run(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                    }
                    break;
                // closureid 1 pairs MakeParameterFrame with RunBody, using the same guard and
                // adjoin step.
                case 1:
                    bindings = MakeParameterFrame(args, this.env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = RunBody(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                    }
                    break;
                // closureid 0, which is also the field's initial value, pairs MakeArgumentFrame
                // with ApplyClosure.
                case 0:
                    bindings = MakeArgumentFrame(args, this.env, globals);
                    if ((bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ApplyClosure(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
                    }
                    break;
            }
            // This fallback runs only when binding produced the empty stream. Its result depends
            // on exp alone, never on args.
            if ((bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // When exp is SymbolCatalog.CallXOperator, the failure is reported as an empty
                // stream, meaning no results, rather than as a value or an exception.
                if ((exp == SymbolCatalog.CallXOperator)) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Any other symbol is returned unchanged as the result. The caller then
                    // receives that same SymbolAtom instead of a stream of computed values.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        // An expression that is not a symbol has no fallback, and evaluation stops
                        // with OutOfTheLanguageException carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // When bindings was non-empty this is the body's result; the fallback cannot overwrite
            // it because it runs only for the empty stream.
            return result;
        }
        
        /// <summary>
        /// Returns a new closure with the same closureid but bound to the given env instead of
        /// this.env. The copy therefore picks the same frame/body pair in apply while resolving
        /// names against the new environment. null is passed for globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new AmbClosureAtom(this.closureid, env, null);
        }
        
        /// <summary>
        /// Runs one step selected by label and returns its stream or value. state carries the
        /// operands the step needs, and arg is a second input supplied by the caller. Each label
        /// expects a fixed layout of state, with specific types in specific slots, and the casts
        /// below throw if state does not match it.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable result = default(Flowable);
            // Each interleaving case fills a newly allocated array here, so no two promises share
            // an array and none aliases the caller's state.
            object[] promiseState = default(object[]);
            // The condition admits only non-negative labels, but the break after the switch ends
            // the loop after a single pass, so at most one case runs per call. A negative label
            // skips the loop and returns result at its default.
            for (
            ; ((label > -1));
            ) {
                switch (label) {
                    // Four-slot layout: state holds Sexp, Frame, Environment, Globals.
                    // ExpandOperator's stream is produced now, while ExpandOperands is deferred
                    // into a promise for label 43, and the two are combined with interleave.
                    case 44:
                        Flowable stream44 = ExpandOperator(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target44 = this;
                        int nextLabel44 = 43;
                        // The promise gets a new array holding the same four references as state,
                        // in the same slot order that label 43 reads them back.
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream44.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target44, nextLabel44, promiseState));
                        break;
                    // Label 43 is the deferred half of 44. It reads the same four-slot layout and
                    // schedules nothing further.
                    case 43:
                        result = ExpandOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    // Three-slot layout: state[0] Sexp, state[1] Environment, state[2] Globals,
                    // with the Frame taken from arg. Labels 39 and 36 read the same layout.
                    case 42:
                        result = ExtendEnvironment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    // Labels 41, 38 and 35 pass arg itself, uncast, as the first operand and take
                    // the Frame from state[0] instead.
                    case 41:
                        result = BindTemplate(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    // Labels 40, 37, 34 and 33 use the four-slot layout and do not read arg.
                    case 40:
                        result = ExpandKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 39:
                        result = ResolveCachedFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 38:
                        result = BindResultTemplate(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 37:
                        result = ExpandNestedForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 36:
                        result = ResolveNestedFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 35:
                        result = BindNestedTemplate(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 34:
                        result = ExpandInnerForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 33:
                        result = ExpandInnerKeyword(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 32:
                        // Compound layouts start here: state[0] must be a Compound. Label 32
                        // passes it whole, while labels 30, 27 and 22 pass only its cdr. For
                        // example, if state[0] is the list (a b c), those labels operate on (b c).
                        result = FinishOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 31:
                        // Five-parameter layout, shared by labels 31, 12, 11, 8, 7, 6, 3 and 0:
                        // two Compounds in state[0] and state[1], the Frame from arg, then
                        // Environment and Globals in state[2] and state[3].
                        result = EvaluateOperandChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 30:
                        result = EvaluateRemainingOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 29:
                        // Labels 29 and 26 each produce one stream now and defer their partner
                        // step, label 28 or label 25, through a promise. This is the same pattern
                        // as 44 and 43.
                        Flowable stream29 = ProcessOperatorForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target29 = this;
                        int nextLabel29 = 28;
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream29.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target29, nextLabel29, promiseState));
                        break;
                    case 28:
                        result = ProcessOperatorAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 27:
                        result = FinishArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 26:
                        Flowable stream26 = ProcessFormAlternate(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target26 = this;
                        int nextLabel26 = 25;
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream26.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target26, nextLabel26, promiseState));
                        break;
                    case 25:
                        result = ProcessForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 24:
                        result = MatchFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 23:
                        result = MatchNextElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 22:
                        result = FinishElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 21:
                        // Labels 21, 20 and 19 form a three-step chain. Label 21 interleaves
                        // ForwardToListForm with a promise for 20; when 20 runs, it interleaves
                        // ForwardToPairForm with a promise for 19, and 19 ends the chain with
                        // ForwardToAtomForm. The same four state references travel unchanged
                        // through each promise.
                        Flowable stream21 = ForwardToListForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target21 = this;
                        int nextLabel21 = 20;
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream21.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target21, nextLabel21, promiseState));
                        break;
                    case 20:
                        // Label 20 can also be entered directly, in which case only the pair and
                        // atom steps run.
                        Flowable stream20 = ForwardToPairForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target20 = this;
                        int nextLabel20 = 19;
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream20.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target20, nextLabel20, promiseState));
                        break;
                    case 19:
                        result = ForwardToAtomForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 18:
                        // Labels 18, 17 and 16 form the same kind of chain, ending in
                        // ForwardToLiteralForm, which schedules nothing.
                        Flowable stream18 = ForwardToQuoteForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target18 = this;
                        int nextLabel18 = 17;
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream18.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target18, nextLabel18, promiseState));
                        break;
                    case 17:
                        Flowable stream17 = ForwardToVectorForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target17 = this;
                        int nextLabel17 = 16;
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream17.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target17, nextLabel17, promiseState));
                        break;
                    case 16:
                        result = ForwardToLiteralForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 15:
                        // Labels 15, 14 and 13 form a third chain, ending in ForwardToSymbolForm.
                        // Labels 15 and 14 each allocate their own promise array.
                        Flowable stream15 = ForwardToOperatorForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target15 = this;
                        int nextLabel15 = 14;
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream15.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target15, nextLabel15, promiseState));
                        break;
                    case 14:
                        Flowable stream14 = ForwardToKeywordForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        AmbClosureAtom target14 = this;
                        int nextLabel14 = 13;
                        promiseState = new object[4];
                        promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                        promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                        promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                        promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                        result = stream14.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target14, nextLabel14, promiseState));
                        break;
                    case 13:
                        result = ForwardToSymbolForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 12:
                        // Labels 12 and 11 share the five-parameter layout and differ only in the
                        // evaluation method they call.
                        result = EvaluateSequenceFlatmap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 11:
                        result = EvaluateSequenceChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 10:
                        // Label 10 uses the four-slot layout and does not read arg; label 9 below
                        // takes the Frame from arg.
                        result = ForwardToRestForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 9:
                        result = MatchRestElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 8:
                        // Labels 8, 7 and 6 again use the five-parameter layout with the Frame
                        // from arg.
                        result = MatchElementLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 7:
                        result = EvaluateElementChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 6:
                        result = EvaluateElementFlatmap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 5:
                        // Labels 5 and 2 read all four operands from state; labels 4 and 1 use the
                        // three-slot layout with a Compound in state[0] and the Frame from arg.
                        result = MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 4:
                        result = MatchConjunction(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 3:
                        // Label 3 pairs two Compounds with the Frame from arg, in the same layout
                        // as label 0 below.
                        result = MatchConjunctionLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 2:
                        result = EvaluateAlternativesEntry(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                    case 1:
                        result = EvaluateFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 0:
                        // Label 0 is an ordinary step, not an end marker; only a negative label
                        // skips the loop.
                        result = EvaluateChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                }
                // Ends the loop unconditionally. A label above 44 matches no case, reaches this
                // break and returns result at its default.
                break;
            }
            // Returns whatever the single executed step produced, whether an interleaved stream or
            // a direct method result, without further processing.
            return result;
        }
    }
}
