/*
 * Matches an argument list against one of four fixed patterns, chosen by closureid, and on success
 * builds a goal from the matched expression. Matching runs as a chain of stream steps. Each
 * argument position is tested by a functor check that yields either the current frame or
 * KStream.theEmptyStream. Later positions are reached through flatmap over labelled
 * GenericInternalFunction continuations that re-enter call with the saved state. Positions that
 * accept several type functors try each one and interleave the answers, with the later tries held
 * in labelled GenericPromise objects. The last step binds the remaining argument under ExprSymbol,
 * and the goal builders read it back once the frame is adjoined to the closure's environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
	/// <summary>
	/// A closure atom whose apply has four behaviours, selected by closureid. Below, T() means an
	/// argument that passes WfeHelper.wfeFunctorCheckExpression for TranslationSymbols.T and whose
	/// checked form has a cdr of Compound.nil. Id 0 expects
	/// (Boolean/Byte/Integer/Long/Single/Double/Currency TypeSymbol(), DateTypeSymbol(), expr) and
	/// calls BuildRuleGoal. Id 1 expects (ByteTypeSymbol(), BooleanTypeSymbol(), expr) and calls
	/// BuildNegationGoal. Id 2 expects (IntegerTypeSymbol(), BooleanTypeSymbol(), expr) and calls
	/// BuildMembershipGoal. Id 3 expects (Long/Single/Double/Currency TypeSymbol(),
	/// BooleanTypeSymbol(), expr) and calls BuildCallGoal.
	/// </summary>
	[System.Serializable]
	public class GoalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

		/// <summary>
		/// Matches the whole argument list for closureid 3. It tests the first element against four
		/// type functors through EvaluateHeadThenRest. For each resulting frame, continuation label
		/// 20 matches the rest of the list. An empty args list gives the empty stream, which apply
		/// treats as no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // Stays null only until one of the two branches below assigns it, so the method never
            // returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Matching starts from the empty frame, and each later step extends or passes on the
            // frame it receives.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The result is a stream of frames, empty when no alternative for the first
                // element matches, so the flatmap below then yields nothing.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = EvaluateHeadThenRest(exp.car, frame, env, globals);
                // The state array order [tail, env, globals] must match the casts in call case 20,
                // which hands each frame on to EvaluateSequenceInFrame.
                result = heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                // No arguments: no frame can be produced.
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Second position of the closureid 3 pattern. The head of the tail must pass the
		/// BooleanTypeSymbol check, and continuation label 19 then hands what remains to
		/// BindFinalArgument. The cframe received from the first position is passed through
		/// unchanged, because the type checks add no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // A one-element argument list reaches here with Compound.nil and fails the match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Yields cframe itself or the empty stream, never several frames, so the flatmap
                // below runs at most once per incoming frame.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = ExpandFunctorArguments(exp.car, cframe, env, globals);
                // Label 19 routes each frame to BindFinalArgument, with the remaining tail (the
                // third element onward) in state[0].
                result = heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Final step of the closureid 3 pattern. It succeeds only when exactly one element is
		/// left, and binds that element as the expression. Example: tail (e) has cdr nil, so the
		/// frame gains ExprSymbol = e. Tail (e f) has a non-nil cdr, and tail nil fails the first
		/// test, so both give the empty stream and the whole match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // BuildCallGoal later reads this binding through env.lookupVariable(ExprSymbol),
                // after apply or call adjoins the frame to the environment. The element is stored
                // as a Flowable, unevaluated.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // The extended frame itself is returned as the Flowable result of this step.
                result = cframe;
            }
            else
            {
                // Wrong arity at the last position: zero or two or more remaining elements.
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Boolean type check for the second position of closureid 3. On success it defers to
		/// FinishExpandedArguments, which decides on the arguments of the checked form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // The assignment inside the condition replaces exp with the check's result. A null
            // result means the expression is not of the required functor.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.BooleanTypeSymbol))) != null)
            {
                // The cast relies on a non-null check result being a Compound. Only its cdr is
                // examined.
                return FinishExpandedArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Accepts the functor only when its checked form carries no further elements. In that case
		/// the incoming frame is returned unchanged, so a type position never contributes bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishExpandedArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// First position of the closureid 3 pattern. LongTypeSymbol is tried here, and the other
		/// three type functors are reached through the promise chain. originalFrame is captured so
		/// that every alternative starts from the same frame as the first one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstAnswers = null;
            // ExpandFunctorZ393 tests LongTypeSymbol.
            firstAnswers = ExpandFunctorZ393(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answers = firstAnswers;
            // The promise with label 18 runs ExpandFrameStepThree (Single) and chains label 17
            // (StepTwo, Double), which chains label 16 (StepOne, Currency). Example: for
            // DoubleTypeSymbol(), Long yields empty, Single yields empty, Double yields the frame
            // and Currency yields empty. The interleaved result therefore holds a single frame.
            return answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, originalFrame, env, globals }));
		}

		/// <summary>
		/// Last alternative of the closureid 3 first-position chain, reached from call label 16. It
		/// tests CurrencyTypeSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameStepOne(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorZ(exp, cframe, env, globals);
		}

		/// <summary>
		/// Third alternative of that chain, reached from label 17. It tests DoubleTypeSymbol and is
		/// interleaved with label 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameStepTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorM478(exp, cframe, env, globals);
		}

		/// <summary>
		/// Second alternative, reached from label 18. It tests SingleTypeSymbol and is interleaved
		/// with label 17.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameStepThree(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorZ475(exp, cframe, env, globals);
		}

		/// <summary>
		/// CurrencyTypeSymbol check used by ExpandFrameStepOne. A failed check or extra elements
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorZ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.CurrencyTypeSymbol))) != null)
            {
                return FinishFunctorZArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorZ. It returns cframe only when the checked form's
		/// cdr is Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorZArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// DoubleTypeSymbol check used by ExpandFrameStepTwo in the closureid 3 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorM478(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DoubleTypeSymbol))) != null)
            {
                return FinishFunctorM478Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorM478. A non-empty tail after the functor rejects
		/// the alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorM478Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// SingleTypeSymbol check used by ExpandFrameStepThree in the closureid 3 chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorZ475(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.SingleTypeSymbol))) != null)
            {
                return FinishFunctorZ475Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorZ475. It passes the frame through unchanged on
		/// success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorZ475Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// LongTypeSymbol check, tried first and eagerly by EvaluateHeadThenRest, before any
		/// promise is created.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorZ393(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.LongTypeSymbol))) != null)
            {
                return FinishFunctorZ393Arguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorZ393. Like the other Finish methods, it ignores env
		/// and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorZ393Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Goal for closureid 3. It applies the value bound to QuestionSymbol to a three-element
		/// list. The first element is the result of applying the ToResSymbol value to (expr), then
		/// come ConversionSymbols.MinusOneInteger and ConversionSymbols.ZeroInteger. env must
		/// already contain the matched frame, or the ExprSymbol lookup does not see the matched
		/// argument. It is called from apply and from call label 21.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // The inner list is assembled with crossCons onto Compound.nil, and null is passed as
            // the exp argument of each apply.
            return env.lookupVariable(TranslationSymbols.QuestionSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.MinusOneInteger).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.ZeroInteger).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Matches the whole argument list for closureid 2. The first element must pass the
		/// IntegerTypeSymbol check (ExpandFunctorB), and continuation label 14 then runs
		/// EvaluateSequenceRest on the tail. Unlike closureid 3, the first position has a single
		/// alternative, so no promise chain is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTopLevel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Empty starting frame, as in the other entry points.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Yields either the empty starting frame or the empty stream.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = ExpandFunctorB(exp.car, frame, env, globals);
                // Label 14 receives each frame as arg and the tail in state[0].
                result = heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Second position of the closureid 2 pattern. It requires BooleanTypeSymbol through
		/// ExpandFunctorA, then label 13 passes the remaining tail to BindArgumentIfSingle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = ExpandFunctorA(exp.car, cframe, env, globals);
                // state[0] is the list after the Boolean element, so BindArgumentIfSingle checks
                // the third element onward.
                result = heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Last step of the closureid 2 pattern. It binds ExprSymbol to the sole remaining element.
		/// Example: (IntegerTypeSymbol() BooleanTypeSymbol() x) reaches here with (x) and succeeds.
		/// A list that ends after two elements reaches here with nil and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentIfSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // BuildMembershipGoal reads this binding after the frame is adjoined.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                result = cframe;
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// BooleanTypeSymbol check for the second position of closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.BooleanTypeSymbol))) != null)
            {
                return FinishFunctorA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorA.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// IntegerTypeSymbol check for the first position of closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.IntegerTypeSymbol))) != null)
            {
                return FinishFunctorB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Goal for closureid 2. It chooses between two argument lists for the QuestionSymbol
		/// value, based on the variable bound to IncVarSizeSymbol. Both lists start with ToRes
		/// applied to (expr). The environment must already contain the matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMembershipGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // When the head of the IncVarSizeSymbol value is Globals.FALSE, the two bounds are
            // wrapped as Cast(MinusOneInteger, Short()) and Cast(ZeroInteger, Short()), where
            // Short() is the ShortSymbol value applied to an empty list. Otherwise the plain
            // MinusOneInteger and ZeroInteger are passed, giving the same list that BuildCallGoal
            // builds.
            return env.lookupVariable(TranslationSymbols.IncVarSizeSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(TranslationSymbols.QuestionSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TranslationSymbols.CastSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.MinusOneInteger).crossCons(env.lookupVariable(TranslationSymbols.ShortSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TranslationSymbols.CastSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.ZeroInteger).crossCons(env.lookupVariable(TranslationSymbols.ShortSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                : env.lookupVariable(TranslationSymbols.QuestionSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.MinusOneInteger).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.ZeroInteger).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Matches the whole argument list for closureid 1. The first element must pass the
		/// ByteTypeSymbol check (ExpandFunctorC), and continuation label 11 continues with
		/// EvaluateSequenceRestInFrame on the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceBy(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Empty starting frame, as in the other entry points.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = ExpandFunctorC(exp.car, frame, env, globals);
                // Label 11 is dispatched in call to EvaluateSequenceRestInFrame with the same
                // [tail, env, globals] layout.
                result = heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Second position of the closureid 1 pattern. It requires BooleanTypeSymbol through
		/// ExpandFunctorL, then label 10 binds the final element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceRestInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = ExpandFunctorL(exp.car, cframe, env, globals);
                // Label 10 leads to BindSecondArgument, which sees the list after the Boolean
                // element.
                result = heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Last step of the closureid 1 pattern. It requires exactly one remaining element and
		/// binds it as ExprSymbol, which BuildNegationGoal reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Same binding name as the other three patterns, so every goal builder finds the
                // expression under ExprSymbol.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                result = cframe;
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// BooleanTypeSymbol check for the second position of closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorL(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.BooleanTypeSymbol))) != null)
            {
                return FinishFunctorL(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorL.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorL(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// ByteTypeSymbol check for the first position of closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.ByteTypeSymbol))) != null)
            {
                return FinishFunctorC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorC.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Goal for closureid 1. It applies the QuestionSymbol value to (ToRes(expr),
		/// Cast(MaxByteValue, Byte()), Cast(ZeroInteger, Byte())). Byte() is the ByteSymbol value
		/// applied to an empty list, and Cast is the CastSymbol value. There is no branch here,
		/// unlike BuildMembershipGoal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNegationGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return env.lookupVariable(TranslationSymbols.QuestionSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TranslationSymbols.CastSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.MaxByteValue).crossCons(env.lookupVariable(TranslationSymbols.ByteSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TranslationSymbols.CastSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.ZeroInteger).crossCons(env.lookupVariable(TranslationSymbols.ByteSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Matches the whole argument list for closureid 0. The first element goes through
		/// EvaluateFrameSequence, which accepts seven type functors and records the element itself.
		/// Continuation label 8 then runs EvaluateSequenceChainRest on the tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Empty starting frame, as in the other entry points.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Unlike the other entry points, frames produced here already carry a Type1Symbol
                // binding.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = EvaluateFrameSequence(exp.car, frame, env, globals);
                // Label 8 feeds each Type1-bearing frame into the Date check on the second
                // element.
                result = heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Second position of the closureid 0 pattern. It requires DateTypeSymbol through
		/// ExpandFunctorD, then label 7 binds the final element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceChainRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = ExpandFunctorD(exp.car, cframe, env, globals);
                // Label 7 leads to BindChainArgument with the list after the Date element.
                result = heads.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// Last step of the closureid 0 pattern. It binds ExprSymbol to the single remaining
		/// element, next to the Type1Symbol binding added earlier, and BuildRuleGoal reads both.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChainArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame now holds both Type1Symbol and ExprSymbol.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                result = cframe;
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return result;
		}

		/// <summary>
		/// DateTypeSymbol check for the second position of closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DateTypeSymbol))) != null)
            {
                return FinishFunctorD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorD.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// First position of closureid 0. EvaluateFrameHead yields a frame for each matching type
		/// alternative. Label 6 then adds a Type1Symbol binding to the first argument as given. exp
		/// is not reassigned in this method, since the functor checks reassign only their own
		/// parameter, so state[0] holds the original element rather than a checked form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable headAnswers = null;
            headAnswers = EvaluateFrameHead(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answers = headAnswers;
            // State layout for label 6 is [element, env, globals], unlike the [tail, env, globals]
            // layout used by the other flatmap labels.
            return answers.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Binds Type1Symbol to the first argument of the closureid 0 pattern. BuildRuleGoal
		/// compares it against Double() and passes it to ForceTypeCsharpSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddTermBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.Type1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
		}

		/// <summary>
		/// Tries seven type functors on the first argument of closureid 0. BooleanTypeSymbol is
		/// tested now through ExpandFunctorK, and the rest follow through promise labels 5 down to
		/// 0. All of them start from originalFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrameHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstAnswers = null;
            firstAnswers = ExpandFunctorK(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answers = firstAnswers;
            // The chain order is: label 5 Zeta (Byte), 4 Epsilon (Integer), 3 Delta (Long), 2
            // Gamma (Single), 1 Beta (Double), 0 Alpha (Currency). Alpha is not interleaved
            // further. Example: IntegerTypeSymbol() fails Boolean and Byte, succeeds at label 4,
            // and fails the remaining four, so one frame comes out.
            return answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, originalFrame, env, globals }));
		}

		/// <summary>
		/// Last alternative of the closureid 0 chain, reached from label 0. It tests
		/// CurrencyTypeSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameAlpha(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorE(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 1. It tests DoubleTypeSymbol and is interleaved with label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameBeta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorF(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 2. It tests SingleTypeSymbol and is interleaved with label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameGamma(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorG(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 3. It tests LongTypeSymbol and is interleaved with label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameDelta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorH(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 4. It tests IntegerTypeSymbol and is interleaved with label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameEpsilon(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorI(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 5. It tests ByteTypeSymbol and is interleaved with label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFrameZeta(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            return ExpandFunctorJ(exp, cframe, env, globals);
		}

		/// <summary>
		/// CurrencyTypeSymbol check behind ExpandFrameAlpha.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.CurrencyTypeSymbol))) != null)
            {
                return FinishFunctorE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// DoubleTypeSymbol check behind ExpandFrameBeta.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DoubleTypeSymbol))) != null)
            {
                return FinishFunctorF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorF.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// SingleTypeSymbol check behind ExpandFrameGamma.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorG(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.SingleTypeSymbol))) != null)
            {
                return FinishFunctorG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorG.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorG(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// LongTypeSymbol check behind ExpandFrameDelta.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorH(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.LongTypeSymbol))) != null)
            {
                return FinishFunctorH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorH.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorH(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// IntegerTypeSymbol check behind ExpandFrameEpsilon.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorI(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.IntegerTypeSymbol))) != null)
            {
                return FinishFunctorI(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorI.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorI(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// ByteTypeSymbol check behind ExpandFrameZeta.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorJ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.ByteTypeSymbol))) != null)
            {
                return FinishFunctorJ(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorJ.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorJ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// BooleanTypeSymbol check, tried first and eagerly by EvaluateFrameHead.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFunctorK(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.BooleanTypeSymbol))) != null)
            {
                return FinishFunctorK(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Arity check paired with ExpandFunctorK.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFunctorK(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}

		/// <summary>
		/// Goal for closureid 0. It first defines DateToDoubleSymbol in env as the FuncallSymbol
		/// value applied to (DotOp(ToRes(expr), Id(ToOaDateName))), and forces all solutions of
		/// that definition. It then either returns that definition or wraps it in a
		/// ForceTypeCsharpSymbol call. The definition step changes env, so calling this twice on
		/// one environment redefines the symbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // targetEnv is the same environment as env, so the definition made below is seen by
            // the lookups in the return expression.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom dateToDouble = TranslationSymbols.DateToDoubleSymbol;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcall = env.lookupVariable(TranslationSymbols.FuncallSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotOp = env.lookupVariable(TranslationSymbols.DotOpSymbol);
            // The ToRes value applied to the bound expression, used as the receiver of the DotOp
            // call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable translated = env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(TranslationSymbols.IdSymbol);
            // The compound below holds only ConversionSymbols.ToOaDateName and is passed as the
            // argument list to the IdSymbol value.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound methodName;
            // The first call builds the compound and stores it in the static
            // ConversionSymbols.CachedCompound10. Later calls, from any GoalClosure instance,
            // reuse that same object.
            if (ConversionSymbols.CachedCompound10 != null)
            {
                methodName = ConversionSymbols.CachedCompound10;
            }
            else
            {
                methodName = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)ConversionSymbols.ToOaDateName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                ConversionSymbols.CachedCompound10 = methodName;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)targetEnv.defineVariable(dateToDouble, funcall.apply(dotOp.apply(translated.crossCons(id.apply(methodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // This runs after the DateToDoubleSymbol definition, which the lookups here depend on.
            // If EqualQuery(Type1, Double()) has Globals.FALSE as its head, the result is
            // ForceTypeCsharp(Type1, Double(), PretranslatedExp(DateToDouble, Double())).
            // Otherwise the DateToDouble value is returned directly.
            return env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(env.lookupVariable(TranslationSymbols.DoubleTypeSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                ? env.lookupVariable(TranslationSymbols.ForceTypeCsharpSymbol).apply(env.lookupVariable(TranslationSymbols.Type1Symbol).crossCons(env.lookupVariable(TranslationSymbols.DoubleTypeSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(TranslationSymbols.PretranslatedExpSymbol).apply(env.lookupVariable(TranslationSymbols.DateToDoubleSymbol).crossCons(env.lookupVariable(TranslationSymbols.DoubleTypeSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)
                : env.lookupVariable(TranslationSymbols.DateToDoubleSymbol);
		}

		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction and GenericPromise created in
		/// this class. label picks the step, and state carries the values saved when it was
		/// created. Labels 21, 15, 12 and 9 build goals. Labels 20, 19, 14, 13, 11, 10, 8, 7 and 6
		/// continue matching with arg as the frame. Labels 18–16 and 5–0 run type alternatives. An
		/// unknown label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
            // Each case assigns result, and only an unlisted label leaves it null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable answers;
            switch (label)
            {
                // Goal step for closureid 3 under CallXOperatorSymbol. The head of arg is taken as
                // the frame and adjoined to this closure's env.
                case 21:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult and is read back on the next line, so the two
                    // lines must stay together.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = BuildCallGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Second position of closureid 3. arg is the frame from the first position.
                case 20:
                    result = EvaluateSequenceInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Final binding step of closureid 3.
                case 19:
                    result = BindFinalArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Single alternative for closureid 3, interleaved with the promise for Double
                // (label 17). state is [element, originalFrame, env, globals].
                case 18:
                    answers = ExpandFrameStepThree((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    // The four state values are copied into a new array so the next alternative
                    // sees the same element and starting frame.
                    result = answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Double alternative, interleaved with the promise for Currency (label 16).
                case 17:
                    answers = ExpandFrameStepTwo((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    result = answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Currency alternative, the end of the closureid 3 chain, so there is no further
                // interleave.
                case 16:
                    result = ExpandFrameStepOne((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                // Goal step for closureid 2 under CallXOperatorSymbol, with the same
                // adjoin-and-read pattern as label 21.
                case 15:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = BuildMembershipGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Second position of closureid 2.
                case 14:
                    result = EvaluateSequenceRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Final binding step of closureid 2.
                case 13:
                    result = BindArgumentIfSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Goal step for closureid 1 under CallXOperatorSymbol.
                case 12:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = BuildNegationGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Second position of closureid 1.
                case 11:
                    result = EvaluateSequenceRestInFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Final binding step of closureid 1.
                case 10:
                    result = BindSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Goal step for closureid 0 under CallXOperatorSymbol. BuildRuleGoal also defines
                // DateToDoubleSymbol in the adjoined environment.
                case 9:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                    result = BuildRuleGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                // Second position of closureid 0, run on frames that already hold Type1Symbol.
                case 8:
                    result = EvaluateSequenceChainRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Final binding step of closureid 0.
                case 7:
                    result = BindChainArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Adds the Type1Symbol binding. state[0] is the first argument itself.
                case 6:
                    result = AddTermBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                // Byte alternative of the closureid 0 chain, interleaved with label 4.
                case 5:
                    answers = ExpandFrameZeta((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    result = answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Integer alternative, interleaved with label 3.
                case 4:
                    answers = ExpandFrameEpsilon((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    result = answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Long alternative, interleaved with label 2.
                case 3:
                    answers = ExpandFrameDelta((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    result = answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Single alternative, interleaved with label 1.
                case 2:
                    answers = ExpandFrameGamma((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    result = answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Double alternative, interleaved with label 0.
                case 1:
                    answers = ExpandFrameBeta((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    result = answers.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { state[0], state[1], state[2], state[3] }));
                    break;
                // Currency alternative, the end of the closureid 0 chain.
                case 0:
                    result = ExpandFrameAlpha((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return result;
		}

		/// <summary>
		/// Selects the pattern and goal builder in apply. Values 0 to 3 are handled, and any other
		/// value leaves apply's frames and result null. getcopy copies it.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored. env goes to the ClosureAtom base and is the env that
		/// call and apply adjoin frames to.
		/// </summary>
		public GoalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
            closureid = cid;
		}

		/// <summary>
		/// Matches args against the pattern chosen by closureid. exp is compared with
		/// CallXOperatorSymbol. For any other exp, only the first matching frame is adjoined and
		/// one goal is built. For CallXOperatorSymbol, every frame is mapped to a goal through a
		/// label. If nothing matches, the result depends on exp: the empty stream, exp itself when
		/// it is a SymbolAtom, or an OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (closureid)
            {
                // Pattern (Long/Single/Double/Currency, Boolean, expr) leads to BuildCallGoal, or
                // to label 21 per frame.
                case 3:
                    frames = EvaluateSequence(args, env, globals);
                    // Every failing step in this class returns KStream.theEmptyStream, and that is
                    // what this test looks for.
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                        {
                            // frames.getHead() is cast to a Frame and adjoined to the closure's
                            // env. Other frames from alternative matches are not used here.
                            result = BuildCallGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            // Defers goal building to call label 21 for each frame, with globals
                            // as the only saved state.
                            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { globals }));
                        }
                    }
                    break;
                // Pattern (Integer, Boolean, expr) leads to BuildMembershipGoal, or to label 15
                // per frame.
                case 2:
                    frames = EvaluateSequenceTopLevel(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                        {
                            result = BuildMembershipGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] { globals }));
                        }
                    }
                    break;
                // Pattern (Byte, Boolean, expr) leads to BuildNegationGoal, or to label 12 per
                // frame.
                case 1:
                    frames = EvaluateSequenceBy(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                        {
                            result = BuildNegationGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { globals }));
                        }
                    }
                    break;
                // Pattern (one of seven type functors, Date, expr) leads to BuildRuleGoal, or to
                // label 9 per frame.
                case 0:
                    frames = EvaluateSequenceChain(args, env, globals);
                    if (frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != TranslationSymbols.CallXOperatorSymbol)
                        {
                            result = BuildRuleGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead()), globals);
                        }
                        else
                        {
                            result = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals }));
                        }
                    }
                    break;
            }
            // No match, for example with too few or too many arguments or a wrong type functor in
            // some position. For an unknown closureid, frames is null and this block is skipped.
            if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Under CallXOperatorSymbol a failed match yields no goals rather than an error.
                if (exp == TranslationSymbols.CallXOperatorSymbol)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol exp is returned as the result when the arguments do not fit.
                    result = exp;
                }
                else
                {
                    // Any other exp with unmatched arguments ends the call with this exception,
                    // carrying exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
		}

		/// <summary>
		/// Copies the closure with the same closureid onto the given environment. The null globals
		/// is never read by the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
            return new GoalClosure(closureid, env, null);
		}
	}

}
