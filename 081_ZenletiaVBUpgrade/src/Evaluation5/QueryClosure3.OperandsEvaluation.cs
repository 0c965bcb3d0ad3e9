/*
 * Rewrites s-expression forms for the migration by pattern matching: each matcher checks a form's
 * functor, binds its pieces into a Frame, and returns that frame as a Flowable, or
 * KStream.theEmptyStream when the match fails. For RubyObjectAmpersand forms, the argument list is
 * split into a prefix segment (ControlProps1), one property form, and a suffix segment
 * (ControlProps2). The form is then rebuilt with its position passed through Minus together with
 * TopShift or LeftShift. Work that must resume later is handed to this closure as a numbered
 * delayed call (97–101) wrapped in a GenericInternalFunction or GenericPromise. The steps share
 * state through environment variables such as TabpageElementResult, NewTabpageElements and
 * ObjExports, so the order of the define and set calls matters.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5 {
    public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches a form whose functor is IdAmpersand. A non-null result from
        /// wfeFunctorCheckExpression is treated as a Compound, and its cdr (the argument list) is
        /// passed to ValidateSingleClause with the same frame. Any other form gives theEmptyStream,
        /// the failure signal that callers compare against by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.IdAmpersand)) != null) {
                return ValidateSingleClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the argument list has exactly one element and that element is equalp
        /// to VbNamespaceName. Success returns the incoming frame unchanged, because nothing is
        /// bound. Working the condition through: nil gives failure, two or more arguments give
        /// failure, and one argument that is not VbNamespaceName gives failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateSingleClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.VbNamespaceName))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Works as a short-circuit "or" step. A non-false argument is returned as it is. For
        /// false, IsEqual is applied to ObjectTypeCompleteName and M4TabStripComponentName, and
        /// that result is flat-mapped through delayed call 101, which receives env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The condition must already be a concrete value; a symbolic argument cannot be
            // tested, so it raises UnknownErrorException instead of guessing.
            bool condition = !arg.symbolicP();
            if (!condition) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // Falseness is tested by reference, so only the shared Globals.FALSE instance counts
            // as false; any other object, including other atoms, takes the pass-through branch.
            condition = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!condition) {
                // The argument list is built with crossCons ending in Compound.nil, giving a
                // two-element list (ObjectTypeCompleteName's value, M4TabStripComponentName). The
                // null second argument to apply matches every other apply call in this class.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable comparison = env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.ObjectTypeCompleteName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.M4TabStripComponentName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                QueryClosure3 target = this;
                int callIndex = 101;
                object[] callArgs = new object[2];
                callArgs[0] = env;
                callArgs[1] = globals;
                // flatmap applies delayed call 101 to each value the comparison yields; the
                // callArgs array carries the environment and globals that the call needs, since it
                // runs outside this method.
                return comparison.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Takes the same constant-only guard as EvaluateConditional2. Globals.FALSE yields
        /// Globals.FALSE, and any other non-symbolic argument is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool condition = !arg.symbolicP();
            if (!condition) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            condition = !((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!condition) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Runs the program-level setup in order. TopShift and LeftShift are first defined as
        /// IntegerAtom0, and each definition stream is forced at once, so later lookups by
        /// ResolveBindings and EvaluateRecursive find a binding. EvaluateProgram's stream is forced
        /// next. Finally ObjExports is set to the result of applying MapSegment to closure 20 and
        /// Objects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TopShift, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SExpressionAtoms.IntegerAtom0)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.LeftShift, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SExpressionAtoms.IntegerAtom0)).forceAllSolutions();
            EvaluateProgram(env, globals).forceAllSolutions();
            // A new QueryClosure3 numbered 20 captures env and globals and is passed as the first
            // argument to MapSegment, with the Objects list as the second. The result of that
            // application becomes ObjExports, and the setVariable result is what this method
            // returns.
            return env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.MapSegment).apply(new QueryClosure3(20, env, globals).crossCons(env.lookupVariable(MigrationSymbols.Objects).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
        }
        /// <summary>
        /// Matches an argument list of exactly one element and binds it to TabElement in a fresh
        /// frame built from PairFrame.nil. The condition works out to "exp is not nil and exp.cdr
        /// is nil", so an empty list or a list of two or more elements gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TabElement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Delegates directly to EvaluateBody with the same environment and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateBody(env, globals);
        }
        /// <summary>
        /// Acts as a two-clause case on the current TabElement value. The first clause is
        /// EvaluateTailGuarded: if its match succeeds, the matched frame is adjoined and
        /// EvaluateSequence builds the result. The second clause binds the whole value to X and
        /// returns it unchanged. If neither clause produces a frame, OutOfTheLanguageException is
        /// raised with MatchCaseText.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the TabElement stream, so only that value is
            // matched here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.TabElement).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The match starts from the empty PairFrame.nil; failure is detected by reference
            // comparison with theEmptyStream, not by inspecting the stream's contents.
            bool failed = (object)(result = EvaluateTailGuarded(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!failed) {
                // Only the first frame of the match result is adjoined, so later alternative
                // matches in that stream are not explored.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return EvaluateSequence(env, globals);
            } else {
                // This fallback clause matches anything by binding X to the head; its result is
                // still checked against theEmptyStream before use.
                failed = (object)(result = AddFrameBinding(head, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                    // Returns the value bound to X, which is the unchanged TabElement head.
                    return env.lookupVariable(MigrationSymbols.X);
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SExpressionAtoms.MatchCaseText);
                }
            }
        }
        /// <summary>
        /// Extends the given frame with a binding of X to expr and returns the extended frame. It
        /// has no failure branch of its own.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        /// <summary>
        /// Builds the rewritten tab form from variables bound by the matched frame.
        /// NewTabpageElements is first defined as the result of applying Segment to an empty
        /// argument list, so the later setVariable has an existing binding. It is then replaced by
        /// MapSegment applied to closure 21 over TabpageElements. The method returns VbObjectMarker
        /// applied to TheTabType followed by the new elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.NewTabpageElements, env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The setVariable stream is forced so that NewTabpageElements holds the mapped list
            // before the lookup in the return expression reads it.
            env.setVariable(MigrationSymbols.NewTabpageElements, env.lookupVariable(MigrationSymbols.MapSegment).apply(new QueryClosure3(21, env, globals).crossCons(env.lookupVariable(MigrationSymbols.TabpageElements).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // crossAppend splices the NewTabpageElements list in place, so the argument list is
            // TheTabType followed by each element, not TheTabType followed by one nested list. For
            // example, elements (e1 e2) give the arguments (TheTabType e1 e2).
            return env.lookupVariable(MigrationSymbols.VbObjectMarker).apply(env.lookupVariable(MigrationSymbols.TheTabType).crossCons(env.lookupVariable(MigrationSymbols.NewTabpageElements).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Uses the same single-element rule as BindSingleArgument2, but binds the element to
        /// TabpageElement. For example, (e) gives a frame with TabpageElement = e, while () or (e
        /// f) gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TabpageElement, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes one tab page element through two rewrite passes that share the variable
        /// TabpageElementResult. The variable is first defined as the TabpageElement value.
        /// ResolveBindings then rewrites the Top property and stores the result back.
        /// EvaluateRecursive then rewrites the Left property of that stored result. Reversing these
        /// steps changes which value each pass reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TabpageElementResult, env.lookupVariable(MigrationSymbols.TabpageElement))).forceAllSolutions();
            // The stream is forced before the next step, because EvaluateRecursive reads
            // TabpageElementResult and must see ResolveBindings' output, not the original element.
            env.setVariable(MigrationSymbols.TabpageElementResult, ResolveBindings(env, globals)).forceAllSolutions();
            env.setVariable(MigrationSymbols.TabpageElementResult, EvaluateRecursive(env, globals)).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.TabpageElementResult);
        }
        /// <summary>
        /// Rewrites a RubyObjectAmpersand form whose arguments contain a VbPropKeyword form led by
        /// LeftPropertyName. When MatchFunctorTail succeeds, the form is rebuilt with the same
        /// prefix and suffix, and its middle argument is replaced by Minus applied to
        /// ControlTopPosition and LeftShift. Any other value is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.TabpageElementResult).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Failure is decided by reference comparison with theEmptyStream; on success only the
            // first frame of the match stream is used.
            if (!((object)(result = MatchFunctorTail(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // The arguments are ControlProps1 spliced, then one new VbPropKeyword form, then
                // ControlProps2 spliced. For example, args (p1 (VbPropKeyword LeftPropertyName 300
                // f) p2) give ControlProps1 = (p1), ControlTopPosition = 300, Flag = f and
                // ControlProps2 = (p2). The result is RubyObjectAmpersand(p1,
                // VbPropKeyword(LeftPropertyName, Minus(300, LeftShift), f), p2).
                return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.ControlProps1).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.LeftPropertyName).crossCons(env.lookupVariable(MigrationSymbols.Minus).apply(env.lookupVariable(MigrationSymbols.ControlTopPosition).crossCons(env.lookupVariable(MigrationSymbols.LeftShift).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.Flag).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.ControlProps2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // On no match, PairFrame.nil's head is adjoined and the current
                // TabpageElementResult value is returned unchanged, so a form without this
                // property passes through.
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return env.lookupVariable(MigrationSymbols.TabpageElementResult);
            }
        }
        /// <summary>
        /// Checks for the RubyObjectAmpersand functor and, if found, matches its argument list with
        /// ProcessArguments2; any other form yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.RubyObjectAmpersand)) != null) {
                return ProcessArguments2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts segment matching with the segment start and the current position both at the head
        /// of the argument list, so ControlProps1 begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessArguments2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries every split of the argument list into a prefix segment bound to ControlProps1 and
        /// a remainder whose first element must match EvaluateOperand. At the first split where
        /// EvaluateRest succeeds, that result is returned interleaved with a promise for delayed
        /// call 100. The promise holds the current position, the segment start and the frame from
        /// before ControlProps1 was bound. If no split matches, the final call on the exhausted
        /// list returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment runs from iseg up to exp; with both equal at the first pass, it holds
            // zero elements.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // ControlProps1 is bound once, before the loop; afterwards the loop only moves the
            // segment's end with setEnd.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlProps1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // For example, with args (a b P c), splits are tried with ControlProps1 = (), then
                // (a), then (a b). The attempt for P is the first to reach the continuation, if P
                // is a matching property form.
                bool failed = (object)(result = EvaluateRest(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    QueryClosure3 target = this;
                    int callIndex = 100;
                    object[] callArgs = new object[5];
                    callArgs[0] = exp;
                    callArgs[1] = iseg;
                    callArgs[2] = startFrame;
                    callArgs[3] = env;
                    callArgs[4] = globals;
                    // interleave combines this match's results with those produced when the
                    // promise is forced, so a stream consumer can take the first match without
                    // running delayed call 100.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
                }
                // Advancing the position by one moves the segment end with it, growing the prefix
                // by exactly one element per failed split.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // After the loop exp is nil, so EvaluateRest takes its nil branch and this returns
            // theEmptyStream.
            return EvaluateRest(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the remainder of the argument list. Its first element must match
        /// EvaluateOperand, and each resulting frame is passed to delayed call 99 together with the
        /// rest of the list (exp.cdr), env and globals. An empty remainder yields theEmptyStream,
        /// so a prefix that consumes every argument cannot match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = EvaluateOperand(exp.car, cframe, env, globals);
                QueryClosure3 target = this;
                int callIndex = 99;
                object[] callArgs = new object[3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                return first.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts suffix collection with the segment start equal to the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return CollectSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ControlProps2 to a segment running from exp to Compound.nil, that is, every
        /// remaining element. An empty exp gives an empty segment, not a failure. The iseg argument
        /// plays no part in the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlProps2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts only a VbPropKeyword form, then checks its arguments with BindThreeArguments.
        /// Any other element, such as a plain atom in the prefix, yields theEmptyStream, which
        /// moves ProcessSegments on to the next split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.VbPropKeyword)) != null) {
                return BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly three arguments, with the first one equalp to LeftPropertyName. The
        /// second argument is bound to ControlTopPosition and the third to Flag in the frame passed
        /// in. For example, (LeftPropertyName 120 f) binds ControlTopPosition = 120 and Flag = f.
        /// Both (LeftPropertyName 120) and (TopPropertyName 120 f) give theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The length check comes first, so the car and cdr walks below operate only on a list
            // known to have three elements.
            bool condition = !(exp.Length() == 3);
            if (!condition) {
                condition = exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.LeftPropertyName);
                if (!condition) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    // Each cdr step moves past the value just used, so the bindings take the
                    // second and third arguments in order.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlTopPosition, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flag, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The Top counterpart of EvaluateRecursive. MatchOperator looks for a RubyObjectAmpersand
        /// form with a matching property argument, and on success the form is rebuilt with
        /// TopPropertyName. The new middle argument is Minus applied to ControlTopPosition and
        /// TopShift. With no match, the TabpageElementResult value is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MigrationSymbols.TabpageElementResult).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // As in EvaluateRecursive, only the first frame of a successful match is adjoined into
            // the environment.
            if (!((object)(result = MatchOperator(head, frame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                // The form is rebuilt in the same shape as in EvaluateRecursive. For args (p1
                // (VbPropKeyword … 500 f) p2), the result is RubyObjectAmpersand(p1,
                // VbPropKeyword(TopPropertyName, Minus(500, TopShift), f), p2).
                return env.lookupVariable(MigrationSymbols.RubyObjectAmpersand).apply(env.lookupVariable(MigrationSymbols.ControlProps1).crossAppend(env.lookupVariable(MigrationSymbols.VbPropKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SExpressionAtoms.TopPropertyName).crossCons(env.lookupVariable(MigrationSymbols.Minus).apply(env.lookupVariable(MigrationSymbols.ControlTopPosition).crossCons(env.lookupVariable(MigrationSymbols.TopShift).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.Flag).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.ControlProps2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead());
                return env.lookupVariable(MigrationSymbols.TabpageElementResult);
            }
        }
        /// <summary>
        /// Checks for the RubyObjectAmpersand functor and passes the argument list to
        /// ProcessOperands; otherwise it yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.RubyObjectAmpersand)) != null) {
                return ProcessOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split search with an empty prefix, since the segment start and the current
        /// position are the same list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessAllSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Uses the same split search as ProcessSegments, but each remainder is tested with
        /// EvaluateOperands and delayed call 98 carries the state for the remaining splits.
        /// ControlProps1 is bound once to a segment whose end moves one element per failed split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessAllSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ControlProps1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Any result other than theEmptyStream counts as a match at this split, and the
                // search stops here, leaving the later splits to the promise.
                bool failed = (object)(result = EvaluateOperands(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!failed) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                    QueryClosure3 target = this;
                    int callIndex = 98;
                    object[] callArgs = new object[5];
                    callArgs[0] = exp;
                    callArgs[1] = iseg;
                    callArgs[2] = startFrame;
                    callArgs[3] = env;
                    callArgs[4] = globals;
                    // The promise holds the original frame (startFrame), not cframe, so the
                    // delayed call starts from the frame without the ControlProps1 binding.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
                }
                // Growing the prefix by one element moves the next attempt to the following
                // argument.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Reached only when the list is exhausted, where EvaluateOperands returns
            // theEmptyStream.
            return EvaluateOperands(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the first remaining element with EvaluateTailAfterFirst and flat-maps each
        /// resulting frame through delayed call 97, passing the rest of the list, env and globals.
        /// An empty list yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = EvaluateTailAfterFirst(exp.car, cframe, env, globals);
                QueryClosure3 target = this;
                int callIndex = 97;
                object[] callArgs = new object[3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                return first.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callIndex, callArgs));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Begins a segment match with the segment start and the current position both at exp,
        /// handing both to BindSegmentArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentArgs(exp, exp, cframe, env, globals);
        }
    }
}
