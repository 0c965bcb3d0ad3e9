/*
 * Rewrites expressions for the Kablok runtime by structural pattern matching, and closureid picks
 * one of two entry behaviours in apply. Id 1 takes no arguments, defines IfConditionMigration from
 * BoolExp, and then rewrites the value of Self according to which AmpIif shape it has. Id 0 takes
 * exactly one argument, binds it as Expr, computes TargetType, and then rewrites Expr according to
 * a Bag built from TargetType, the adjusted type of Expr and Expr. Each matcher answers with an
 * extended Frame on success or KStream.theEmptyStream on failure, and matchers are chained with
 * flatmap and interleave. The call method runs those continuations by integer label, so every
 * label number and its state layout must match the place that created it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Rules
{
    /// <summary>
    /// A ClosureAtom whose behaviour is fixed by closureid. Every matcher below takes the candidate
    /// expression, the frame built so far, the environment and globals. On success it returns that
    /// frame, possibly with new bindings added; on failure it returns the shared
    /// KStream.theEmptyStream instance. Callers therefore test for failure with a reference
    /// comparison against that instance, never by inspecting contents. Guards return the
    /// Globals.TRUE or Globals.FALSE atoms, which the resolve helpers and call labels turn back
    /// into frames or the empty stream.
    /// </summary>
    [System.Serializable()]
    public class MatchRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry body for closure id 1. It applies the function bound to
        /// ProcessIfConditionMigrationForSpecialScenarios to a one-element list holding the value
        /// of BoolExp, and defines IfConditionMigration with the outcome. forceAllSolutions makes
        /// that definition run now, before MatchRuleSequence starts. This order is required because
        /// every branch of MatchRuleSequence reads IfConditionMigration from env, either returning
        /// it directly or passing it to Not or Question.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeRuleEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.IfConditionMigration, env.lookupVariable(CommonSymbols.ProcessIfConditionMigrationForSpecialScenarios).apply(env.lookupVariable(CommonSymbols.BoolExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            return MatchRuleSequence(env, globals);
        }
        /// <summary>
        /// Chooses one rewrite for the value of Self. It tries five patterns in a fixed order and
        /// uses only the first solution of the first pattern that matches; later solutions in that
        /// stream are never looked at. Because the two literal-arm checks come first, (AmpIif c
        /// TRUE FALSE) is answered with IfConditionMigration even if a comparison pattern could
        /// also fit it. Each branch adjoins its winning frame to env, so bindings made by the
        /// pattern are visible to the code that builds the replacement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of Self's value as the subject. Every matcher below
            // starts from the empty PairFrame, so no binding leaks from one attempt into the next.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(CommonSymbols.Self).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Pattern 1: an AmpIif call whose second argument is the TRUE atom and whose third is
            // the FALSE atom, with the condition left unchecked. The whole expression is then
            // replaced by IfConditionMigration, which InitializeRuleEnvironment defined.
            if (!((object)(matched = MatchBooleanExpression(head, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Only the first frame of the match stream is adjoined. For this pattern that
                // frame is the empty starting frame, because the literal checks bind nothing.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return env.lookupVariable(CommonSymbols.IfConditionMigration);
            } else if (!((object)(matched = MatchRuleTailExpression(head, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Reached for pattern 2, (AmpIif c FALSE TRUE), where the literal arms are
                // swapped. The result is the function bound to Not applied to a one-element list
                // holding IfConditionMigration.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return env.lookupVariable(CommonSymbols.Not).apply(env.lookupVariable(CommonSymbols.IfConditionMigration).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if (!((object)(matched = MatchRuleFromFirst(head, cframe, env, globals).flatmap(new GenericInternalFunction(this, 25, (object)env, (object)globals))) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Reached for pattern 3. Either (AmpIif (op a b) a b) with op AmpGreater or
                // AmpGreaterEqual, or (AmpIif (op a b) b a) with op AmpLess or AmpLessEqual,
                // matched, and label 25 then confirmed that both a and b have a VbNumericType
                // type. The first surviving frame holds Op, P1 and P2, and DefineSequenceVariable
                // builds the replacement.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return DefineSequenceVariable(env, globals);
            } else if (!((object)(matched = MatchSegmentExpression(head, cframe, env, globals).flatmap(new GenericInternalFunction(this, 36, (object)env, (object)globals))) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Reached for pattern 4, the mirror shapes of pattern 3. Either (AmpIif (op a b) a
                // b) with op AmpLess or AmpLessEqual, or (AmpIif (op a b) b a) with op AmpGreater
                // or AmpGreaterEqual, matched, and label 36 confirmed that both operands are
                // VbNumericType. BindDefinedPattern builds the replacement. For example, (AmpIif
                // (AmpLess x y) x y) with numeric x and y ends here, while (AmpIif (AmpGreater x
                // y) x y) ends in pattern 3.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return BindDefinedPattern(env, globals);
            } else {
                // Fallback when no pattern fits. An empty frame is adjoined, just as the other
                // branches adjoin their match, and the expression becomes a call to Question.
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                // The argument list is built right to left by crossCons onto Compound.nil. It
                // becomes the three-element list (IfConditionMigration, ConvertIifExpression
                // applied to TrueExp, ConvertIifExpression applied to FalseExp). Each
                // ConvertIifExpression call itself receives a one-element list.
                return env.lookupVariable(CommonSymbols.Question).apply(env.lookupVariable(CommonSymbols.IfConditionMigration).crossCons(env.lookupVariable(CommonSymbols.ConvertIifExpression).apply(env.lookupVariable(CommonSymbols.TrueExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.ConvertIifExpression).apply(env.lookupVariable(CommonSymbols.FalseExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Builds the replacement for pattern 4. Result is first defined as Funcall applied to
        /// three values: the IdSymbol value for the list holding DefinedPatternName, ForceType
        /// applied to (AmpDouble(), TrueExp), and ForceType applied to (AmpDouble(), FalseExp).
        /// When CoertionType is not null, Result is then reset to ForceType of CoertionType over
        /// AmpRescueExpression(Result, AmpDouble()). The value returned is whatever Result holds
        /// after those two steps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound patternArgs;
            // AtomConstants.DefinedPatternArgs is a static cache. The first call finds it null,
            // builds the one-element list from DefinedPatternName and stores it. Every later call
            // passes that same Compound instance to IdSymbol.
            if ((object)AtomConstants.DefinedPatternArgs != null) {
                patternArgs = AtomConstants.DefinedPatternArgs;
            } else {
                patternArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.DefinedPatternName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                AtomConstants.DefinedPatternArgs = patternArgs;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(patternArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.TrueExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.FalseExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // hasCoertion inverts the IsNull test on CoertionType. It is FALSE when IsNull
            // answered anything other than the FALSE atom, and TRUE when IsNull answered FALSE,
            // meaning a coercion type is present. For example, a null CoertionType gives FALSE
            // here, the conditional below yields the TRUE atom without touching Result, and the
            // Funcall value is returned unchanged.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasCoertion;
            if ((object)env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.CoertionType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                hasCoertion = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                hasCoertion = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((object)hasCoertion.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.setVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.CoertionType).crossCons(env.lookupVariable(CommonSymbols.AmpRescueExpression).apply(env.lookupVariable(CommonSymbols.Result).crossCons(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Result is read back from env rather than kept in a local, so the coercion step is
            // reflected in the returned value whenever it ran.
            return env.lookupVariable(CommonSymbols.Result);
        }
        /// <summary>
        /// Guard used by label 36 for pattern 4. TestSexecutingPattern checks P1's type, and only
        /// if it passes does TestTypeOperand check P2's; the conditional short-circuits. A failure
        /// yields the FALSE atom, which label 36 turns into the empty stream so the frame is
        /// dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((object)TestSexecutingPattern(env, globals).getHead()) == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: TestTypeOperand(env, globals);
        }
        /// <summary>
        /// Entry for pattern 4 of MatchRuleSequence. It delegates to InterleaveSegmentMatches,
        /// whose stream carries one frame for each shape that matched the subject.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveSegmentMatches(exp, cframe, env, globals);
        }
        /// <summary>
        /// Looks up P1, which is bound by the pattern frame that label 36 adjoined. It passes P1 to
        /// the GetType function obtained from MUtils.the_sexecuting over SymbolTable and takes the
        /// head of the answer. It returns the TRUE atom when MatchTypeExpression accepts that type
        /// as VbNumericType, and FALSE otherwise. The local matched and cframe only carry the
        /// outcome; no binding from this check reaches the caller.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSexecutingPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(matched = MatchTypeExpression(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Type test used by TestSexecutingPattern. It returns the given frame unchanged when
        /// AMHelper.isType accepts expr as a VbNumericType, and the empty stream otherwise. It
        /// never adds a binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Same test as TestSexecutingPattern, applied to P2 through MatchTypeOperand. Together
        /// they let label 36 pass only when both comparison operands have numeric types.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestTypeOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.P2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(matched = MatchTypeOperand(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Numeric type test used by TestTypeOperand, with the same logic as MatchTypeExpression.
        /// It returns the frame unchanged or the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Combines the two shapes of pattern 4. MatchFunctorCdrHead handles an AmpLess or
        /// AmpLessEqual comparison with arms (a b). GenericPromise label 34 runs
        /// MatchExpressionRoot, which handles an AmpGreater or AmpGreaterEqual comparison with arms
        /// (b a). interleave merges both streams, so frames from either shape can come out.
        /// savedFrame is the unchanged starting frame, handed to the alternative so it starts from
        /// the same bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchFunctorCdrHead(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 34, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Target of label 34. It forwards to MatchFunctorCdrExpression, which starts the
        /// AmpGreater branch of pattern 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorCdrExpression(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires an AmpIif call. wfeFunctorCheckExpression returns null when exp is not headed
        /// by that functor, and the match fails. Otherwise exp is reassigned to the checked
        /// compound and its argument list (cdr) is matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCdrExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpIif)) == null)) {
                return MatchExpressionList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first AmpIif argument, the comparison, with MatchWfeExpression. For each
        /// frame that yields, label 33 checks the remaining arguments with MatchBinaryPatternPair.
        /// An AmpIif with no arguments fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchWfeExpression(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the AmpIif arms against the comparison operands in swapped order. Exactly two
        /// arms must remain, the first must be equalp to P2's value and the second to P1's. For
        /// example, for (AmpIif (AmpGreater x y) y x) the comparison gives P1 = x and P2 = y, so
        /// the arms y x pass and the frame is returned; arms x y fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBinaryPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ok;
            if ((ok = (exp.Length() == 2))) {
                // P2 is present here because every frame reaching label 33 came through label 32,
                // BindPatternPairFrame. firstValue reads the value it stored.
                ok = cframe.getBinding(CommonSymbols.P2).firstValue().equalp(exp.@car);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                ok = cframe.getBinding(CommonSymbols.P1).firstValue().equalp(exp.@car);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeCheckExpression returns null to reject exp, and the match then fails. Otherwise the
        /// returned compound is walked by MatchExpressionSequence: its head is the operator, and
        /// its remaining elements are the operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) == null)) {
                return MatchExpressionSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the comparison into head and tail. MatchExpressionHead accepts the operator and
        /// binds Op, then label 32 passes the operand list to BindPatternPairFrame. An empty
        /// compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchExpressionHead(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds P1 and P2 to the two operands of the comparison, in order, and fails unless there
        /// are exactly two. For example, the operand list (x y) of (AmpGreater x y) gives P1 = x
        /// and P2 = y; a list of three operands returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((int)exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the operator with MatchExpressionItem. Through label 31 it then records the
        /// operator itself under Op in each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchExpressionItem(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 31, (object)exp, (object)env, (object)globals));
        }
        /// <summary>
        /// Label 31 step: adds Op bound to the operator expression. It returns the extended frame
        /// and never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddValueBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Operator alternatives for the AmpGreater branch of pattern 4. MatchAltSymbolForm accepts
        /// AmpGreater, and label 30 runs MatchSymbolOrTypedForm for AmpGreaterEqual. Both start
        /// from savedFrame, the same frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchAltSymbolForm(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 30, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Accepts AmpGreaterEqual either as the bare symbol or as a typed expression whose inner
        /// expression (getExpression) is that symbol. The &amp;&amp; makes getExpression run only
        /// when typedExpressionp is true. Any other expression gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolOrTypedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpGreaterEqual) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpGreaterEqual)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Same test as MatchSymbolOrTypedForm, for AmpGreater. It accepts the bare symbol or a
        /// typed wrapper around it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltSymbolForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpGreater) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpGreater)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// First branch of InterleaveSegmentMatches. It requires an AmpIif call and hands its
        /// argument list to MatchFunctorCdrList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCdrHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpIif)) == null)) {
                return MatchFunctorCdrList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the comparison through MatchWfeOperand, then label 29 checks the arms with
        /// MatchReversedPatternPair. It fails on an empty argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCdrList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchWfeOperand(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arm check for the AmpLess branch of pattern 4. There must be exactly two arms, the first
        /// equalp to P1 and the second to P2. For example, (AmpIif (AmpLess x y) x y) passes with
        /// P1 = x and P2 = y. (AmpIif (AmpLess x y) y x) fails here and is handled by pattern 3
        /// instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReversedPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ok;
            if ((ok = (exp.Length() == 2))) {
                ok = cframe.getBinding(CommonSymbols.P1).firstValue().equalp(exp.@car);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                ok = cframe.getBinding(CommonSymbols.P2).firstValue().equalp(exp.@car);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Validates the comparison with wfeCheckExpression; a null from that check means failure.
        /// On success MatchExpressionChain walks the comparison as operator and operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) == null)) {
                return MatchExpressionChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the operator with MatchExpressionTail, then label 28 binds the operands through
        /// BindOperatorPairFrame. An empty compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchExpressionTail(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same binding as BindPatternPairFrame: exactly two operands, the first bound to P1 and
        /// the second to P2. Any other count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperatorPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((int)exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the operator through MatchExpressionStep. Label 27 then stores the operator
        /// under Op in each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchExpressionStep(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 27, (object)exp, (object)env, (object)globals));
        }
        /// <summary>
        /// Label 27 step: binds Op to the operator. It always returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRawBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Operator alternatives for the AmpLess branch of pattern 4. AmpLess is tried through
        /// MatchDefinedAltForm, interleaved with AmpLessEqual through label 26 and
        /// MatchDefinedForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchDefinedAltForm(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 26, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Accepts AmpLessEqual, either bare or as the inner expression of a typed expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpLessEqual) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpLessEqual)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Accepts AmpLess, either bare or as the inner expression of a typed expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinedAltForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpLess) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpLess)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Builds the replacement for pattern 3, with the same construction as BindDefinedPattern
        /// except for the name used. The IdSymbol argument is the one-element list of
        /// AtomConstants.SequenceVariableName, cached in AtomConstants.SequenceVariableArgs. Result
        /// is defined as the Funcall over the IdSymbol value and two ForceType calls on TrueExp and
        /// FalseExp. It is wrapped in ForceType of CoertionType over AmpRescueExpression only when
        /// CoertionType is present, and then returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSequenceVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sequenceArgs;
            // A null cache means first use. The list is created once and stored, and later calls
            // reuse that same instance instead of allocating again.
            if ((object)AtomConstants.SequenceVariableArgs != null) {
                sequenceArgs = AtomConstants.SequenceVariableArgs;
            } else {
                sequenceArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.SequenceVariableName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                AtomConstants.SequenceVariableArgs = sequenceArgs;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(sequenceArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.TrueExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.FalseExp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // hasCoertion becomes TRUE exactly when IsNull(CoertionType) answered the FALSE atom,
            // meaning a coercion type is set. The conditional after the if block uses it to decide
            // whether Result gets wrapped.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasCoertion;
            if ((object)env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.CoertionType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                hasCoertion = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                hasCoertion = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            ((object)hasCoertion.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.setVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.CoertionType).crossCons(env.lookupVariable(CommonSymbols.AmpRescueExpression).apply(env.lookupVariable(CommonSymbols.Result).crossCons(env.lookupVariable(CommonSymbols.AmpDouble).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Returns Result from env so that the wrapped value is returned whenever the coercion
            // step ran.
            return env.lookupVariable(CommonSymbols.Result);
        }
        /// <summary>
        /// Guard used by label 25 for pattern 3. TestRuleFirstPhase checks P1's type and, only when
        /// that passes, TestRuleSecondPhase checks P2's. A FALSE from either makes label 25 drop
        /// the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSecondRulePhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((object)TestRuleFirstPhase(env, globals).getHead()) == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: TestRuleSecondPhase(env, globals);
        }
        /// <summary>
        /// Entry for pattern 3 of MatchRuleSequence. It returns the interleaved frames from
        /// InterleaveRuleMatches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFromFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveRuleMatches(exp, cframe, env, globals);
        }
        /// <summary>
        /// Gets P1's type from the GetType function that MUtils.the_sexecuting returns over
        /// SymbolTable. It answers the TRUE atom when MatchRuleTypeOperand accepts that type as
        /// VbNumericType, and the FALSE atom otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRuleFirstPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.P1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(matched = MatchRuleTypeOperand(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Returns the frame unchanged when expr is a VbNumericType, and the empty stream
        /// otherwise. It binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTypeOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Same as TestRuleFirstPhase, but for P2, using MatchRuleSecondOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRuleSecondPhase(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.P2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(matched = MatchRuleSecondOperand(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Same numeric test as MatchRuleTypeOperand, used for P2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Merges the two shapes of pattern 3. MatchRuleOperandFrame handles AmpGreater or
        /// AmpGreaterEqual with arms (a b), and label 23 runs MatchRuleExpression for AmpLess or
        /// AmpLessEqual with arms (b a). Every frame that comes out carries Op, P1 and P2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRuleMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchRuleOperandFrame(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 23, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Target of label 23. It delegates to MatchRuleFunctorCdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRuleFunctorCdr(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires an AmpIif call and matches its arguments with MatchRuleExpressionList. Anything
        /// else fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFunctorCdr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpIif)) == null)) {
                return MatchRuleExpressionList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the comparison with MatchRuleWfeOperand, then label 22 checks the arms with
        /// MatchRulePairFrame. An empty argument list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchRuleWfeOperand(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Swapped arm check for the AmpLess branch of pattern 3. There must be exactly two arms,
        /// the first equalp to P2 and the second to P1. For example, (AmpIif (AmpLessEqual x y) y
        /// x) binds P1 = x and P2 = y, and the arms y x pass.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRulePairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ok;
            if ((ok = (exp.Length() == 2))) {
                ok = cframe.getBinding(CommonSymbols.P2).firstValue().equalp(exp.@car);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                ok = cframe.getBinding(CommonSymbols.P1).firstValue().equalp(exp.@car);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeCheckExpression validates the comparison. On success MatchRuleChain matches the
        /// operator and then the operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleWfeOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) == null)) {
                return MatchRuleChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the operator first via MatchRuleHead, then label 21 binds the operands with
        /// BindRulePairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchRuleHead(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds P1 and P2 to exactly two operands, in order. Any other count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRulePairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((int)exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the operator with MatchRuleItem, then label 20 binds it under Op.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRuleItem(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, (object)exp, (object)env, (object)globals));
        }
        /// <summary>
        /// Label 20 step: binds Op to the operator. It always returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRuleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Operator choice for the AmpLess branch of pattern 3. AmpLess is tried through
        /// MatchRuleSymbolOrTyped, interleaved with AmpLessEqual through label 19.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchRuleSymbolOrTyped(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 19, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Accepts AmpLessEqual, either bare or as the inner expression of a typed expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTypedSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpLessEqual) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpLessEqual)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Accepts AmpLess, either bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSymbolOrTyped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpLess) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpLess)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// First branch of InterleaveRuleMatches. It requires an AmpIif call and passes the
        /// argument list to MatchRuleOperandList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpIif)) == null)) {
                return MatchRuleOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the comparison via MatchRuleOperand, then label 18 checks the arms with
        /// BindRuleOperandFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchRuleOperand(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Arm check for the AmpGreater branch of pattern 3; it binds nothing. There must be
        /// exactly two arms, the first equalp to P1 and the second to P2. For example, (AmpIif
        /// (AmpGreater x y) x y) passes with P1 = x and P2 = y, while (AmpIif (AmpGreater x y) y x)
        /// fails here and goes to pattern 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ok;
            if ((ok = (exp.Length() == 2))) {
                ok = cframe.getBinding(CommonSymbols.P1).firstValue().equalp(exp.@car);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                ok = cframe.getBinding(CommonSymbols.P2).firstValue().equalp(exp.@car);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Validates the comparison with wfeCheckExpression, then walks it with
        /// MatchRuleOperandChain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) == null)) {
                return MatchRuleOperandChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the operator via MatchRuleOperandHead, then label 17 binds the operands through
        /// BindRuleOperandPairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleOperandChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchRuleOperandHead(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds P1 and P2 to the two operands and fails unless there are exactly two.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleOperandPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((int)exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the operator via MatchRuleOperandPromise, then label 16 adds the Op binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRuleOperandPromise(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, (object)exp, (object)env, (object)globals));
        }
        /// <summary>
        /// Label 16 step: binds Op to the operator expression. It always returns the extended
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRuleValueBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Op, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Operator alternatives for the AmpGreater branch of pattern 3. AmpGreater is tried via
        /// MatchRuleKeywordGuard, interleaved with AmpGreaterEqual via label 15.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleOperandPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchRuleKeywordGuard(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 15, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Accepts AmpGreaterEqual, either bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleSymbolGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpGreaterEqual) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpGreaterEqual)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Accepts AmpGreater, either bare or typed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleKeywordGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpGreater) || (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpGreater)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Pattern 2 of MatchRuleSequence: an AmpIif call whose arguments are checked by
        /// MatchBooleanPairPattern.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTailExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpIif)) == null)) {
                return MatchBooleanPairPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly three arguments. The first, the condition, is skipped without a check; the
        /// second must be equalp to the FALSE atom and the third to the TRUE atom. Nothing is
        /// bound, so the frame passed in is returned. For example, (AmpIif c FALSE TRUE) passes,
        /// and (AmpIif c TRUE FALSE) fails here because pattern 1 handles it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ok;
            if ((ok = (exp.Length() == 3))) {
                exp = exp.@cdr;
                ok = exp.@car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                ok = exp.@car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pattern 1 of MatchRuleSequence: an AmpIif call whose arguments are checked by
        /// MatchBooleanPairReverse.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpIif)) == null)) {
                return MatchBooleanPairReverse(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires three arguments. The condition is skipped, the second must equal the TRUE atom
        /// and the third the FALSE atom. It binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanPairReverse(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ok;
            if ((ok = (exp.Length() == 3))) {
                exp = exp.@cdr;
                ok = exp.@car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                ok = exp.@car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument check for closure id 0. The negated test rejects an empty list and any list
        /// whose cdr is not nil, so only a single-argument list passes, and that argument is bound
        /// as Expr in a new frame. For example, (e) gives Expr = e. Both () and (e f) give the
        /// empty stream, which sends apply to its rejected-arguments handling.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.@cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry body for closure id 0. It defines TargetType as CoertionType when
        /// IsNull(CoertionType) answers the FALSE atom, and otherwise as the adjusted type of Self
        /// from the GetTypeAdjusted function over SymbolTable. forceAllSolutions runs that
        /// definition before MatchConditionBody, which reads TargetType in every branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeMatchCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.TargetType, ((object)(env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.CoertionType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()) == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(CommonSymbols.CoertionType): Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetTypeAdjusted, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))).forceAllSolutions();
            return MatchConditionBody(env, globals);
        }
        /// <summary>
        /// Builds a Bag subject from three values: TargetType, the adjusted type of Expr, and Expr.
        /// It then tries six patterns on that subject in order, using only the first solution of
        /// the first pattern that matches. If none matches, Expr is passed to StrictForceType with
        /// TargetType. Because the order is fixed, a subject accepted by both MatchConditionOperand
        /// and MatchConditionSecond always gets the rewrite of the earlier branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The head of the Bag call's result is the subject. All six matchers first require
            // that subject to be a Bag call and then inspect its entries by position.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(CommonSymbols.Bag).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetTypeAdjusted, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Branch 1 (MatchConditionHead): the first two entries are each an AmpByte or AmpShort
            // call with no arguments, and the single last entry, bound as N, passes the IsNumber
            // and GenerateCsharp guard. The result is Cast applied to ArrowRes(Expr) and
            // ArrowRes(TargetType).
            if (!((object)(matched = MatchConditionHead(subject, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return env.lookupVariable(CommonSymbols.Cast).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if (!((object)(matched = MatchNegatedExpression(subject, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Branch 2 (MatchNegatedExpression): the first entry is a VbTypeToObject and the
                // second is not, one entry remains, and BoolExp's head is neither the TRUE nor the
                // FALSE literal. Expr passed through ArrowRes is cast with the value of
                // Constructor applied to the cached ConstructorName list.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
                // Static cache of the same kind as DefinedPatternArgs. The list is built once from
                // AtomConstants.ConstructorName and reused on later calls.
                if ((object)AtomConstants.ConstructorArgs != null) {
                    constructorArgs = AtomConstants.ConstructorArgs;
                } else {
                    constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)AtomConstants.ConstructorName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    AtomConstants.ConstructorArgs = constructorArgs;
                }
                return env.lookupVariable(CommonSymbols.Cast).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CommonSymbols.Constructor).apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if (!((object)(matched = MatchNegatedOperand(subject, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Branch 3 (MatchNegatedOperand): the first two entries satisfy VbStringType. The
                // adjoined frame binds Expr to the third entry, and the result is ArrowRes applied
                // to that Expr.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if (!((object)(matched = MatchConditionOperand(subject, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else if (!((object)(matched = MatchConditionSecond(subject, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Branch 5 (MatchConditionSecond): there are exactly three entries, the first two
                // of VbNumericType, bound as T1 and T2, and the third bound as Expr. If
                // IsEqual(T1, T2) answers the FALSE atom, ForceType is used; otherwise
                // StrictForceType is used, both with TargetType and Expr.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return ((object)(env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.T1).crossCons(env.lookupVariable(CommonSymbols.T2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()) == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals): env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            } else if (!((object)(matched = MatchConditionTail(subject, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Branch 6 (MatchConditionTail): the first two entries, bound as Type1 and Type2,
                // pass EqualTypes applied to Segment(Type1, Type2), and exactly one entry follows,
                // bound as Expr. The result is ArrowRes(Expr).
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // No pattern matched. An empty frame is adjoined, as the other branches adjoin
                // their match, and Expr is passed with TargetType to StrictForceType.
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead());
                return env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.TargetType).crossCons(env.lookupVariable(CommonSymbols.Expr).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Requires a Bag call and matches its entries with MatchConditionList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.Bag)) == null)) {
                return MatchConditionList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first entry as Type1, then the second as Type2 through AddConditionBinding.
        /// That frame is filtered through the EqualTypes guard in ResolveMatchResult, and finally
        /// label 14 requires exactly one more entry. A list with fewer than two entries fails
        /// before any guard runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool atEnd = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!atEnd) {
                // The first entry is bound without any check; only the guard after the second
                // entry decides whether Type1 is acceptable.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!atEnd) {
                // AddConditionBinding always yields a frame, so ResolveMatchResult always runs the
                // guard here. The flatmap passes each surviving frame, together with the list
                // after the second entry, to label 14.
                return ResolveMatchResult(AddConditionBinding(exp.@car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 14 step: the remaining list must hold exactly one element, which is bound as Expr.
        /// An empty list or one with extra entries fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.@cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs ApplyConditionMatch in env extended with the candidate frame, and keeps the frame
        /// only if the guard agrees. An empty guard result fails. A singleton passes unless it is
        /// the FALSE atom. A stream of several values is flatmapped through label 13, which yields
        /// the frame once for each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool failed;
            if ((failed = (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable testResult = null;
                testResult = ApplyConditionMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (testResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    testResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (testResult.isSingletonStream()) {
                    // The singleton is compared as an object with Globals.FALSE. The TRUE atom, or
                    // any other non-FALSE value, keeps matchresult.
                    failed = ((object)testResult == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if (!failed) {
                        testResult = matchresult;
                    } else {
                        testResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } else {
                    // For example, a guard stream (TRUE FALSE TRUE) produces the frame twice, and
                    // a stream of only FALSE values produces nothing.
                    testResult = testResult.flatmap(new GenericInternalFunction(this, 13, (object)matchresult));
                }
                return testResult;
            }
        }
        /// <summary>
        /// Guard body. It calls Segment with Type1 and Type2 from the adjoined frame, and passes
        /// that single value to EqualTypes in a one-element list. The answer is returned for
        /// ResolveMatchResult to inspect.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConditionMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CommonSymbols.EqualTypes).apply(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.Type1).crossCons(env.lookupVariable(CommonSymbols.Type2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds Type2 to the second entry and always returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddConditionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Type2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Requires a Bag call; MatchConditionTriple does the entry checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.Bag)) == null)) {
                return MatchConditionTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly three entries. The third entry is bound as Expr without any check. For
        /// example, entries (n1 n2 e) with both types numeric give T1 = n1, T2 = n2 and Expr = e.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ok;
            if ((ok = (exp.Length() == 3))) {
                // ok holds the negated numeric test, so the branch binds T1 only when the first
                // entry is a VbNumericType and returns the empty stream otherwise. The same holds
                // for T2 and the second entry below.
                ok = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, exp.@car, env, globals);
                if (!ok) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.T1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                ok = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, exp.@car, env, globals);
                if (!ok) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.T2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs two searches over the same Bag. MatchSegmentOperand finds an AmpDecimal entry with
        /// no arguments. For each frame that yields, label 12 runs MatchConditionOperandRoot on the
        /// whole subject again to find an AmpSingle or AmpDouble entry. Both searches start at the
        /// head of the list, so the two entries may appear in either order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentOperand(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, (object)exp, (object)env, (object)globals));
        }
        /// <summary>
        /// Target of label 12. It receives the frame from the first search, which already holds S1
        /// and S2, and continues with MatchConditionOperandCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionOperandRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchConditionOperandCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires a Bag call and hands its entries to MatchSegmentOperandList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.Bag)) == null)) {
                return MatchSegmentOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the segment search with both the segment start and the scan position at the head
        /// of the entry list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentBinding(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans the entries left to right for one accepted by MatchSegmentStep. S3 is bound to a
        /// SegmentAtom that starts at iseg, and setEnd moves its end to the current position while
        /// the loop advances. On a match, the solutions are interleaved with label 11, which
        /// restarts the scan one position further with the original iseg and savedFrame, so every
        /// matching position is reached. For example, entries (a (AmpSingle) b (AmpDouble)) match
        /// at the second and fourth positions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            // A fresh SegmentAtom is made on every call. setEnd mutates it, but this call returns
            // as soon as a position matches, and the retry through label 11 builds its own atom,
            // so the S3 of a solution already returned is not moved.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.S3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((object)(matched = MatchSegmentStep(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return matched.interleave(new GenericPromise(this, 11, (object)exp, (object)iseg, (object)savedFrame, (object)env, (object)globals));
                }
                exp = exp.@cdr;
                seg.setEnd(exp);
            }
            // Only reached once every position has failed. exp is nil here, so MatchSegmentStep
            // returns the empty stream.
            return MatchSegmentStep(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the entry at the current position with MatchSegmentPromise. Through label 10,
        /// the entries after it are then bound as S4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStep(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSegmentPromise(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 10 target. It passes the list after the matched entry as both arguments to
        /// BindSegmentAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S4 to a SegmentAtom running from the given list to Compound.nil; iseg is not used.
        /// It cannot fail, so a match on the last entry gives an S4 that starts at nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.S4, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Entry alternatives: an AmpSingle call with no arguments via MatchSegmentCall,
        /// interleaved with an AmpDouble call with no arguments via label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchSegmentCall(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 9, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Label 9 target. It delegates to MatchSegmentListCall.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentListCall(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts a call to AmpDouble, and MatchEmptySegmentTail then requires its argument list
        /// to be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentListCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpDouble)) == null)) {
                return MatchEmptySegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for Compound.nil. For example, (AmpDouble) passes and (AmpDouble x) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptySegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts an AmpSingle call whose argument list MatchEmptyTail requires to be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpSingle)) == null)) {
                return MatchEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame on only when the argument list is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a Bag call and starts the AmpDecimal search through MatchSegmentOperandTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.Bag)) == null)) {
                return MatchSegmentOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with both the segment start and the position at the head of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentAtomAlt(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as MatchSegmentBinding, with three differences: S1 holds the SegmentAtom from
        /// iseg to the matching position, MatchSegmentOperandChain is the per-position test, and
        /// label 8 is the retry that resumes at the next position. The same reason for a fresh atom
        /// per call applies, since setEnd mutates seg during the loop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAtomAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if (!((object)(matched = MatchSegmentOperandChain(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return matched.interleave(new GenericPromise(this, 8, (object)exp, (object)iseg, (object)savedFrame, (object)env, (object)globals));
                }
                exp = exp.@cdr;
                seg.setEnd(exp);
            }
            // Only runs after the loop has passed the last entry. exp is nil here, so it returns
            // the empty stream.
            return MatchSegmentOperandChain(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the entry at the current position with MatchSegmentOperandHead. Label 7 then binds
        /// the following entries as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOperandChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSegmentOperandHead(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 7 target. It forwards the rest of the list to BindSegmentOperandAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentOperandAtom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to a SegmentAtom from the given list to Compound.nil. iseg is unused and this
        /// step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperandAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts an AmpDecimal call, and MatchEmptyOperandTail then requires its argument list to
        /// be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOperandHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpDecimal)) == null)) {
                return MatchEmptyOperandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame on only when the argument list is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a Bag call; MatchTypedOperandPair checks the entries.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.Bag)) == null)) {
                return MatchTypedOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly three entries. The first two must each satisfy VbStringType, and the
        /// third is bound as Expr. For example, a subject whose first two entries are string types
        /// and whose third is e gives Expr = e. If either type test fails, or the count is not
        /// three, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool ok;
            if ((ok = (exp.Length() == 3))) {
                ok = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbStringType, exp.@car, env, globals);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                ok = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbStringType, exp.@car, env, globals);
                if (!ok) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.@car));
                exp = exp.@cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires a Bag call, with the entry checks in MatchNegatedPair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.Bag)) == null)) {
                return MatchNegatedPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Walks the entries one at a time: the first must be a VbTypeToObject, the second must not
        /// be, and exactly one entry must remain. The last entry is not bound, because
        /// MatchNegatedOperandFrame returns the frame as is. Instead the NegateMatchResult guard
        /// runs through ResolveNegatedResult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!check) {
                check = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbTypeToObject, exp.@car, env, globals);
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!check) {
                // check is true when MatchTypedSymbol fails, so returning on !check rejects a
                // second entry that is a VbTypeToObject. Only a second entry that fails that type
                // test lets the walk continue.
                check = (object)MatchTypedSymbol(exp.@car, cframe, env, globals) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!check) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.@cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The negated test accepts exactly one remaining entry. A nil list, or a list with a
            // non-nil cdr, returns the empty stream.
            check = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.@cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!check) {
                return ResolveNegatedResult(MatchNegatedOperandFrame(exp.@car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filter as ResolveMatchResult, with NegateMatchResult as the guard and label 6
        /// handling guard streams with several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegatedResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool failed;
            if ((failed = (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable testResult = null;
                testResult = NegateMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (testResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    testResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (testResult.isSingletonStream()) {
                    failed = ((object)testResult == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if (!failed) {
                        testResult = matchresult;
                    } else {
                        testResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } else {
                    testResult = testResult.flatmap(new GenericInternalFunction(this, 6, (object)matchresult));
                }
                return testResult;
            }
        }
        /// <summary>
        /// Inverts MatchBooleanFlag. It returns FALSE when BoolExp's head equals the TRUE or FALSE
        /// atom, and TRUE otherwise. So branch 2 of MatchConditionBody applies only when BoolExp's
        /// head is not one of those two literals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NegateMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((object)MatchBooleanFlag(env, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        }
        /// <summary>
        /// Accepts any expression and returns the frame unchanged; nothing is bound for the last
        /// entry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Takes the head of BoolExp's value and answers the TRUE atom when MatchBooleanPromise
        /// matches it against either literal, and FALSE otherwise. The frame from the match is not
        /// kept.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(CommonSymbols.BoolExp).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(matched = MatchBooleanPromise(subject, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Tries the TRUE literal via MatchTrueLiteral, interleaved with the FALSE literal via
        /// label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBooleanPromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchTrueLiteral(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 5, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Compares exp with Globals.FALSE using equalp. It binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Compares exp with Globals.TRUE using equalp. It binds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// VbTypeToObject test. It returns the frame unchanged on success and the empty stream
        /// otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbTypeToObject, exp, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else
                return cframe;
        }
        /// <summary>
        /// Requires a Bag call and matches its entries through MatchCdrPairChain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.Bag)) == null)) {
                return MatchCdrPairChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first entry via MatchSingleValueOperand, then label 4 continues with the
        /// rest in MatchCdrChain. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrPairChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSingleValueOperand(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the second entry via MatchSingleValuePromise, then label 3 requires a single
        /// last entry in MatchSingleOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdrChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return MatchSingleValuePromise(exp.@car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, (object)exp.@cdr, (object)env, (object)globals));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one entry must remain. It is bound as N, and the frame is filtered by
        /// ResolveMatchChoice.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.@cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ResolveMatchChoice(BindSingleValueFrame(exp.@car, cframe, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same filter as ResolveMatchResult, using MatchAltChoice as the guard and label 2 for
        /// streams with several values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchChoice(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool failed;
            if ((failed = (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable testResult = null;
                testResult = MatchAltChoice(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (testResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    testResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (testResult.isSingletonStream()) {
                    failed = ((object)testResult == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    if (!failed) {
                        testResult = matchresult;
                    } else {
                        testResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } else {
                    testResult = testResult.flatmap(new GenericInternalFunction(this, 2, (object)matchresult));
                }
                return testResult;
            }
        }
        /// <summary>
        /// Guard on N. It returns FALSE when IsNumber(N) answers the FALSE atom; otherwise the
        /// current value of GenerateCsharp is returned, so a FALSE there also rejects the frame.
        /// For example, a numeric N with GenerateCsharp set to FALSE gives FALSE, and branch 1 of
        /// MatchConditionBody is skipped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAltChoice(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((object)env.lookupVariable(CommonSymbols.IsNumber).apply(env.lookupVariable(CommonSymbols.N).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE: env.lookupVariable(CommonSymbols.GenerateCsharp));
        }
        /// <summary>
        /// Binds N to the last entry and always returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValueFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.N, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Second-entry alternatives: an AmpByte call with no arguments via MatchSingleValueCall,
        /// interleaved with an AmpShort call with no arguments via label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValuePromise(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchSingleValueCall(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 1, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Label 1 target. It delegates to MatchSingleValueFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSingleValueFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts an AmpShort call, provided MatchSingleValueTail finds no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpShort)) == null)) {
                return MatchSingleValueTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame on only when the argument list is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts an AmpByte call, provided MatchSingleValueEmpty finds no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpByte)) == null)) {
                return MatchSingleValueEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame on only when the argument list is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First-entry alternatives: AmpByte via MatchSingleValueHead, interleaved with AmpShort
        /// via label 0. The same pair of shapes is accepted for the second entry, so four
        /// combinations pass; for example, (AmpShort) followed by (AmpByte) is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            matched = MatchSingleValueHead(exp, cframe, env, globals);
            return matched.interleave(new GenericPromise(this, 0, (object)exp, (object)savedFrame, (object)env, (object)globals));
        }
        /// <summary>
        /// Label 0 target. It delegates to MatchSingleValueExpressionAlt.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSingleValueExpressionAlt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts an AmpShort call, provided MatchSingleValueTailAlt finds no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueExpressionAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpShort)) == null)) {
                return MatchSingleValueTailAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame on only when the argument list is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueTailAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts an AmpByte call, provided MatchSingleValueHeadEmpty finds no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CommonSymbols.AmpByte)) == null)) {
                return MatchSingleValueHeadEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).@cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes the frame on only when the argument list is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleValueHeadEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs the continuations held by the GenericInternalFunction and GenericPromise objects
        /// created above, selected by the label each was given. For function labels, arg is the
        /// frame or guard value coming out of the stream being flatmapped, and state holds what was
        /// captured (a list or frame, then env and globals). For promise labels, state holds exp,
        /// the saved frame, env and globals, and arg is not read. Each case must keep the state
        /// order used where its label was created.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable testResult = null;
            switch (label) {
                // Guard filter for pattern 4 of MatchRuleSequence. CheckGuardedPattern runs in
                // state[0] extended with the frame. A non-FALSE singleton returns the frame, while
                // FALSE or the empty stream drops it. A result with several values goes through
                // label 35.
                case 36: {
                        testResult = null;
                        testResult = CheckGuardedPattern(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        if (testResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else if (testResult.isSingletonStream()) {
                            if (((object)testResult != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                                return arg;
                            }
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else {
                            return testResult.flatmap(new GenericInternalFunction(this, 35, (object)arg));
                        }
                        break;
                    }
                // Returns the captured frame (state[0]) for a non-FALSE guard value, and the empty
                // stream for FALSE.
                case 35: {
                        if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                // Alternative started by InterleaveSegmentMatches: the AmpGreater branch of
                // pattern 4, run on the saved subject and frame.
                case 34: {
                        result = MatchExpressionRoot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Arm check on the AmpGreater branch of pattern 4. state[0] is the arm list and
                // arg is the frame holding Op, P1 and P2.
                case 33: {
                        result = MatchBinaryPatternPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Operand binding on the AmpGreater branch of pattern 4. state[0] is the operand
                // list of the comparison.
                case 32: {
                        result = BindPatternPairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Records the operator captured in state[0] as Op in the incoming frame.
                case 31: {
                        result = AddValueBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // AmpGreaterEqual alternative for the operator on the AmpGreater branch of pattern
                // 4.
                case 30: {
                        result = MatchSymbolOrTypedForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Arm check on the AmpLess branch of pattern 4, with arms in the same order as the
                // operands.
                case 29: {
                        result = MatchReversedPatternPair((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Operand binding on the AmpLess branch of pattern 4.
                case 28: {
                        result = BindOperatorPairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Op binding on the AmpLess branch of pattern 4.
                case 27: {
                        result = AddRawBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // AmpLessEqual alternative for the operator on the AmpLess branch of pattern 4.
                case 26: {
                        result = MatchDefinedForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Guard filter for pattern 3, the same logic as label 36 but with
                // TestSecondRulePhase as the guard and label 24 for results with several values.
                case 25: {
                        testResult = null;
                        testResult = TestSecondRulePhase(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                        if (testResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else if (testResult.isSingletonStream()) {
                            if (((object)testResult != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                                return arg;
                            }
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else {
                            return testResult.flatmap(new GenericInternalFunction(this, 24, (object)arg));
                        }
                        break;
                    }
                // Returns the captured frame for a non-FALSE guard value and the empty stream for
                // FALSE.
                case 24: {
                        if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                // Alternative started by InterleaveRuleMatches: the AmpLess branch of pattern 3.
                case 23: {
                        result = MatchRuleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Swapped arm check on the AmpLess branch of pattern 3.
                case 22: {
                        result = MatchRulePairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Operand binding on the AmpLess branch of pattern 3.
                case 21: {
                        result = BindRulePairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Op binding on the AmpLess branch of pattern 3.
                case 20: {
                        result = AddRuleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // AmpLessEqual alternative for the operator on the AmpLess branch of pattern 3.
                case 19: {
                        result = MatchRuleTypedSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // In-order arm check on the AmpGreater branch of pattern 3.
                case 18: {
                        result = BindRuleOperandFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Operand binding on the AmpGreater branch of pattern 3.
                case 17: {
                        result = BindRuleOperandPairFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Op binding on the AmpGreater branch of pattern 3.
                case 16: {
                        result = AddRuleValueBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // AmpGreaterEqual alternative for the operator on the AmpGreater branch of pattern
                // 3.
                case 15: {
                        result = MatchRuleSymbolGuard((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Last-entry binding of Expr after the Type1 and Type2 guard passed; state[0] is
                // the list after the second entry.
                case 14: {
                        result = BindConditionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Filter used by ResolveMatchResult for guard streams with several values. It
                // keeps the captured frame for each non-FALSE value.
                case 13: {
                        if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                // Second search of MatchConditionOperand. It runs on the whole saved subject,
                // starting from the frame that already holds S1 and S2.
                case 12: {
                        result = MatchConditionOperandRoot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Retry of the S3 scan. state[0] is the position that matched, so its cdr resumes
                // the scan one entry further, with the original start (state[1]) and the original
                // frame (state[2]).
                case 11: {
                        result = MatchSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).@cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                // Binds S4 to the entries after the matched AmpSingle or AmpDouble entry.
                case 10: {
                        result = MatchSegmentEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // AmpDouble alternative for the entry at the current scan position.
                case 9: {
                        result = MatchSegmentRoot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Retry of the S1 scan, resuming one entry after the AmpDecimal match with the
                // original start and frame.
                case 8: {
                        result = BindSegmentAtomAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).@cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                        break;
                    }
                // Binds S2 to the entries after the matched AmpDecimal entry.
                case 7: {
                        result = BindSegmentOperandFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Filter used by ResolveNegatedResult for guard streams with several values.
                case 6: {
                        if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                // FALSE-literal alternative inside MatchBooleanFlag.
                case 5: {
                        result = MatchFalseLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // Continues branch 1 of MatchConditionBody with the second entry; state[0] is the
                // list after the first entry.
                case 4: {
                        result = MatchCdrChain((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Continues branch 1 with the single last entry, which is bound as N and guarded.
                case 3: {
                        result = MatchSingleOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                // Filter used by ResolveMatchChoice for guard streams with several values.
                case 2: {
                        if ((object)arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                // AmpShort alternative for the second entry of branch 1.
                case 1: {
                        result = MatchSingleValueExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
                // AmpShort alternative for the first entry of branch 1.
                case 0: {
                        result = MatchSingleValueRoot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                        break;
                    }
            }
            return result;
        }
        /// <summary>
        /// Selects the behaviour of apply: 1 for the entry that takes no arguments, 0 for the entry
        /// that takes one argument. getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Passes env to the ClosureAtom base. The globals argument is not stored; apply receives
        /// globals on each call instead.
        /// </summary>
        public MatchRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the body selected by closureid. Id 1 accepts only an empty argument list, adjoins
        /// an empty frame and runs InitializeRuleEnvironment. Id 0 accepts exactly one argument
        /// through BindSingleBindingFrame and runs InitializeMatchCondition on env extended with
        /// the Expr binding. When the arguments are rejected, matched holds the empty stream and
        /// the check after the switch chooses the result from exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            switch (closureid) {
                case 1: {
                        // An empty argument list uses PairFrame.nil as the frame, so the body runs
                        // on top of the captured env with no new bindings. Any other argument list
                        // is a rejection.
                        if ((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                            matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            result = InitializeRuleEnvironment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
                        }
                        else {
                            // Marks the rejection so the check after the switch handles it.
                            matched = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    }
                case 0: {
                        matched = BindSingleBindingFrame(args, env, globals);
                        // On rejection matched is already the empty stream, and result stays null
                        // until the check after the switch sets it.
                        if (matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            result = InitializeMatchCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
                        }
                        break;
                    }
            }
            // Rejected arguments: when exp is the Callxoperator symbol (a reference comparison),
            // the caller gets the empty stream. A SymbolAtom exp is returned as is, and any other
            // exp raises OutOfTheLanguageException.
            if (matched == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (!((object)exp == (object)CommonSymbols.Callxoperator)) {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                else {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return result;
        }
        /// <summary>
        /// Makes a copy bound to another environment with the same closureid. globals is passed as
        /// null, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new MatchRuleClosure(closureid, env, null);
        }
    }
}
