/*
 * Instances of this closure class run one of four bodies, chosen by closureid. Id 0 takes exactly
 * five values, maps each through m75264 and passes the results to m74748. Id 1 takes any argument
 * list as a segment and creates five accumulators with m74748. It then hands the segment's items
 * and an id-2 closure to z175273, and finally passes the accumulators to m75262. Id 2 sorts one
 * item by type into one accumulator, and id 3 accepts one argument and returns FALSE. Every body
 * first runs a matcher that yields either a frame of bindings or the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_dmbtt_mtq
{
	[Serializable]
	public class ProcedureFlowable : ClosureAtom
	{
		/// <summary>
		/// Matcher for closure id 3. It succeeds only for a list of exactly one element, such as
		/// (x), while () or (x y) give the empty stream. The element is not bound, so the body
		/// cannot see it.
		/// </summary>
		public Flowable MatchIgnoredArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 3. The matched argument plays no part, and FALSE is always returned.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Matcher for closure id 1. There is no length check: the whole argument list, including
		/// an empty one, becomes a segment bound to z174983.
		/// </summary>
		public Flowable MatchArgumentSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Wraps exp in a SegmentAtom bound to z174983 and adds that binding to cframe.
		/// </summary>
		public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolTable2.z174983, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Body of closure id 1. It defines five fresh accumulators by calling m74748 with no
		/// arguments, then may feed the segment's items to a per-item closure, and finally calls
		/// m75262 on the accumulators. Each intermediate result is forced at once, so the defines
		/// and the per-item updates finish before m75262 reads the variables.
		/// </summary>
		public Flowable EvaluateArgumentSegment(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.z175265, env.lookupVariable(SymbolTable2.m74748).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75176, env.lookupVariable(SymbolTable2.m74748).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z175267, env.lookupVariable(SymbolTable2.m74748).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75268, env.lookupVariable(SymbolTable2.m74748).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z175269, env.lookupVariable(SymbolTable2.m74748).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			// The sense is inverted: hasItems becomes FALSE when z175101 returns anything but
			// FALSE for the segment, and TRUE only when it returns FALSE.
			Flowable hasItems;
			if (env.lookupVariable(SymbolTable2.z175101).apply(env.lookupVariable(SymbolTable2.z174983).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				hasItems = Globals.FALSE;
			}
			else
			{
				hasItems = Globals.TRUE;
			}
			// z175273 is called only when hasItems is TRUE, with m75026 of the segment and a new
			// id-2 closure; otherwise the result is TRUE and no item is processed. The closure is
			// built over env, which holds the five accumulators just defined, so its setVariable
			// calls update these same variables.
			Flowable itemsResult = hasItems.getHead() == Globals.FALSE
				? Globals.TRUE
				: env.lookupVariable(SymbolTable2.z175273).apply(env.lookupVariable(SymbolTable2.m75026).apply(env.lookupVariable(SymbolTable2.z174983).crossCons(Compound.nil), null, globals).crossCons(new ProcedureFlowable(2, env, globals).crossCons(Compound.nil)), null, globals);
			itemsResult.forceAllSolutions();
			// Argument order is z175265, m75172 applied to m75176, z175267, m75268, z175269.
			// Reordering changes which list m75262 receives in each position.
			return env.lookupVariable(SymbolTable2.m75262).apply(env.lookupVariable(SymbolTable2.z175265).crossCons(env.lookupVariable(SymbolTable2.m75172).apply(env.lookupVariable(SymbolTable2.m75176).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.z175267).crossCons(env.lookupVariable(SymbolTable2.m75268).crossCons(env.lookupVariable(SymbolTable2.z175269).crossCons(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Matcher for closure id 2. It needs exactly one argument, which it binds to m75278; any
		/// other length gives the empty stream.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75278, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateItem(Environment env, Globals globals)
		{
			return ClassifyItem(env, globals);
		}
		/// <summary>
		/// Computes the item by applying z175277 to the argument m75278 and the segment z174983,
		/// defines it as m75276 and dispatches it. The return value is always nil, because the
		/// result is left in the accumulators.
		/// </summary>
		public Flowable ClassifyItem(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.m75276, env.lookupVariable(SymbolTable2.z175277).apply(env.lookupVariable(SymbolTable2.m75278).crossCons(env.lookupVariable(SymbolTable2.z174983).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			DispatchItemByKind(env, globals).forceAllSolutions();
			return Compound.nil;
		}
		public Flowable DispatchItemByKind(Environment env, Globals globals)
		{
			// Only the head of m75276 is tested against the six kinds.
			Sexp item = env.lookupVariable(SymbolTable2.m75276).getHead();
			Flowable match;
			// Kinds are tried in a fixed order, and the first isType check that passes wins, so a
			// value of several types goes to the earliest branch. Each of the first five branches
			// replaces one accumulator with z175091 applied to the item and that accumulator's
			// current value. The kind matchers bind nothing, so the adjoined frame is empty.
			if ((match = MatchFirstKind(item, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.setVariable(SymbolTable2.z175269, env.lookupVariable(SymbolTable2.z175091).apply(env.lookupVariable(SymbolTable2.m75276).crossCons(env.lookupVariable(SymbolTable2.z175269).crossCons(Compound.nil)), null, globals));
			}
			if ((match = MatchSecondKind(item, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.setVariable(SymbolTable2.m75268, env.lookupVariable(SymbolTable2.z175091).apply(env.lookupVariable(SymbolTable2.m75276).crossCons(env.lookupVariable(SymbolTable2.m75268).crossCons(Compound.nil)), null, globals));
			}
			if ((match = MatchThirdKind(item, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.setVariable(SymbolTable2.z175267, env.lookupVariable(SymbolTable2.z175091).apply(env.lookupVariable(SymbolTable2.m75276).crossCons(env.lookupVariable(SymbolTable2.z175267).crossCons(Compound.nil)), null, globals));
			}
			if ((match = MatchFourthKind(item, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.setVariable(SymbolTable2.m75176, env.lookupVariable(SymbolTable2.z175091).apply(env.lookupVariable(SymbolTable2.m75276).crossCons(env.lookupVariable(SymbolTable2.m75176).crossCons(Compound.nil)), null, globals));
			}
			if ((match = MatchFifthKind(item, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.setVariable(SymbolTable2.z175265, env.lookupVariable(SymbolTable2.z175091).apply(env.lookupVariable(SymbolTable2.m75276).crossCons(env.lookupVariable(SymbolTable2.z175265).crossCons(Compound.nil)), null, globals));
			}
			// For the sixth kind the item is not stored directly. AddFlaggedItem derives a value
			// from it and adds that value to z175265, the same accumulator the fifth kind uses.
			if ((match = MatchSixthKind(item, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return AddFlaggedItem(env, globals);
			}
			// An item matching none of the six types stops the whole pass with this exception.
			throw new OutOfTheLanguageException((Flowable)VbAttributeAtoms.MatchCaseFlag);
		}
		/// <summary>
		/// Calls m75288 on z175289 and stores the resolved flags value as m75290. It then defines
		/// z175299 as m74822 applied to m75300 of the flags and to z175301 of the m75302-named
		/// procedure from z175303 run on the item. z175299 is finally combined into z175265 by
		/// z175091.
		/// </summary>
		public Flowable AddFlaggedItem(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTable2.m75288).apply(env.lookupVariable(SymbolTable2.z175289).crossCons(Compound.nil), null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m75290, ResolveItemFlags(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z175299, env.lookupVariable(SymbolTable2.m74822).apply(env.lookupVariable(SymbolTable2.m75300).apply(env.lookupVariable(SymbolTable2.m75290).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.z175301).apply(MUtils.the_sexecuting(SymbolTable2.m75302, env.lookupVariable(SymbolTable2.z175303)).apply(env.lookupVariable(SymbolTable2.m75276).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.setVariable(SymbolTable2.z175265, env.lookupVariable(SymbolTable2.z175091).apply(env.lookupVariable(SymbolTable2.z175299).crossCons(env.lookupVariable(SymbolTable2.z175265).crossCons(Compound.nil)), null, globals));
		}
		/// <summary>
		/// Returns the first argument of z175289 when it is a z175297 term with exactly two
		/// arguments, and ClassFlagsInteger otherwise. For example, a z175297 term with arguments
		/// (p q) yields p.
		/// </summary>
		public Flowable ResolveItemFlags(Environment env, Globals globals)
		{
			Sexp flags = env.lookupVariable(SymbolTable2.z175289).getHead();
			Frame cframe = PairFrame.nil;
			Flowable match = MatchFlagsFunctor(flags, cframe, env, globals);
			if (match != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)match.getHead());
				return env.lookupVariable(SymbolTable2.z175293);
			}
			return VbAttributeAtoms.ClassFlagsInteger;
		}
		/// <summary>
		/// WfeHelper returns null unless exp has the z175297 functor, and null gives the empty
		/// stream. On a match, only the argument list, the cdr, is passed on.
		/// </summary>
		public Flowable MatchFlagsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z175297)) != null)
			{
				return MatchFlagsArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments: the first is bound to z175293 and the second to m75294.
		/// </summary>
		public Flowable MatchFlagsArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z175293, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75294, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The six type tests share one shape: a pass returns the incoming frame unchanged, and a
		/// failure returns the empty stream.
		/// </summary>
		public Flowable MatchSixthKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolTable2.m74758, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFifthKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolTable2.z174753, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFourthKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolTable2.m74752, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchThirdKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolTable2.z174755, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchSecondKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolTable2.z174757, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchFirstKind(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(SymbolTable2.m74754, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Matcher for closure id 0. It requires exactly five arguments, bound in order to z175265,
		/// m75266, z175267, m75268 and z175269. For example, (a b c d e) binds a to z175265 and e
		/// to z175269, while four or six arguments give the empty stream.
		/// </summary>
		public Flowable MatchFiveArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 5)
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z175265, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75266, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z175267, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m75268, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.z175269, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure id 0. It applies m75264 to each of the five bound values and passes the
		/// five results to m74748 in binding order.
		/// </summary>
		public Flowable BuildResultLists(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m74748).apply(env.lookupVariable(SymbolTable2.m75264).apply(env.lookupVariable(SymbolTable2.z175265).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m75264).apply(env.lookupVariable(SymbolTable2.m75266).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m75264).apply(env.lookupVariable(SymbolTable2.z175267).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m75264).apply(env.lookupVariable(SymbolTable2.m75268).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolTable2.m75264).apply(env.lookupVariable(SymbolTable2.z175269).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))))), null, globals);
		}
		/// <summary>
		/// Continuation for the flatmap in apply's case 1. Label 0 adjoins each frame from the
		/// stream to the closure's environment and runs the id-1 body with the Globals taken from
		/// state[0]. The adjoined environment is stored in InternalFunction.addjoinresult before
		/// the body runs.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable solutions = null;
			if (label == 0)
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				solutions = EvaluateArgumentSegment(InternalFunction.addjoinresult, (Globals)state[0]);
			}
			return solutions;
		}

		/// <summary>
		/// Selects which body apply runs. It is fixed at construction and carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base class; the globals argument is not kept.
		/// </summary>
		public ProcedureFlowable(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args and, on a match, runs the body in env extended by
		/// the match frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable solutions = null;
			Flowable sols = null;
			switch (closureid)
			{
				case 3:
					sols = MatchIgnoredArgument(args, env, globals);
					if (sols != KStream.theEmptyStream)
					{
						solutions = ReturnFalse(env.adjoin((Frame)sols.getHead()), globals);
					}
					break;
				case 2:
					sols = MatchSingleArgument(args, env, globals);
					if (sols != KStream.theEmptyStream)
					{
						solutions = EvaluateItem(env.adjoin((Frame)sols.getHead()), globals);
					}
					break;
				case 1:
					sols = MatchArgumentSegment(args, env, globals);
					if (sols != KStream.theEmptyStream)
					{
						// When exp is z174747, the match stream is flatmapped through call with
						// label 0, so the body runs for every frame. Otherwise only the first
						// frame is used.
						if (exp == SymbolTable2.z174747)
						{
							Flowable segmentSolutions = sols;
							solutions = segmentSolutions.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[1] { globals }));
						}
						else
						{
							solutions = EvaluateArgumentSegment(env.adjoin((Frame)sols.getHead()), globals);
						}
					}
					break;
				case 0:
					sols = MatchFiveArguments(args, env, globals);
					if (sols != KStream.theEmptyStream)
					{
						solutions = BuildResultLists(env.adjoin((Frame)sols.getHead()), globals);
					}
					break;
			}
			// When nothing matches, z174747 yields the empty stream, a symbol exp is returned as
			// it is, and any other exp raises OutOfTheLanguageException.
			if (sols == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.z174747)
				{
					solutions = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					solutions = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return solutions;
		}
		/// <summary>
		/// Rebuilds the closure over the given environment with the same closureid. Passing null
		/// for globals has no effect, because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ProcedureFlowable(closureid, env, null);
		}
	}
}
