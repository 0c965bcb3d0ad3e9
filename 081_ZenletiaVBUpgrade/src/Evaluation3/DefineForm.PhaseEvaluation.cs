/*
 * Matches parsed s-expressions against fixed shapes and drives a staged evaluation over variables
 * held in a runtime Environment. Each matcher takes an expression and a Frame. On a match it
 * returns that Frame, possibly extended with new Bindings; otherwise it returns
 * KStream.theEmptyStream, and callers detect failure by reference comparison against that value.
 * Functor checks go through WfeHelper.wfeFunctorCheckExpression, then a helper checks the argument
 * count and binds each argument to a symbol from WellKnownSymbols. The Run methods look up
 * callables in env, apply them to lists built with crossCons and crossAppend, and force the
 * resulting streams; RunMainProgram binds two operands and then RunPhases runs the first phase
 * before the second. Where several solutions can arise, the remaining work goes to flatmap or
 * interleave through a GenericInternalFunction or GenericPromise that captures the values it
 * needs.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation3 {
    public partial class DefineForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts only a form whose functor is AmpOptParam and scans its argument list with
        /// EvaluateBody in the caller's frame. Any other form yields the empty stream, which
        /// callers read as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBodyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The is-object test treats a null return from wfeFunctorCheckExpression as no match;
            // exp is reassigned to the checked form, so its cdr is the argument list.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpOptParam)) is object) return EvaluateBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts a segment scan at the head of the list, so the segment start (iseg) and the scan
        /// position are the same Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily consumes the leading list elements that EvaluateExpression accepts and tracks
        /// the consumed prefix in a SegmentAtom bound to IsByval. The first element that fails,
        /// together with everything after it, goes to EvaluateConjunction. Example: in (e1 e2 e3),
        /// e1 and e2 are AmpByval forms with no arguments and e3 is not. e1 and e2 each yield a
        /// single frame, so the segment end moves to (e2 e3) and then to (e3). e3 fails, so
        /// EvaluateConjunction runs on (e3) with the frame holding the IsByval binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            // b is the frame threaded through the element matches; it starts from the caller's
            // frame, without the IsByval binding that is added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b = cframe;
            // The segment is built from iseg and the current position; its end is moved with
            // setEnd as elements are consumed.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom c = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)iseg, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            // The binding holds c itself, so later setEnd calls on c change what this binding
            // refers to without rebuilding the frame. EvaluateConjunction receives cframe, not b,
            // so frames produced by the element matches are not passed into the conjunction here.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)WellKnownSymbols.IsByval, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)c));
            while (!(exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // A non-empty result means the element matched. An empty result ends the prefix,
                // and the current element becomes the first one given to EvaluateConjunction.
                if ((a = EvaluateExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)b, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                    // A single solution is continued inline by replacing b with that frame. With
                    // several solutions, the rest of the scan goes to flatmap, which captures the
                    // advanced position, iseg, env and globals.
                    if (a.isSingletonStream()) b = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)a.getHead();
                    else return a.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }));
                } else return EvaluateConjunction(exp, cframe, env, globals);
                // Runs only after a single-solution match, so the segment end points at the first
                // element not yet consumed.
                c.setEnd((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp);
            }
            // Reached for an empty list or one whose elements all matched; EvaluateConjunction on
            // nil returns the empty stream, so such a list produces no solution here.
            return EvaluateConjunction(exp, cframe, env, globals);
        }

        /// <summary>
        /// Delegates the per-element test of EvaluateSegments to EvaluateFunctorForm, so only
        /// argument-free AmpByval forms extend the segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFunctorForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
        }

        /// <summary>
        /// Matches the first remaining element with EvaluateOperandForm and passes the rest of the
        /// list to flatmap. The flatmap uses a GenericInternalFunction that captures exp.cdr, env
        /// and globals. An empty list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return EvaluateOperandForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr, env, globals }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts exactly one argument: the list must be non-nil and its cdr nil. The argument is
        /// bound to ParamValue in a frame built on cframe; zero, two or more arguments give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ParamValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a form headed by AmpId and binds its single argument through BindSingleSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId)) is object) return BindSingleSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Follows the same one-argument rule as BindSingleVariable2, but binds the value to
        /// ParamName. Example: for the argument list (foo) the result is cframe plus ParamName
        /// bound to foo; for () or (foo bar) it is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.ParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts a form headed by AmpByval only when it has no arguments, as checked by
        /// CheckNilEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpByval)) is object) return CheckNilEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the frame unchanged when the argument list is nil; any argument makes the
        /// form fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Returns Globals.TRUE when InterleaveSolutions finds at least one solution for a computed
        /// name, and Globals.FALSE otherwise. MUtils.the_sexecuting builds a callable from
        /// GetCompleteNameSub and the SymbolTableName value. That callable is applied to a
        /// one-element list holding the FunctionRef value, and the head of the result is the name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryAndTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp input = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)WellKnownSymbols.GetCompleteNameSub, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamOut = null;
            // Matching starts from the empty PairFrame, not from any caller frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only emptiness is tested, so the number of solutions and their frames are discarded.
            if ((streamOut = InterleaveSolutions((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)input, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            streamOut = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        /// <summary>
        /// Combines the direct MatchSymbolC test with a stream passed to interleave as a
        /// GenericPromise rather than a computed stream; the promise captures exp and the starting
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // initialFrame keeps the caller's frame for the promise, which receives it cast to
            // Sexp.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            solutions = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)MatchSymbolC((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
            return solutions.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)initialFrame, env, globals }));
        }

        /// <summary>
        /// Succeeds with cframe unchanged only when exp is equalp to DbAccessAddParameterName; no
        /// bindings are added either way.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.DbAccessAddParameterName)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }

        /// <summary>
        /// Same test as MatchSymbolA, but against ChrDbAccessAddParameterName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.ChrDbAccessAddParameterName)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }

        /// <summary>
        /// Same test as MatchSymbolA, but against AddPropertiesName; InterleaveSolutions uses this
        /// as its direct alternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.AddPropertiesName)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }

        /// <summary>
        /// Builds ArgParams and then calls the FuncallKeyword value. First, ArgParams is defined as
        /// the result of applying Segment to an empty list. Next, MapSegment is applied to a new
        /// DefineForm(4, env, globals) and the Exps value. Last, FuncallKeyword is applied to the
        /// ResArrow result for FunctionRef consed onto ArgParams. defineVariable creates ArgParams
        /// in env before the later steps read it, and each forceAllSolutions fully evaluates that
        /// step's stream before the next step starts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunInitialization(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(WellKnownSymbols.ArgParams, env.lookupVariable(WellKnownSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // The list passed to MapSegment is the new DefineForm followed by the Exps value,
            // built with crossCons onto nil; the DefineForm is given this same env and globals.
            env.lookupVariable(WellKnownSymbols.MapSegment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new DefineForm(4, env, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.Exps).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // crossAppend onto nil is applied to the ArgParams value, and the ResArrow result is
            // consed in front of it to form FuncallKeyword's argument list.
            return env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(WellKnownSymbols.ResArrow).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(WellKnownSymbols.ArgParams).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Starts from an empty PairFrame rather than a caller frame and succeeds only for a
        /// one-element list, binding that element to PSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.PSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateAccumulator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Replaces ArgParams with the result of Segment applied to the crossAppend of the old
            // ArgParams and a one-element list. That element is the ResArrow result for the
            // GetDefaultPropsToScalar result for PSymbol. Example: if that ResArrow call yields r,
            // Segment receives ArgParams.crossAppend((r)).
            env.setVariable(WellKnownSymbols.ArgParams, env.lookupVariable(WellKnownSymbols.Segment).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(WellKnownSymbols.ArgParams).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.ResArrow).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(WellKnownSymbols.GetDefaultPropsToScalar).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(WellKnownSymbols.PSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            // Returns nil; the useful result is left in ArgParams in env.
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Matches the head of the FunctionRef value against a two-operand AmpDot form. On success,
        /// the XSymbol and YSymbol bindings are adjoined to env and RunPhases runs on that
        /// environment. Otherwise, the AmpId value is applied to a one-element list holding
        /// UnresolvedMarker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMainProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp input = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(WellKnownSymbols.FunctionRef).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamOut = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((streamOut = MatchPhaseSetup((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)input, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The adjoined env is local to this method; RunPhases receives it, so both phases
                // can look up XSymbol and YSymbol.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)streamOut.getHead());
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)RunPhases((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, globals);
            }
            streamOut = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)streamOut.getHead());
            // PlaceholderCompound11 is created on first use and stored in VbNameTable, so later
            // calls reuse the same Compound.
            return env.lookupVariable(WellKnownSymbols.AmpId).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((((object)VbNameTable.PlaceholderCompound11 != null) ? VbNameTable.PlaceholderCompound11 : (VbNameTable.PlaceholderCompound11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbNameTable.UnresolvedMarker, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Runs RunFirstPhase and then RunSecondPhase, forcing each result stream so their
        /// setVariable calls take effect, and returns the XSymbol value from env. The first phase
        /// sets FuncName from the YSymbol value; the second sets BaseVar from the XSymbol value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPhases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            RunFirstPhase((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, globals).forceAllSolutions();
            RunSecondPhase((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env, globals).forceAllSolutions();
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(WellKnownSymbols.XSymbol);
        }

        /// <summary>
        /// Reads the head of the XSymbol value. If it is an AmpDot form with two operands, BaseVar
        /// is set to the first operand, bound here as Base; if not, nothing is set and nil is
        /// returned. Example: for an AmpDot form with operands p and q, Base is p, Rest is q and
        /// BaseVar becomes p.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp input = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(WellKnownSymbols.XSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamOut = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((streamOut = MatchSecondPhaseExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)input, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Base is looked up in the adjoined env, so the match frame has to be adjoined
                // before the lookup.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)streamOut.getHead());
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.setVariable(WellKnownSymbols.BaseVar, env.lookupVariable(WellKnownSymbols.Base));
            }
            streamOut = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Accepts an AmpDot form and binds its two operands through BindTwoOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPhaseExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpDot)) is object) return BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only when the argument list has exactly two elements, binding the first to Base
        /// and then the second to Rest on cframe.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Base, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Reads the head of the YSymbol value. If it is an AmpId form with one argument, FuncName
        /// is set to that argument, bound here as Name; otherwise nil is returned and nothing is
        /// set.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFirstPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp input = (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(WellKnownSymbols.YSymbol).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamOut = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((streamOut = MatchFirstPhaseExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)input, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame, env, globals)) != (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)streamOut.getHead());
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.setVariable(WellKnownSymbols.FuncName, env.lookupVariable(WellKnownSymbols.Name));
            }
            streamOut = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }

        /// <summary>
        /// Accepts an AmpId form with one argument, which BindOperand checks and binds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPhaseExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId)) is object) return BindOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Follows the same one-element rule as BindSingleSymbol, with the value bound to Name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts an AmpDot form whose two operands BindPairOperands binds to XSymbol and YSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPhaseSetup(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpDot)) is object) return BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly two elements are required, and Length() is checked before any car access, so
        /// shorter or longer lists fail with the empty stream. The first operand goes to XSymbol
        /// and the second to YSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Starts from an empty PairFrame. For a one-element list it evaluates that element through
        /// EvaluateArgumentStream; other lengths yield the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return EvaluateArgumentStream((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Gets the solutions of EvaluateRuleHead for exp and continues each one through flatmap
        /// with a GenericInternalFunction that captures exp, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headSolutions = null;
            headSolutions = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateRuleHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe, env, globals);
            return headSolutions.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp, env, globals }));
        }

        /// <summary>
        /// Binds exp to FunctionRef unconditionally; unlike the other binders here, it checks no
        /// shape and never returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
        }
    }
}
