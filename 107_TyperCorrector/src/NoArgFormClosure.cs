/*
 * Picks the result for a no-argument form by matching the head of the environment's Type value
 * against an ordered chain of pattern matchers and running the branch of the first one that
 * succeeds. Each matcher gets that value, an empty starting frame, the environment and the
 * globals. It returns either the shared empty stream or a stream whose head is a frame of
 * bindings. The winning frame is adjoined to the environment before its branch runs, so names the
 * branches look up, such as SymbName, V, N, Rest, Size and Name, resolve through that match. Most
 * branches apply one looked-up function to an empty argument list, while a few build argument
 * lists with crossCons and nest calls; when nothing matches, the AmpVariant result is returned.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace TyperCorrector {
    public partial class NoArgFormClosure : ClosureAtom {
        /// <summary>
        /// Returns as soon as one branch fires, so earlier matchers take precedence: a type that
        /// fits several patterns is handled by whichever test comes first, and moving a test can
        /// change the answer for such types. Both the match test and every truth test compare
        /// references against the singletons KStream.theEmptyStream and Globals.FALSE, so only that
        /// exact FALSE object counts as false and any other value counts as true.
        /// </summary>
        public Flowable EvaluateCond(Environment env, Globals globals) {
            // Only the head of the Type value is matched. Branches that pass Type onward look it
            // up again and use the whole value, not this head.
            Sexp type = env.lookupVariable(SymbolCatalog.Type).getHead();
            // Every matcher starts from this nil frame, so no bindings carry over between
            // attempts. A failed attempt leaves env as it was, because env is reassigned only
            // after a success.
            Frame emptyFrame = PairFrame.nil;
            // noArgs is the empty argument list for the zero-argument calls, and end is the same
            // nil used as the tail that terminates each list built with crossCons.
            Compound noArgs = (Compound) Compound.nil;
            Flowable end = (Flowable) Compound.nil;
            Flowable match;

            // A match is recognised by reference inequality with the empty stream. Only the head
            // of the returned stream is used, so any further frames it may carry are ignored.
            if ((object) (match = m4822(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                // The bindings must be adjoined before the branch body runs, because the pattern
                // variables used by the branch resolve only through the extended env.
                env = env.adjoin((Frame) (object) match.getHead());
                return m4826(env, globals);
            }
            if ((object) (match = z14831(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // Builds the two-element list (SymbName, the_sexecuting of Dynamic on the full
                // Type) and applies GetAstType to it.
                return env.lookupVariable(SymbolCatalog.GetAstType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(MUtils.the_sexecuting(SymbolCatalog.Dynamic, env.lookupVariable(SymbolCatalog.Type)).crossCons(end)), (Flowable) null, globals);
            }
            if ((object) (match = z14849(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return m4850(env, globals);
            }
            if ((object) (match = m4868(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // Unlike the GetAstType branch above, this one passes the whole Type value itself
                // as the second argument to GetTypeCollection, not a the_sexecuting result.
                return env.lookupVariable(SymbolCatalog.GetTypeCollection).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(end)), (Flowable) null, globals);
            }
            if ((object) (match = z14875(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return m4876(env, globals);
            }
            if ((object) (match = z14885(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return z14889(env, globals);
            }
            if ((object) (match = m4898(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // pruneCheck chooses between a concrete type lookup and the AmpVariant fallback.
                // It stays FALSE unless three things hold: the depth-limit switch is not FALSE, V
                // equals the_sexecuting of Val on V, and V equals KeywordBang applied to the
                // result of KeywordVariant. Only then does GreaterThan compare the_sexecuting of
                // RefCount on V with TyperReferenceAnalysisDepthLimit, and its result becomes the
                // check.
                Flowable pruneCheck;
                // The && short-circuits, so neither IsEqual call nor GreaterThan is evaluated
                // while TurnOnPruneDepthLimit holds FALSE. The inner ternary likewise skips
                // GreaterThan when the second IsEqual gives FALSE.
                if ((object) env.lookupVariable(SymbolCatalog.TurnOnPruneDepthLimit).getHead() != (object) Globals.FALSE
                    && (object) env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.V).crossCons(MUtils.the_sexecuting(SymbolCatalog.Val, env.lookupVariable(SymbolCatalog.V)).crossCons(end)), (Flowable) null, globals).getHead() != (object) Globals.FALSE)
                    pruneCheck = (object) env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.KeywordBang).apply(env.lookupVariable(SymbolCatalog.KeywordVariant).apply(noArgs, (Flowable) null, globals).crossCons(end), (Flowable) null, globals).crossCons(end)), (Flowable) null, globals).getHead() == (object) Globals.FALSE
                        ? Globals.FALSE
                        : env.lookupVariable(SymbolCatalog.GreaterThan).apply(MUtils.the_sexecuting(SymbolCatalog.RefCount, env.lookupVariable(SymbolCatalog.V)).crossCons(env.lookupVariable(SymbolCatalog.TyperReferenceAnalysisDepthLimit).crossCons(end)), (Flowable) null, globals);
                else
                    pruneCheck = Globals.FALSE;
                // A FALSE check sends SymbName and the_sexecuting of Val on V to GetAstType, and
                // any other value returns the AmpVariant result. Example: if the RefCount value is
                // 5, the limit is 3 and both equality tests pass, then GreaterThan decides.
                // Whenever its result is not the FALSE object, the branch yields AmpVariant
                // instead of the looked-up type.
                return (object) pruneCheck.getHead() == (object) Globals.FALSE
                    ? env.lookupVariable(SymbolCatalog.GetAstType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(MUtils.the_sexecuting(SymbolCatalog.Val, env.lookupVariable(SymbolCatalog.V)).crossCons(end)), (Flowable) null, globals)
                    : env.lookupVariable(SymbolCatalog.AmpVariant).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = m4918(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // KeywordType is applied to Name first, and its result becomes the second argument
                // to GetAstType, after SymbName.
                return env.lookupVariable(SymbolCatalog.GetAstType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.KeywordType).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(end), (Flowable) null, globals).crossCons(end)), (Flowable) null, globals);
            }
            if ((object) (match = m4922(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // Size is joined with crossAppend rather than crossCons. It is therefore appended
                // to the empty tail instead of being wrapped as one element, and AmpString gets
                // what Size holds as its argument list.
                return env.lookupVariable(SymbolCatalog.AmpString).apply(env.lookupVariable(SymbolCatalog.Size).crossAppend(end), (Flowable) null, globals);
            }
            if ((object) (match = m4924(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpChar).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = m4926(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpDouble).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = m4936(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // The AmpType argument list puts ComAtomTable.ControlArrayName first. The second
                // argument is CompleteNameToTypeDot applied to StringWord of Rest, and Rest is
                // appended as an argument list rather than consed as a single element.
                return env.lookupVariable(SymbolCatalog.AmpType).apply(((Sexp) ComAtomTable.ControlArrayName).crossCons(env.lookupVariable(SymbolCatalog.CompleteNameToTypeDot).apply(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.Rest).crossAppend(end), (Flowable) null, globals).crossCons(end), (Flowable) null, globals).crossCons(end)), (Flowable) null, globals);
            }
            if ((object) (match = z14947(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return m4948(env, globals);
            }
            if ((object) (match = m4952(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // Asp is called with no arguments to decide whether N first goes through
                // FixClassName before CompleteNameToTypeDot. In both arms the resulting expression
                // goes to Eval along with ParentEnv, so evaluation takes place in the environment
                // bound to ParentEnv, not in env.
                return (object) env.lookupVariable(SymbolCatalog.Asp).apply(noArgs, (Flowable) null, globals).getHead() == (object) Globals.FALSE
                    ? env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.CompleteNameToTypeDot).apply(env.lookupVariable(SymbolCatalog.N).crossCons(end), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(end)), (Flowable) null, globals)
                    : env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.CompleteNameToTypeDot).apply(env.lookupVariable(SymbolCatalog.FixClassName).apply(env.lookupVariable(SymbolCatalog.N).crossCons(end), (Flowable) null, globals).crossCons(end), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(end)), (Flowable) null, globals);
            }
            if ((object) (match = m4954(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // Same evaluation as the FALSE arm of the Asp branch, without the Asp check.
                return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.CompleteNameToTypeDot).apply(env.lookupVariable(SymbolCatalog.N).crossCons(end), (Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(end)), (Flowable) null, globals);
            }
            if ((object) (match = m4956(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpBoolean).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = m4958(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpIsBoolean).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = m4960(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpVariant).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = m4962(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpCreateObjectType).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = m4964(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpAmbiguousScalar).apply(noArgs, (Flowable) null, globals);
            }
            // The EvaluateForm matchers are tried in descending order, from 20 down to 01. Several
            // distinct patterns lead to the same call: 19 and 18 both give AmpObject, 10, 08 and
            // 07 give AmpInteger, 17 and 03 give AmpLong, and 15 gives AmpDouble like m4926.
            if ((object) (match = EvaluateForm20(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpVariant).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm19(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpObject).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm18(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpObject).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm17(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpLong).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm16(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpIsLong).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm15(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpDouble).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm14(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpDate).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm13(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpIsDate).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm12(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpCurrency).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm11(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpIsCurrency).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm10(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpInteger).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm09(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpIsInteger).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm08(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpInteger).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm07(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpInteger).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm06(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpDecimal).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm05(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpSingle).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm04(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpByte).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm03(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpLong).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm02(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                // EvaluateForm02 is the only branch that yields AmpVoid.
                return env.lookupVariable(SymbolCatalog.AmpVoid).apply(noArgs, (Flowable) null, globals);
            }
            if ((object) (match = EvaluateForm01(type, emptyFrame, env, globals)) != (object) KStream.theEmptyStream) {
                env = env.adjoin((Frame) (object) match.getHead());
                return env.lookupVariable(SymbolCatalog.AmpVariant).apply(noArgs, (Flowable) null, globals);
            }

            // Fallback when every matcher returned the empty stream. env is extended with the head
            // of PairFrame.nil, and the AmpVariant result is returned, which is the same call that
            // m4960, EvaluateForm20 and EvaluateForm01 make.
            match = PairFrame.nil;
            env = env.adjoin((Frame) (object) match.getHead());
            return env.lookupVariable(SymbolCatalog.AmpVariant).apply(noArgs, (Flowable) null, globals);
        }
    }
}
