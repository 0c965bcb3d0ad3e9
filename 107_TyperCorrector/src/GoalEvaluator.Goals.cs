/*
 * Matches type expressions and runs goal steps for a type-correcting evaluator built on the Kablok
 * runtime. Each matcher takes an s-expression and a frame, and returns either that frame (a match)
 * or KStream.theEmptyStream (no match). Small wrappers turn that result into Globals.TRUE or
 * Globals.FALSE by testing the head of the Type variable. Goal methods read and write environment
 * variables such as Type, Nt, ArraySize and PrevMsgs, call functions looked up in the environment,
 * and force each stream with forceAllSolutions so its update lands before the next step. A warning
 * goes onto PrevMsgs only when the Asp call returns FALSE and ProcessingSkeleton is FALSE, plus a
 * condition specific to each goal.
 */
using System;
using Sys=System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using TyperCorrector;
namespace TyperCorrector{
    public partial class GoalEvaluator: ClosureAtom {
        /// <summary>
        /// Matches an expression whose functor is AmpByte and that has no arguments. On a match it
        /// returns cframe unchanged; otherwise it returns the shared empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ProcessArgs(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            // The helper's result replaces exp, so the cast and cdr below work on what the helper
            // returned and not on the original argument.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpByte))!= null){
                 return  MatchEmptyTail(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,
                      cframe,
                      env,
                      globals);
            }
            // A null from the helper means the functor did not match, which is reported as no
            // solutions.
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only on an empty argument list, so (AmpByte) matches and (AmpByte x) does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchEmptyTail(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if (exp == Compound.nil) {
                 return  cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Tests the head of the Type variable with CheckIsType, starting from an empty frame, and
        /// returns TRUE on a match and FALSE on none. Any bindings the match produced are dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckHeadIsType(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  decl = env.lookupVariable(SymbolCatalog.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  aH;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = PairFrame.nil;
            // Success is judged by reference inequality with KStream.theEmptyStream, so a matcher
            // that signals failure must return that exact object.
            if (!((aH = CheckIsType(decl, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
                 return  Globals.TRUE;
            }
            else {
                 aH = PairFrame.nil;
                 return  Globals.FALSE;
            }
        }
#region expressionHandlerCodeRegion;
        /// <summary>
        /// Delegates the test to AMHelper.isType against SymbolCatalog.ParentType. A true result
        /// passes the frame through without new bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckIsType(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.ParentType, expr, env, globals))
                return KStream.theEmptyStream;
            return cframe;
        }
#endregion;
        /// <summary>
        /// Main goal step. It may log a message that includes the current Type and Nt, then
        /// resolves array types when IsLastTypeArray is set, marks IsATypeChanged, and returns
        /// Segment applied to the possibly rewritten Nt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ExecuteMainGoal(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            // Asp is called with no arguments and its result is negated: a non-FALSE head gives
            // FALSE, anything else gives TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  notAsp =
                env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  reportNeeded;
            // A report is needed only when Asp is false, IsBody is set and ProcessingSkeleton is
            // not set. Every other combination leaves reportNeeded FALSE.
            if (notAsp.getHead() != Globals.FALSE && env.lookupVariable(SymbolCatalog.IsBody).getHead() != Globals.FALSE) {
                 reportNeeded = env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            }
            else {
                 reportNeeded = Globals.FALSE;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  warning = Globals.TRUE;
            if (reportNeeded.getHead() != Globals.FALSE) {
                 // Builds LogEwi(SubRet, SymbName, GetStrPlain(Type), GetStrPlain(Nt)) and
                 // prepends it through ConsSegment to the current PrevMsgs before storing it back.
                 // Because this runs before ResolveVariableGoal, the message shows Nt as it was
                 // before any array rewrite.
                 warning = env.setVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.SubRet).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(env.lookupVariable(SymbolCatalog.Type).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(env.lookupVariable(SymbolCatalog.Nt).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(Compound.nil)), null, globals));
            }
            // Forces the stream so the PrevMsgs update actually happens. When no report was
            // needed, warning is just TRUE and forcing it does nothing.
            warning.forceAllSolutions();
            // ResolveVariableGoal runs only when IsLastTypeArray is not FALSE; otherwise TRUE
            // stands in as an already-finished step.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  arrayResolution =
                env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE ? Globals.TRUE : ResolveVariableGoal(env, globals);
            arrayResolution.forceAllSolutions();
            // Setting IsATypeChanged happens on every path, whether or not a report or an array
            // rewrite took place.
            env.setVariable(SymbolCatalog.IsATypeChanged, Globals.TRUE).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Nt).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Recomputes Nt for an array-typed symbol. ArraySize comes from DetermineArraySizes(T),
        /// then an inconsistent-dimensions marker, the declared Type, or a new AmpArray form is
        /// chosen, and a scalar-to-array message may be logged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ResolveVariableGoal(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            // defineVariable creates the ArraySize binding that the AmpArray branch below reads.
            // Forcing it first makes the value available before the branch runs.
            env.defineVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  newType;
            // Inconsistent dimensions take priority: Nt becomes AmpArrayInconsistentDimensions(Nt)
            // and no array-shape test is made.
            if (env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent).getHead() != Globals.FALSE) {
                 newType = env.lookupVariable(SymbolCatalog.AmpArrayInconsistentDimensions).apply(env.lookupVariable(SymbolCatalog.Nt).crossCons(Compound.nil), null, globals);
            }
            else {
                 // needsArray is the negation of TestHeadMatchesType. It is FALSE when Type
                 // already has the accepted single-argument AmpArray shape.
                 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  needsArray =
                     TestHeadMatchesType(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                 if (needsArray.getHead() == Globals.FALSE) {
                      // The guard tests the constant Globals.TRUE instead of a variable. When its
                      // head is not FALSE, the declared Type is reused as the new Nt.
                      newType = Globals.TRUE.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.Type);
                 }
                 else {
                      // Builds AmpArray with Nt first, followed by the elements of ArraySize
                      // appended as further arguments. For example, Nt = x and ArraySize = (3 4)
                      // give AmpArray(x, 3, 4).
                      newType = env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.Nt).crossCons(env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(Compound.nil)), null, globals);
                 }
            }
            // Nt is overwritten only after newType is fully computed, since every branch above
            // reads the old Nt.
            env.setVariable(SymbolCatalog.Nt, newType).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  notAsp =
                env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  reportNeeded;
            // Unlike ExecuteMainGoal, this check ignores IsBody and does not look at which branch
            // produced newType.
            if (notAsp.getHead() != Globals.FALSE) {
                 reportNeeded = env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            }
            else {
                 reportNeeded = Globals.FALSE;
            }
            if (reportNeeded.getHead() == Globals.FALSE) {
                 return  Globals.TRUE;
            }
            // Logs ScalarToArray with SymbName, prepended to PrevMsgs through ConsSegment. The
            // setVariable stream is returned unforced, so the caller must force it for the update
            // to take effect.
            return env.setVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.ScalarToArray).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(Compound.nil)), null, globals));
        }
        /// <summary>
        /// Returns TRUE when the Type head passes MatchTypeExpression from an empty frame, and
        /// FALSE otherwise. The frame produced by the match is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  TestHeadMatchesType(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  decl = env.lookupVariable(SymbolCatalog.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  aH;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = PairFrame.nil;
            if (!((aH = MatchTypeExpression(decl, cframe, env, globals)) == KStream.theEmptyStream)) {
                 return  Globals.TRUE;
            }
            else {
                 aH = PairFrame.nil;
                 return  Globals.FALSE;
            }
        }
