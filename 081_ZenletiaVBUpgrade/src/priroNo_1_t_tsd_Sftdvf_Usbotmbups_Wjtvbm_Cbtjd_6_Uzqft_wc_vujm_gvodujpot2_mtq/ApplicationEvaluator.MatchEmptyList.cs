/*
 * Implements a closure that matches expressions against patterns and evaluates goals over lazy
 * streams of binding frames. The shared empty stream signals failure, and a lone Frame is a single
 * success. The closure id set at construction decides which argument binder and body run in apply.
 * The call method acts as a continuation table: each GenericInternalFunction or GenericPromise
 * created here stores a label and a state array, and call later unpacks that array by label into
 * the matching method. Matchers such as AddUniqueBinding and BindPairAndSegment extend the frame
 * with a TypeSymbol binding, and KeepFrameIfTrue turns boolean test results back into frames.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	public partial class ApplicationEvaluator : ClosureAtom
	{
		/// <summary>
		/// Chooses the branch taken in apply; getcopy carries it over, so copies dispatch the same
		/// way.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the environment goes to the base closure.
		/// </summary>
		public ApplicationEvaluator(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when expr is the very nil instance, compared by
		/// reference; any other expression, including a non-empty list, yields the empty stream.
		/// </summary>
		public Flowable MatchEmptyList(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable InterleavePromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the incoming frame so the deferred branch starts from it rather than from any
			// frame the first branch produced.
			Frame bframe = cframe;
			Flowable parsed = null;
			parsed = AddUniqueBinding(exp, cframe, env, globals);
			// The promise with label 2 runs FlatMapWithEnv on the same inputs only when the
			// interleaved stream asks for it, so the results of both alternatives are merged
			// lazily.
			return parsed.interleave(new GenericPromise(this, 2, new object[] { exp, bframe, env, globals }));
		}
		public Flowable FlatMapWithEnv(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable guarded = EvaluateGuarded(exp, cframe, env, globals);
			// Each frame the guard yields is passed through label 1 in call to EvaluateNegation,
			// with that frame adjoined to env; KeepFrameIfTrue then keeps the frame only when the
			// result isn't FALSE.
			return guarded.flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals }));
		}
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			Flowable flrv57;
			// Looks up the predicate bound to IsEmptySegment, applies it to a list built from the
			// Params value, and inspects only the head of the resulting stream.
			if ((env.lookupVariable(SymbolAtoms.IsEmptySegment).apply(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE)
			{
				// The predicate held, so the negation reports FALSE; any head other than the FALSE
				// instance counts as the predicate holding.
				Flowable test = Globals.FALSE;
				flrv57 = test;
				return flrv57;
			}
			flrv57 = Globals.TRUE;
			return flrv57;
		}
		public Flowable AddUniqueBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Negation as failure: the binding is added only when the type test fails. An exp that
			// AMHelper does not see as VbCallableType gets bound to TypeSymbol, while a callable
			// one makes this match fail.
			if (CheckType(exp, cframe, env, globals) == KStream.theEmptyStream)
			{
				cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, exp));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateGuarded(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCompoundCdr(exp, cframe, env, globals);
		}
		public Flowable MatchCompoundCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means no match; otherwise exp is reassigned to the helper's result and
			// cast to Compound, and its cdr is matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.FunTypeMarker)) != null)
			{
				return BindPairAndSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindPairAndSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flrv62;
			// The argument list must hold exactly two elements, such as a type and a segment; any
			// other length fails before any binding is made.
			bool flag59 = !(exp.Length() == 2);
			if (flag59)
			{
				return KStream.theEmptyStream;
			}
			// Binds TypeSymbol to the first argument; the new frame is returned only if the second
			// check below also passes.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.TypeSymbol, exp.car));
			exp = exp.cdr;
			// The second element must be a SegmentAtom that reports itself empty; a non-segment
			// value or a segment with contents yields the empty stream.
			flag59 = (exp.car is SegmentAtom) && ((SegmentAtom) exp.car).isEmpty();
			if (!flag59)
			{
				return KStream.theEmptyStream;
			}
			flrv62 = cframe;
			return flrv62;
		}
		public Flowable CheckType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds with the frame unchanged when AMHelper classifies exp as VbCallableType in
			// this environment; the frame plays no part in the test.
			if (AMHelper.isType(SymbolAtoms.VbCallableType, exp, env, globals))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Turns a test result into a filter on frame. An empty test fails, and a single value
		/// fails only when it is the FALSE instance. A longer stream is flatmapped through
		/// filterLabel, so each element yields either nothing or the frame.
		/// </summary>
		private Flowable KeepFrameIfTrue(Flowable test, Sexp frame, int filterLabel)
		{
			if (test == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			if (test.isSingletonStream())
			{
				if (test == Globals.FALSE)
				{
					return KStream.theEmptyStream;
				}
				return frame;
			}
			// filterLabel must name one of the grouped cases in call that return state[0], which
			// is why frame is stored as the only state element.
			return test.flatmap(new GenericInternalFunction(this, filterLabel, new object[] { frame }));
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// Each label fixes the state layout. Matcher labels receive the current frame as arg.
			// Reducer labels 16 to 19, 21, 22 and 30 to 33 receive a value as arg, with state
			// holding env and globals. Labels 2, 4, 8, 10, 14, 25 and 26 keep their frame inside
			// state.
			switch (label)
			{
				case 41:
					result = ProcessFirstGoal((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 40:
					result = BindQueryArgument((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 39:
					result = FirstElement((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 38:
					result = MatchOperand((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 37:
					result = MatchOperator((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 36:
					result = MatchCompoundArguments((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 35:
					// As in cases 24, 13 and 1, the condition is evaluated with the frame adjoined
					// to the stored environment, then filtered through KeepFrameIfTrue with its
					// paired filter label, here 34.
					return KeepFrameIfTrue(EvaluateCondition(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]), arg, 34);
				case 34:
				case 23:
				case 12:
				case 3:
				case 0:
					// Filter step used by KeepFrameIfTrue: a FALSE element drops the frame, and
					// any other element returns the frame saved in state[0].
					if (arg == Globals.FALSE)
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable) state[0];
					break;
				case 33:
					result = ReduceSequence(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 32:
					result = ReduceSequenceConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 31:
					result = ReduceNot(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 30:
					result = ReduceNotConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 29:
					result = MatchLambda((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 28:
					result = MatchArgumentList((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 27:
					result = MatchArityRange((Compound) state[0], (Compound) state[1], (Frame) (object) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 26:
					// Tries the first alternative now and defers the second through label 25 with
					// identical state, so both start from the same frame.
					result = MatchFirstAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3])
						.interleave(new GenericPromise(this, 25, new object[] { state[0], state[1], state[2], state[3] }));
					break;
				case 25:
					result = MatchSecondAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 24:
					return KeepFrameIfTrue(EvaluateArity(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]), arg, 23);
				case 22:
					result = ReduceArgumentsConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 21:
					result = ReduceArguments(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 20:
					result = MatchOptionalFormals((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 19:
					result = ReduceOr(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 18:
					result = ReduceAndConstant(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 17:
					result = ReduceCondOr(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 16:
					result = ReduceAnd(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 15:
					result = MatchSingle((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 14:
					result = MatchRestArguments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 13:
					return KeepFrameIfTrue(EvaluateFormals(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]), arg, 12);
				case 11:
					result = MatchFormals((Sexp) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					result = MatchTrailingArguments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 9:
					result = MatchHeadArgument((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					result = MatchRemainingArguments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 7:
					result = MatchLeadingArgument((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					result = MatchArgumentPair((Compound) state[0], (Compound) state[1], (Frame) (object) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 5:
					result = MatchCompoundHead((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = MatchCompoundTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 2:
					result = FlatMapWithEnv((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					return KeepFrameIfTrue(EvaluateNegation(((Environment) state[0]).adjoin((Frame) (object) arg), (Globals) state[1]), arg, 0);
			}
			return result;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bound = null;
			// closureid picks a binder that matches the call's arguments and, on success, the body
			// that runs with the first bound frame adjoined to the closure's environment.
			switch (closureid)
			{
				case 3:
					bound = BindOneArgument(args, env, globals);
					if (bound != KStream.theEmptyStream)
					{
						// Only the head of the binder's stream is used; any later frames are
						// ignored.
						result = ResolveVariable(env.adjoin((Frame) (object) bound.getHead()), globals);
					}
					break;
				case 2:
					bound = BindThreeArguments(args, env, globals);
					if (bound != KStream.theEmptyStream)
					{
						result = SolveSystem(env.adjoin((Frame) (object) bound.getHead()), globals);
					}
					break;
				case 1:
					bound = BindTwoArguments(args, env, globals);
					if (bound != KStream.theEmptyStream)
					{
						result = EvaluateGoal(env.adjoin((Frame) (object) bound.getHead()), globals);
					}
					break;
				case 0:
					bound = BindTriple(args, env, globals);
					if (bound != KStream.theEmptyStream)
					{
						result = ExpandDefine(env.adjoin((Frame) (object) bound.getHead()), globals);
					}
					break;
			}
			// When the arguments don't fit, a Callxoperator exp makes the call fail quietly, any
			// other symbol is returned as the result itself, and anything else raises
			// OutOfTheLanguageException.
			if (bound == KStream.theEmptyStream)
			{
				if (exp == SymbolAtoms.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Passes null for globals, which the constructor does not keep, so only closureid and
			// the new environment carry over.
			return new ApplicationEvaluator(closureid, env, null);
		}
	}
}
