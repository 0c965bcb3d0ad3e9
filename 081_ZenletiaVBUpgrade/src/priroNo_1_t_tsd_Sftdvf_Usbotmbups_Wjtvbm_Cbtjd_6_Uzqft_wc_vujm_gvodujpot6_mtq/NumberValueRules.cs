/*
 * Four pattern-matching rules over parsed s-expressions, each a Property subclass that registers
 * itself in an environment under a numeric-expression type symbol. Each smatch starts from the
 * empty PairFrame.nil and returns a stream of frames, where KStream.theEmptyStream means no match
 * and a single frame is a one-result match. Continuations are built as GenericPromise or
 * GenericInternalFunction objects carrying a label and state. These call back into the class's own
 * call method, which dispatches on that label to resume the match.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	/// <summary>
	/// Matches a list of exactly two elements: first a value tag (Hex, Oct, Dbl or Sng, bare or as
	/// a typed expression), then an operand that AMHelper.isType accepts as
	/// Vb6NegativeNumericExpression, the same type this rule registers under.
	/// </summary>
	[Serializable]
	public class TaggedNegativeValueRule
		:  Property 
	{
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checked expression replaces exp; when the check returns null there is no match,
			// otherwise the result is cast to Compound.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchElements((Compound)exp, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each frame produced by matching the head tag is passed by flatmap to label 4, which
		/// checks the remaining cdr as the operand; an empty list never matches.
		/// </summary>
		public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(Compound.nil == exp))
			{
				return MatchValueTag(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNegativeOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The operand list must hold exactly one element: a nil list or a cdr that is not nil
			// both fail here.
			bool complexCondition = Compound.nil == exp || !(Compound.nil == exp.cdr);
			if (!complexCondition)
			{
				complexCondition = AMHelper.isType(SymbolCatalog.Vb6NegativeNumericExpression, exp.car, env, globals);
				if (!complexCondition)
				{
					return KStream.theEmptyStream;
				}
				// A Frame is itself a Flowable, so returning the unchanged frame yields one
				// successful result without adding bindings.
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the tag alternatives with Hex and interleaves the rest lazily through label 3,
		/// which chains Oct, Dbl (twice, via labels 2 and 1) and finally Sng (label 0). A Dbl tag
		/// is therefore accepted on two branches and yields the frame twice.
		/// </summary>
		public Flowable MatchValueTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame newCFrame = cframe;
			Flowable resExp = null;
			resExp = MatchHexTag(exp, cframe, env, globals);
			Flowable smz;
			smz = resExp;
			return smz.interleave((Forzable) new GenericPromise(this, 3, exp, newCFrame, env, globals));
		}
		public Flowable MatchSngTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.SngValueTag) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.SngValueTag)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchDblTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.DblValueTag) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.DblValueTag)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchDblTagRepeat(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.DblValueTag) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.DblValueTag)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchOctTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.OctValueTag) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.OctValueTag)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchHexTag(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(SymbolCatalog.HexValueTag) || exp.typedExpressionp() && exp.getExpression().equalp(SymbolCatalog.HexValueTag)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Resumes deferred work by label. Promises carry expression, frame, env and globals in
		/// state; the flatmap function for label 4 carries cdr, env and globals and receives the
		/// frame as arg.
		/// </summary>
		public override Flowable call(int label, object [] state, Sexp arg)
		{
			Flowable __result = null;
			switch (label)
			{
				
				case 4:
					// Here arg is the frame produced by a successful tag match, not an expression.
					__result = MatchNegativeOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				
				
				case 3:
					// Each tag step interleaves its own result with a promise for the next lower
					// label, so the alternatives are produced in turn and label 0 ends the chain.
					__result = MatchOctTag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable) new GenericPromise(this, 2, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					break;
				
				
				case 2:
					__result = MatchDblTagRepeat((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable) new GenericPromise(this, 1, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					break;
				
				
				case 1:
					__result = MatchDblTag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave((Forzable) new GenericPromise(this, 0, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
					break;
				
				
				case 0:
					__result = MatchSngTag((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return __result;
		}
		

		/// <summary>
		/// Construction has a side effect: it binds this instance in e under
		/// Vb6NegativeNumericExpression and records that symbol as the rule's type.
		/// </summary>
		public TaggedNegativeValueRule(Environment e, Globals g) {
			env = e;
			globals = g;
 			type = SymbolCatalog.Vb6NegativeNumericExpression; 
 			env.defineVariable(SymbolCatalog.Vb6NegativeNumericExpression, this);
 		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			// Matching always begins from the empty frame, so the frames returned contain only
			// bindings made by this rule.
			Flowable __result = null;
			Frame __initFrame = PairFrame.nil;
			__result = MatchExpression(exp, __initFrame, env, globals);
			return __result;
		}
	}

	/// <summary>
	/// Accepts any expression, binds it to NumberSymbol and keeps the binding only when the bound
	/// value passes the IsNumber test and then the LessThanOp comparison.
	/// </summary>
	[Serializable]
	public class NegativeNumberRule
		:  Property 
	{
		/// <summary>
		/// An empty match passes straight through. Otherwise the condition runs in env extended by
		/// the match frame, so NumberSymbol resolves to the bound expression.
		/// </summary>
		public Flowable CheckCondition(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable resUnroll;
			if (KStream.theEmptyStream == matchresult)
			{
				return KStream.theEmptyStream;
			}
			resUnroll = null;
			resUnroll = EvaluateCondition(env.adjoin((Frame)matchresult), globals);
			if (!(KStream.theEmptyStream == resUnroll))
			{
				// A single result is accepted unless it is Globals.FALSE; an accepted result
				// returns the original match frame, not the condition value.
				if (resUnroll.isSingletonStream())
				{
					if (Globals.FALSE != resUnroll)
					{
						resUnroll = matchresult;
					}
					else
					{
						resUnroll = KStream.theEmptyStream;
					}
				}
				else
				{
					// For several condition results, label 0 maps each non-FALSE result to the
					// match frame and each FALSE to nothing, so one frame can be produced more
					// than once.
					resUnroll = resUnroll.flatmap((InternalFunction) new GenericInternalFunction(this, 0, matchresult));
				}
			}
			else
			{
				resUnroll = KStream.theEmptyStream;
			}
			return resUnroll;
		}
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			// Only the first result of IsNumber is read. If it is FALSE, LessThanOp is never
			// called; otherwise LessThanOp receives the bound value and
			// VisualBasicNameTable.QuoteSymbol as its two arguments.
			return Globals.FALSE == env.lookupVariable(SymbolCatalog.IsNumber).apply(env.lookupVariable(SymbolCatalog.NumberSymbol).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() ? Globals.FALSE : env.lookupVariable(SymbolCatalog.LessThanOp).apply(env.lookupVariable(SymbolCatalog.NumberSymbol).crossCons(((Sexp) VisualBasicNameTable.QuoteSymbol).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}
		public Flowable BindNumber(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The binding goes on the given frame, which smatch supplies as the empty
			// PairFrame.nil.
			cframe = cframe .addBinding(new Binding(SymbolCatalog.NumberSymbol, exp));
			return cframe;
		}
		public override Flowable call(int label, object [] state, Sexp arg)
		{
			Flowable __result = null;
			switch (label)
			{
				
				case 0:
					if (!(Globals.FALSE == arg))
					{
						__result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			return __result;
		}
		

		public NegativeNumberRule(Environment e, Globals g) {
			env = e;
			globals = g;
 			type = SymbolCatalog.Vb6NegativeNumericExpression; 
 			env.defineVariable(SymbolCatalog.Vb6NegativeNumericExpression, this);
 		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable __result = null;
			Frame __initFrame = PairFrame.nil;
			__result = CheckCondition(BindNumber(exp, __initFrame, env, globals), env, globals);
			return __result;
		}
	}

	/// <summary>
	/// Matches a call whose functor is CoerceTag and whose arguments are exactly two; the first
	/// argument is not inspected and the second must be of type Vb6PositiveNumericExpression.
	/// </summary>
	[Serializable]
	public class CoercedPositiveRule
		:  Property 
	{
		public Flowable MatchCoerceCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CoerceTag)) != null)
			{
				return MatchCoerceArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCoerceArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: for (CoerceTag a b) the arguments are (a b), the length is 2, the cdr step
			// skips a and b goes to the type check; one or three arguments fail.
			bool complexCondition = !(exp.Length() == 2);
			if (!complexCondition)
			{
				exp = exp.cdr;
				complexCondition = AMHelper.isType(SymbolCatalog.Vb6PositiveNumericExpression, exp.car, env, globals);
				if (!complexCondition)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		

		public CoercedPositiveRule(Environment e, Globals g) {
			env = e;
			globals = g;
 			type = SymbolCatalog.Vb6PositiveNumericExpression; 
 			env.defineVariable(SymbolCatalog.Vb6PositiveNumericExpression, this);
 		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable __result = null;
			Frame __initFrame = PairFrame.nil;
			__result = MatchCoerceCall(exp, __initFrame, env, globals);
			return __result;
		}
	}

	/// <summary>
	/// Matches a string atom when none of its characters equals VisualBasicNameTable.z1198749; it
	/// registers under Vb6PositiveNumericExpression.
	/// </summary>
	[Serializable]
	public class StringWithoutCharacterRule
		:  Property 
	{
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharacters(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCharacterSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the character list, carrying the frame forward while each result is a single
		/// frame, and switches to label 0 continuations once a character yields several results.
		/// The iseg argument is passed through unchanged.
		/// </summary>
		public Flowable MatchCharacterSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame newCFrame = cframe;
			while (Compound.nil != exp)
			{
				if (!((res = MatchNonExcludedCharacter(exp.car, newCFrame, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (!res.isSingletonStream())
					{
						return res.flatmap((InternalFunction) new GenericInternalFunction(this, 0, exp, iseg, env, globals));
					}
					newCFrame = (Frame)res.getHead();
				}
				else
				{
					// A character equal to the excluded one stops the walk; exp is not nil at that
					// point, so the end check reports no match.
					return MatchEndOfCharacters(exp, cframe, env, globals);
				}
			}
			// Reaching here means every character passed, and exp is nil, so the incoming frame is
			// returned; a nil character list matches at once.
			return MatchEndOfCharacters(exp, cframe, env, globals);
		}
		public Flowable MatchNonExcludedCharacter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The test is inverted: a character matches only when the excluded-character check
			// fails.
			if (!(KStream.theEmptyStream == MatchExcludedCharacter(exp, cframe, env, globals)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchEndOfCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (Compound.nil == exp)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchExcludedCharacter(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VisualBasicNameTable.z1198749))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public override Flowable call(int label, object [] state, Sexp arg)
		{
			Flowable __result = null;
			switch (label)
			{
				
				case 0:
					// Resumes the character walk on the remaining list with each frame produced
					// for the current character.
					__result = MatchCharacterSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return __result;
		}
		

		public StringWithoutCharacterRule(Environment e, Globals g) {
			env = e;
			globals = g;
 			type = SymbolCatalog.Vb6PositiveNumericExpression; 
 			env.defineVariable(SymbolCatalog.Vb6PositiveNumericExpression, this);
 		}
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable __result = null;
			Frame __initFrame = PairFrame.nil;
			__result = MatchStringAtom(exp, __initFrame, env, globals);
			return __result;
		}
	}
}
