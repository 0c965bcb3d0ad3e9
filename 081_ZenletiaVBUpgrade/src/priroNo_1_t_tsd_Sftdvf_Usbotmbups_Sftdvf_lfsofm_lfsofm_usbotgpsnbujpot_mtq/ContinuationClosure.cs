/*
 * Rewrites argument lists of four fixed term shapes into new terms. apply uses closureid to pick
 * one of four matchers. Each matcher walks the argument list and its nested functor terms and
 * yields a stream of frames that bind pattern variables. A Compose method then builds the
 * replacement in env extended with such a frame. Steps are chained through numbered continuations:
 * flatmap hands each frame to a GenericInternalFunction, interleave joins alternatives through a
 * GenericPromise, and call switches on their labels and state arrays to resume. Every step returns
 * its frame, adds a binding, or rejects with KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// Closure whose closureid (0 to 3) selects one pattern-and-rewrite pair. The env field given
	/// to the base class serves two purposes: it is extended with match frames, and the operator
	/// values used to build each rewrite are looked up in it.
	/// </summary>
	[Serializable]
	public class ContinuationClosure:ClosureAtom
	{
		/// <summary>
		/// Matcher for closureid 3. It accepts (FuncallSymbol(DotSymbol(ColonIdSymbol(DoubleName),
		/// ColonIdSymbol(ParseName)), V), IntegerSymbol()) and binds V to ValueToParseSymbol.
		/// MatchSecondForm takes the first argument, and label 37 requires exactly one more.
		/// </summary>
		public Flowable EvaluateOperandsWithEnv(Compound exp, Environment env, Globals globals)
		{
			// Matching starts from an empty frame, so every binding in a result comes from this
			// match alone.
			Frame seed = PairFrame.nil;
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2env = env;
				var p3globals = globals;

				// The rest of the list, env and globals travel in the state array because the
				// label 37 continuation receives only the frame as its argument.
				return MatchSecondForm(p1exp.car, seed, p2env, p3globals).flatmap(new GenericInternalFunction(this, 37, new object[] { p1exp.cdr, p2env, p3globals }));
			}
			// An empty argument list cannot match, so apply sees no frames.
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 37 continuation. Exactly one argument must remain: (x) goes on to
		/// MatchLeadingForm, while () and (x y) both yield the empty stream.
		/// </summary>
		public Flowable BindOperandFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchLeadingForm(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only an IntegerSymbol term. wfeFunctorCheckExpression returns null for any other
		/// term; on a match its result is used as a Compound whose cdr is the argument list.
		/// </summary>
		public Flowable MatchLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.IntegerSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfForm(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when the IntegerSymbol term has no arguments. It returns the incoming
		/// frame unchanged as the single result, which needs no wrapping because a Frame is used
		/// directly as a Flowable.
		/// </summary>
		public Flowable RequireEndOfForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// The first top-level argument must be a FuncallSymbol term; its arguments go on to
		/// BindSecondForm.
		/// </summary>
		public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.FuncallSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return BindSecondForm(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first FuncallSymbol argument as a DotSymbol term, then label 36 binds the
		/// argument after it. The frame is left out of the state array because flatmap supplies it.
		/// </summary>
		public Flowable BindSecondForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return MatchThirdForm(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 36, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 36. Exactly one argument must follow the DotSymbol term, and it is bound as it
		/// stands to ValueToParseSymbol. The explicit cast throws InvalidCastException if that Sexp
		/// is not also a Flowable.
		/// </summary>
		public Flowable BindOperandsFrameWithEnv(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(GeneratorSymbols.ValueToParseSymbol, (Flowable)(exp.car)));
		}
		/// <summary>
		/// The first FuncallSymbol argument must be a DotSymbol term; its arguments go on to
		/// BindThirdForm.
		/// </summary>
		public Flowable MatchThirdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DotSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return BindThirdForm(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first DotSymbol argument must be ColonIdSymbol(DoubleName), checked by
		/// MatchFifthForm. Label 35 then requires the rest to be ColonIdSymbol(ParseName). Neither
		/// check binds anything, so the frame leaves the DotSymbol term unchanged.
		/// </summary>
		public Flowable BindThirdForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return MatchFifthForm(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 35, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 35. Exactly one DotSymbol argument may follow the first, and it is checked by
		/// MatchFourthForm.
		/// </summary>
		public Flowable BindFourthForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchFourthForm(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The second DotSymbol argument must be a ColonIdSymbol term.
		/// </summary>
		public Flowable MatchFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ColonIdSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfFourth(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// This ColonIdSymbol term must have exactly one argument, equalp to
		/// LiteralConstants.ParseName. A second argument, or any other name, rejects the whole
		/// match.
		/// </summary>
		public Flowable RequireEndOfFourth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || (exp.cdr != Compound.nil || !exp.car.equalp(LiteralConstants.ParseName)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The first DotSymbol argument must be a ColonIdSymbol term.
		/// </summary>
		public Flowable MatchFifthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ColonIdSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfFifth(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// This ColonIdSymbol term must have exactly one argument, equalp to
		/// LiteralConstants.DoubleName; anything else yields the empty stream.
		/// </summary>
		public Flowable RequireEndOfFifth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || (exp.cdr != Compound.nil || !exp.car.equalp(LiteralConstants.DoubleName)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds the closureid 3 replacement in an env that already holds the match frame. The
		/// value bound to each operator symbol is looked up and applied to a crossCons-built list,
		/// giving FuncallSymbol(DotSymbol(ColonIdSymbol(Int32Compound),
		/// ColonIdSymbol(ParseCompound)), value of ValueToParseSymbol). Int32Compound and
		/// ParseCompound are static fields on LiteralConstants. The first time one is found null it
		/// is set to a one-element Compound of the matching name, and that object is reused
		/// afterwards.
		/// </summary>
		public Flowable ComposeArgumentPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.FuncallSymbol).apply(env.lookupVariable(GeneratorSymbols.DotSymbol).apply(env.lookupVariable(GeneratorSymbols.ColonIdSymbol).apply(LiteralConstants.Int32Compound != null ? LiteralConstants.Int32Compound : (LiteralConstants.Int32Compound = new Compound(LiteralConstants.Int32Name, Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.ColonIdSymbol).apply(LiteralConstants.ParseCompound != null ? LiteralConstants.ParseCompound : (LiteralConstants.ParseCompound = new Compound(LiteralConstants.ParseName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.ValueToParseSymbol).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 2. It accepts (ColonCastSymbol(E1, VariantSymbol(),
		/// DoubleSymbol()), ColonCastSymbol(E2, T, DoubleSymbol())) and binds E1, E2 and T to
		/// Exp1Symbol, Exp2Symbol and Type1Symbol. MatchChainStart takes the first argument, and
		/// label 33 requires exactly one more.
		/// </summary>
		public Flowable EvaluateOperandsInFrame(Compound exp, Environment env, Globals globals)
		{
			Frame seed = PairFrame.nil;
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2env = env;
				var p3globals = globals;

				return MatchChainStart(p1exp.car, seed, p2env, p3globals).flatmap(new GenericInternalFunction(this, 33, new object[] { p1exp.cdr, p2env, p3globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 33. Exactly one top-level argument must remain after the first, and it is checked
		/// by MatchChainHead.
		/// </summary>
		public Flowable BindOperandsChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchChainHead(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The second top-level argument must be a ColonCastSymbol term.
		/// </summary>
		public Flowable MatchChainHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ColonCastSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return AddHeadBindings(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks the second ColonCastSymbol term's arguments in order. The first is bound to
		/// Exp2Symbol and the second to Type1Symbol. Exactly one more must follow, and it must be
		/// DoubleSymbol() with no arguments. A list of two or four elements yields the empty
		/// stream, and the bindings already added are lost with the local cframe.
		/// </summary>
		public Flowable AddHeadBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The one flag is reused for each position check; exp and cframe advance together, one
			// element per binding.
			bool noBreakErrorHack0 = exp == Compound.nil;
			if (!noBreakErrorHack0)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Exp2Symbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			noBreakErrorHack0 = exp == Compound.nil;
			if (!noBreakErrorHack0)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Type1Symbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The third position must also be the last, so a trailing fourth argument fails here.
			noBreakErrorHack0 = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!noBreakErrorHack0)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return MatchChainTail(p1exp.car, p2cframe, p3env, p4globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The last argument of the second ColonCastSymbol term must be a DoubleSymbol term.
		/// </summary>
		public Flowable MatchChainTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DoubleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfChain(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// DoubleSymbol must have no arguments here.
		/// </summary>
		public Flowable RequireEndOfChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// The first top-level argument must be a ColonCastSymbol term; its arguments go on to
		/// AddPairBindings.
		/// </summary>
		public Flowable MatchChainStart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ColonCastSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return AddPairBindings(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first ColonCastSymbol argument to Exp1Symbol. The second must be
		/// VariantSymbol(), and through label 32 exactly one more must follow as DoubleSymbol().
		/// Unlike AddHeadBindings, the middle position is matched rather than bound.
		/// </summary>
		public Flowable AddPairBindings(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool noBreakErrorHack0 = exp == Compound.nil;
			if (!noBreakErrorHack0)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.Exp1Symbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			noBreakErrorHack0 = exp == Compound.nil;
			if (!noBreakErrorHack0)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return MatchOperandSequence(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 32, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 32. Exactly one argument must remain after VariantSymbol(), and it is checked by
		/// MatchSecondOperand.
		/// </summary>
		public Flowable EvaluateSecondOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchSecondOperand(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// That last argument must be a DoubleSymbol term.
		/// </summary>
		public Flowable MatchSecondOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DoubleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfOperands(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// DoubleSymbol must have no arguments, e.g. DoubleSymbol(z) fails.
		/// </summary>
		public Flowable RequireEndOfOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// The middle argument of the first ColonCastSymbol term must be a VariantSymbol term.
		/// </summary>
		public Flowable MatchOperandSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.VariantSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfSequence(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// VariantSymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Replacement for closureid 2: the value of ColonPlusSymbol applied to the values bound to
		/// Exp1Symbol and Exp2Symbol, in that order. The Type1Symbol binding made by
		/// AddHeadBindings is not used in it.
		/// </summary>
		public Flowable ComposeDispatchPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.ColonPlusSymbol).apply(env.lookupVariable(GeneratorSymbols.Exp1Symbol).crossCons(env.lookupVariable(GeneratorSymbols.Exp2Symbol).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 1. It accepts (MinusSymbol(ColonCastSymbol(X, A, DateSymbol()),
		/// Y), B, DateSymbol()), where A and B are each a ByteSymbol, IntegerSymbol, DoubleSymbol,
		/// LongSymbol, SingleSymbol or CurrencySymbol term with no arguments. X, Y and B are bound
		/// to XSymbol, YSymbol and Type1Symbol, while A is only checked. Label 30 continues after
		/// the first argument.
		/// </summary>
		public Flowable EvaluateBodyForms(Compound exp, Environment env, Globals globals)
		{
			Frame seed = PairFrame.nil;
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2env = env;
				var p3globals = globals;

				return MatchTailStep(p1exp.car, seed, p2env, p3globals).flatmap(new GenericInternalFunction(this, 30, new object[] { p1exp.cdr, p2env, p3globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 30. The second top-level argument goes to MatchBodyOperand, and label 29 then
		/// requires exactly one argument after it. An empty remainder fails here.
		/// </summary>
		public Flowable EvaluateBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return MatchBodyOperand(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 29, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 29. The third top-level argument must be the last one and is checked by
		/// MatchBodyClause.
		/// </summary>
		public Flowable MatchBodyTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchBodyClause(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The final top-level argument must be a DateSymbol term.
		/// </summary>
		public Flowable MatchBodyClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DateSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfBody(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// DateSymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Tries the six type alternatives on exp. For each resulting frame, label 28 binds the
		/// whole exp, not its arguments, to Type1Symbol; for example, LongSymbol() leaves
		/// Type1Symbol bound to that LongSymbol() term.
		/// </summary>
		public Flowable MatchBodyOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveBodyForms(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Label 28. Binds the matched type term to Type1Symbol, with the same cast rule as the
		/// other bindings.
		/// </summary>
		public Flowable AddBodyBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(GeneratorSymbols.Type1Symbol, (Flowable)(exp)));
		}
		/// <summary>
		/// Alternation over type terms. ByteSymbol is tried directly, and GenericPromise labels 27
		/// down to 23 add IntegerSymbol, DoubleSymbol, LongSymbol, SingleSymbol and CurrencySymbol
		/// in that order, each joined by interleave. Every alternative starts from the same seed
		/// frame.
		/// </summary>
		public Flowable InterleaveBodyForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var seed = cframe;
			return MatchTailHead(exp, cframe, env, globals).interleave(new GenericPromise(this, 27, new object[] { exp, seed, env, globals }));
		}
		/// <summary>
		/// This method and the four after it each delegate to one matcher, giving the body-chain
		/// promise labels in call a named target.
		/// </summary>
		public Flowable ForwardBodyStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTailForm(exp, cframe, env, globals);
		}
		public Flowable ForwardBodyTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTailClause(exp, cframe, env, globals);
		}
		public Flowable ForwardBodyOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTailOperand(exp, cframe, env, globals);
		}
		public Flowable ForwardBodyClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTailEnd(exp, cframe, env, globals);
		}
		public Flowable ForwardBodyFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTailBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// Alternative reached last in the body chain (label 23): a CurrencySymbol term.
		/// </summary>
		public Flowable MatchTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.CurrencySymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfTail(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// CurrencySymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 24: a SingleSymbol term.
		/// </summary>
		public Flowable MatchTailClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.SingleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfTailClause(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// SingleSymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfTailClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 25: a LongSymbol term.
		/// </summary>
		public Flowable MatchTailOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.LongSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfTailOperand(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// LongSymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfTailOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 26: a DoubleSymbol term.
		/// </summary>
		public Flowable MatchTailEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DoubleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfTailEnd(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// DoubleSymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfTailEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 27: an IntegerSymbol term.
		/// </summary>
		public Flowable MatchTailBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.IntegerSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfTailBody(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// IntegerSymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfTailBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// First alternative, tried directly: a ByteSymbol term.
		/// </summary>
		public Flowable MatchTailHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ByteSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfTailHead(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// ByteSymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfTailHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// The first top-level argument must be a MinusSymbol term; its arguments go on to
		/// EvaluateTailStep.
		/// </summary>
		public Flowable MatchTailStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.MinusSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return EvaluateTailStep(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first MinusSymbol argument must be the ColonCastSymbol term. Label 22 then binds the
		/// second argument and requires it to be the last.
		/// </summary>
		public Flowable EvaluateTailStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return MatchSeedForm(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 22, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 22. Exactly one MinusSymbol argument must follow the cast, and it is bound to
		/// YSymbol. MinusSymbol(c, y) binds y, while MinusSymbol(c, y, z) yields the empty stream.
		/// </summary>
		public Flowable AddSeedBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(GeneratorSymbols.YSymbol, (Flowable)(exp.car)));
		}
		/// <summary>
		/// The first MinusSymbol argument must be a ColonCastSymbol term.
		/// </summary>
		public Flowable MatchSeedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ColonCastSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return BindSeedPair(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first ColonCastSymbol argument to XSymbol and tests the second against the six
		/// type alternatives without binding it. Through label 21, a final DateSymbol() is then
		/// required.
		/// </summary>
		public Flowable BindSeedPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool noBreakErrorHack0 = exp == Compound.nil;
			if (!noBreakErrorHack0)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			noBreakErrorHack0 = exp == Compound.nil;
			if (!noBreakErrorHack0)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return InterleaveSeedForms(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 21, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 21. Exactly one argument must follow the type term inside the cast.
		/// </summary>
		public Flowable MatchSeedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchSeedBody(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// That last cast argument must be a DateSymbol term.
		/// </summary>
		public Flowable MatchSeedBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DateSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfSeed(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// DateSymbol must have no arguments.
		/// </summary>
		public Flowable RequireEndOfSeed(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// The same six-way alternation as InterleaveBodyForms: ByteSymbol directly, then
		/// GenericPromise labels 20 down to 16 for IntegerSymbol, DoubleSymbol, LongSymbol,
		/// SingleSymbol and CurrencySymbol. No binding follows it, so the inner type term only has
		/// to match.
		/// </summary>
		public Flowable InterleaveSeedForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var seed = cframe;
			return MatchSeedRest(exp, cframe, env, globals).interleave(new GenericPromise(this, 20, new object[] { exp, seed, env, globals }));
		}
		/// <summary>
		/// This method and the four after it only delegate, each giving one seed-chain promise
		/// label a named matcher.
		/// </summary>
		public Flowable ForwardSeedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSeedStep(exp, cframe, env, globals);
		}
		public Flowable ForwardSeedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSeedClause(exp, cframe, env, globals);
		}
		public Flowable ForwardSeedClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSeedOperand(exp, cframe, env, globals);
		}
		public Flowable ForwardSeedFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSeedTerm(exp, cframe, env, globals);
		}
		public Flowable ForwardSeedStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSeedHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Alternative for label 16: a CurrencySymbol term.
		/// </summary>
		public Flowable MatchSeedStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.CurrencySymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfSeedStep(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfSeedStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 17: a SingleSymbol term.
		/// </summary>
		public Flowable MatchSeedClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.SingleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfSeedClause(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfSeedClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 18: a LongSymbol term.
		/// </summary>
		public Flowable MatchSeedOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.LongSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfSeedOperand(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfSeedOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 19: a DoubleSymbol term.
		/// </summary>
		public Flowable MatchSeedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DoubleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfSeedTerm(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfSeedTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 20: an IntegerSymbol term.
		/// </summary>
		public Flowable MatchSeedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.IntegerSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfSeedHead(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfSeedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// First seed-chain alternative: a ByteSymbol term.
		/// </summary>
		public Flowable MatchSeedRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ByteSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfSeedRest(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfSeedRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Replacement for closureid 1: ColonCastSymbol applied to three values, namely MinusSymbol
		/// applied to (X, Y), the Type1Symbol value, and the result of applying DateSymbol's value
		/// to an empty list. With LongSymbol() as the second top-level argument, the outer cast
		/// carries that LongSymbol() term, and the type inside the first argument is not used.
		/// </summary>
		public Flowable ComposeSeedPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.ColonCastSymbol).apply(env.lookupVariable(GeneratorSymbols.MinusSymbol).apply(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.Type1Symbol).crossCons(env.lookupVariable(GeneratorSymbols.DateSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for closureid 0. It accepts the same shape as EvaluateBodyForms and makes the
		/// same bindings, through its own methods and labels 14 down to 0. ComposeRuleHeadPipeline
		/// builds the same replacement as ComposeSeedPipeline.
		/// </summary>
		public Flowable EvaluateRuleBody(Compound exp, Environment env, Globals globals)
		{
			Frame seed = PairFrame.nil;
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2env = env;
				var p3globals = globals;

				return MatchRuleSeed(p1exp.car, seed, p2env, p3globals).flatmap(new GenericInternalFunction(this, 14, new object[] { p1exp.cdr, p2env, p3globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 14. The second top-level argument goes through InterleaveRuleForms, then label 13
		/// requires exactly one final argument.
		/// </summary>
		public Flowable EvaluateRuleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return InterleaveRuleForms(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 13, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 13. The third top-level argument must be the last and must pass MatchRuleHead.
		/// </summary>
		public Flowable EvaluateRuleClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchRuleHead(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// The final top-level argument must be a DateSymbol term with no arguments.
		/// </summary>
		public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DateSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleHead(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Tries the six type alternatives on exp, then label 12 binds the whole matched term to
		/// Type1Symbol.
		/// </summary>
		public Flowable InterleaveRuleForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveRuleOperands(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Label 12. Type1Symbol gets the type term itself, e.g. a SingleSymbol() term.
		/// </summary>
		public Flowable AddRuleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(GeneratorSymbols.Type1Symbol, (Flowable)(exp)));
		}
		/// <summary>
		/// Alternation: ByteSymbol directly, then GenericPromise labels 11 down to 7 add
		/// IntegerSymbol, DoubleSymbol, LongSymbol, SingleSymbol and CurrencySymbol, all from the
		/// same seed frame.
		/// </summary>
		public Flowable InterleaveRuleOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var seed = cframe;
			return MatchRuleOperand(exp, cframe, env, globals).interleave(new GenericPromise(this, 11, new object[] { exp, seed, env, globals }));
		}
		/// <summary>
		/// This method and the four after it only delegate, each giving one of labels 7 to 11 a
		/// named matcher.
		/// </summary>
		public Flowable ForwardRuleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleStep(exp, cframe, env, globals);
		}
		public Flowable ForwardRuleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleBody(exp, cframe, env, globals);
		}
		public Flowable ForwardRuleClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleTerm(exp, cframe, env, globals);
		}
		public Flowable ForwardRuleStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleClause(exp, cframe, env, globals);
		}
		public Flowable ForwardRuleFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Alternative for label 7: CurrencySymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.CurrencySymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleStep(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 8: SingleSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.SingleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleBody(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 9: LongSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.LongSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleTerm(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 10: DoubleSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DoubleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleClause(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 11: IntegerSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.IntegerSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleTail(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// First alternative: ByteSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ByteSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleOperand(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// The first top-level argument must be a MinusSymbol term; its arguments go on to
		/// EvaluateRuleSeedList.
		/// </summary>
		public Flowable MatchRuleSeed(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.MinusSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return EvaluateRuleSeedList(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first MinusSymbol argument must be the ColonCastSymbol term. Label 6 then binds the
		/// second to YSymbol and requires it to be the last.
		/// </summary>
		public Flowable EvaluateRuleSeedList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return MatchRuleSeedTerm(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 6, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 6. Exactly one MinusSymbol argument must follow the cast, and it is bound to
		/// YSymbol.
		/// </summary>
		public Flowable AddRuleSeedBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe.addBinding(new Binding(GeneratorSymbols.YSymbol, (Flowable)(exp.car)));
		}
		/// <summary>
		/// The first MinusSymbol argument must be a ColonCastSymbol term.
		/// </summary>
		public Flowable MatchRuleSeedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ColonCastSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleSeedList(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first cast argument to XSymbol and checks the second against the six type
		/// alternatives. Through label 5, exactly one DateSymbol() must follow.
		/// </summary>
		public Flowable RequireEndOfRuleSeedList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool noBreakErrorHack0 = exp == Compound.nil;
			if (!noBreakErrorHack0)
			{
				cframe = cframe.addBinding(new Binding(GeneratorSymbols.XSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			noBreakErrorHack0 = exp == Compound.nil;
			if (!noBreakErrorHack0)
			{
				var p1exp = exp;
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return InterleaveRuleHeadForms(p1exp.car, p2cframe, p3env, p4globals).flatmap(new GenericInternalFunction(this, 5, new object[] { p1exp.cdr, p3env, p4globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 5. Exactly one argument must follow the type term inside the cast.
		/// </summary>
		public Flowable EvaluateRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return MatchRuleHeadTerm(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// That argument must be a DateSymbol term with no arguments.
		/// </summary>
		public Flowable MatchRuleHeadTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DateSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleHeadTerm(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleHeadTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternation: ByteSymbol directly, then GenericPromise labels 4 down to 0 for
		/// IntegerSymbol, DoubleSymbol, LongSymbol, SingleSymbol and CurrencySymbol.
		/// </summary>
		public Flowable InterleaveRuleHeadForms(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var seed = cframe;
			return MatchRuleHeadFinal(exp, cframe, env, globals).interleave(new GenericPromise(this, 4, new object[] { exp, seed, env, globals }));
		}
		/// <summary>
		/// This method and the four after it only delegate, each giving one of labels 0 to 4 a
		/// named matcher.
		/// </summary>
		public Flowable ForwardRuleHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleHeadStep(exp, cframe, env, globals);
		}
		public Flowable ForwardRuleHeadTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleHeadClause(exp, cframe, env, globals);
		}
		public Flowable ForwardRuleHeadClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleHeadOperand(exp, cframe, env, globals);
		}
		public Flowable ForwardRuleHeadFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleHeadBody(exp, cframe, env, globals);
		}
		public Flowable ForwardRuleHeadStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleHeadEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Alternative for label 0: CurrencySymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleHeadStep(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.CurrencySymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleHeadStep(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleHeadStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 1: SingleSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleHeadClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.SingleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleHeadClause(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleHeadClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 2: LongSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.LongSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleHeadOperand(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleHeadOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 3: DoubleSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleHeadBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.DoubleSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleHeadBody(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleHeadBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Alternative for label 4: IntegerSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleHeadEnd(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.IntegerSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleHeadEnd(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleHeadEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// First alternative: ByteSymbol with no arguments.
		/// </summary>
		public Flowable MatchRuleHeadFinal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var matched = exp;

			if ((matched = WfeHelper.wfeFunctorCheckExpression(matched, GeneratorSymbols.ByteSymbol)) != null)
			{
				var functor = ((Compound)matched);
				var p2cframe = cframe;
				var p3env = env;
				var p4globals = globals;

				return RequireEndOfRuleHeadFinal(functor.cdr, p2cframe, p3env, p4globals);
			}

			return KStream.theEmptyStream;
		}
		public Flowable RequireEndOfRuleHeadFinal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			var resultFrame = cframe;

			if (exp == Compound.nil)
			{
				return resultFrame;
			}
			return KStream.theEmptyStream;

		}
		/// <summary>
		/// Replacement for closureid 0: ColonCastSymbol applied to MinusSymbol(X, Y), the
		/// Type1Symbol value, and DateSymbol's value applied to an empty list.
		/// </summary>
		public Flowable ComposeRuleHeadPipeline(Environment env, Globals globals)
		{
			return env.lookupVariable(GeneratorSymbols.ColonCastSymbol).apply(env.lookupVariable(GeneratorSymbols.MinusSymbol).apply(env.lookupVariable(GeneratorSymbols.XSymbol).crossCons(env.lookupVariable(GeneratorSymbols.YSymbol).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.Type1Symbol).crossCons(env.lookupVariable(GeneratorSymbols.DateSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Continuation dispatcher. Each label given to a GenericInternalFunction or GenericPromise
		/// in this class has a case here, and state is unpacked in the order its array was built.
		/// For flatmap labels, arg is the frame being continued; promise-chain cases ignore arg and
		/// take their frame from state[1]. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				// Labels 38, 34, 31 and 15 serve apply's CallXOperatorSymbol mode. Each adjoins
				// the frame from arg.getHead() to the closure's own env field, not an env from
				// state, and builds the rewrite there. InternalFunction.addjoinresult is a static
				// field, written and read at once.
				case 38:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)(arg.getHead()));
					return ComposeArgumentPipeline(InternalFunction.addjoinresult, (Globals)(state[0]));
				// Labels 37, 36 and 35 belong to the closureid 3 matcher; the state order is rest
				// of list, env, globals.
				case 37:
					return BindOperandFrame((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 36:
					return BindOperandsFrameWithEnv((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 35:
					return BindFourthForm((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 34:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)(arg.getHead()));
					return ComposeDispatchPipeline(InternalFunction.addjoinresult, (Globals)(state[0]));
				// Labels 33 and 32 belong to the closureid 2 matcher.
				case 33:
					return BindOperandsChain((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 32:
					return EvaluateSecondOperand((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 31:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)(arg.getHead()));
					return ComposeSeedPipeline(InternalFunction.addjoinresult, (Globals)(state[0]));
				// Labels 30, 29 and 28 continue the closureid 1 top level after each frame.
				case 30:
					return EvaluateBodyTail((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 29:
					return MatchBodyTerm((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 28:
					return AddBodyBinding((Sexp)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				// Promise chain: each step interleaves one alternative with a promise for the next
				// label, passing the same four-element state along, until label 23 returns a plain
				// matcher result.
				case 27:
					return ForwardBodyFrame((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 26, new object[] { state[0], state[1], state[2], state[3] }));
				case 26:
					return ForwardBodyClause((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 25, new object[] { state[0], state[1], state[2], state[3] }));
				case 25:
					return ForwardBodyOperand((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 24, new object[] { state[0], state[1], state[2], state[3] }));
				case 24:
					return ForwardBodyTerm((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 23, new object[] { state[0], state[1], state[2], state[3] }));
				case 23:
					return ForwardBodyStep((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
				// Labels 22 and 21 continue inside the closureid 1 MinusSymbol and cast terms.
				case 22:
					return AddSeedBinding((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 21:
					return MatchSeedTail((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				// Seed-chain alternation, ending at label 16 without a further promise.
				case 20:
					return ForwardSeedStep((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 19, new object[] { state[0], state[1], state[2], state[3] }));
				case 19:
					return ForwardSeedFrame((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 18, new object[] { state[0], state[1], state[2], state[3] }));
				case 18:
					return ForwardSeedClause((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 17, new object[] { state[0], state[1], state[2], state[3] }));
				case 17:
					return ForwardSeedTerm((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 16, new object[] { state[0], state[1], state[2], state[3] }));
				case 16:
					return ForwardSeedOperand((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
				case 15:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)(arg.getHead()));
					return ComposeRuleHeadPipeline(InternalFunction.addjoinresult, (Globals)(state[0]));
				// Labels 14 to 5 drive the closureid 0 matcher, mirroring labels 30 to 21.
				case 14:
					return EvaluateRuleTerm((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 13:
					return EvaluateRuleClause((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 12:
					return AddRuleBinding((Sexp)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 11:
					return ForwardRuleFrame((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 10, new object[] { state[0], state[1], state[2], state[3] }));
				case 10:
					return ForwardRuleStep((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 9, new object[] { state[0], state[1], state[2], state[3] }));
				case 9:
					return ForwardRuleClause((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 8, new object[] { state[0], state[1], state[2], state[3] }));
				case 8:
					return ForwardRuleTerm((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 7, new object[] { state[0], state[1], state[2], state[3] }));
				case 7:
					return ForwardRuleOperand((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
				case 6:
					return AddRuleSeedBinding((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				case 5:
					return EvaluateRuleHead((Compound)(state[0]), (Frame)(object)(arg), (Environment)(state[1]), (Globals)(state[2]));
				// Rule-head alternation, ending at label 0.
				case 4:
					return ForwardRuleHeadStep((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 3, new object[] { state[0], state[1], state[2], state[3] }));
				case 3:
					return ForwardRuleHeadFrame((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 2, new object[] { state[0], state[1], state[2], state[3] }));
				case 2:
					return ForwardRuleHeadClause((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 1, new object[] { state[0], state[1], state[2], state[3] }));
				case 1:
					return ForwardRuleHeadTerm((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])).interleave(new GenericPromise(this, 0, new object[] { state[0], state[1], state[2], state[3] }));
				case 0:
					return ForwardRuleHeadOperand((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3]));
			}
			return res;
		}
		/// <summary>
		/// Selects which matcher and rewrite apply uses; cases exist for 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env goes to the base class and cid to closureid; the globals argument is not
		/// stored.
		/// </summary>
		public ContinuationClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher that closureid selects over args. If exp is any object other than
		/// CallXOperatorSymbol, only the first frame is adjoined to env and one rewrite is
		/// returned. With CallXOperatorSymbol, every frame is rewritten through a flatmap
		/// continuation. Example: closureid 2 with (ColonCastSymbol(a, VariantSymbol(),
		/// DoubleSymbol()), ColonCastSymbol(b, t, DoubleSymbol())) gives ColonPlusSymbol applied to
		/// (a, b).
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable tfStack = null;
			switch (closureid)
			{
				case 3:
					tfStack = EvaluateOperandsWithEnv(args, env, globals);
					// Emptiness is tested by reference against KStream.theEmptyStream, the object
					// every rejecting step in this class returns.
					if (tfStack != KStream.theEmptyStream)
					{
						// exp is compared by reference, so only that exact symbol object selects
						// the all-frames mode.
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							res = ComposeArgumentPipeline(env.adjoin((Frame)(object)(tfStack.getHead())), globals);
						}
						else
						{
							res = tfStack.flatmap(new GenericInternalFunction(this, 38, new object[] { globals }));
						}
					}
					break;
				case 2:
					tfStack = EvaluateOperandsInFrame(args, env, globals);
					if (tfStack != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							res = ComposeDispatchPipeline(env.adjoin((Frame)(object)(tfStack.getHead())), globals);
						}
						else
						{
							res = tfStack.flatmap(new GenericInternalFunction(this, 34, new object[] { globals }));
						}
					}
					break;
				case 1:
					tfStack = EvaluateBodyForms(args, env, globals);
					if (tfStack != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							res = ComposeSeedPipeline(env.adjoin((Frame)(object)(tfStack.getHead())), globals);
						}
						else
						{
							res = tfStack.flatmap(new GenericInternalFunction(this, 31, new object[] { globals }));
						}
					}
					break;
				case 0:
					tfStack = EvaluateRuleBody(args, env, globals);
					if (tfStack != KStream.theEmptyStream)
					{
						if (exp != GeneratorSymbols.CallXOperatorSymbol)
						{
							res = ComposeRuleHeadPipeline(env.adjoin((Frame)(object)(tfStack.getHead())), globals);
						}
						else
						{
							res = tfStack.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
						}
					}
					break;
			}
			// With no match, CallXOperatorSymbol mode returns the empty stream, any other
			// SymbolAtom exp is returned as it stands, and anything else raises
			// OutOfTheLanguageException carrying exp.
			if (tfStack == KStream.theEmptyStream)
			{
				if (exp == GeneratorSymbols.CallXOperatorSymbol)
				{
					res = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					res = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return res;
		}
		/// <summary>
		/// Rebinds a copy to another environment and keeps closureid; passing null for globals has
		/// no effect because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ContinuationClosure(closureid, env, null);
		}
	}
}
