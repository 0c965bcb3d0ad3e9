/*
 * Implements a closure whose closureid picks one of four clauses. Each clause pattern-matches its
 * argument list into a frame of bindings and, on success, evaluates a body in the closure
 * environment extended with that frame. Matchers return KStream.theEmptyStream on failure, a Frame
 * for one match, or a lazy stream when several matches exist. The lazy cases resume through
 * GenericInternalFunction and GenericPromise objects that carry a numeric label and a state array
 * back into call. Segment matchers widen a SegmentAtom's end pointer in place while scanning a
 * list.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	/// <summary>
	/// getcopy keeps the closureid when the closure is rebound to another environment, so the copy
	/// runs the same clause.
	/// </summary>
	[System.Serializable()]
	public class PatternMatchClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the clause apply runs. Ids 0 and 1 are the list-matching clauses with a stream
		/// form; ids 2 and 3 take a single argument.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only the environment goes to the base class.
		/// </summary>
		public PatternMatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// The join step yields a frame or KStream.theEmptyStream. Cases 2 and 3 use only its first
		/// frame. Cases 0 and 1 also use only the first frame unless exp is SymbolTable2.z1241809;
		/// in that case every frame is mapped through call to build a stream of results.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable joinresult = null;
			
			switch (this.closureid)
			{
					
				case 3:
					
					// Any single argument matches. The body ignores the binding and returns
					// Compound.nil, so (f x) yields nil, while (f) or (f x y) take the failure
					// path below.
					joinresult = this.BindFirstArgument(args, this.env, globals);
					if ((joinresult != KStream.theEmptyStream))
					{
						result = this.ReturnNilList(this.env.adjoin((Frame) joinresult.getHead()), globals);
					}
					break;
					
				case 2:
					
					joinresult = this.BindSecondArgument(args, this.env, globals);
					if ((joinresult != KStream.theEmptyStream))
					{
						// ExpandClauseBody runs with m242744 bound to the single argument.
						result = this.ExpandClauseBody(this.env.adjoin((Frame) joinresult.getHead()), globals);
					}
					break;
					
				case 1:
					
					joinresult = this.MatchFirstClause(args, this.env, globals);
					if ((joinresult != KStream.theEmptyStream))
					{
						if ((exp != SymbolTable2.z1241809))
						{
							result = EvaluateMatchResult(this.env.adjoin((Frame) joinresult.getHead()), globals);
						}
						else
						{
							// Label 6 in call adjoins each frame and runs EvaluateMatchResult, so
							// every match contributes a result.
							result = joinresult.flatmap(new GenericInternalFunction(this, 6, new object[] {globals}));
						}
					}
					break;
					
				case 0:
					
					joinresult = this.MatchFirstSegmentItem(args, this.env, globals);
					if ((joinresult != KStream.theEmptyStream))
					{
						if ((exp != SymbolTable2.z1241809))
						{
							result = EvaluateTailMatch(this.env.adjoin((Frame) joinresult.getHead()), globals);
						}
						else
						{
							// Label 2 in call does the same with EvaluateTailMatch.
							result = joinresult.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
						}
					}
					break;
					
			}
			// On failure, the all-solutions request gets the empty stream. Otherwise a symbol exp
			// is returned unchanged, and any other exp raises OutOfTheLanguageException.
			if ((joinresult == KStream.theEmptyStream))
			{
				if ((exp == SymbolTable2.z1241809))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// globals is passed as null because the constructor does not use it.
			return new PatternMatchClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument: (x) gives a fresh frame binding z1241787 to x,
		/// while () and (x y) give the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1241787, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Same one-argument rule as BindFirstArgument, binding the argument to m242744 for
		/// ExpandClauseBody.
		/// </summary>
		public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242744, (Flowable) exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Defines z1242741, then z1242745 from it, forcing each with forceAllSolutions before the
		/// next step reads it. If z1241831 applied to z1242745 and nil yields FALSE, control moves
		/// to EvaluateNegation. Otherwise z1242749 is applied to z1242741, m242738 and a list built
		/// from the m242748 and m242030 results on m242744.
		/// </summary>
		public Flowable ExpandClauseBody(Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolTable2.z1242741, env.lookupVariable(SymbolTable2.m242742).apply(MUtils.the_sexecuting(SymbolTable2.z1242743, env.lookupVariable(SymbolTable2.m242744)).crossCons(env.lookupVariable(SymbolTable2.z1241863).crossCons((Flowable) Compound.nil)), null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolTable2.z1242745, env.lookupVariable(SymbolTable2.z1241875).apply(env.lookupVariable(SymbolTable2.z1242741).crossCons(env.lookupVariable(SymbolTable2.m242738).crossCons((Flowable) Compound.nil)), null, globals)))).forceAllSolutions();
			// The m242748 and m242030 results are computed inline here, whereas EvaluateNegation
			// stores the same pair in z1242747.
			return (env.lookupVariable(SymbolTable2.z1241831).apply(env.lookupVariable(SymbolTable2.z1242745).crossCons(((Sexp) Compound.nil).crossCons((Flowable) Compound.nil)), null, globals).getHead() == Globals.FALSE)?(EvaluateNegation(env, globals)):(env.lookupVariable(SymbolTable2.z1242749).apply(env.lookupVariable(SymbolTable2.z1242741).crossCons(env.lookupVariable(SymbolTable2.m242738).crossCons(env.lookupVariable(SymbolTable2.m241810).apply(env.lookupVariable(SymbolTable2.m242742).apply(MUtils.the_sexecuting(SymbolTable2.m242748, env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.m242744).crossCons((Flowable) Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(SymbolTable2.m242030, env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.m242744).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Called from ExpandClauseBody once z1242741 and z1242745 are defined in env; it adds
		/// z1242747 built from the m242748 and m242030 results on m242744.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals)
		{
			((Sexp)(env.defineVariable(SymbolTable2.z1242747, env.lookupVariable(SymbolTable2.m242742).apply(MUtils.the_sexecuting(SymbolTable2.m242748, env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.m242744).crossCons((Flowable) Compound.nil), null, globals).crossCons(MUtils.the_sexecuting(SymbolTable2.m242030, env.lookupVariable(SymbolTable2.m242002)).apply(env.lookupVariable(SymbolTable2.m242744).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)))).forceAllSolutions();
			Flowable dummyresult;
			// dummyresult holds the inverted z1241871 test. The next branch returns TRUE when the
			// head of dummyresult is FALSE, and otherwise calls z1242749.
			if ((env.lookupVariable(SymbolTable2.z1241871).apply(env.lookupVariable(SymbolTable2.z1242747).crossCons(env.lookupVariable(SymbolTable2.z1242745).crossCons((Flowable) Compound.nil)), null, globals).getHead() != Globals.FALSE))
			{
				dummyresult = Globals.FALSE;
			}
			else
			{
				dummyresult = Globals.TRUE;
			}
			if ((dummyresult.getHead() == Globals.FALSE))
			{
				return Globals.TRUE;
			}
			else
			{
				// z1242745 is appended with a one-element list holding z1242747 before m241810 is
				// applied, so the new value comes after the existing ones.
				return env.lookupVariable(SymbolTable2.z1242749).apply(env.lookupVariable(SymbolTable2.z1242741).crossCons(env.lookupVariable(SymbolTable2.m242738).crossCons(env.lookupVariable(SymbolTable2.m241810).apply(env.lookupVariable(SymbolTable2.z1242745).crossAppend(env.lookupVariable(SymbolTable2.z1242747).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
			}
		}
		
		/// <summary>
		/// Clause 1 needs exactly one argument, a compound headed by m242350; its remaining
		/// elements go to MatchSegmentSequence.
		/// </summary>
		public Flowable MatchFirstClause(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return CheckFunctorAndMatch(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckFunctorAndMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the functor differs. Otherwise the result
			// is treated as a Compound whose cdr holds the arguments.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.m242350)) != null))
			{
				return MatchRemainingArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchRemainingArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries split points shortest prefix first, binding m242722 to a SegmentAtom from iseg up
		/// to exp. The first split where MatchSequenceTail succeeds is interleaved with a label 5
		/// promise. That promise restarts from exp.cdr with dummyframe, the frame without the
		/// segment, so later solutions get a new SegmentAtom. For (a b c d) the empty prefix gives
		/// z1241997 = a, m242154 = b and m242712 = (c d).
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame dummyframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242722, (Flowable) segment));
			while ((exp != Compound.nil))
			{
				if (((result = MatchSequenceTail(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this, 5, new object[] {exp, iseg, dummyframe, env, globals}));
				}
				exp = exp.cdr;
				// cframe's binding holds this same SegmentAtom, so moving its end widens the
				// segment the next attempt sees.
				segment.setEnd(exp);
			}
			return MatchSequenceTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Needs two elements at exp. The first must pass AMHelper.isType with z1241999 and is
		/// bound to z1241997; the second is bound to m242154 and tested by AdjoinMatchResult.
		/// Surviving frames go through label 4, which binds m242712 to everything after those two,
		/// possibly nil.
		/// </summary>
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil))
			{
				if ((AMHelper.isType(SymbolTable2.z1241999, exp.car, env, globals)))
				{
					cframe = cframe.addBinding(new Binding(SymbolTable2.z1241997, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil))
			{
				return AdjoinMatchResult(BindCurrentItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds m242712 to a SegmentAtom running from exp to the end of the list; iseg is not
		/// used.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolTable2.m242712, (Flowable) (new SegmentAtom(exp, (Compound) Compound.nil))));
		}
		
		/// <summary>
		/// Keeps the candidate frame only when ResolveSubstitutions, run with that frame adjoined
		/// to env, gives a non-FALSE answer. A singleton answer is tested directly. A longer stream
		/// goes through label 3, yielding the frame once per non-FALSE answer, so two true answers
		/// give the match twice.
		/// </summary>
		public Flowable AdjoinMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if ((matchresult == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				result = null;
				result = ResolveSubstitutions(env.adjoin((Frame) matchresult), globals);
				if ((result == KStream.theEmptyStream))
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if ((result.isSingletonStream()))
					{
						if ((result != Globals.FALSE))
						{
							result = matchresult;
						}
						else
						{
							result = KStream.theEmptyStream;
						}
					}
					else
					{
						result = result.flatmap(new GenericInternalFunction(this, 3, new object[] {matchresult}));
					}
				}
				return result;
			}
		}
		
		/// <summary>
		/// Applies the function bound to m242362 to a one-element list holding m242154's value.
		/// </summary>
		public Flowable ResolveSubstitutions(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m242362).apply(env.lookupVariable(SymbolTable2.m242154).crossCons((Flowable) Compound.nil), null, globals);
		}
		
		public Flowable BindCurrentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242154, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Body of clause 1: applies z1242571 to the values of m242154 and z1241997, in that order.
		/// </summary>
		public Flowable EvaluateMatchResult(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z1242571).apply(env.lookupVariable(SymbolTable2.m242154).crossCons(env.lookupVariable(SymbolTable2.z1241997).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Clause 0 needs one argument, a compound headed by z1242699; its arguments are matched by
		/// MatchSegmentItems.
		/// </summary>
		public Flowable MatchFirstSegmentItem(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				return CheckSegmentFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.z1242699)) != null))
			{
				return MatchSegmentArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Consumes leading elements that each match the m242468 pattern, binding z1242471 to that
		/// run, then requires exactly two elements to remain. bframe collects the element bindings,
		/// while cframe, the starting frame plus the segment, goes to MatchTwoItemPattern. The run
		/// is never shortened: for (r r x y) the segment is (r r), but if x also matched, only (y)
		/// would remain and the match fails.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame bframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1242471, (Flowable) segment));
			while ((exp != Compound.nil))
			{
				if (((result = MatchSegmentElement(exp.car, bframe, env, globals)) != KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if ((result.isSingletonStream()))
					{
						bframe = (Frame) result.getHead();
					}
					else
					{
						// With several matches for one element, each frame resumes this method
						// through label 1 from the next element.
						return result.flatmap(new GenericInternalFunction(this, 1, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchTwoItemPattern(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchTwoItemPattern(exp, cframe, env, globals);
		}
		
		public Flowable MatchSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckRepeatFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exactly two elements remain, binding the first to z1241997 and the
		/// second to m242574.
		/// </summary>
		public Flowable MatchTwoItemPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1241997, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTable2.m242574, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable CheckRepeatFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTable2.m242468)) != null))
			{
				return MatchRepeatArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The first m242468 element binds m242464 to its argument list. Later elements, which see
		/// that binding through bframe, must repeat the list exactly: ((m a b) (m a b) x y)
		/// matches, but ((m a b) (m a c) x y) does not.
		/// </summary>
		public Flowable MatchRepeatArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((cframe.getValue(SymbolTable2.m242464) != null))
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else
			{
				return MatchRepeatItems(exp, exp, cframe, env, globals);
			}
		}
		
		/// <summary>
		/// FinishRepeatMatch accepts only nil, so the loop walks to the end while widening the
		/// shared segment. The last call returns cframe with m242464 covering the whole list, e.g.
		/// (a b).
		/// </summary>
		public Flowable MatchRepeatItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame dummyframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242464, (Flowable) segment));
			while ((exp != Compound.nil))
			{
				if (((result = FinishRepeatMatch(exp, cframe, env, globals)) != KStream.theEmptyStream))
				{
					return result.interleave(new GenericPromise(this, 0, new object[] {exp, iseg, dummyframe, env, globals}));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return FinishRepeatMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Walks the bound segment from start to end pointer, requiring each element of exp to be
		/// equalp to its counterpart; if exp runs out first, the match fails. FinishSegmentMatch
		/// then rejects leftovers, so (a b c) fails against (a b). A binding that is not a
		/// SegmentAtom throws.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound lmatchesendptr = null;
			Compound lmatchesptr = null;
			Sexp is_var454 = (Sexp) cframe.getBinding(SymbolTable2.m242464).firstValue();
			if ((is_var454 is SegmentAtom))
			{
				SegmentAtom tmp_is_var454 = (SegmentAtom) is_var454;
				lmatchesendptr = (Compound) tmp_is_var454.getEnd();
				lmatchesptr = (Compound) tmp_is_var454.getStart();
			}
			else
			{
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			while ((lmatchesptr != lmatchesendptr))
			{
				if (((exp == Compound.nil) || (!(exp.car.equalp(lmatchesptr.car)))))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
				}
				lmatchesptr = lmatchesptr.cdr;
			}
			return FinishSegmentMatch(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns the unchanged frame only if the whole argument list was consumed.
		/// </summary>
		public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable FinishRepeatMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body of clause 0: applies z1242571 to m242574 and z1241997.
		/// </summary>
		public Flowable EvaluateTailMatch(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.z1242571).apply(env.lookupVariable(SymbolTable2.m242574).crossCons(env.lookupVariable(SymbolTable2.z1241997).crossCons((Flowable) Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Resumes the labelled continuations; state holds the values captured when each was made,
		/// and arg is the next stream element.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			
			switch (label)
			{
					
				case 6:
					
					// InternalFunction.addjoinresult is static, so every such call overwrites it
					// before evaluating.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = EvaluateMatchResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				case 5:
					
					// Resumes segment growth one element past where the last match was found,
					// using the frame captured before the segment binding.
					result = MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
				case 4:
					
					result = MatchSegmentStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
					
				case 3:
					
					// Filters AdjoinMatchResult answers: a non-FALSE answer returns the captured
					// frame, a FALSE one drops it.
					if ((arg != Globals.FALSE))
					{
						result = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
					
				case 2:
					
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = EvaluateTailMatch(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
					
				case 1:
					
					// state[0] is already past the element whose match produced this frame.
					result = MatchSegmentItems((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
					
				case 0:
					
					// Same resumption as label 5, for the m242464 segment.
					result = MatchRepeatItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
					
			}
			return result;
		}
	}
}
