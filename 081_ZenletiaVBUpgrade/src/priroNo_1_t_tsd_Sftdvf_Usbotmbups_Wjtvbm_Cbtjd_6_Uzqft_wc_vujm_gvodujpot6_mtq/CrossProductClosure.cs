/*
 * Rewrites Kablok terms by pattern matching, with closureid choosing one of four rules, each
 * taking a one-element argument list. Rule 2 searches a segment for an element headed by
 * SeqMarker. It binds the elements before that element to S0, the element's arguments to S1 and
 * the elements after it to S2, then rebuilds the sequence through the environment's Segment and
 * SimplifyNestedSeq functions. Matches are streams of frames: apply adjoins a matching frame onto
 * the closure's environment and evaluates that rule's right-hand side. Work handed to
 * GenericInternalFunction or GenericPromise comes back through call, keyed by a numeric label.
 * When no rule matches, a symbol comes back unchanged, a CallXOperator call gets the empty stream,
 * and anything else throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	[Serializable]
	public class CrossProductClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule apply runs (0 to 3); getcopy carries the same id into each copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not kept; only the environment goes to the base class.
		/// </summary>
		public CrossProductClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public Flowable MakeFirstFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The empty branch rejects any argument list that is not exactly one element long, and
			// that case falls through to the empty stream.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
			}
			else
			{
				Flowable head = exp.car;
				// The one-binding frame is itself the match result; apply takes its head to extend
				// the environment.
				frame = frame.addBinding(new Binding(SymbolCatalog.TheStatements, head));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyToEmptyList(Environment env, Globals globals)
		{
			// Calls SimplifyNestedSeq with a one-element list holding the bound argument.
			Flowable result = env.lookupVariable(SymbolCatalog.SimplifyNestedSeq).apply(env.lookupVariable(SymbolCatalog.TheStatements).crossCons(Compound.nil), (Flowable)null, globals);
			return result;
		}
		public Flowable BindFirstElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
			}
			else
			{
				Flowable result = ExpandSegmentAtom(exp.car, frame, env, globals);
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom can match; any other element yields the empty stream.
			if (exp is SegmentAtom)
			{
				Compound iseg = ((SegmentAtom)exp).segmentValue();
				Flowable result = ExpandSegmentCompound(iseg, cframe, env, globals);
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExpandSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Passing exp twice starts the split point at the segment's first element, so S0
			// begins empty.
			Flowable result = InterleaveSegments(exp, exp, cframe, env, globals);
			return result;
		}
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// cframe1 keeps the frame from before S0 is bound, so the deferred search binds a
			// fresh S0 instead of stacking a second one.
			Frame cframe1 = cframe;
			Flowable result = null;
			// The segment runs from iseg up to exp; setEnd below stretches it each time exp
			// advances.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, segment));
			while (exp != Compound.nil)
			{
				if ((result = FlatMapRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable s = result;
					
					// Hands back the first match at once and defers the search from the next
					// position (label 3 in call), so later split points are produced lazily and
					// interleaved.
					return s.interleave(new GenericPromise(this, 3, new Object[]{exp, iseg, cframe1, env, globals}));
				}
				exp = exp.cdr;
				// For the segment (a (SeqMarker b c) d), the first pass fails on a, exp moves to
				// the second element and S0 becomes (a); the next pass matches with S1 = (b c).
				segment.setEnd(exp);
			}
			// Reached only when no position matched; exp is nil here, so this yields the empty
			// stream.
			Flowable last = FlatMapRest(exp, cframe, env, globals);
			return last;
		}
		public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable heads = ResolveFunctorArgs(exp.car, cframe, env, globals);
				// Label 2 takes each frame that has S1 bound and adds S2, bound to the elements
				// after the matched one.
				return heads.flatmap(new GenericInternalFunction(this, 2, new Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = BindRestSegmentFrame(exp, exp, cframe, env, globals);
			return result;
		}
		public Flowable BindRestSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 spans from exp to the end of the list.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable ResolveFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is cast to Compound, and its cdr is taken as the SeqMarker
			// element's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqMarker)) != null)
			{
				Flowable result = ProcessFunctorArgs(((Compound)exp).cdr, cframe, env, globals);
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ProcessFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = BindTailSegment(exp, exp, cframe, env, globals);
			return result;
		}
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S1 spans every argument of the SeqMarker element.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable CrossProductResult(Environment env, Globals globals)
		{
			// Chains S0, S1 and S2 with crossAppend, passes that list to Segment, and gives
			// SimplifyNestedSeq the result in a one-element list; with S0 = (a), S1 = (b c) and S2
			// = (d), Segment receives those three segments in order.
			Flowable result = env.lookupVariable(SymbolCatalog.SimplifyNestedSeq).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S0).crossAppend(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil))), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
			return result;
		}
		public Flowable BindHeadFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
			}
			else
			{
				Flowable head = exp.car;
				frame = frame.addBinding(new Binding(SymbolCatalog.TheStatements, head));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable LookupFirstArgument(Environment env, Globals globals)
		{
			Flowable result = env.lookupVariable(SymbolCatalog.TheStatements);
			return result;
		}
		public Flowable ProcessHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
			}
			else
			{
				// Rule 0 matches when the single argument is a SegmentAtom.
				Flowable result = FlatMapHead(exp.car, frame, env, globals);
				return result;
			}
			return KStream.theEmptyStream;
		}
		public Flowable FlatMapHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable expanded = null;
			expanded = ExpandAtom(exp, cframe, env, globals);
			// Label 0 adds TheStatements, bound to the original SegmentAtom, to each frame that
			// already has S1.
			return expanded.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
		}
		public Flowable BindSingleFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TheStatements, exp));
			return cframe;
		}
		public Flowable ExpandAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				Compound iseg = ((SegmentAtom)exp).segmentValue();
				Flowable result = ExpandSegmentValue(iseg, cframe, env, globals);
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = BindSegmentTail(exp, exp, cframe, env, globals);
			return result;
		}
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S1 spans the whole segment contents.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable CrossProductTail(Environment env, Globals globals)
		{
			// Calls SegmentMinus with two arguments: the bound segment, and Segment applied to a
			// one-element list holding the result of NopMarker applied to an empty list.
			Flowable result = env.lookupVariable(SymbolCatalog.SegmentMinus).apply(env.lookupVariable(SymbolCatalog.TheStatements).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.NopMarker).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals);
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// Same rule id over a new environment; the constructor does not use globals, so null
			// is passed.
			ClosureAtom a = new CrossProductClosure(closureid, env, null);
			return a;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// y is the result; matched stays the empty stream when the chosen rule fails, which
			// sends control to the fallback below.
			Flowable y = null;
			Flowable matched = null;
			switch (this.closureid)
			{
				case 3: 
				{
					matched = MakeFirstFrame(args, this.env, globals);
					if (matched != KStream.theEmptyStream)
					{
						y = ApplyToEmptyList(env.adjoin((Frame)matched.getHead()), globals);
					}
					break;
				}
				case 2: 
				{
					matched = BindFirstElement(args, this.env, globals);
					if (matched != KStream.theEmptyStream)
					{
						// Outside a CallXOperator call, only the first frame of the match stream
						// is used; inside one, every frame goes through label 4, so each match
						// yields its own result.
						if (exp != SymbolCatalog.CallXOperator)
						{
							y = CrossProductResult(env.adjoin((Frame)matched.getHead()), globals);
						}
						else
						{
							Flowable s = matched;
							y = s.flatmap(new GenericInternalFunction(this, 4, new Object[]{globals}));
						}
					}
					break;
				}
				case 1: 
				{
					matched = BindHeadFrame(args, this.env, globals);
					if (matched != KStream.theEmptyStream)
					{
						y = LookupFirstArgument(env.adjoin((Frame)matched.getHead()), globals);
					}
					break;
				}
				case 0: 
				{
					matched = ProcessHead(args, this.env, globals);
					if (matched != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
						{
							y = CrossProductTail(env.adjoin((Frame)matched.getHead()), globals);
						}
						else
						{
							Flowable p = matched;
							y = p.flatmap(new GenericInternalFunction(this, 1, new Object[]{globals}));
						}
					}
					break;
				}
				
			}
			if (matched != KStream.theEmptyStream)
			{
			}
			else
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					y = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					// A symbol that no rule matches is returned as is.
					y = exp;
				}
				else
				{
					// A non-symbol that no rule matches is outside the language this closure
					// handles.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return y;
		}
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			// state holds the values captured when the continuation was created; arg is the value
			// being fed in.
			switch (label)
			{
				case 4: 
				{
					// Stores the adjoined environment in the shared static
					// InternalFunction.addjoinresult before passing it on.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					Flowable result = CrossProductResult(InternalFunction.addjoinresult, (Globals)state[0]);
					return result;
				}
				case 3: 
				{
					// Resumes the split search one element after the previous match, keeping the
					// original start and the frame without S0.
					Flowable result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					return result;
				}
				case 2: 
				{
					// Here arg is the frame itself, not a stream whose head is taken.
					Flowable result = BindRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					return result;
				}
				case 1: 
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					Flowable result = CrossProductTail(InternalFunction.addjoinresult, (Globals)state[0]);
					return result;
				}
				case 0: 
				{
					// Adds TheStatements to the frame that already has S1 bound, completing the
					// bindings rule 0 needs.
					Flowable result = BindSingleFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					return result;
				}
				
			}
			// Labels outside 0 to 4 return null.
			return null;
		}
	}
}