#region expressionHandlerCodeRegion;
        /// <summary>
        /// Accepts only an AmpArray functor and passes the tail after the functor to
        /// ValidateSingleArg. Any other functor fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchTypeExpression(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray))!= null){
                 return  ValidateSingleArg(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,
                      cframe,
                      env,
                      globals);
            }
            return KStream.theEmptyStream;
        }
#endregion;
        /// <summary>
        /// Negated single-argument test. It fails on an empty tail or one with two or more
        /// elements. With exactly one element it succeeds only if InterleaveWithPromise finds
        /// nothing for that element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ValidateSingleArg(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            // The empty if-branch falls through to the final empty-stream return, so both bad
            // argument counts fail.
            if (exp == Compound.nil || !(exp.cdr == Compound.nil)) {
            }
            else {
                // Success of the inner match becomes failure here and the reverse. No bindings
                // from the inner match ever reach the returned frame, which is the incoming
                // cframe.
                if (InterleaveWithPromise(exp.car, cframe, env, globals) != KStream.theEmptyStream) {
                     return  KStream.theEmptyStream;
                }
                else {
                     return  cframe;
                }
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Tries MatchPairTerm on exp and interleaves its result with a GenericPromise that holds
        /// this instance, id 4 and the original arguments. The promise lets a further alternative
        /// be produced only when the stream is pulled.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  InterleaveWithPromise(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            // The frame is saved before matching so the promise resumes from the same starting
            // state as the first alternative.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matched = null;
            matched = MatchPairTerm(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  stream = matched;
            GoalEvaluator  self  =  this;
            int  id  = 4;
            object[] args  =  new object[]  {exp, startFrame, env, globals};
            // The caller compares this result with KStream.theEmptyStream by reference, so whether
            // it counts as empty depends on what interleave returns.
            return stream.interleave( new  Zenletia.Kablok.Runtime.utils.GenericPromise(self, id, args));
            
        }
        /// <summary>
        /// Plain forwarder to MatchSequenceTerm with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DispatchSequenceTerm(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
             return      MatchSequenceTerm(            exp,            cframe,            env,            globals);
        }
        /// <summary>
        /// Matches an AmpObject functor with no arguments, returning cframe on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSequenceTerm(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject))!= null){
                 return  CheckSequenceTail(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,
                      cframe,
                      env,
                      globals);
            }
            return KStream.theEmptyStream;
        }
