/*
 * Matches a list-shaped s-expression against one fixed nested pattern and produces a stream of
 * frames, one for each way the pattern fits, with pattern variables from SymbolCatalog bound.
 * BindPair takes the first two elements as single bindings and passes the rest down a chain of
 * stages. MatchSequence and MatchSegmentLoop2 greedily consume items that match, MatchRepeat skips
 * items of one type, and the Interleave methods try every split point of a list. Each stage
 * returns KStream.theEmptyStream for no match, a frame for a single result, or a flatmapped or
 * interleaved stream whose remaining work is carried by a GenericInternalFunction or
 * GenericPromise built from this closure and the list still to match. A segment's SegmentAtom is
 * bound into the frame before its loop runs, and its end is then moved with setEnd as items are
 * consumed.
 */
using System;

namespace Zenletia.VBUpgrade.Closures24
{
	[System.Serializable]
	public partial class StreamClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point: starts from the empty PairFrame.nil and passes exp as both the list and the
		/// segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ApplyFrame(exp,exp,frame,env,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFrame (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only exp is used: the segment runs from exp to Compound.nil, so CommentsSymbol
			// covers the whole list, including an empty one.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// The extended frame itself is returned as the Flowable result and counts as one
			// match.
			return cframe;
		}

		/// <summary>
		/// Reads CommentsSymbol through env.lookupVariable, so it sees the environment's binding,
		/// not a frame built by the matchers in this class.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupValue (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.CommentsSymbol);
		}

		/// <summary>
		/// Needs at least two elements; with fewer it yields the empty stream. Example: (m o x y)
		/// binds MapSetSymbol to m and OldElementsSymbol to o, then matches (x y) in MatchSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.MapSetSymbol,exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.OldElementsSymbol,exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// The rest is passed as both exp and iseg, so the CommentsSymbol segment starts empty
			// at this point.
			return MatchSequence(exp,exp,frame,env,globals);
		}

		/// <summary>
		/// Greedy prefix loop: items are consumed while MatchItem succeeds, the consumed run is
		/// bound to CommentsSymbol, and the first failing item onward goes to MatchRest. Each run
		/// length is tried only once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// current keeps the frame without the segment binding; each item's match is threaded
			// through it, while MatchRest later receives cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
			// The segment starts as iseg..exp, empty on the first call because both are the same
			// list, and grows through setEnd below.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CommentsSymbol,segment));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = MatchItem(exp.car,current,env,globals);
				if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The failing item is not consumed. MatchRest starts at it with cframe, whose
					// segment ends just before it.
					return MatchRest(exp,cframe,env,globals);
				}
				exp = exp.cdr;
				// A single result lets the loop continue in place with that frame.
				if (result.isSingletonStream())
				{
					current = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				}
				else
				{
					// Several results: each resulting frame resumes the scan through the
					// continuation, which gets the already advanced exp and the original segment
					// start iseg.
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,36,new object[] {exp,iseg,env,globals}));
				}
				// Example: for (a b c) where a and b match and c does not, the segment ends up
				// covering (a b) and MatchRest gets (c).
				segment.setEnd(exp);
			}
			// Reached only when every item matched. exp is then nil, so MatchRest returns the
			// empty stream, meaning at least one element must be left over.
			return MatchRest(exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Per-item matching is delegated to MatchDeferredSexp with the threaded frame.
			return MatchDeferredSexp(exp,cframe,env,globals);
		}

		/// <summary>
		/// Needs at least one element. The first goes through MatchElement2, and each frame it
		/// yields is continued with the tail exp.cdr. An empty list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable elements = MatchElement2(exp.car,cframe,env,globals);
				return elements.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,35,new object[] {exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is passed as both list and segment start.
			return BindTail(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds RestSymbol to the whole remaining list and succeeds with no further checks, so
			// any tail matches, including nil.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement2 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The element must first pass the PropSetModifierSymbol functor check. Each frame from
			// its arguments is then continued with the element itself.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchFunctor(exp,cframe,env,globals);
			return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,34,new object[] {exp,env,globals}));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle2 (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds SetPropertySymbol to the whole element and succeeds unconditionally.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SetPropertySymbol,exp));
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned in the condition. A non-null result is treated as a Compound whose
			// cdr holds the arguments, while null means no match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PropSetModifierSymbol)) != null)
			{
				return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The arguments are passed as both list and segment start, so IsRenamesSymbol starts
			// empty.
			return MatchSegmentLoop2(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Same greedy scheme as MatchSequence: items matched by MatchOption form the
		/// IsRenamesSymbol segment, and the leftover goes to MatchSequenceTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop2 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsRenamesSymbol,segment));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = MatchOption(exp.car,current,env,globals);
				if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The first argument that is not a RenamesToModifierSymbol form ends the run
					// here.
					return MatchSequenceTail(exp,cframe,env,globals);
				}
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					current = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				}
				else
				{
					// Several results: each frame resumes the scan through the continuation with
					// the advanced exp.
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,33,new object[] {exp,iseg,env,globals}));
				}
				segment.setEnd(exp);
			}
			// With all arguments consumed, exp is nil. MatchRepeat and InterleaveSegment then
			// reach MatchPair with nil, which yields the empty stream.
			return MatchSequenceTail(exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOption (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchGuarded(exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchRepeat(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Skips a run of elements that pass MatchType without binding them. The first element that
		/// fails, or nil, goes to MatchInterleave with the unchanged cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeat (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame current = cframe;
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = MatchType(exp.car,current,env,globals);
				if (result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// cframe, not current, is passed on. Since MatchType returns the frame it was
					// given, the two hold the same bindings after single results.
					return MatchInterleave(exp,cframe,env,globals);
				}
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					current = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				}
				else
				{
					// Several results: each frame resumes the loop through the continuation with
					// the advanced exp.
					return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,32,new object[] {exp,iseg,env,globals}));
				}
			}
			return MatchInterleave(exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Pure filter: isType checks the element against the VbAttributeSymbol type using env
			// and globals, and success returns the frame unchanged.
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.VbAttributeSymbol,exp,env,globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleave (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes exp as both list and segment start, so SetModifsSymbol starts empty.
			return InterleaveSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split search: for each suffix of the list, SetModifsSymbol is bound to the prefix before
		/// it and MatchPair is tried on the suffix. The first suffix that yields results returns
		/// them, combined with a promise for the later split points.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// start keeps the frame before the SetModifsSymbol binding so the promise can rebuild
			// its own segment for later splits.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SetModifsSymbol,segment));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = MatchPair(exp,cframe,env,globals);
				if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The remaining split points are not searched now. They are handed over as a
					// GenericPromise holding this position, iseg and start.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,31,new object[] {exp,iseg,start,env,globals}));
				}
				exp = exp.cdr;
				// Example: for (p q r s), the first failure moves the split so SetModifsSymbol
				// covers (p) and MatchPair tries (q r s).
				segment.setEnd(exp);
			}
			// The loop only ends with exp at nil, and MatchPair(nil) yields the empty stream, so
			// reaching here means no split matched.
			return MatchPair(exp,cframe,env,globals);
		}

		/// <summary>
		/// Needs at least three elements. Example: for (k n (f ...) z), k is skipped unbound,
		/// NameSymbol gets n, (f ...) must pass MatchAlternatives, and each resulting frame
		/// continues with (z).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				exp = exp.cdr;
			}
			else
			{
				// Fewer than one, two or three elements: each missing position yields the empty
				// stream.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NameSymbol,exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatives = MatchAlternatives(exp.car,cframe,env,globals);
				// exp.cdr, everything after the third element, is carried into the continuation
				// for each alternative frame.
				return alternatives.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,30,new object[] {exp.cdr,env,globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is passed as both list and segment start.
			return BindBodySegment(exp,exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBodySegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds IsBodySymbol to the whole remaining list and succeeds unconditionally, even on
			// nil.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsBodySymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same functor check as MatchFunctor but for ArgListModifierSymbol. On success, only
			// the cdr (the arguments) is matched.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.ArgListModifierSymbol)) != null)
			{
				return MatchAlternativesBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativesBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveAlternatives(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Split search like InterleaveSegment with ArgsSymbol as the growing prefix. BindLast
		/// accepts only a one-element suffix, so the one split that succeeds puts all arguments but
		/// the last into ArgsSymbol and the last into SetArgSymbol. Example: (a b c) gives
		/// ArgsSymbol (a b) and SetArgSymbol c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// start is the frame before ArgsSymbol is bound, passed to the promise for later split
			// points.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ArgsSymbol,segment));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = BindLast(exp,cframe,env,globals);
				if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The first successful split returns here, with later splits left to the
					// GenericPromise.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,29,new object[] {exp,iseg,start,env,globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, and BindLast rejects nil, so an empty argument list never matches.
			return BindLast(exp,cframe,env,globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLast (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one element: not nil, and its cdr is nil.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SetArgSymbol,exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuarded (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Requires a RenamesToModifierSymbol functor form. Only its arguments, the cdr, are
			// matched further.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.RenamesToModifierSymbol)) != null)
			{
				return MatchGuardedBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cast to object makes this a reference null test, bypassing any overloaded == on
			// the value's type. If LetterSSymbol is already bound in this frame,
			// MatchSegmentElements handles the arguments instead of a new split being chosen.
			if ((object) cframe.getValue(SymbolCatalog.LetterSSymbol) != null)
			{
				return MatchSegmentElements(exp,cframe,env,globals);
			}
			else
			{
				return InterleaveGuarded(exp,exp,cframe,env,globals);
			}
		}

		/// <summary>
		/// Split search binding LetterSSymbol to a growing prefix and trying MatchRemainder on each
		/// suffix. The first suffix with results is returned, combined with a promise for the later
		/// splits.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGuarded (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// start is the frame before LetterSSymbol is bound, kept for the promise.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame start = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LetterSSymbol,segment));
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = MatchRemainder(exp,cframe,env,globals);
				if (!(result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,28,new object[] {exp,iseg,start,env,globals}));
				}
				exp = exp.cdr;
				// Example: for (u v) with no match at (u v), LetterSSymbol grows to (u) and
				// MatchRemainder is tried on (v).
				segment.setEnd(exp);
			}
			// After the loop, exp is nil, so MatchRemainder is also tried with the whole list in
			// LetterSSymbol and an empty suffix.
			return MatchRemainder(exp,cframe,env,globals);
		}
	}
}
