/*
 * Matches a rule call against an expression and builds the rule's result. matchCall accepts a
 * ParseKey expression with exactly one argument, which must itself have the z182923 functor. That
 * argument's list goes to executing_par, which greedily matches leading elements through
 * forward_condition and binds the matched span as a segment under z182363. The remaining elements
 * go to post_condition_aux. When a step gives other than a single frame, matching resumes per
 * frame through flatmap with GenericInternalFunction continuations tagged 18, 19 and 20.
 * trending_par repeats the loop with trend_condition, and evaluate builds the output from
 * variables with names the match binds.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	#pragma warning disable
	public partial class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Builds the result by applying functions looked up in env to lists made with crossCons,
		/// where x.crossCons(Compound.nil) makes the one-element list (x). It reads m82608, z183065
		/// and m82920, the same names post_condition_aux and trending_par bind in the match frame.
		/// </summary>
		public Flowable evaluate(Environment env, Globals globals)
		{
			// m83262 must be defined before the return expression, because every branch below
			// looks it up. Its value comes from passing the list (UnderscoreSeparator m82608) to
			// m82378 and passing that result, as a one-element list, to z182279. forceAllSolutions
			// is then called on what defineVariable returns.
			env.defineVariable(SymbolCatalog.m83262, env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82378).apply(((Sexp) KnownSymbols.UnderscoreSeparator).crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// If z183081's head is FALSE, m82466 gets the list of two empty lists cached in
			// CompoundSlot24. Otherwise m82466 gets a two-element list: a z183079 result built
			// around m82778, and an m82282 entry. m82778's first item is chosen by z182382: m82322
			// with an extra z182835 part, else m83158. The CompoundSlot19, 23 and 24 fields are
			// filled on first use and reused afterwards, so later calls share one Compound
			// instance each.
			return ((env.lookupVariable(SymbolCatalog.z183081).getHead() != Globals.FALSE)
				? env.lookupVariable(SymbolCatalog.m82466).apply(
					env.lookupVariable(SymbolCatalog.z183079).apply(
						env.lookupVariable(SymbolCatalog.m82778).apply(
							((env.lookupVariable(SymbolCatalog.m82382).getHead() != Globals.FALSE)
								? env.lookupVariable(SymbolCatalog.m82322).apply(env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z182279).apply(((KnownSymbols.CompoundSlot23 != null) ? ((Compound) KnownSymbols.CompoundSlot23) : ((Compound) (KnownSymbols.CompoundSlot23 = new Compound(KnownSymbols.ResultName, Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83262).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182835).apply(env.lookupVariable(SymbolCatalog.m82854).apply(env.lookupVariable(SymbolCatalog.m82928).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82854).apply(env.lookupVariable(SymbolCatalog.m82928).apply(env.lookupVariable(SymbolCatalog.z183263).apply(env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.m82920).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83160).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
								: env.lookupVariable(SymbolCatalog.m83158).apply(env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z182279).apply(((KnownSymbols.CompoundSlot23 != null) ? ((Compound) KnownSymbols.CompoundSlot23) : ((Compound) (KnownSymbols.CompoundSlot23 = new Compound(KnownSymbols.ResultName, Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83262).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82854).apply(env.lookupVariable(SymbolCatalog.m82928).apply(env.lookupVariable(SymbolCatalog.z183263).apply(env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.m82920).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))
							.crossCons(env.lookupVariable(SymbolCatalog.ConstantKey).apply(env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z182279).apply(((KnownSymbols.CompoundSlot23 != null) ? ((Compound) KnownSymbols.CompoundSlot23) : ((Compound) (KnownSymbols.CompoundSlot23 = new Compound(KnownSymbols.ResultName, Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83262).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182835).apply(env.lookupVariable(SymbolCatalog.m82854).apply(env.lookupVariable(SymbolCatalog.m82928).apply(env.lookupVariable(SymbolCatalog.z182299).apply(env.lookupVariable(SymbolCatalog.m82300).apply(Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m82866, env.lookupVariable(SymbolCatalog.z183065)).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83160).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83264).apply(env.lookupVariable(SymbolCatalog.m82920).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)),
							null, globals).crossCons(Compound.nil),
						null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.m82282).apply(env.lookupVariable(SymbolCatalog.z182279).apply(((KnownSymbols.CompoundSlot19 != null) ? ((Compound) KnownSymbols.CompoundSlot19) : ((Compound) (KnownSymbols.CompoundSlot19 = new Compound(KnownSymbols.ArrayCopyReference, Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z183163).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83262).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z182279).apply(((KnownSymbols.CompoundSlot23 != null) ? ((Compound) KnownSymbols.CompoundSlot23) : ((Compound) (KnownSymbols.CompoundSlot23 = new Compound(KnownSymbols.ResultName, Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83262).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z183263).apply(env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.m82920).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil)),
					null, globals)
				: env.lookupVariable(SymbolCatalog.m82466).apply(((KnownSymbols.CompoundSlot24 != null) ? ((Compound) KnownSymbols.CompoundSlot24) : ((Compound) (KnownSymbols.CompoundSlot24 = new Compound(Compound.nil, new Compound(Compound.nil, Compound.nil))))), null, globals));
		}
		/// <summary>
		/// When wfeFunctorCheckExpression against ParseKey returns an expression, its cdr (the
		/// argument list) goes to callAux. A null result gives the empty stream, meaning no match.
		/// </summary>
		public Flowable matchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp exp1;
			return (((exp1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParseKey)) != null)
				? callAux(((Compound)exp1).cdr, cframe, env, globals)
				: KStream.theEmptyStream
			);
		}
		public Flowable callAux(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument is accepted: for (a), init receives a, while () or (a b) gives
			// the empty stream.
			return ((((exp == Compound.nil) || (exp.cdr != Compound.nil))) ? KStream.theEmptyStream : init(exp.car, cframe, env, globals));
		}
		public Flowable init(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp exp1;
			// The single argument must itself pass the z182923 functor check, and its argument
			// list is then matched element by element.
			return (((exp1 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182923)) != null)
				? executing(((Compound)exp1).cdr, cframe, env, globals)
				: KStream.theEmptyStream
			);
		}
		public Flowable executing(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The whole list starts as both the unmatched input and the start of the segment.
			return executing_par(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns a stream of frames. iseg marks where the segment begins and exp what is still
		/// unmatched, and continuation 20 re-enters with a later exp and the same iseg.
		/// </summary>
		public Flowable executing_par(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable lastc = null;
			// thisf follows the frame produced by each matched element. cframe keeps the frame
			// holding the segment binding, and that frame is what reaches post_condition_aux.
			Frame thisf = cframe;
			SegmentAtom segmentatom_1 = new SegmentAtom(iseg, exp);
			// The segment starts empty, from iseg to exp, and is bound before any element is
			// tried. setEnd below widens it as elements match.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z182363, segmentatom_1));
			while (exp != Compound.nil)
			{
				// Matching is greedy: the first element with no solution ends the loop, leaving
				// that element and the rest for post_condition_aux.
				if ((lastc = forward_condition(exp.car, thisf, env, globals)) == KStream.theEmptyStream)
				{
					break;
				}

				exp = exp.cdr;
				// With one solution the loop continues inline. For example, with elements a b c
				// where a and b each give one frame and c gives none, the segment covers a b and
				// post_condition_aux starts at c.
				if (lastc.isSingletonStream())
				{
					thisf = (Frame) lastc.getHead();
					segmentatom_1.setEnd(exp);
				}
				else
				{
					// Otherwise the remaining work is deferred to continuation 20 for each frame,
					// carrying the already-advanced exp and the original iseg.
					return lastc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp, iseg, env, globals }));
				}
			}

			return post_condition_aux(exp, cframe, env, globals);
		}
		public Flowable forward_condition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs at least three remaining elements. The first must pass isType for m83248 and is
		/// bound to z183065, the second is bound to m82608, and the third goes to transition. Fewer
		/// elements, or a first element failing isType, give the empty stream.
		/// </summary>
		public Flowable post_condition_aux(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.m83248, exp.car, env, globals)))
				{
					cframe = cframe.addBinding(new Binding(SymbolCatalog.z183065, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m82608, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if ((exp != Compound.nil))
			{
				// Continuation 19 receives the elements after the third, together with the list
				// starting at the third element.
				return transition(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp.cdr, exp, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses the same greedy loop as executing_par but binds the segment to m82920, which
		/// evaluate reads. It uses continuation 18 for steps without a single frame and passes what
		/// is left to MatchEndOfSequence.
		/// </summary>
		public Flowable trending_par(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable lastc = null;
			Frame thisf = cframe;
			SegmentAtom segmentatom_1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m82920, segmentatom_1));
			while (exp != Compound.nil)
			{
				if ((lastc = trend_condition(exp.car, thisf, env, globals)) == KStream.theEmptyStream)
				{
					break;
				}

				exp = exp.cdr;
				if (lastc.isSingletonStream())
				{
					thisf = (Frame) lastc.getHead();
					segmentatom_1.setEnd(exp);
				}
				else
				{
					return lastc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] { exp, iseg, env, globals }));
				}
			}

			return MatchEndOfSequence(exp, cframe, env, globals);
		}
		public Flowable trend_condition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the incoming frame as the result, so every element is accepted and no
			// binding is added.
			return cframe;
		}
		public Flowable transition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Like trend_condition, passes the frame through unchanged, so continuation 19 always
			// runs with the bindings made in post_condition_aux.
			return cframe;
		}
	}
	#pragma warning restore
}
