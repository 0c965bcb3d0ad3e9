/*
 * Implements four pattern-driven rewrite rules as one closure, and closureid picks the rule that
 * apply runs. Each rule matches the argument list against a fixed pattern through a chain of
 * matcher methods. The chain builds frames of named bindings: segments, single elements and a
 * bound value. Matches are lazy streams. Points with several outcomes continue through
 * GenericInternalFunction or GenericPromise objects, whose numeric labels come back into call with
 * a saved state array. A matching frame is adjoined to the closure's environment, and a template
 * method builds the result by looking up functions and pattern variables there.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq
{
	/// <summary>
	/// Closure atom whose behaviour depends on closureid. The env field inherited from ClosureAtom
	/// is the base environment that every template lookup extends with a match frame.
	/// </summary>
	[System.Serializable()]
	public class GotoToTryCatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs. Cases 0 to 3 in apply's switch are the handled values.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored, so getcopy can pass null for it.
		/// </summary>
		public GotoToTryCatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the rule chosen by closureid against args. exp is both a mode flag and a fallback.
		/// EndKeyword asks for every expansion as one stream. Any other value asks for a single
		/// expansion built from the first match frame, and that value is returned when a symbol
		/// fails to match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _returnFlowable = null;
			Flowable resultflow = null;
			System.Object[] genstate;

			switch (closureid)
			{
				case 3:
					// Rule 3 scans the first argument as a segment around a WfeFunctor form and
					// requires exactly one further argument.
					resultflow = ExpandRest(args, this.env, globals);
					if (resultflow != KStream.theEmptyStream)
					{
						if (exp != QuerySymbols.EndKeyword)
						{
							// Only the head frame of the match stream is adjoined, so other splits
							// of the segment are never expanded on this path.
							_returnFlowable = BuildTemplateExpansion(this.env.adjoin((Frame) resultflow.getHead()), globals);
						}
						else
						{
							// Label 15 lands in call, which adjoins each frame to this closure's
							// environment and builds a template for it, giving one expansion per
							// match.
							_returnFlowable = resultflow.flatmap(new GenericInternalFunction(this, /*genid*/ 15, genstate = new System.Object[]{globals}));
						}
					}
					break;
				case 2:
					// Rule 2 matches the same leading shape as rule 3, but it binds the WfeFunctor
					// operand instead of comparing it, and it requires the segment to end after
					// the group.
					resultflow = ExpandHeadPattern(args, this.env, globals);
					if (resultflow != KStream.theEmptyStream)
					{
						if (exp != QuerySymbols.EndKeyword)
						{
							_returnFlowable = BuildSecondTemplate(this.env.adjoin((Frame) resultflow.getHead()), globals);
						}
						else
						{
							_returnFlowable = resultflow.flatmap(new GenericInternalFunction(this, /*genid*/ 7, genstate = new System.Object[]{globals}));
						}
					}
					break;
				case 1:
					// Rule 1 needs exactly two arguments and ignores the EndKeyword mode, so it
					// always expands from the first frame.
					resultflow = MatchTwoElementForm(args, this.env, globals);
					if (resultflow != KStream.theEmptyStream)
					{
						_returnFlowable = ExpandLetBindings(this.env.adjoin((Frame) resultflow.getHead()), globals);
					}
					break;
				case 0:
					// Rule 0 needs exactly one argument, and its template reads no binding from
					// the frame.
					resultflow = MatchSingleBinding(args, this.env, globals);
					if (resultflow != KStream.theEmptyStream)
					{
						_returnFlowable = ExpandDefaultTemplate(this.env.adjoin((Frame) resultflow.getHead()), globals);
					}
					break;
			}
			// Reached only when the rule's pattern failed. EndKeyword gets an empty stream, a
			// symbol is returned unchanged, and any other expression raises
			// OutOfTheLanguageException.
			if (resultflow == KStream.theEmptyStream)
			{
				if (exp == QuerySymbols.EndKeyword)
				{
					_returnFlowable = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					_returnFlowable = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return _returnFlowable;
		}

		/// <summary>
		/// Rebinds the same rule to another environment, and the copy keeps closureid.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new GotoToTryCatchClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Matcher handed to MatchSchArgs by rule 3. It accepts a BindingFunctor form with exactly
		/// one operand and binds that operand to ValueVariable in the current frame.
		/// </summary>
		[System.Serializable()]
		public class FirstValueMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			public FirstValueMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}

			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchExpression(exp, cframe, env, globals);
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retflow = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				// wfeFunctorCheckExpression gives null unless exp is a form headed by
				// BindingFunctor. Otherwise the result is used as a compound whose cdr is the
				// operand list.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.BindingFunctor)) != null)
				{
					retflow = BindFirstValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
				}
				return retflow;
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The operand list must hold exactly one element. (BindingFunctor x) binds x,
				// while (BindingFunctor) or (BindingFunctor x y) return the empty stream.
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				// The extended frame is returned directly, because a Frame doubles as a one-frame
				// Flowable.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.ValueVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
		}

		/// <summary>
		/// Entry to rule 3's pattern. The first argument is matched, then label 14 checks the
		/// remaining arguments against each resulting frame. An empty argument list fails at once.
		/// </summary>
		public Flowable ExpandRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchAndExpand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, /*genid*/ 14, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds the only leftover argument to ElementVariable. Zero leftovers, or two or more,
		/// give no match.
		/// </summary>
		public Flowable BindRestElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(QuerySymbols.ElementVariable, (Flowable) exp.car));
			return cframe;
		}

		public Flowable MatchAndExpand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchflow = null;
			// MatchSchArgs runs a FirstValueMatcher over the first argument. Its frames then pass
			// through a SchMatcherInternalFunction for MatcherSymbol with the same matcher list,
			// so the frames reaching label 13 carry the ValueVariable binding that ExpandWfeBody
			// later compares against.
			matchflow = new MatchSchArgs().apply(new SchMatcherFuncList(new FirstValueMatcher(env), (SchMatcherFuncList) null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(QuerySymbols.MatcherSymbol, new SchMatcherFuncList(new FirstValueMatcher(env), (SchMatcherFuncList) null), exp, env));
			// Label 13 requires that same argument to be a segment and scans it with each frame.
			return matchflow.flatmap(new GenericInternalFunction(this, /*genid*/ 13, new System.Object[]{exp, env, globals}));
		}

		public Flowable ExpandSexpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentSexpression(exp, cframe, env, globals);
		}

		public Flowable ExpandSegmentSexpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a SegmentAtom can match. Its segmentValue is the element list that the split
			// search walks.
			if (exp is SegmentAtom)
			{
				return ExpandSegmentCompound(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExpandSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each split of the list into a prefix and a head, with the shortest prefix first.
		/// For (a b c) where a is rejected and b is the first valid head, the prefix is (a). That
		/// first result is interleaved with a label-12 promise that restarts at (c), so c is tried
		/// lazily with a fresh prefix (a b).
		/// </summary>
		public Flowable ExpandSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// fr keeps the frame from before PrefixSegment is bound, so each restart adds its own
			// prefix binding instead of stacking on an older one.
			Frame fr = cframe;
			Flowable resultflow = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The bound SegmentAtom is mutable, and setEnd below stretches it as exp advances, so
			// the binding always reflects the current split point.
			cframe = cframe.addBinding(new Binding(QuerySymbols.PrefixSegment, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if ((resultflow = ExpandSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return resultflow.interleave(new GenericPromise(this, /*genid*/ 12, new System.Object[]{exp, iseg, fr, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			// With exp empty the head check fails, so a search that finds no valid head ends as
			// the empty stream.
			return ExpandSegmentHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// The head must be of TargetType. It is bound to HeadElement, and the elements after it go
		/// to the tail scan.
		/// </summary>
		public Flowable ExpandSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && AMHelper.isType(QuerySymbols.TargetType, exp.car, env, globals))
			{
				cframe = cframe.addBinding(new Binding(QuerySymbols.HeadElement, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ExpandPatternElements(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds TailSegment to the run of ElementType elements after the head, then passes the
		/// first element beyond the run to ExpandRemainingPattern. The run is greedy and stops at
		/// the first failing element. The checks receive fr, which lacks the TailSegment binding,
		/// while the continuation receives cframe, whose segment end setEnd has moved to the
		/// stopping point.
		/// </summary>
		public Flowable ExpandPatternElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultflow = null;
			Frame fr = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.TailSegment, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if ((resultflow = CheckSegmentType(exp.car, fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (resultflow.isSingletonStream())
					{
						fr = (Frame) resultflow.getHead();
					}
					else
					{
						// A check that yields several frames continues through label 11, which
						// resumes this scan at the next element once per frame.
						return resultflow.flatmap(new GenericInternalFunction(this, /*genid*/ 11, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ExpandRemainingPattern(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return ExpandRemainingPattern(exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the frame unchanged for an ElementType element, and the empty stream otherwise.
		/// </summary>
		public Flowable CheckSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(QuerySymbols.ElementType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The element after the tail run must be a WfeFunctor form, and label 10 then scans what
		/// follows it. An exhausted list fails.
		/// </summary>
		public Flowable ExpandRemainingPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandWfeFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, /*genid*/ 10, new System.Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExpandTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandAlternatives(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same greedy scan as ExpandPatternElements, but GroupSegment covers elements that are not
		/// of TargetType, so the run stops at the first TargetType element.
		/// </summary>
		public Flowable ExpandAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultflow = null;
			Frame fr = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.GroupSegment, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if ((resultflow = CheckAlternativeMatch(exp.car, fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (resultflow.isSingletonStream())
					{
						fr = (Frame) resultflow.getHead();
					}
					else
					{
						return resultflow.flatmap(new GenericInternalFunction(this, /*genid*/ 9, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ExpandAlternativeTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return ExpandAlternativeTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts CheckNotSegment: a TargetType element ends the group, and any other element
		/// extends it.
		/// </summary>
		public Flowable CheckAlternativeMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (CheckNotSegment(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The element that ended the group is bound to AlternativeElement. If the list ran out
		/// instead, the match fails.
		/// </summary>
		public Flowable ExpandAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && AMHelper.isType(QuerySymbols.TargetType, exp.car, env, globals))
			{
				cframe = cframe.addBinding(new Binding(QuerySymbols.AlternativeElement, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ExpandNestedPattern(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// NestedSegment takes the ElementType run after the alternative element, and whatever
		/// follows that run becomes RestSegment.
		/// </summary>
		public Flowable ExpandNestedPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultflow = null;
			Frame fr = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.NestedSegment, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if ((resultflow = CheckNestedType(exp.car, fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (resultflow.isSingletonStream())
					{
						fr = (Frame) resultflow.getHead();
					}
					else
					{
						return resultflow.flatmap(new GenericInternalFunction(this, /*genid*/ 8, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ExpandNestedTail(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return ExpandNestedTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Same test as CheckSegmentType: the frame comes back unchanged for an ElementType
		/// element, and the empty stream otherwise.
		/// </summary>
		public Flowable CheckNestedType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(QuerySymbols.ElementType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ExpandNestedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNestedSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// RestSegment spans from exp to the end of the list, possibly empty, and this step returns
		/// the frame unconditionally.
		/// </summary>
		public Flowable BindNestedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(QuerySymbols.RestSegment, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable CheckNotSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(QuerySymbols.TargetType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Accepts a WfeFunctor form only when its single operand is equalp to the ValueVariable
		/// bound while matching the first argument. A different value, no operand or several
		/// operands reject it.
		/// </summary>
		public Flowable ExpandWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.WfeFunctor)) != null)
			{
				return ExpandWfeBody(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExpandWfeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// getBinding reads ValueVariable from cframe, which the frames on this path carry from
			// the FirstValueMatcher match.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(QuerySymbols.ValueVariable).firstValue().equalp(exp.car)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Builds rule 3's result from the functions bound in env. Segments are spliced with
		/// crossAppend and single elements are consed with crossCons. CombineFunction receives two
		/// arguments. The first is a ListFunction call over prefix, head, tail and rest. The second
		/// is a WrapFunction call on the element and a list holding ApplyFunction of the value and
		/// a BlockFunction call. That BlockFunction call starts with CallFunction of the value,
		/// followed by group, alternative and nested. The matched WfeFunctor form appears in
		/// neither list.
		/// </summary>
		public Flowable BuildTemplateExpansion(Environment env, Globals globals)
		{
			return env.lookupVariable(QuerySymbols.CombineFunction).apply(env.lookupVariable(QuerySymbols.ListFunction).apply(env.lookupVariable(QuerySymbols.PrefixSegment).crossAppend(env.lookupVariable(QuerySymbols.HeadElement).crossCons(env.lookupVariable(QuerySymbols.TailSegment).crossAppend(env.lookupVariable(QuerySymbols.RestSegment).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals).crossCons(env.lookupVariable(QuerySymbols.WrapFunction).apply(env.lookupVariable(QuerySymbols.ElementVariable).crossCons(env.lookupVariable(QuerySymbols.ListFunction).apply(env.lookupVariable(QuerySymbols.ApplyFunction).apply(env.lookupVariable(QuerySymbols.ValueVariable).crossCons(env.lookupVariable(QuerySymbols.BlockFunction).apply(env.lookupVariable(QuerySymbols.CallFunction).apply(env.lookupVariable(QuerySymbols.ValueVariable).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(QuerySymbols.GroupSegment).crossAppend(env.lookupVariable(QuerySymbols.AlternativeElement).crossCons(env.lookupVariable(QuerySymbols.NestedSegment).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}

		/// <summary>
		/// Entry to rule 2's pattern. The first argument is scanned as a segment, then label 6
		/// requires exactly one more argument for ElementVariable.
		/// </summary>
		public Flowable ExpandHeadPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return ExpandSegmentAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, /*genid*/ 6, new System.Object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same check as BindRestElement: exactly one leftover argument, bound to ElementVariable.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(QuerySymbols.ElementVariable, (Flowable) exp.car));
			return cframe;
		}

		/// <summary>
		/// Rule 2 accepts only a SegmentAtom as its first argument.
		/// </summary>
		public Flowable ExpandSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return ExpandSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandSegmentBindings(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same prefix-and-head split search as ExpandSegmentSequence, restarting through label 5
		/// with the saved frame fr.
		/// </summary>
		public Flowable ExpandSegmentBindings(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame fr = cframe;
			Flowable resultflow = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.PrefixSegment, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if ((resultflow = ExpandSegmentRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return resultflow.interleave(new GenericPromise(this, /*genid*/ 5, new System.Object[]{exp, iseg, fr, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return ExpandSegmentRest(exp, cframe, env, globals);
		}

		/// <summary>
		/// The head must be of TargetType and becomes HeadElement, and the following ElementType
		/// run is scanned next.
		/// </summary>
		public Flowable ExpandSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && AMHelper.isType(QuerySymbols.TargetType, exp.car, env, globals))
			{
				cframe = cframe.addBinding(new Binding(QuerySymbols.HeadElement, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return ExpandSegmentTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Greedy ElementType run bound to TailSegment. Label 4 resumes the scan when a check
		/// returns several frames.
		/// </summary>
		public Flowable ExpandSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultflow = null;
			Frame fr = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.TailSegment, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if ((resultflow = CheckSegmentElement(exp.car, fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (resultflow.isSingletonStream())
					{
						fr = (Frame) resultflow.getHead();
					}
					else
					{
						return resultflow.flatmap(new GenericInternalFunction(this, /*genid*/ 4, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ExpandSegmentEnd(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return ExpandSegmentEnd(exp, cframe, env, globals);
		}

		public Flowable CheckSegmentElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(QuerySymbols.ElementType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// The element after the tail must be a WfeFunctor form with one operand. Unlike rule 3,
		/// the operand is bound to ValueVariable here rather than compared, and label 3 scans what
		/// follows.
		/// </summary>
		public Flowable ExpandSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandWfeOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, /*genid*/ 3, new System.Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExpandGroupedSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandGroupedPattern(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// GroupSegment covers the run of non-TargetType elements, and label 2 resumes the scan
		/// when a check gives several frames.
		/// </summary>
		public Flowable ExpandGroupedPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame fr = cframe;
			Flowable resultflow = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.GroupSegment, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if ((resultflow = CheckGroupedMatch(exp.car, fr, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (resultflow.isSingletonStream())
					{
						fr = (Frame) resultflow.getHead();
					}
					else
					{
						return resultflow.flatmap(new GenericInternalFunction(this, /*genid*/ 2, new System.Object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ExpandGroupedEnd(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return ExpandGroupedEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// A TargetType element ends the group, and any other element extends it, as in
		/// CheckAlternativeMatch.
		/// </summary>
		public Flowable CheckGroupedMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (CheckGroupedType(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Rule 2 requires the group to reach the end of the list. Any element left over, which
		/// must be of TargetType, rejects this split.
		/// </summary>
		public Flowable ExpandGroupedEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckGroupedType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType(QuerySymbols.TargetType, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same functor test as ExpandWfeFunctor, but the operand goes to BindWfeOperand for
		/// binding rather than comparison.
		/// </summary>
		public Flowable ExpandWfeOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.WfeFunctor)) != null)
			{
				return BindWfeOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one operand. It becomes ValueVariable, which both the ApplyFunction and
		/// CallFunction parts of the template use.
		/// </summary>
		public Flowable BindWfeOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(QuerySymbols.ValueVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 2's result has the shape of BuildTemplateExpansion without the rest, alternative
		/// and nested parts. CombineFunction receives a ListFunction call on prefix, head and tail,
		/// and a WrapFunction call on the element and a list holding ApplyFunction of the value.
		/// That ApplyFunction also receives a BlockFunction call of CallFunction of the value
		/// followed by the spliced group.
		/// </summary>
		public Flowable BuildSecondTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(QuerySymbols.CombineFunction).apply(env.lookupVariable(QuerySymbols.ListFunction).apply(env.lookupVariable(QuerySymbols.PrefixSegment).crossAppend(env.lookupVariable(QuerySymbols.HeadElement).crossCons(env.lookupVariable(QuerySymbols.TailSegment).crossAppend((Flowable) Compound.nil))), (Flowable) null, globals).crossCons(env.lookupVariable(QuerySymbols.WrapFunction).apply(env.lookupVariable(QuerySymbols.ElementVariable).crossCons(env.lookupVariable(QuerySymbols.ListFunction).apply(env.lookupVariable(QuerySymbols.ApplyFunction).apply(env.lookupVariable(QuerySymbols.ValueVariable).crossCons(env.lookupVariable(QuerySymbols.BlockFunction).apply(env.lookupVariable(QuerySymbols.CallFunction).apply(env.lookupVariable(QuerySymbols.ValueVariable).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(QuerySymbols.GroupSegment).crossAppend((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
		}

		/// <summary>
		/// Rule 1's pattern binds the first argument to NameVariable and the second to
		/// BodyVariable. Any other length fails.
		/// </summary>
		public Flowable MatchTwoElementForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(QuerySymbols.NameVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(QuerySymbols.BodyVariable, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandLetBindings(Environment env, Globals globals)
		{
			return ExpandLetBody(env, globals);
		}

		/// <summary>
		/// If the name is a segment containing a BindingFunctor form, ApplyFunction receives three
		/// arguments: the prefix, a BuildFunction call on a BindingFunctor call of the value plus
		/// the tail, and the body. Here prefix and tail are consed as whole segment values rather
		/// than spliced. Otherwise ApplyFunction receives an empty ListFunction call, the name and
		/// the body.
		/// </summary>
		public Flowable ExpandLetBody(Environment env, Globals globals)
		{
			Sexp nameSchExp = env.lookupVariable(QuerySymbols.NameVariable).getHead();

			Flowable bindingflow = null;
			Frame tmpframe = PairFrame.nil;
			// Only the head frame of the name match is adjoined, so other BindingFunctor splits of
			// the name are not expanded.
			if ((bindingflow = MatchLetSegment(nameSchExp, tmpframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) bindingflow.getHead());

				return env.lookupVariable(QuerySymbols.ApplyFunction).apply(env.lookupVariable(QuerySymbols.PrefixSegment).crossCons(env.lookupVariable(QuerySymbols.BuildFunction).apply(env.lookupVariable(QuerySymbols.BindingFunctor).apply(env.lookupVariable(QuerySymbols.ValueVariable).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(QuerySymbols.TailSegment).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(QuerySymbols.BodyVariable).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			else
			{
				// The fallback template reads only NameVariable and BodyVariable, which env
				// already holds from MatchTwoElementForm.
				bindingflow = PairFrame.nil;
				env = env.adjoin((Frame) bindingflow.getHead());

				return env.lookupVariable(QuerySymbols.ApplyFunction).apply(env.lookupVariable(QuerySymbols.ListFunction).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(QuerySymbols.NameVariable).crossCons(env.lookupVariable(QuerySymbols.BodyVariable).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			}
		}

		public Flowable MatchLetSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A name that is not a SegmentAtom always takes the fallback template.
			if (exp is SegmentAtom)
			{
				return ExpandLetSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ExpandLetSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandLetSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search over the name segment, with the prefix growing from empty and restarts at
		/// the next position through label 1.
		/// </summary>
		public Flowable ExpandLetSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame fr = cframe;
			Flowable resultflow = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(QuerySymbols.PrefixSegment, (Flowable) segment));
			while (exp != Compound.nil)
			{
				if ((resultflow = ExpandLetHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return resultflow.interleave(new GenericPromise(this, /*genid*/ 1, new System.Object[]{exp, iseg, fr, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
				}
			}
			return ExpandLetHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// The element after the prefix must be a BindingFunctor form, and label 0 then binds
		/// everything after it to TailSegment. An empty position fails.
		/// </summary>
		public Flowable ExpandLetHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return ExpandLetElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, /*genid*/ 0, new System.Object[]{exp.cdr, env, globals}));
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindLetSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLetTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the frame unconditionally, with the tail as a SegmentAtom from exp to the end of
		/// the list.
		/// </summary>
		public Flowable BindLetTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(QuerySymbols.TailSegment, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ExpandLetElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.BindingFunctor)) != null)
			{
				return BindLetValue(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindLetValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one operand, which becomes ValueVariable for the template.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(QuerySymbols.ValueVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rule 0 accepts exactly one argument, bound to NameVariable.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(QuerySymbols.NameVariable, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Calls DefaultFunction with an empty argument list.
		/// </summary>
		public Flowable ExpandDefaultTemplate(Environment env, Globals globals)
		{
			return env.lookupVariable(QuerySymbols.DefaultFunction).apply((Compound) Compound.nil, (Flowable) null, globals);
		}

		/// <summary>
		/// Continuation dispatcher. Every GenericInternalFunction and GenericPromise built in this
		/// class passes its label back here with its saved state array. For flatmap continuations,
		/// arg is the current frame. Each case casts state by position, so the layout must match
		/// the array built at the creating site. For example, label 14 expects remaining args, env
		/// and globals, and label 12 expects position, list start, saved frame, env and globals.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 15:
					// Labels 15 and 7 adjoin each frame from apply's match stream. The environment
					// passes through the static InternalFunction.addjoinresult field and is used
					// immediately.
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					result = BuildTemplateExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 14:
					result = BindRestElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 13:
					result = ExpandSexpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 12:
					// Promise labels 12, 5 and 1 ignore arg. They restart the split search one
					// element past the head position already tried, starting from the frame saved
					// before the prefix binding.
					result = ExpandSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 11:
					result = ExpandPatternElements((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 10:
					result = ExpandTailSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					result = ExpandAlternatives((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 8:
					result = ExpandNestedPattern((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 7:
					InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
					result = BuildSecondTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6:
					result = BindSingleElement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					result = ExpandSegmentBindings(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 4:
					result = ExpandSegmentTail((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 3:
					result = ExpandGroupedSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					result = ExpandGroupedPattern((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 1:
					result = ExpandLetSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0:
					// Label 0 receives the elements after the BindingFunctor form and the frame
					// holding its value, and binds those elements as the tail.
					result = BindLetSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
	} // #END:CLOSURE-CLASS
} // #NAMESPACE-CLOSE