#region expressionHandlerCodeRegion;
        /// <summary>
        /// Succeeds only on an empty tail, passing the frame through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  CheckSequenceTail(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if (exp == Compound.nil) {
                 return  cframe;
            }
            return KStream.theEmptyStream;
        }
#endregion;
        /// <summary>
        /// Matches an AmpVariant functor with no arguments. DefineCollectionGoal builds the same
        /// zero-argument AmpVariant call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchPairTerm(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant))!= null){
                 return  AcceptEmptyList(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,
                      cframe,
                      env,
                      globals);
            }
            return KStream.theEmptyStream;
        }
#region expressionHandlerCodeRegion;
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  AcceptEmptyList(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if (exp == Compound.nil) {
                 return  cframe;
            }
            return KStream.theEmptyStream;
        }
#endregion;
        /// <summary>
        /// Adds a binding of Nt to expr and returns the extended frame as a one-solution result.
        /// Other bindings in the frame are kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  AddBindingFrame(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Nt, expr));
            return cframe;
        }
        /// <summary>
        /// Same AmpObject-with-no-arguments test as MatchSequenceTerm, ending in ValidateNilTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchSymbolTerm(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject))!= null){
                 return  ValidateNilTerm(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,
                      cframe,
                      env,
                      globals);
            }
            return KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  ValidateNilTerm(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if (exp == Compound.nil) {
                 return  cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines R as Segment(AmpArray(AmpVariant())) and returns R. Before that it may log
        /// ScalarToArray when Asp and ProcessingSkeleton are both FALSE and the Type head is not an
        /// AmpArray form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  DefineCollectionGoal(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            // The inner calls are applied in nesting order: AmpVariant with no arguments, then
            // AmpArray on that value, then Segment on the AmpArray result.
            env.defineVariable(SymbolCatalog.R, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  notAsp =
                env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  reportNeeded;
            if (notAsp.getHead() != Globals.FALSE) {
                 Zenletia.Kablok.Runtime.evaluator.streams.Flowable  notSkeleton =
                     env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                 if (notSkeleton.getHead() != Globals.FALSE) {
                      // reportNeeded is the negation of TestHeadIsCollection, so an AmpArray-typed
                      // Type suppresses the message.
                      reportNeeded = TestHeadIsCollection(env, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
                 }
                 else {
                      reportNeeded = Globals.FALSE;
                 }
            }
            else {
                 reportNeeded = Globals.FALSE;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  warning = Globals.TRUE;
            if (reportNeeded.getHead() != Globals.FALSE) {
                 // Same message shape as the tail of ResolveVariableGoal: LogEwi(ScalarToArray,
                 // SymbName) prepended to PrevMsgs through ConsSegment.
                 warning = env.setVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.ScalarToArray).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(Compound.nil)), null, globals));
            }
            warning.forceAllSolutions();
            // R is read back from the environment after the forced updates, so the caller receives
            // the bound value.
            return env.lookupVariable(SymbolCatalog.R);
        }
        /// <summary>
        /// Returns TRUE when the Type head matches MatchCollectionTerm from an empty frame, and
        /// FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  TestHeadIsCollection(
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  decl = env.lookupVariable(SymbolCatalog.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  aH;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe = PairFrame.nil;
            if (!((aH = MatchCollectionTerm(decl, cframe, env, globals)) == KStream.theEmptyStream)) {
                 return  Globals.TRUE;
            }
            else {
                 aH = PairFrame.nil;
                 return  Globals.FALSE;
            }
        }
