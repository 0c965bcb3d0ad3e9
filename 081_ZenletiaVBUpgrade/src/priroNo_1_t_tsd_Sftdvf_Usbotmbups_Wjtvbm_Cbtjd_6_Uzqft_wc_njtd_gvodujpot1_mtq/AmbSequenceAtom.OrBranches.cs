/*
 * Adds matchers, a goal solver and a conditional evaluator to AmbSequenceAtom, all built on frames
 * and lazy result streams. Each Expand method and SolveGoal share one shape: they run one match
 * eagerly, then interleave its stream with a deferred GenericPromise that carries the same four
 * arguments and a numeric call index. A match succeeds by returning the frame it got, itself a
 * Flowable, or a frame extended with a binding; it fails by returning KStream.theEmptyStream.
 * CheckProvable drives SolveGoal from an empty frame, and EvaluateConditional reads and writes
 * environment variables through functions looked up by symbol.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	public partial class AmbSequenceAtom:ClosureAtom
	{
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			// Binds ConstValueSymbol to the result of applying the function under
			// GetConstValueSymbol to the one-element list holding the current value.
			// forceAllSolutions runs that stream to completion, so the binding exists before the
			// lookups below.
			env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(
				RuleSymbols.ValueSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable result;
			// Only the head of the predicate's result is tested, and anything other than
			// Globals.FALSE counts as true.
			if(env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.
				nil), null, globals).getHead() != Globals.FALSE)
			{
				result = env.lookupVariable(RuleSymbols.GetStatusbarPanelBevelSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).
					crossCons(Compound.nil), null, globals);
			}
			else
			{
				// CompoundRule78 is built on first use and cached in a static field, so later
				// calls reuse the same one-element list. The type it yields is passed, together
				// with the original value, to the ForceType function.
				result = env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply(
					VbConstantMappings.CompoundRule78 ?? (VbConstantMappings.CompoundRule78 = new Compound(VbConstantMappings.PanelBevelConstants, Compound.nil)), null, globals).
					crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), null, globals);
			}
			return result;
		}
		/// <summary>
		/// Ignores the expression and the environment and yields the incoming frame unchanged, as a
		/// single solution.
		/// </summary>
		public Flowable KeepFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// The eager branch is MatchOrKeyword. The promise holds the expression, frame, environment
		/// and globals, with call index 37, so its branch can be computed later and its results
		/// interleaved with the eager ones.
		/// </summary>
		public Flowable ExpandOrBranches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable firstStream = null;
			firstStream = MatchOrKeyword(exp, cframe, env, globals);
			Flowable stream = firstStream;
			AmbSequenceAtom self = this;
			int callIndex = 37;
			object[] callArgs = new object[4];
			callArgs[0] = exp;
			callArgs[1] = cframe2;
			callArgs[2] = env;
			callArgs[3] = globals;
			return stream.interleave(new GenericPromise(self, callIndex, callArgs));
		}
		public Flowable MatchOrAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOrFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchOrKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Compared with equalp rather than by reference, so any expression equal to TwoValue
			// matches.
			if(!exp.equalp(VbConstantMappings.TwoValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchOrFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
			{
				// The cast is valid because the functor check returned a non-null expression. Its
				// cdr is the argument list without the Id functor.
				return MatchOrArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOrArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a list of exactly one element equal to SbrRaised. For example,
			// (SbrRaised) yields the frame, while nil, a two-element list or (SbrInset) yield the
			// empty stream.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.SbrRaised)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape as ExpandOrBranches, with MatchAndKeyword as the eager branch and call index
		/// 36.
		/// </summary>
		public Flowable ExpandAndBranches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable firstStream = null;
			firstStream = MatchAndKeyword(exp, cframe, env, globals);
			Flowable stream = firstStream;
			AmbSequenceAtom self = this;
			int callIndex = 36;
			object[] callArgs = new object[4];
			callArgs[0] = exp;
			callArgs[1] = cframe2;
			callArgs[2] = env;
			callArgs[3] = globals;
			return stream.interleave(new GenericPromise(self, callIndex, callArgs));
		}
		public Flowable MatchAndAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAndFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchAndKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only expressions equal to ZeroValue.
			if(!exp.equalp(VbConstantMappings.ZeroValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchAndFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
			{
				return MatchAndArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAndArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a single-element argument list whose element equals SbrNoBevel.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.SbrNoBevel)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same shape again, with MatchNotKeyword as the eager branch and call index 35.
		/// </summary>
		public Flowable ExpandNotBranches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable firstStream = null;
			firstStream = MatchNotKeyword(exp, cframe, env, globals);
			Flowable stream = firstStream;
			AmbSequenceAtom self = this;
			int callIndex = 35;
			object[] callArgs = new object[4];
			callArgs[0] = exp;
			callArgs[1] = cframe2;
			callArgs[2] = env;
			callArgs[3] = globals;
			return stream.interleave(new GenericPromise(self, callIndex, callArgs));
		}
		public Flowable MatchNotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchNotFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchNotKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches only expressions equal to OneValue.
			if(!exp.equalp(VbConstantMappings.OneValue))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchNotFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
			{
				return MatchNotArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNotArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires a single-element argument list whose element equals SbrInset.
			if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.SbrInset)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckProvable(Environment env, Globals globals)
		{
			// Only the head of the ValueCompSymbol variable's value is used as the goal.
			Sexp head = env.lookupVariable(RuleSymbols.ValueCompSymbol).getHead();
			Flowable solutions = null;
			// Solving starts from an empty frame, so no earlier bindings take part.
			Frame cframe3 = PairFrame.nil;
			// The test compares by reference against the shared empty-stream instance: any other
			// stream object returned by SolveGoal counts as provable.
			if((solutions = SolveGoal(head, cframe3, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				solutions = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// The eager branch is MatchSegmentHead, and the deferred branch uses call index 34.
		/// </summary>
		public Flowable SolveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe2 = cframe;
			Flowable firstStream = null;
			firstStream = MatchSegmentHead(exp, cframe, env, globals);
			Flowable stream = firstStream;
			AmbSequenceAtom self = this;
			int callIndex = 34;
			object[] callArgs = new object[4];
			callArgs[0] = exp;
			callArgs[1] = cframe2;
			callArgs[2] = env;
			callArgs[3] = globals;
			return stream.interleave(new GenericPromise(self, callIndex, callArgs));
		}
		public Flowable SolveGoalAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only expressions whose functor is DotSymbol, whereas MatchSegmentHead
			// accepts IdSymbol.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
			{
				return BindSegment(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// addBinding returns the frame that is used as the result, so the reassignment is what
			// carries the new binding out. SSymbol is bound to a segment over the whole argument
			// list, ending at nil.
			cframe = cframe.addBinding(new Binding(RuleSymbols.SSymbol, new SegmentAtom(exp, Compound.nil)
				));
			return cframe;
		}
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
			{
				return BindSegmentArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentArgumentTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentArgumentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Same binding as BindSegmentTail: SSymbol becomes a segment covering every argument
			// of the Id expression.
			cframe = cframe.addBinding(new Binding(RuleSymbols.SSymbol, new SegmentAtom(exp, Compound.nil)
				));
			return cframe;
		}
		/// <summary>
		/// Starts from an empty frame, so the result holds only the ValueSymbol binding. For
		/// example, (x) yields a frame binding ValueSymbol to x, while nil or (x y) yield the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ValueSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Delegates directly to Evaluate with the same environment and globals.
		/// </summary>
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			return Evaluate(env, globals);
		}
	}
}
