/*
 * Rewrites or expands an argument list by pattern matching, using one of four match-and-build
 * rules picked by the closure id set at construction. apply runs the chosen matcher over args,
 * which returns a binding frame or the empty stream. A successful frame is adjoined to the
 * closure's environment, and a builder looks the bound names up to assemble the output. Segment
 * searches and alternative patterns save their untried choices as GenericPromise or
 * GenericInternalFunction objects tagged with a label, and call resumes them by that label. The
 * exp argument decides whether one result or every result is built, and what a failed match
 * returns.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	
	/// <summary>
	/// Closure whose behaviour is fixed by closureid. Its matcher methods take the frame built so
	/// far and return either a Frame as their Flowable result or KStream.theEmptyStream when the
	/// shape doesn't fit. Callers test for failure by reference equality with theEmptyStream.
	/// </summary>
	[System.Serializable()]
	public class PatternClosure4:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry matcher for rule 3. It starts with an empty PairFrame, and the segment start and
		/// the current position are both the list head, so the first split tried gives S1 an empty
		/// segment. Example used below: args [a, (CallTag f (ParamListTag x (ParenTag y) z)), b]
		/// ends with S1=[a], FunRef=f, P1=[x], Val=y, P2=[z], Rest=[] and S2=[b].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches S1... element S2... by letting S1 grow one item at a time. S1 covers the items
		/// from iseg up to exp, and MatchElementChain tries the list from exp onwards. The first
		/// split that yields matches returns them interleaved with a promise for later splits. In
		/// the running example, S1=[] fails because a is not a CallTag form, then S1=[a] succeeds
		/// on the second item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// acframe is the frame before S1 is bound. The resumed search (label 11) starts from
			// it and adds its own fresh S1 binding, so two S1 bindings never pile up.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			// The segment atom is bound once and then stretched with setEnd, so the S1 binding
			// already in cframe always shows the current split. A new atom is made on each call,
			// so frames returned by an earlier call keep the segment they matched with.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvalue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, segvalue));
			// The loop runs until exp reaches nil, which means S1 has taken the whole list.
			while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((rest = this.MatchElementChain(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The promise saves the current exp, not its cdr. Case 11 of call takes the
					// cdr when forced, so the retry starts one item past the split that just
					// matched. interleave mixes these results with those later ones.
					return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, iseg, acframe, env, globals}));
				}
				exp = exp.cdr;
				// Moves the end of the bound S1 segment to the position the next attempt starts
				// from.
				segvalue.setEnd(exp);
			}
			// Here S1 spans the whole list, so MatchElementChain receives nil and returns the
			// empty stream, and the search reports failure.
			return this.MatchElementChain(exp, cframe, env, globals);
		}
		/// <summary>
		/// The item right after S1 must pass MatchFunctorBody. For each frame that match yields,
		/// flatmap runs label 10 with the items after that element, which binds them as S2. A nil
		/// position gives no match, and that is how the segment loop's last attempt fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return this.MatchFunctorBody(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation of label 10. It passes the remaining list as both segment start and
		/// position, so S2 spans from there to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentRemainder(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to a segment running from exp to nil, so it holds every remaining item. No
		/// check is made, so an empty remainder is accepted too. The frame with the binding is
		/// returned as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression returns a non-null result for
		/// SymbolCatalog.CallTag. The items after the head of that result go on to
		/// MatchArgumentPair, and any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallTag)) != null)
			{
				return this.MatchArgumentPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least two items. The first is bound to FunRef. The second must be a
		/// ParamListTag form, checked by MatchTailFunctor. Everything after the second becomes Rest
		/// through label 9. Lists of zero or one item return the empty stream at the first or the
		/// second nil check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool isDone = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ((isDone == false))
			{
				// FunRef is added before the second item is checked. If that check fails, the
				// extended frame is simply dropped, so the caller's frame never sees a partial
				// binding.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunRef, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			isDone = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ((isDone == false))
			{
				// exp.cdr, the items after the parameter list, is saved in the continuation state,
				// so label 9 can bind it as Rest for each frame MatchTailFunctor yields.
				return this.MatchTailFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation of label 9. The items after the parameter list serve as both segment start
		/// and position for the Rest binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest gets the segment from exp to nil without any test, so a call form with nothing
		/// after its parameter list matches with an empty Rest, as in the running example.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts a ParamListTag form and sends its items to the P1 segment search. Any other
		/// shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListTag)) != null)
			{
				return this.MatchTailChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the P1 search with both the segment start and the position at the first parameter
		/// item, so the first split tried gives P1 an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchTailSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same segment search as MatchSegmentLoop, one level down: P1 grows until the next item is
		/// a ParenTag form with a single item, and label 8 resumes at later splits. Example: with
		/// parameters [x, (ParenTag y), z], P1=[] fails on x, and P1=[x] matches with Val=y and
		/// P2=[z].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			
			// The frame before P1 is bound. Label 8 retries from it, so each retry adds exactly
			// one P1 binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			// Bound once and then stretched with setEnd, so the P1 binding in cframe tracks the
			// loop position without further bindings being added.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvalue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P1, segvalue));
			while((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				if ((rest = this.MatchTailElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 8 takes state[0].cdr when forced, so the retry begins one item past
					// the split just used. It starts from acframe, the frame without P1.
					return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp, iseg, acframe, env, globals}));
				}
				exp = exp.cdr;
				segvalue.setEnd(exp);
			}
			// Reached only when P1 spans all the parameter items. MatchTailElement on nil returns
			// the empty stream, so the search fails.
			return this.MatchTailElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// The item after P1 must pass MatchHeadFunctor. Each resulting frame then gets P2 bound to
		/// the items after that item through label 7. A nil position gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return this.MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Continuation of label 7. The parameters after the ParenTag item serve as both segment
		/// start and position for P2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindHeadSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// P2 gets the segment from exp to nil with no test, so any remaining parameters, including
		/// none, are accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.P2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Accepts only a ParenTag form and hands the items after its head to MatchHeadArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParenTag)) != null)
			{
				return this.MatchHeadArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for exactly one item. The condition rejects nil (no items) and a non-nil
		/// cdr (two or more items). The single item is bound to Val, and BuildMatchResult puts it
		/// where the whole ParenTag form stood.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						|| (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Val, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rebuilds the matched list without the ParenTag wrapper and applies the function bound to
		/// MatchFunctions to it. From the inside out: P1 ++ Val :: P2 goes to ParamListTag; FunRef
		/// :: that form :: Rest goes to CallTag; S1 ++ that form :: S2 goes to MatchFunctions. With
		/// the running example the argument is [a, CallTag(f, ParamListTag(x, y, z)), b].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.MatchFunctions).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.CallTag).apply(env.lookupVariable(SymbolCatalog.FunRef).crossCons(env.lookupVariable(SymbolCatalog.ParamListTag).apply(env.lookupVariable(SymbolCatalog.P1).crossAppend(env.lookupVariable(SymbolCatalog.Val).crossCons(env.lookupVariable(SymbolCatalog.P2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Matcher for rule 2. It binds the whole argument list to Anything in a fresh frame and
		/// tests nothing else, so lists of any length, including nil, match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.BindRootSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRootSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Anything, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Builder for rule 2. It ignores env and returns Globals.FALSE, so a rule-2 closure
		/// answers FALSE whenever its match succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matcher for rule 1. The list must have exactly two items: the first is bound to
		/// NumberSymbol and the second to Character. ResolveMatchResult then keeps the frame only
		/// if the GenerateCSharp binding holds a value other than FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			bool isDone = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if ((isDone == false))
			{
				// The first item is bound before the length is fully checked. A list that turns
				// out too long or too short just drops this frame.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NumberSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// True when nothing follows the first item or more than one item does. This rejects a
			// one-item list and any list of three or more.
			isDone = ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						|| (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if ((isDone == false))
			{
				// BindMatchedExpression returns the frame with Character added, and
				// ResolveMatchResult filters that frame.
				return this.ResolveMatchResult(this.BindMatchedExpression(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Guard on a match frame. It looks up GenerateCSharp in env extended by the frame. An
		/// empty result drops the match, and a single value is tested directly. Any longer stream
		/// is flatmapped through label 4, which yields matchresult once per non-FALSE value, so a
		/// stream holding two non-FALSE values yields the frame twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res2;
			// An empty match skips the lookup entirely and passes the failure on.
			bool isDone = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((isDone == false))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			res2 = null;
			// matchresult is cast to Frame here. On this path it comes from BindMatchedExpression,
			// which returns a Frame.
			res2 = this.LookupMatchContinuation(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (matchresult))), globals);
			isDone = res2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if ((isDone == false))
			{
				res2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// A stream of several values can't be compared with FALSE as a whole, so it goes
				// through label 4 element by element.
				isDone = res2.isSingletonStream() == true;
				if ((isDone == false))
				{
					res2 = res2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{matchresult}));
				}
				else
				{
					// The singleton is compared by reference with Globals.FALSE, so only that
					// exact object rejects the match.
					isDone = res2 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					if ((isDone == false))
					{
						// A single non-FALSE value lets the frame itself through as the result.
						res2 = matchresult;
					}
					else
					{
						res2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
			}
			return res2;
		}
		/// <summary>
		/// Returns whatever GenerateCSharp is bound to in env, unevaluated. ResolveMatchResult
		/// reads it as a stream of truth values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchContinuation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.GenerateCSharp);
		}
		/// <summary>
		/// Adds the Character binding and returns the new frame as the result, with no test on exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Character, exp));
		}
		/// <summary>
		/// Builder for rule 1. It applies NewMarker to a two-item list. The first item is
		/// StringMarker called with no arguments. The second is ParamMarker applied to
		/// ForceType(CharTag(), Character) and ForceType(IntegerTag(), NumberSymbol). Every marker
		/// is looked up in env, so the output depends on those bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildExpansionStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.StringMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.CharTag).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerTag).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NumberSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Matcher for rule 0. It accepts exactly two items, so a Length() of 1 or 3 gives the
		/// empty stream. The first item is bound to NumberSymbol and the second to Character.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoPartForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NumberSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Character, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builder for rule 0. The work is done in ApplyTemplateMatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRuleTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ApplyTemplateMatch(env, globals);
		}
		/// <summary>
		/// Derives a term from Character with the GetTypeSymbol function over SymbolTable. The
		/// term's shape picks one of three outputs: a StringTag form with at most one item; a
		/// ByteTag, ShortTag, IntegerTag or LongTag form with none; or anything else. All three
		/// return NewMarker applied to StringMarker() and to a ParamMarker form of (argument,
		/// ForceType(IntegerTag(), NumberSymbol)). Only the argument differs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTemplateMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the result stream is taken, so any further values from the type
			// function are ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject_term = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newMarker;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stringMarker;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramMarker;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argument;
			// Only the head frame of a match is used. For a StringTag form with one item, that
			// frame binds Size, though the code below doesn't look Size up.
			if ((res1 = this.MatchTemplateHead(subject_term, cframe6, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The match frame is adjoined before the markers are looked up, so any match
				// binding is visible to those lookups.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (res1.getHead())));
				newMarker = env.lookupVariable(SymbolCatalog.NewMarker);
				stringMarker = env.lookupVariable(SymbolCatalog.StringMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				paramMarker = env.lookupVariable(SymbolCatalog.ParamMarker);
				// GenerateCSharp is read through getHead, so only its first value decides the
				// branch.
				if (env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// If Character is a string whose StringLength equals the constant
					// VisualBasicNameTable.z1199169, the argument is CharConstant(Character). Any
					// other value is wrapped in the call built in the else branch.
					if ((env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
						&& (env.lookupVariable(SymbolCatalog.EqualsOp).apply(env.lookupVariable(SymbolCatalog.StringLength).apply(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicNameTable.z1199169)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						argument = env.lookupVariable(SymbolCatalog.CharConstant).apply(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallMarker = env.lookupVariable(SymbolCatalog.FuncallMarker);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotMarker = env.lookupVariable(SymbolCatalog.DotMarker);
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
						// The one-item list around VisualBasicNameTable.m200666 is built on first
						// use and kept in the static field z1200667, so later calls reuse it. The
						// same is done for z1200669 just below.
						if (VisualBasicNameTable.z1200667 == null)
						{
							VisualBasicNameTable.z1200667 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicNameTable.m200666)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						}
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable ownerId = idMarker.apply(VisualBasicNameTable.z1200667, null, globals);
						if (VisualBasicNameTable.z1200669 == null)
						{
							VisualBasicNameTable.z1200669 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicNameTable.m200668)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						}
						// argument = FuncallMarker(DotMarker(ownerId, IdMarker(z1200669)),
						// ArrowRes(Character)).
						argument = funcallMarker.apply(dotMarker.apply(ownerId.crossCons(idMarker.apply(VisualBasicNameTable.z1200669, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
					}
				}
				else
				{
					// When GenerateCSharp's first value is FALSE, the argument is just ArrowRes
					// applied to Character.
					argument = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				return newMarker.apply(stringMarker.crossCons(paramMarker.apply(argument.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerTag).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NumberSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else if ((res1 = this.MatchTemplateBody(subject_term, cframe6, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The term matched one of the four tag forms without items. Those matchers add no
				// bindings, so the adjoined frame brings no new names.
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (res1.getHead())));
				newMarker = env.lookupVariable(SymbolCatalog.NewMarker);
				stringMarker = env.lookupVariable(SymbolCatalog.StringMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				paramMarker = env.lookupVariable(SymbolCatalog.ParamMarker);
				// With a non-FALSE GenerateCSharp, the argument is ForceType(CharTag(),
				// Character), the same form BuildExpansionStream uses. Otherwise it is a
				// FuncallMarker call of IdMarker(m200690) on ArrowRes(Character).
				if (env.lookupVariable(SymbolCatalog.GenerateCSharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					argument = env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.CharTag).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallMarker = env.lookupVariable(SymbolCatalog.FuncallMarker);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
					// A cached one-item list around z1200689. The fallback branch below fills the
					// same field the same way if it is still null.
					if (VisualBasicNameTable.m200690 == null)
					{
						VisualBasicNameTable.m200690 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicNameTable.z1200689)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					}
					argument = funcallMarker.apply(idMarker.apply(VisualBasicNameTable.m200690, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				return newMarker.apply(stringMarker.crossCons(paramMarker.apply(argument.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerTag).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NumberSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				// No template matched. The empty PairFrame is adjoined so this branch looks names
				// up through the same path as the others. GenerateCSharp is not consulted here.
				res1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (res1.getHead())));
				newMarker = env.lookupVariable(SymbolCatalog.NewMarker);
				stringMarker = env.lookupVariable(SymbolCatalog.StringMarker).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
				paramMarker = env.lookupVariable(SymbolCatalog.ParamMarker);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallMarker = env.lookupVariable(SymbolCatalog.FuncallMarker);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
				if (VisualBasicNameTable.m200690 == null)
				{
					VisualBasicNameTable.m200690 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (VisualBasicNameTable.z1200689)), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				// Unlike the other branches, ArrowRes receives GetDefaultPropsToScalar(Character)
				// rather than Character itself.
				return newMarker.apply(stringMarker.crossCons(paramMarker.apply(funcallMarker.apply(idMarker.apply(VisualBasicNameTable.m200690, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolCatalog.Character).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.IntegerTag).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NumberSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
		}
		/// <summary>
		/// Tries four tag forms through chained promises: ByteTag here, then ShortTag (label 3),
		/// IntegerTag (label 2) and LongTag (label 1). Each must have no items after its head, and
		/// none adds bindings, so a success returns the starting frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			rest = this.MatchAtomStart(exp, cframe, env, globals);
			return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, acframe, env, globals}));
		}
		/// <summary>
		/// Last alternative, reached through label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateChunk(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchNilTerminatedA(exp, cframe, env, globals);
		}
		/// <summary>
		/// Third alternative, reached through label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchPlainSymbol(exp, cframe, env, globals);
		}
		/// <summary>
		/// Second alternative, reached through label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSymbolTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a LongTag form and checks that nothing follows its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilTerminatedA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.LongTag)) != null)
			{
				return this.CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the LongTag form has no items after its head, returning cframe
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an IntegerTag form and checks that nothing follows its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlainSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IntegerTag)) != null)
			{
				return this.CheckEmptyPlain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for an IntegerTag form with no items, returning cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyPlain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a ShortTag form and checks that nothing follows its head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ShortTag)) != null)
			{
				return this.CheckEmptySymbolTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a ShortTag form with no items, returning cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptySymbolTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a ByteTag form, the first alternative MatchTemplateBody tries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomStart(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ByteTag)) != null)
			{
				return this.CheckEmptyAtom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a ByteTag form with no items, returning cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a StringTag form in two ways: with no items (MatchTemplateSelf), or through
		/// label 0 with exactly one item, bound to Size. Both can't succeed for the same term,
		/// because one needs an empty tail and the other a one-item tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Frame acframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable rest = null;
			rest = this.MatchTemplateSelf(exp, cframe, env, globals);
			return rest.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, acframe, env, globals}));
		}
		/// <summary>
		/// Second StringTag alternative, reached through label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateHeadRoot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchTemplateList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a StringTag form and sends its items to CheckOneElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.StringTag)) != null)
			{
				return this.CheckOneElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly one item: the condition rejects nil and any list with a second item. The
		/// item is bound to Size.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOneElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
						|| (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Size, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a StringTag form and requires it to have no items.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTemplateSelf(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.StringTag)) != null)
			{
				return this.CheckEmptyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the form has no items after its head, returning cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Resumes deferred work by label. Labels 11 and 8 restart the segment loops one item
		/// further on. Labels 10, 9 and 7 bind the remaining segment after a sub-match, with arg as
		/// the frame. Labels 12, 6 and 5 run the builders of rules 3, 2 and 1 on each matched
		/// frame. Label 4 is the GenerateCSharp filter. Labels 3 to 0 chain the template
		/// alternatives. Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				case 12: 
					// env here is the closure's own environment. The adjoined environment goes
					// through the static InternalFunction.addjoinresult and is read back on the
					// next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					result = this.BuildMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				
				
				case 11: 
					// state holds {exp, iseg, acframe, env, globals} from MatchSegmentLoop. The
					// cdr moves the split one item on, while iseg keeps the segment start.
					result = this.MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
					break;
				
				
				case 10: 
					// arg is a frame produced by MatchFunctorBody. state[0] is the list after the
					// matched element, which becomes S2.
					result = this.MatchSequenceStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				
				case 9: 
					// arg is a frame from MatchTailFunctor. state[0] is the list after the
					// parameter list, which becomes Rest.
					result = this.MatchTailStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				
				case 8: 
					// Resumes the P1 search one parameter further on, from the frame saved without
					// P1.
					result = this.MatchTailSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[4])));
					break;
				
				
				case 7: 
					// arg is a frame from MatchHeadFunctor. state[0] holds the parameters after
					// the ParenTag item, which become P2.
					result = this.MatchHeadStart(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[2])));
					break;
				
				
				case 6: 
					// Rule 2 under CallXOperator: each matched frame yields Globals.FALSE.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					result = this.ReturnFalseResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				
				
				case 5: 
					// Rule 1 under CallXOperator: each frame that passed the GenerateCSharp guard
					// is expanded.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
					result = this.BuildExpansionStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[0])));
					break;
				
				
				case 4: 
					// arg is one value of the GenerateCSharp stream. Any value other than
					// Globals.FALSE passes the saved matchresult through.
					if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
					{
						result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (state[0]));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				
				
				case 3: 
					// Tries ShortTag, then queues IntegerTag (label 2) behind it. Label 2 does the
					// same with LongTag (label 1), so the alternatives are forced one after
					// another.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = this.MatchTemplateItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					result = res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
					break;
				
				
				case 2: 
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable res2 = this.MatchTemplateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					result = res2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3]))}));
					break;
				
				
				case 1: 
					result = this.MatchTemplateChunk(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					break;
				
				
				case 0: 
					// Tries the one-item StringTag form after the empty form has been tried.
					result = this.MatchTemplateHeadRoot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) (state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals) (state[3])));
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects the rule apply runs (0 to 3). It is set by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The environment is passed to the base ClosureAtom, and apply and call read it back as
		/// env.
		/// </summary>
		public PatternClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid. When exp is SymbolCatalog.CallXOperator, rules 1 to 3
		/// build every matched frame through labels 5, 6 and 12, and a failed match yields the
		/// empty stream. Otherwise only the head frame is built; on failure, exp is returned if it
		/// is a SymbolAtom, and any other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable Res4 = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable Res3 = null;
			switch (closureid)
			{
				
				// Rule 3: pattern S1 (CallTag FunRef (ParamListTag P1 (ParenTag Val) P2) Rest) S2,
				// rebuilt by BuildMatchResult.
				case 3: 
					Res3 = this.MatchAllSegments(args, env, globals);
					if ((Res3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != SymbolCatalog.CallXOperator))
						{
							Res4 = this.BuildMatchResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Res3.getHead()))), globals);
						}
						else
						{
							Res4 = Res3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{globals}));
						}
					}
					break;
				
				
				// Rule 2: matches any list and yields FALSE.
				case 2: 
					Res3 = this.MatchRootEntry(args, env, globals);
					if ((Res3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != SymbolCatalog.CallXOperator))
						{
							Res4 = this.ReturnFalseResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Res3.getHead()))), globals);
						}
						else
						{
							Res4 = Res3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					break;
				
				
				// Rule 1: two items, accepted only while GenerateCSharp is not FALSE.
				case 1: 
					Res3 = this.MatchSingleBinding(args, env, globals);
					if ((Res3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if ((exp != SymbolCatalog.CallXOperator))
						{
							Res4 = this.BuildExpansionStream(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Res3.getHead()))), globals);
						}
						else
						{
							Res4 = Res3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				
				
				// Rule 0: two items. Its result doesn't depend on exp, so CallXOperator also gets
				// a single expansion built from the head frame.
				case 0: 
					Res3 = this.MatchTwoPartForm(args, env, globals);
					if ((Res3 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						Res4 = this.ExpandRuleTemplate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (Res3.getHead()))), globals);
					}
					break;
			}
			
			// Shared failure handling. For example, rule 1 given a one-item list fails in
			// MatchSingleBinding, and a SymbolAtom passed as exp comes back unchanged.
			if ((Res3 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == SymbolCatalog.CallXOperator))
				{
					Res4 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
				{
					Res4 = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return Res4;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid over the given env, passing null for globals.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternClosure4(this.closureid, env, null);
		}
	}
}