#region expressionHandlerCodeRegion;
        /// <summary>
        /// Requires the AmpArray functor, then walks every argument after it through
        /// MatchCollectionTail. Any other functor fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchCollectionTerm(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray))!= null){
                 return  MatchCollectionTail(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,
                      cframe,
                      env,
                      globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Starts the list walk with the same list as both the cursor and the segment start iseg,
        /// which a deferred continuation receives later.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  MatchCollectionTail(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
             return      IterateGoalList(            exp,            exp,            cframe,            env,            globals);
        }
        /// <summary>
        /// Walks the list one element at a time, threading the frame through PassThroughFrame. A
        /// single-solution result advances in place, while a multi-solution result is handed to
        /// flatmap with a GenericInternalFunction (id 3) holding the rest of the list and iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  IterateGoalList(
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable  matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = cframe;
            // Each pass consumes exp.car. For (a b), the first pass checks a and moves exp to (b),
            // and the second checks b and leaves exp at nil.
            while (!(exp == Compound.nil)) {
                if ((matched = PassThroughFrame(exp.car, frame, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // Only a singleton result can be unwrapped into the next frame. A stream with
                    // several frames has to branch, so the loop stops and continues per solution
                    // through flatmap.
                    if (matched.isSingletonStream()) {
                        frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matched.getHead());
                    }
                    else {
                        // exp has already been advanced past the matched element, so the
                        // continuation resumes from the next element and not the current one.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable pending = matched;
                        GoalEvaluator  self  =  this;
                        int  id  = 3;
                        object[] args  =  new object[]  {exp, iseg, env, globals};
                        return pending.flatmap( new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction(self, id, args));
                    }
                }
                else {
                     // When an element fails, the unconsumed list from that element onward and the
                     // starting cframe go to MatchSegmentRest.
                     return  MatchSegmentRest(                    exp,                    cframe,                    env,                    globals);
                }
            }
            // After the loop exp is nil, so MatchSegmentRest receives an empty list along with the
            // starting cframe.
            return  MatchSegmentRest(            exp,            cframe,            env,            globals);
        }
        /// <summary>
        /// Accepts any element and returns the frame unchanged, so elements add no bindings during
        /// the walk in IterateGoalList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable  PassThroughFrame(
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp,
            Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe,
            Zenletia.Kablok.Runtime.evaluator.environments.Environment  env,
            Zenletia.Kablok.Runtime.evaluator.Globals  globals
        ) {
             return      cframe;
        }
#endregion;
    }
}
