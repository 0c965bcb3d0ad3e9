/*
 * Implements a closure atom whose apply picks one of four bodies by closureid, binds the single
 * call argument in a fresh frame, and then pattern-matches the expression held by that binding.
 * Matching works on s-expressions: each Match method checks a functor symbol through WfeHelper,
 * each Analyze or Extract method walks the operand list, and each Bind method adds a Binding to a
 * Frame, with a failed match signalled by returning KStream.theEmptyStream. Multi-part patterns
 * are chained through flatmap and interleave, using GenericInternalFunction and GenericPromise
 * objects that carry a numeric label and a state array back into call, which maps each label to
 * the next step. When a pattern matches, its frame is adjoined to env and the result is built by
 * applying functions looked up by symbol in that environment. When no pattern fits, most bodies
 * return Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.evaluator.streams; using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Closures8
{
	/// <summary>
	/// Serializable closure whose behaviour is chosen by closureid, with ids 0 to 3 handled in
	/// apply. The same instance is also the target of every continuation label in call, so one
	/// object both runs a body and resumes its own pattern-matching steps.
	/// </summary>
	[Serializable]
	public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Binds z1237703 to the sole element of the argument list and returns that one-binding
		/// frame; any other length fails with the empty stream. The test !(exp == nil || exp.cdr !=
		/// nil) holds only for a one-element list: for (x) it is !(false || false), which is true;
		/// for (x y) the cdr is not nil, so it is false; for nil the left side is already true, so
		/// it is false. apply uses this for closureid 3.
		/// </summary>
		public Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting from PairFrame.nil means the returned frame holds only the binding added
			// below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// addBinding hands back the extended frame, so the result is reassigned; the car
				// is stored as the bound value as it stands, with no evaluation here.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				// The shared empty stream is the failure signal that apply compares against before
				// it runs the body.
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry body for closureid 3; it runs with an environment that already holds the z1237703
		/// binding and simply forwards to EvaluateConditionalChoice.
		/// </summary>
		public Flowable EvaluateAmbFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateConditionalChoice(env, globals);
		}
		/// <summary>
		/// Tries two patterns, in order, on the value bound to z1237703 and returns Compound.nil if
		/// neither fits. First: a z1237707 form with exactly two operands, bound to m237670 and
		/// m237704. Second: an m237780 form whose first operand is a two-operand z1237707 form and
		/// whose second is a one-operand z1237775 form, with any further operands kept as a segment
		/// under z1237777. Only the first frame of each match stream is used, through getHead.
		/// </summary>
		public Flowable EvaluateConditionalChoice(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value bound to z1237703, which apply placed there from the
			// call argument before this body runs.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			// Holds each matcher's result in turn; it is reused for the second pattern if the
			// first fails.
			Flowable cframe0 = null;
			// The empty starting frame passed into the matchers, so each attempt collects bindings
			// from scratch.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success is decided by object identity with the shared empty stream, which is how
			// every matcher in this class reports failure; a matcher that returned some other
			// empty stream object would be read as a match.
			if ((object)(cframe0 = MatchFirstFunctor(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Adjoining the match frame makes m237670 and m237704 visible to the lookups that
				// build the result below.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe0.getHead());
				// The two operands are consed into a list and passed to the function bound to
				// z1237707; that result, wrapped as a one-element list, goes to the function bound
				// to m238272, and any head other than Globals.FALSE picks the first result. That
				// result is the function bound to z1237709 applied to (m237670). Otherwise it is
				// m237708 applied to two arguments: the same z1237709 result and m237710 applied
				// to the one-element compound (ItemAtom), which is built on first use into
				// UnsetCompound13 and reused afterwards.
				if ((object)env.lookupVariable(SymbolRegistry.m238272).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				else
					return env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound13 ?? (WebClassNames.UnsetCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ItemAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
				else if ((object)(cframe0 = MatchChoiceFunctor(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Second pattern matched: the frame carries m237670 and m237704 from the z1237707
				// operand, m237876 from the z1237775 operand and the segment z1237777, all of
				// which EvaluateSingleChoice and the choice body read.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe0.getHead());
				// The rest of the work, including the final result, comes from
				// EvaluateSingleChoice in the extended environment.
				return EvaluateSingleChoice(env, globals);
			}
			cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// No pattern fit, so the result is the empty compound, not a failure stream; apply
			// treats only an empty stream from the argument binder as failure.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Computes the value to branch on by applying the function bound to m238414 to (m237670),
		/// binds it to m238326 through BindFirstChoice and runs the choice body. If that call
		/// yields a single value the body runs once; otherwise the argument stream is flatmapped
		/// with label 22 so the body runs once per value and the results are joined into one
		/// stream.
		/// </summary>
		public Flowable EvaluateSingleChoice(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The function result is consed onto Compound.nil, so each produced value is shaped as
			// a one-element argument list, which is the shape BindFirstChoice accepts.
			Flowable args = env.lookupVariable(SymbolRegistry.m238414).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			// Only the head of args is bound here; on the flatmap path, label 22 repeats
			// BindFirstChoice for every element.
			Flowable x13 = BindFirstChoice((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args.getHead(), env, globals);
			// An empty stream means the head was not a one-element list and raises
			// OutOfTheLanguageException with LetAtom; a singleton stream skips the flatmap and
			// runs the body directly with the frame adjoined.
			if ((object)KStream.theEmptyStream == (object)x13)
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(WebClassNames.LetAtom);
			else if (args.isSingletonStream())
				return EvaluateChoiceBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) x13.getHead()), globals);
			// Label 22 in call reads state[0] as env and state[1] as globals and takes each
			// element of args as arg, so the order of this array must match those casts.
			return args.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,22,new object[]{env,globals}));
		}
		/// <summary>
		/// Thin wrapper around EvaluateChoiceSequence; both EvaluateSingleChoice and call label 22
		/// reach the choice body through it.
		/// </summary>
		public Flowable EvaluateChoiceBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable aux = null;
			aux= EvaluateChoiceSequence( env,  globals); return  aux;
		}
		/// <summary>
		/// Branches on the value bound to m238326. If it is equalp to any of the four cookie atoms
		/// in WebClassNames, a two-part predicate chooses among four result shapes; any other value
		/// takes the second branch, which chooses between two. Every shape combines the function
		/// bound to z1237709 applied to (m237670) and to (m237876), joined by the function bound to
		/// z1237781. The shapes differ in where m237708 wraps parts with m237710 applied to
		/// (ItemAtom) or (ValueAtom).
		/// </summary>
		public Flowable EvaluateChoiceSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The value bound by BindFirstChoice; getHead takes its first element.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.m238326).getHead();
			// Holds the first branch's match result and then the second's.
			Flowable cframe0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// On a literal match InterleaveChoiceAlternatives hands back the unchanged empty
			// frame, so the adjoin below adds no bindings; the branch only records that one of the
			// four atoms matched.
			if ((object)(cframe0 = InterleaveChoiceAlternatives(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe0.getHead());
				// The predicate: TestPredicateHolds gives TRUE or FALSE, and flatmap with label 21
				// passes it to EvaluateRequirement, which keeps any non-FALSE constant and on
				// FALSE falls back to TestRequirementHolds. The first inner branch runs when
				// either test finds a match, and a symbolic value throws UnknownErrorException.
				if ((object)TestPredicateHolds(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,21,new object[]{env,globals})).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// Predicate held: the same z1237707 and m238272 test as in
					// EvaluateConditionalChoice picks between z1237781(z1237709(m237670),
					// z1237709(m237876)) and the variant whose left part is
					// m237708(z1237709(m237670), m237710(ItemAtom)). Predicate failed, in the
					// else-if below: the same test picks one of those two shapes, and it is
					// wrapped again by m237708 with m237710 applied to the cached (ValueAtom)
					// compound UnsetCompound10.
					if ((object)env.lookupVariable(SymbolRegistry.m238272).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					else
						return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound13 ?? (WebClassNames.UnsetCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ItemAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else if ((object)env.lookupVariable(SymbolRegistry.m238272).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound10 ?? (WebClassNames.UnsetCompound10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ValueAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				else
					return env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound13 ?? (WebClassNames.UnsetCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ItemAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound10 ?? (WebClassNames.UnsetCompound10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ValueAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
				else if ((object)(cframe0 = BindExpressionFrame(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Taken whenever the literal test fails, because BindExpressionFrame returns a
				// frame and never the empty stream. That frame binds z1238411 to the value.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe0.getHead());
				// Same operand test and the same two shapes as the literal branch, with no
				// predicate and no ValueAtom wrapping around them.
				if ((object)env.lookupVariable(SymbolRegistry.m238272).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				else
					return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound13 ?? (WebClassNames.UnsetCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ItemAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(WebClassNames.MatchCaseAtom);
		}
		/// <summary>
		/// Binder with no condition: stores expr under z1238411 in the given frame and returns it,
		/// never the empty stream, so the branch of EvaluateChoiceSequence that uses it always
		/// matches.
		/// </summary>
		public Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238411,(Flowable)  expr));
				
				return cframe;
		}
		/// <summary>
		/// Returns Globals.TRUE when the value bound to m238370 fits any of the four shapes joined
		/// in InterleaveExpressionChoices, else Globals.FALSE. No frame built in this class binds
		/// m238370, so the lookup resolves from the env passed in. The match frames are not kept;
		/// only success is reported.
		/// </summary>
		public Flowable TestPredicateHolds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.m238370).getHead();
			Flowable cframe0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A match is any result other than the shared empty stream object itself.
			if ((object)(cframe0 = InterleaveExpressionChoices(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// Reached only when every shape failed.
			cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Joins four shapes with interleave: MatchAssertFunctor first, then the promise with label
		/// 20, which in call runs MatchOperatorFunctor interleaved with label 19
		/// (MatchOperandSegment), which is interleaved with label 18 (MatchFunctorExpression).
		/// framevar06 keeps the incoming frame for the promise, so every alternative starts from
		/// the same bindings.
		/// </summary>
		public Flowable InterleaveExpressionChoices(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framevar06 = cframe;
			Flowable cframe0 = null;
			cframe0 = MatchAssertFunctor(exp, cframe, env, globals);
			return cframe0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,20,new object[]{exp,framevar06,env,globals}));
		}
		/// <summary>
		/// Label 18 target; the last of the predicate shapes.
		/// </summary>
		public Flowable ProcessExpressionChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchFunctorExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 19 target; the third predicate shape.
		/// </summary>
		public Flowable ProcessSegmentChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOperandSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 20 target; the second predicate shape.
		/// </summary>
		public Flowable ProcessArgumentChoices(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchOperatorFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Fourth predicate shape: a z1237707 form whose first operand is an m237780 form. On
		/// success the frame holds that inner form's operands as a segment under z1238357 and the
		/// remaining z1237707 operands as a segment under z1238361.
		/// </summary>
		public Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression is treated as no match; otherwise the
			// result is read as a Compound whose cdr is the operand list.
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return AnalyzeOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand; an empty list fails. The first operand is matched, and
		/// flatmap with label 17 hands each resulting frame (as arg) plus the remaining operands
		/// (state[0]) to AnalyzeOperandExpression.
		/// </summary>
		public Flowable AnalyzeOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchOperandFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 17 target; binds whatever operands remain as a segment, so zero or more remaining
		/// operands all succeed.
		/// </summary>
		public Flowable AnalyzeOperandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps the operand list in a SegmentAtom with Compound.nil as its second part and binds
		/// it to z1238361; it cannot fail, so an empty remainder still matches.
		/// </summary>
		public Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238361,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Inner m237780 form of any arity; its operands go on to AnalyzeOperandArgs with no length
		/// check.
		/// </summary>
		public Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeOperandArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the whole operand list of the inner form, whatever its length.
		/// </summary>
		public Flowable AnalyzeOperandArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOperandArgSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the inner operands under z1238357 as a segment; this step never fails.
		/// </summary>
		public Flowable BindOperandArgSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238357,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Third predicate shape: an m237780 form whose first operand is itself an m237780 form.
		/// The inner form's operands bind to m238348 and the outer remainder to m238352.
		/// </summary>
		public Flowable MatchOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeSequenceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty operand list fails; otherwise label 16 continues with the operands after the
		/// first, once the first has matched.
		/// </summary>
		public Flowable AnalyzeSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchSequenceFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,16,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 16 target; binds the outer remainder as a segment.
		/// </summary>
		public Flowable AnalyzeSequenceExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSequenceSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the remainder under m238352; an empty remainder still succeeds.
		/// </summary>
		public Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238352,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Inner m237780 form; its operands of any count bind as a segment to m238348.
		/// </summary>
		public Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeSequenceRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds every operand of the inner form.
		/// </summary>
		public Flowable AnalyzeSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSequenceRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the inner operands under m238348; never fails.
		/// </summary>
		public Flowable BindSequenceRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238348,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Second predicate shape: a z1237719 form with exactly two operands, the first a z1237707
		/// form whose first operand is an m237780 form, the second any value. Bindings: z1238357
		/// from the innermost operands, z1238361 from the rest of the z1237707 form, m237876 from
		/// the last operand.
		/// </summary>
		public Flowable MatchOperatorFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237719))!=null)
			{
				return AnalyzeOperatorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand; label 15 then requires exactly one more after the first has
		/// matched.
		/// </summary>
		public Flowable AnalyzeOperatorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchOperatorArgFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 15 target: requires exactly one operand left after the first. For (z1237719 f v)
		/// the rest is (v) and m237876 is bound to v; for (z1237719 f v w) the rest is (v w), its
		/// cdr is not nil, and the match fails.
		/// </summary>
		public Flowable BindOperatorSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237876, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Middle z1237707 form of the second shape; any operand count is passed on.
		/// </summary>
		public Flowable MatchOperatorArgFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return AnalyzeOperatorRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand, the m237780 form; label 14 binds the operands that follow
		/// it.
		/// </summary>
		public Flowable AnalyzeOperatorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchLambdaFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 14 target; binds the remaining z1237707 operands.
		/// </summary>
		public Flowable BindOperatorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOperatorSegmentCore(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the remaining operands under z1238361 as a segment; never fails.
		/// </summary>
		public Flowable BindOperatorSegmentCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238361,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Innermost m237780 form of the second shape; its operands bind as a segment.
		/// </summary>
		public Flowable MatchLambdaFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeLambdaArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds every operand of the innermost form.
		/// </summary>
		public Flowable AnalyzeLambdaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindLambdaSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the innermost operands under z1238357; never fails.
		/// </summary>
		public Flowable BindLambdaSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238357,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// First predicate shape: a z1237719 form with exactly two operands, where the first is an
		/// m237780 form whose first operand is again an m237780 form. Bindings are m238348 for the
		/// innermost operands, m238352 for the rest of the middle form and m237876 for the last
		/// operand.
		/// </summary>
		public Flowable MatchAssertFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237719))!=null)
			{
				return AnalyzeAssertArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand; label 13 requires exactly one more after the middle form has
		/// matched.
		/// </summary>
		public Flowable AnalyzeAssertArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchCondFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 13 target: the one-element test as in BindOperatorSingleFrame, binding the last
		/// operand to m237876.
		/// </summary>
		public Flowable BindAssertSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237876, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Middle m237780 form of the first shape, of any arity.
		/// </summary>
		public Flowable MatchCondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeCondArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand, the inner m237780 form; label 12 then binds the rest.
		/// </summary>
		public Flowable AnalyzeCondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchCondClauseFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 12 target; binds the middle form's remaining operands.
		/// </summary>
		public Flowable BindCondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindCondClauseSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the remainder under m238352 as a segment; never fails.
		/// </summary>
		public Flowable BindCondClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238352,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Innermost m237780 form of the first shape.
		/// </summary>
		public Flowable MatchCondClauseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeCondClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds all of its operands.
		/// </summary>
		public Flowable AnalyzeCondClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindCondClauseRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the innermost operands under m238348; never fails.
		/// </summary>
		public Flowable BindCondClauseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238348,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Label 21 target; receives each value from TestPredicateHolds. A symbolic value throws;
		/// FALSE starts the second test, TestRequirementHolds, whose result goes through label 11
		/// to EvaluateNegation; any other constant, such as TRUE, is returned as it is. The
		/// combined effect is first test or second test, with the second run only when the first
		/// failed.
		/// </summary>
		public Flowable EvaluateRequirement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if ((object)arg == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				return TestRequirementHolds(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{env,globals})); 
			else return arg;
		}
		/// <summary>
		/// Same TRUE or FALSE scheme as TestPredicateHolds, applied to the value bound to z1238345
		/// with the two shapes joined in InterleaveRequirementChoices. No frame built in this class
		/// binds z1238345, so it resolves from the env passed in.
		/// </summary>
		public Flowable TestRequirementHolds(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.z1238345).getHead();
			Flowable cframe0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Any result other than the shared empty stream object counts as a match.
			if ((object)(cframe0 = InterleaveRequirementChoices(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Shape one is MatchAlternativeFunctor; shape two comes through the promise with label 10,
		/// which runs MatchRequirementFunctor. framevar07 carries the incoming frame to the promise
		/// so both shapes start from the same bindings.
		/// </summary>
		public Flowable InterleaveRequirementChoices(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framevar07 = cframe;
			Flowable cframe1 = null;
			cframe1 = MatchAlternativeFunctor(exp, cframe, env, globals);
			return cframe1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,new object[]{exp,framevar07,env,globals}));
		}
		/// <summary>
		/// Label 10 target; the second shape of the requirement test.
		/// </summary>
		public Flowable ProcessRequirementExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRequirementFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// A z1237707 form whose first operand is an m237780 form. The inner operands bind to
		/// z1238357 and the remaining outer operands to z1238361.
		/// </summary>
		public Flowable MatchRequirementFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return AnalyzeRequirementArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand; label 9 binds the operands after the first once it has
		/// matched.
		/// </summary>
		public Flowable AnalyzeRequirementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchRequirementClauseFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 9 target; binds the remaining operands.
		/// </summary>
		public Flowable BindRequirementSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRequirementClauseSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the remainder under z1238361; an empty remainder still succeeds.
		/// </summary>
		public Flowable BindRequirementClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238361,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Inner m237780 form of the requirement shape, of any arity.
		/// </summary>
		public Flowable MatchRequirementClauseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeRequirementClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds every operand of the inner form.
		/// </summary>
		public Flowable AnalyzeRequirementClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRequirementClauseRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the inner operands under z1238357; never fails.
		/// </summary>
		public Flowable BindRequirementClauseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238357,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// First requirement shape: an m237780 form whose first operand is again an m237780 form.
		/// Inner operands bind to m238348 and the remaining outer operands to m238352.
		/// </summary>
		public Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeAlternativeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand; label 8 binds the rest after the first has matched.
		/// </summary>
		public Flowable AnalyzeAlternativeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchAlternativeArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 8 target; binds the outer remainder.
		/// </summary>
		public Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the remainder under m238352; never fails.
		/// </summary>
		public Flowable BindAlternativeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238352,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Inner m237780 form of the first requirement shape.
		/// </summary>
		public Flowable MatchAlternativeArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeAlternativeClause(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds all of its operands.
		/// </summary>
		public Flowable AnalyzeAlternativeClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeClauseFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the inner operands under m238348; never fails.
		/// </summary>
		public Flowable BindAlternativeClauseFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238348,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// Label 11 target. Symbolic values throw UnknownErrorException; FALSE and every other
		/// constant are returned as they are, so the second test's result becomes the result of the
		/// predicate.
		/// </summary>
		public Flowable EvaluateNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			else if ((object)arg == (object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; 
			else return arg;
		}
		/// <summary>
		/// Tests the value against four literal atoms, in this order: EqualsLiteralD, then through
		/// labels 7, 6 and 5 EqualsLiteralC, EqualsLiteralB and EqualsLiteralA, each joined to the
		/// next by interleave. A hit returns the unchanged frame; if no atom is equalp, every part
		/// yields the empty stream.
		/// </summary>
		public Flowable InterleaveChoiceAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame framevar08 = cframe;
			Flowable cframe2 = null;
			cframe2 = EqualsLiteralD(exp, cframe, env, globals);
			return cframe2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,7,new object[]{exp,framevar08,env,globals}));
		}
		/// <summary>
		/// Matches the value equalp to RequestDictionaryResponseCookiesAtom; reached through label
		/// 5, last in the chain. It adds no bindings and returns the given frame on a hit.
		/// </summary>
		public Flowable EqualsLiteralA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(WebClassNames.RequestDictionaryResponseCookiesAtom))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Matches ResponseCookiesAtom; reached through label 6. The frame comes back unchanged on
		/// a hit, otherwise the empty stream.
		/// </summary>
		public Flowable EqualsLiteralB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(WebClassNames.ResponseCookiesAtom))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Matches RequestDictionaryRequestCookiesAtom; reached through label 7, and it leaves the
		/// frame as it was.
		/// </summary>
		public Flowable EqualsLiteralC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(WebClassNames.RequestDictionaryRequestCookiesAtom))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Matches RequestCookiesAtom; tried first, directly from InterleaveChoiceAlternatives.
		/// </summary>
		public Flowable EqualsLiteralD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(WebClassNames.RequestCookiesAtom))
				return KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Binds m238326 to the only element of a one-element list; any other length yields the
		/// empty stream, which EvaluateSingleChoice turns into an OutOfTheLanguageException.
		/// </summary>
		public Flowable BindFirstChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m238326, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second pattern of EvaluateConditionalChoice: an m237780 form whose operands are a
		/// two-operand z1237707 form, then a one-operand z1237775 form, then any number of further
		/// operands.
		/// </summary>
		public Flowable MatchChoiceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return AnalyzeChoiceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand; label 4 continues with the operands after the z1237707 form
		/// in AnalyzeChoiceList.
		/// </summary>
		public Flowable AnalyzeChoiceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchChoiceArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 4 target; needs at least one more operand, matched by MatchChoiceOperand, after
		/// which label 3 binds what remains. Example: operands (p q r s) match p in MatchChoiceArg
		/// and q here, and bind (r s) as a segment to z1237777; with operands (p) alone this list
		/// is nil and the match fails.
		/// </summary>
		public Flowable AnalyzeChoiceList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchChoiceOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 3 target; binds the trailing operands, possibly none.
		/// </summary>
		public Flowable BindChoiceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindChoiceSegmentCore(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Stores the trailing operands under z1237777 as a segment; never fails.
		/// </summary>
		public Flowable BindChoiceSegmentCore(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237777,(Flowable)  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				
				return cframe;
		}
		/// <summary>
		/// A z1237775 form with exactly one operand, bound to m237876.
		/// </summary>
		public Flowable MatchChoiceOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237775))!=null)
			{
				return AnalyzeChoiceOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The one-element test again: for (c) m237876 is bound to c; for nil or (c d) the match
		/// fails.
		/// </summary>
		public Flowable AnalyzeChoiceOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237876, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A z1237707 form with exactly two operands.
		/// </summary>
		public Flowable MatchChoiceArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return ExtractPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Length() == 2 guards the two car reads: the first operand goes to m237670 and the second
		/// to m237704. Example: (a b) binds both; (a) or (a b c) returns the empty stream.
		/// </summary>
		public Flowable ExtractPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{ 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Flowable)exp.car));
					
					exp = exp.cdr; 
					// After the first cdr step exp is (b), so its car is the second operand.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Flowable)exp.car));
					
					exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First pattern of EvaluateConditionalChoice: a z1237707 form with exactly two operands.
		/// </summary>
		public Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return ExtractPairOperandsCopy(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-operand rule as ExtractPairOperands, binding m237670 and m237704 for
		/// EvaluateConditionalChoice.
		/// </summary>
		public Flowable ExtractPairOperandsCopy(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{ 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Flowable)exp.car));
					
					exp = exp.cdr; 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Flowable)exp.car));
					
					exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 2: binds z1237703 to the single argument, with the same
		/// one-element test as BindFirstOperand.
		/// </summary>
		public Flowable BindFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry body for closureid 2; forwards to EvaluateSecondCore.
		/// </summary>
		public Flowable EvaluateSecondStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSecondCore(env, globals);
		}
		/// <summary>
		/// If the value bound to z1237703 is a two-operand z1237707 form, returns m237708 applied
		/// to two arguments: z1237709 applied to (m237670), and m237710 applied to the cached
		/// one-element compound (MajorVersionAtom) in UnsetCompound11. Any other value gives
		/// Compound.nil.
		/// </summary>
		public Flowable EvaluateSecondCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable cframe0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of the match is used; the pattern allows at most one.
			if ((object)(cframe0 = MatchSecondFunctor(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// The result reads m237670 from the adjoined frame; the MajorVersionAtom compound
				// is built on first use and then reused.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe0.getHead());
				return env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound11 ?? (WebClassNames.UnsetCompound11 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.MajorVersionAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Two-operand z1237707 form for the closureid 2 body.
		/// </summary>
		public Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return ExtractSecondOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds m237670 and m237704 when there are exactly two operands; any other count fails.
		/// </summary>
		public Flowable ExtractSecondOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{ 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Flowable)exp.car));
					
					exp = exp.cdr; 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Flowable) exp.car));
					
					exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 1; same one-element test, binding z1237703.
		/// </summary>
		public Flowable BindSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry body for closureid 1; forwards to EvaluateThirdCore.
		/// </summary>
		public Flowable EvaluateThirdStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateThirdCore(env, globals);
		}
		/// <summary>
		/// Same shape as EvaluateSecondCore, but the second argument to m237708 is m237710 applied
		/// to the cached compound (MinorVersionAtom) in UnsetCompound12. A value that is not a
		/// two-operand z1237707 form gives Compound.nil.
		/// </summary>
		public Flowable EvaluateThirdCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable cframe0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object)(cframe0 = MatchThirdFunctor(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe0.getHead());
				return env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound12 ?? (WebClassNames.UnsetCompound12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.MinorVersionAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Two-operand z1237707 form for the closureid 1 body.
		/// </summary>
		public Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return ExtractThirdOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds m237670 and m237704 when there are exactly two operands.
		/// </summary>
		public Flowable ExtractThirdOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{ 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Flowable)exp.car));
					
					exp = exp.cdr; 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Flowable) exp.car));
					
					exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closureid 0; same one-element test, binding z1237703.
		/// </summary>
		public Flowable BindThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1237703, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry body for closureid 0; forwards to EvaluateFourthCore.
		/// </summary>
		public Flowable EvaluateFourthStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFourthCore(env, globals);
		}
		/// <summary>
		/// Tries two patterns on the value bound to z1237703. First: (m237780 (z1237707 a b)
		/// (z1237775 c)), binding a, b and c to m237670, m237704 and m237876. Second: (z1237719
		/// (m237780 (z1237707 a b) (z1237775 c)) d), with d also bound to z1238281. If neither fits
		/// the result is Compound.nil.
		/// </summary>
		public Flowable EvaluateFourthCore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(SymbolRegistry.z1237703).getHead();
			Flowable cframe0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first frame of the match is used.
			if ((object)(cframe0 = MatchFourthFunctor(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe0.getHead());
				// The z1237707 and m238272 test picks z1237781(z1237709(a), z1237709(c)) when it
				// holds; otherwise the left part becomes m237708(z1237709(a), m237710(ItemAtom)).
				if ((object)env.lookupVariable(SymbolRegistry.m238272).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				else
					return env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound13 ?? (WebClassNames.UnsetCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ItemAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
				else if ((object)(cframe0 = MatchFourthSubForm(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
			{
				// Second pattern matched: the frame also holds z1238281 for the outer operand d.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe0.getHead());
				// Same choice as the first pattern, with the result passed together with z1237709
				// applied to (z1238281) to the function bound to m237882.
				if ((object)env.lookupVariable(SymbolRegistry.m238272).apply(env.lookupVariable(SymbolRegistry.z1237707).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons(env.lookupVariable(SymbolRegistry.m237704).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					return env.lookupVariable(SymbolRegistry.m237882).apply(env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238281).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				else
					return env.lookupVariable(SymbolRegistry.m237882).apply(env.lookupVariable(SymbolRegistry.z1237781).apply(env.lookupVariable(SymbolRegistry.m237708).apply(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237670).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m237710).apply(((WebClassNames.UnsetCompound13 ?? (WebClassNames.UnsetCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(WebClassNames.ItemAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) as Zenletia.Kablok.Runtime.parser.sexpressions.Sexp), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.m237876).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1237709).apply(env.lookupVariable(SymbolRegistry.z1238281).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// No pattern fit; the empty compound is returned.
			cframe0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		/// <summary>
		/// Outer z1237719 form of the second closureid 0 pattern.
		/// </summary>
		public Flowable MatchFourthSubForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237719))!=null)
			{
				return ExtractFourthSubForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand, the m237780 form; label 2 requires exactly one more after
		/// it.
		/// </summary>
		public Flowable ExtractFourthSubForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchFifthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 2 target; the rest must be a one-element list, whose element is bound to z1238281.
		/// </summary>
		public Flowable BindSixthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1238281, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The m237780 form inside the second pattern; its operands go to ExtractFifthOperands.
		/// </summary>
		public Flowable MatchFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return ExtractFifthOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand, the two-operand z1237707 form; label 1 checks the rest.
		/// </summary>
		public Flowable ExtractFifthOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchSixthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 1 target; the rest must hold exactly one element, which must be a one-operand
		/// z1237775 form.
		/// </summary>
		public Flowable AnalyzeSixthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchFifthSubForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A z1237775 form whose single operand is bound to m237876.
		/// </summary>
		public Flowable MatchFifthSubForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237775))!=null)
			{
				return ExtractFifthSubForm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// One-element test: binds m237876, or fails for any other length.
		/// </summary>
		public Flowable ExtractFifthSubForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237876, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two-operand z1237707 form inside the second pattern.
		/// </summary>
		public Flowable MatchSixthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return ExtractSixthOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds m237670 and m237704 when there are exactly two operands.
		/// </summary>
		public Flowable ExtractSixthOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{ 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Flowable)exp.car));
					
					exp = exp.cdr; 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Flowable)exp.car));
					
					exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First closureid 0 pattern: an m237780 form whose operands go to ExtractFourthOperands.
		/// </summary>
		public Flowable MatchFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.m237780))!=null)
			{
				return ExtractFourthOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one operand, the two-operand z1237707 form; label 0 checks what follows.
		/// </summary>
		public Flowable ExtractFourthOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return MatchEighthFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 0 target; exactly one operand must follow, and it must be a one-operand z1237775
		/// form. Example: for (m237780 (z1237707 a b) (z1237775 c)) the rest here is ((z1237775
		/// c)); adding another operand makes the cdr non-nil and the match fails.
		/// </summary>
		public Flowable AnalyzeEighthTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchSeventhSubForm(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A z1237775 form whose single operand goes to BindSeventhSegment.
		/// </summary>
		public Flowable MatchSeventhSubForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237775))!=null)
			{
				return BindSeventhSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// One-element test binding m237876.
		/// </summary>
		public Flowable BindSeventhSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237876, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Two-operand z1237707 form in the first closureid 0 pattern.
		/// </summary>
		public Flowable MatchEighthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.z1237707))!=null)
			{
				return ExtractEighthOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds m237670 and m237704 when there are exactly two operands.
		/// </summary>
		public Flowable ExtractEighthOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{ 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237670, (Flowable)exp.car));
					
					exp = exp.cdr; 
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m237704, (Flowable)exp.car));
					
					exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Continuation dispatcher: each GenericInternalFunction and GenericPromise created in this
		/// class sends its label and state array back here. Labels used with flatmap receive the
		/// element as arg: a Frame for most, a truth value for 21 and 11, an argument list for 22.
		/// Their state is {operands left, env, globals} or {env, globals}. Promise labels 20, 19,
		/// 18, 10, 7, 6 and 5 ignore arg and read {exp, frame, env, globals}. The casts below must
		/// stay in step with the arrays built at each creation site.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable cframe0 = null;
			switch (label)
			{
			// Runs the choice body once per value produced in EvaluateSingleChoice, rebinding
			// m238326 from the element arg.
			case 22:
				cframe0 = EvaluateChoiceBody(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) BindFirstChoice((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]).getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			// Passes each TestPredicateHolds value to EvaluateRequirement.
			case 21:
				cframe0 = EvaluateRequirement(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			// Second predicate shape, interleaved with the promise for the third.
			case 20:
				cframe0 = ProcessArgumentChoices(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,19,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
				break;
			// Third predicate shape, interleaved with the promise for the fourth.
			case 19:
				cframe0 = ProcessSegmentChoice(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,18,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
				break;
			// Fourth and last predicate shape; no further promise.
			case 18:
				cframe0 = ProcessExpressionChoice(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Binds the remaining operands after the inner m237780 form of the fourth predicate
			// shape.
			case 17:
				cframe0 = AnalyzeOperandExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Binds the outer remainder of the third predicate shape.
			case 16:
				cframe0 = AnalyzeSequenceExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Requires the single trailing operand of the second predicate shape.
			case 15:
				cframe0 = BindOperatorSingleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Binds the remaining z1237707 operands of the second predicate shape.
			case 14:
				cframe0 = BindOperatorSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Requires the single trailing operand of the first predicate shape.
			case 13:
				cframe0 = BindAssertSingleFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Binds the remaining operands of the middle form in the first predicate shape.
			case 12:
				cframe0 = BindCondSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Passes each TestRequirementHolds value through EvaluateNegation.
			case 11:
				cframe0 = EvaluateNegation(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
				break;
			// Second requirement shape, with no further promise.
			case 10:
				cframe0 = ProcessRequirementExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Binds the outer remainder of the second requirement shape.
			case 9:
				cframe0 = BindRequirementSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Binds the outer remainder of the first requirement shape.
			case 8:
				cframe0 = BindAlternativeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Second literal test, interleaved with the promise for the third.
			case 7:
				cframe0 = EqualsLiteralC(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
				break;
			// Third literal test, interleaved with the promise for the fourth.
			case 6:
				cframe0 = EqualsLiteralB(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]}));
				break;
			// Fourth and last literal test.
			case 5:
				cframe0 = EqualsLiteralA(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// After the z1237707 operand matched, continues with the rest of the choice operands.
			case 4:
				cframe0 = AnalyzeChoiceList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Binds the trailing choice operands to z1237777.
			case 3:
				cframe0 = BindChoiceSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Binds the outer operand of the second closureid 0 pattern to z1238281.
			case 2:
				cframe0 = BindSixthSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Checks the z1237775 operand inside the second closureid 0 pattern.
			case 1:
				cframe0 = AnalyzeSixthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// Checks the z1237775 operand of the first closureid 0 pattern.
			case 0:
				cframe0 = AnalyzeEighthTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			// The frame or value stream produced by the selected step.
			return cframe0;
		}
		/// <summary>
		/// Selects the body that apply runs (0 to 3) and is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		
				/// <summary>
				/// globals is accepted but not stored; only env reaches the base class.
				/// </summary>
				public AmbClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
				{
					closureid=cid;
				}
		
					/// <summary>
					/// Binds the argument list through the binder for closureid and, if that
					/// succeeds, adjoins the frame to env and runs the body. env is not a parameter
					/// here, so it is the environment held by the base ClosureAtom. On a failed
					/// binding the exp parameter decides the outcome: m237692 yields the empty
					/// stream, any other SymbolAtom is returned as it is, and anything else throws
					/// OutOfTheLanguageException.
					/// </summary>
					public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
					{
						Flowable result1 = null;
						Flowable cframe3 = null;
						switch(closureid)
						{
							            // closureid 3: the single argument is bound to z1237703,
							            // then EvaluateAmbFirst runs.
							            case 3:            cframe3 = BindFirstOperand(args,env,globals); 
				            if ((object)cframe3 != (object)KStream.theEmptyStream)
					            result1=EvaluateAmbFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe3.getHead()),globals); 
				            break;
			            // closureid 2: binds z1237703, then EvaluateSecondStep runs.
			            case 2:            cframe3 = BindFirstFrame(args,env,globals); 
				            if ((object)cframe3 != (object)KStream.theEmptyStream)
					            result1=EvaluateSecondStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe3.getHead()),globals); 
				            break;
			            // closureid 1: binds z1237703, then EvaluateThirdStep runs.
			            case 1:            cframe3 = BindSecondFrame(args,env,globals); 
				            if ((object)cframe3 != (object)KStream.theEmptyStream)
					            result1=EvaluateThirdStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe3.getHead()),globals); 
				            break;
			            // closureid 0: binds z1237703, then EvaluateFourthStep runs.
			            case 0:            cframe3 = BindThirdFrame(args,env,globals); 
				            if ((object)cframe3 != (object)KStream.theEmptyStream)
					            result1=EvaluateFourthStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe3.getHead()),globals); 
				            break;
				}
				// Failure handling applies only when the binder returned the empty stream, meaning
				// the argument list did not have exactly one element.
				if ((object)cframe3==(object)KStream.theEmptyStream) 
					if ((object)exp == (object)SymbolRegistry.m237692)
						result1 = KStream.theEmptyStream;
					else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
							result1 = exp;
							else
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				// Either the body's result or the fallback chosen above.
				return result1;
			}
			
		
				/// <summary>
				/// Copies the closure onto another environment with the same closureid; globals is
				/// passed as null because the constructor does not keep it.
				/// </summary>
				public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
				{ 
					return new AmbClosure(closureid,env,null);
				}
	}
}
