/*
 * Rewrites an operator call's argument list so that an argument headed by the conditional operator
 * is wrapped in a parenthesis form, for one of four operators chosen by closureid: add, concat,
 * shift right or shift left. apply matches the arguments, binding S1 to those before the
 * conditional argument, Func2 to its head, S3 to its own arguments and S2 to those after it, and a
 * BuildExpansion method then rebuilds the call from those bindings. Matches come back as lazy
 * streams of frames. Deferred work goes through GenericPromise and GenericInternalFunction objects
 * that reenter this closure through call with a numeric label.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	[System.Serializable()]
	public class SegmentMatchClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule: 3 for AddOperator, 2 for ConcatOperator, 1 for ShiftRightOperator, 0
		/// for ShiftLeftOperator; it also picks which group of labels call dispatches.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; only env goes to the base closure, and cid picks the
		/// rule.
		/// </summary>
		public SegmentMatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the rule for closureid. When exp is not CallXOperator, only the
		/// first frame of the match stream is used, so a single rewritten call comes back. When it
		/// is CallXOperator, every frame is expanded through flatmap and a stream of all rewrites
		/// comes back. For a closureid outside 0 to 3 no case runs, the match stays null, neither
		/// branch below applies, and null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable _matchTemp16207120616414 = null;

			switch (closureid)
			{
				case 3:
					_matchTemp16207120616414 = MatchEntry(args, env, globals);
					if (_matchTemp16207120616414 != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							// The matched frame is adjoined to the closure's environment, so
							// BuildExpansion can look up S1, S2, S3 and Func2 alongside the
							// operator symbols.
							result = BuildExpansion(env.adjoin((Frame) _matchTemp16207120616414.getHead()), globals);
						}
						else
						{
							// Label 11 reaches call, which repeats the adjoin and BuildExpansion
							// for each frame in the stream.
							result = _matchTemp16207120616414.flatmap(new GenericInternalFunction(this, 11, globals));
						}
					}
					break;
				case 2:
					_matchTemp16207120616414 = MatchEntryAlt(args, env, globals);
					if (_matchTemp16207120616414 != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							// Same as the closureid 3 branch, with BuildExpansionAlt and label 8.
							result = BuildExpansionAlt(env.adjoin((Frame) _matchTemp16207120616414.getHead()), globals);
						}
						else
						{
							result = _matchTemp16207120616414.flatmap(new GenericInternalFunction(this, 8, globals));
						}
					}
					break;
				case 1:
					_matchTemp16207120616414 = MatchEntryThird(args, env, globals);
					if (_matchTemp16207120616414 != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							// Same as the closureid 3 branch, with BuildExpansionThird and label
							// 5.
							result = BuildExpansionThird(env.adjoin((Frame) _matchTemp16207120616414.getHead()), globals);
						}
						else
						{
							result = _matchTemp16207120616414.flatmap(new GenericInternalFunction(this, 5, globals));
						}
					}
					break;
				case 0:
					_matchTemp16207120616414 = MatchEntryFourth(args, env, globals);
					if (_matchTemp16207120616414 != KStream.theEmptyStream)
					{
						if (exp != Symbols.CallXOperator)
						{
							// Same as the closureid 3 branch, with BuildExpansionFourth and label
							// 2.
							result = BuildExpansionFourth(env.adjoin((Frame) _matchTemp16207120616414.getHead()), globals);
						}
						else
						{
							result = _matchTemp16207120616414.flatmap(new GenericInternalFunction(this, 2, globals));
						}
					}
					break;
			}
			// No match: a CallXOperator caller gets the empty stream, a symbol exp is returned
			// unchanged, and any other exp is treated as outside the language and throws.
			if (_matchTemp16207120616414 == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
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
		
		/// <summary>
		/// Copies only closureid. The copy closes over the given env, and passing null for globals
		/// has no effect because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			SegmentMatchClosure tempCopy21 = new SegmentMatchClosure(this.closureid, env, null);
			return tempCopy21;
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
		/// in this class. state holds their extra constructor arguments in the order passed, and
		/// arg is the stream element being processed. Labels come in threes per rule: 11 to 9 for
		/// closureid 3, 8 to 6 for 2, 5 to 3 for 1, and 2 to 0 for 0.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 11:
					// The adjoined environment is kept in InternalFunction.addjoinresult, a member
					// reached through the type rather than this instance, before BuildExpansion
					// reads it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildExpansion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 10:
					// Promise resumption from MatchSegmentsFrom: state[0] is the position where
					// the last match was found, so its cdr restarts the search one element later,
					// from the frame in state[2], which has no S1.
					result = MatchSegmentsFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 9:
					// state[0] is the tail after the matched element and arg is the frame produced
					// for that element; S2 gets bound to that tail.
					result = MatchWithBinding((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildExpansionAlt(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 7:
					result = MatchSegmentsAlt(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 6:
					result = BindRestSegmentAlt((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildExpansionThird(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 4:
					result = MatchSegmentsThird(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3:
					result = BindRestThird((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildExpansionFourth(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1:
					result = MatchSegmentsFourth(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 0:
					result = BindRestFourth((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Starts matching with an empty frame, passing the whole argument list as both segment
		/// start and current position, so S1 begins empty.
		/// </summary>
		public Flowable MatchEntry(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			Flowable tempReturn22 = MatchSegmentsFrom(exp, exp, frame, env, globals);
			return tempReturn22;
		}
		
		/// <summary>
		/// Scans positions left to right, with S1 spanning from iseg up to exp. At the first
		/// position where MatchListItems succeeds, its frames are returned, interleaved with a
		/// deferred search of all later positions. Example: for args (a b (c x y) d) with c the
		/// conditional operator, a and b fail and S1 grows to (a b). At (c x y) the frame gets
		/// Func2 = c, S3 = (x y) and S2 = (d), and the promise resumes the scan at d.
		/// </summary>
		public Flowable MatchSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// frame keeps the caller's frame without S1, so the deferred search can bind a fresh
			// S1 of its own.
			Frame frame = cframe;
			Flowable _matchTemp16207120616414 = null;
			SegmentAtom tempsegment24 = new SegmentAtom(iseg, exp);
			Frame tempAssignment30 = cframe.addBinding(new Binding(Symbols.S1, tempsegment24));
			cframe = tempAssignment30;
			
			while (exp != Compound.nil)
			{
				Flowable tempIfCond29 = _matchTemp16207120616414 = MatchListItems(exp, cframe, env, globals);
				if (tempIfCond29 != KStream.theEmptyStream)
				{
					Flowable tempReturn35 = _matchTemp16207120616414.interleave(new GenericPromise(this, 10, exp, iseg, frame, env, globals));
					return tempReturn35;
				}
				exp = exp.cdr;
				// The same SegmentAtom is already inside cframe, so moving its end widens S1 in
				// that frame. This happens only before any result is returned, and the deferred
				// search makes a new atom, so frames already handed out keep their S1.
				tempsegment24.setEnd(exp);
			}
			
			// exp is nil here and MatchListItems returns the empty stream, so a list with no
			// matching element yields no frames.
			Flowable tempReturn36 = MatchListItems(exp, cframe, env, globals);
			return tempReturn36;
		}
		
		/// <summary>
		/// Matches the element at exp.car; for each frame it yields, label 9 binds S2 to the tail
		/// after it. An empty list yields nothing.
		/// </summary>
		public Flowable MatchListItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tempGenCallParm37 = MatchElement(exp.car, cframe, env, globals);
				Flowable tempReturn38 = tempGenCallParm37.flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
				return tempReturn38;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 9; the tail is passed as both segment start and position because S2
		/// always runs to the end of the list.
		/// </summary>
		public Flowable MatchWithBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tempReturn39 = BindRestSegment(exp, exp, cframe, env, globals);
			return tempReturn39;
		}
		
		/// <summary>
		/// iseg is unused; S2 spans from exp to the list end, and the extended frame itself is
		/// returned as the Flowable result.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempReturn41 = cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
			return tempReturn41;
		}
		
		/// <summary>
		/// A null from WfeHelper.wfeCheckExpression means no match; otherwise the result is cast to
		/// Compound, so a non-null result must be a list.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				Flowable tempReturn42 = MatchCompoundElement((Compound) exp, cframe, env, globals);
				return tempReturn42;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a nonempty list whose head is ConditionalOperator, either directly or as
		/// the expression inside a typed expression. Func2 gets the head as written, typed wrapper
		/// included, and S3 gets the remaining items.
		/// </summary>
		public Flowable MatchCompoundElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				bool _tempCondition40 = false;
				if (!(_tempCondition40 = exp.car.equalp(Symbols.ConditionalOperator)))
				{
					_tempCondition40 = (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator));
				}
				if (!_tempCondition40)
				{
					return KStream.theEmptyStream;
				}
				Frame tempAssignment44 = cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			Flowable tempReturn45 = BindRemainderSegment(exp, exp, cframe, env, globals);
			return tempReturn45;
		}
		
		/// <summary>
		/// Binds S3 to the element's items after its head, up to the end of the element; iseg is
		/// unused.
		/// </summary>
		public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempReturn47 = cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
			return tempReturn47;
		}
		
		/// <summary>
		/// Builds the rewritten call from the frame bindings: Func2 is applied to S3, that result
		/// goes to ParenOperator, and AddOperator is applied to S1, then the paren form, then S2.
		/// For the example above this is the add call over a, b, the paren form of c applied to x
		/// and y, and d.
		/// </summary>
		public Flowable BuildExpansion(Environment env, Globals globals)
		{
			Flowable tempReturn48 = env.lookupVariable(Symbols.AddOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
			return tempReturn48;
		}
		
		/// <summary>
		/// Chain for closureid 2, using labels 8 to 6; it matches exactly as MatchEntry does, and
		/// only BuildExpansionAlt differs.
		/// </summary>
		public Flowable MatchEntryAlt(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			Flowable tempReturn49 = MatchSegmentsAlt(exp, exp, frame, env, globals);
			return tempReturn49;
		}
		
		/// <summary>
		/// Same scan as MatchSegmentsFrom; the deferred search of later positions uses label 7.
		/// </summary>
		public Flowable MatchSegmentsAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable _matchTemp16207120616414 = null;
			SegmentAtom tempsegment51 = new SegmentAtom(iseg, exp);
			Frame tempAssignment55 = cframe.addBinding(new Binding(Symbols.S1, tempsegment51));
			cframe = tempAssignment55;
			
			while (exp != Compound.nil)
			{
				Flowable tempIfCond54 = _matchTemp16207120616414 = MatchAlternatives(exp, cframe, env, globals);
				if (tempIfCond54 != KStream.theEmptyStream)
				{
					Flowable tempReturn60 = _matchTemp16207120616414.interleave(new GenericPromise(this, 7, exp, iseg, frame, env, globals));
					return tempReturn60;
				}
				exp = exp.cdr;
				tempsegment51.setEnd(exp);
			}
			
			Flowable tempReturn61 = MatchAlternatives(exp, cframe, env, globals);
			return tempReturn61;
		}
		
		/// <summary>
		/// Same as MatchListItems; label 6 binds S2 after the matched element.
		/// </summary>
		public Flowable MatchAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tempGenCallParm62 = MatchElementAlt(exp.car, cframe, env, globals);
				Flowable tempReturn63 = tempGenCallParm62.flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
				return tempReturn63;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 6; forwards to BindRestSegmentTwo with the tail as both segment start
		/// and position.
		/// </summary>
		public Flowable BindRestSegmentAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tempReturn64 = BindRestSegmentTwo(exp, exp, cframe, env, globals);
			return tempReturn64;
		}
		
		/// <summary>
		/// Binds S2 from exp to the list end; iseg is unused.
		/// </summary>
		public Flowable BindRestSegmentTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempReturn66 = cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
			return tempReturn66;
		}
		
		/// <summary>
		/// Same check as MatchElement: null means no match, and a non-null result is cast to
		/// Compound.
		/// </summary>
		public Flowable MatchElementAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				Flowable tempReturn67 = MatchCompoundAlt((Compound) exp, cframe, env, globals);
				return tempReturn67;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same conditional-head test as MatchCompoundElement, binding Func2 to the head and then
		/// S3 to the rest.
		/// </summary>
		public Flowable MatchCompoundAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				bool _tempCondition65 = false;
				if (!(_tempCondition65 = exp.car.equalp(Symbols.ConditionalOperator)))
				{
					_tempCondition65 = (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator));
				}
				if (!_tempCondition65)
				{
					return KStream.theEmptyStream;
				}
				Frame tempAssignment69 = cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			Flowable tempReturn70 = BindRemainderAlt(exp, exp, cframe, env, globals);
			return tempReturn70;
		}
		
		/// <summary>
		/// Binds S3 to the element's remaining items; iseg is unused.
		/// </summary>
		public Flowable BindRemainderAlt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempReturn72 = cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
			return tempReturn72;
		}
		
		/// <summary>
		/// Same shape as BuildExpansion, with ConcatOperator as the outer call around S1, the paren
		/// form and S2.
		/// </summary>
		public Flowable BuildExpansionAlt(Environment env, Globals globals)
		{
			Flowable tempReturn73 = env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
			return tempReturn73;
		}
		
		/// <summary>
		/// Chain for closureid 1, using labels 5 to 3, ending in BuildExpansionThird.
		/// </summary>
		public Flowable MatchEntryThird(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			Flowable tempReturn74 = MatchSegmentsThird(exp, exp, frame, env, globals);
			return tempReturn74;
		}
		
		/// <summary>
		/// Same scan as MatchSegmentsFrom; the deferred search of later positions uses label 4.
		/// </summary>
		public Flowable MatchSegmentsThird(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable _matchTemp16207120616414 = null;
			SegmentAtom tempsegment76 = new SegmentAtom(iseg, exp);
			Frame tempAssignment80 = cframe.addBinding(new Binding(Symbols.S1, tempsegment76));
			cframe = tempAssignment80;
			
			while (exp != Compound.nil)
			{
				Flowable tempIfCond79 = _matchTemp16207120616414 = MatchThirdItems(exp, cframe, env, globals);
				if (tempIfCond79 != KStream.theEmptyStream)
				{
					Flowable tempReturn85 = _matchTemp16207120616414.interleave(new GenericPromise(this, 4, exp, iseg, frame, env, globals));
					return tempReturn85;
				}
				exp = exp.cdr;
				tempsegment76.setEnd(exp);
			}
			
			Flowable tempReturn86 = MatchThirdItems(exp, cframe, env, globals);
			return tempReturn86;
		}
		
		/// <summary>
		/// Same as MatchListItems; label 3 binds S2 after the matched element.
		/// </summary>
		public Flowable MatchThirdItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tempGenCallParm87 = MatchThirdElement(exp.car, cframe, env, globals);
				Flowable tempReturn88 = tempGenCallParm87.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
				return tempReturn88;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 3; forwards to BindRestThirdTwo with the tail as both segment start and
		/// position.
		/// </summary>
		public Flowable BindRestThird(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tempReturn89 = BindRestThirdTwo(exp, exp, cframe, env, globals);
			return tempReturn89;
		}
		
		public Flowable BindRestThirdTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempReturn91 = cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
			return tempReturn91;
		}
		
		/// <summary>
		/// Same check as MatchElement: null means no match.
		/// </summary>
		public Flowable MatchThirdElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				Flowable tempReturn92 = MatchThirdCompound((Compound) exp, cframe, env, globals);
				return tempReturn92;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same conditional-head test as MatchCompoundElement, binding Func2 and then S3.
		/// </summary>
		public Flowable MatchThirdCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				bool _tempCondition90 = false;
				if (!(_tempCondition90 = exp.car.equalp(Symbols.ConditionalOperator)))
				{
					_tempCondition90 = (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator));
				}
				if (!_tempCondition90)
				{
					return KStream.theEmptyStream;
				}
				Frame tempAssignment94 = cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			Flowable tempReturn95 = BindRemainderThird(exp, exp, cframe, env, globals);
			return tempReturn95;
		}
		
		public Flowable BindRemainderThird(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempReturn97 = cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
			return tempReturn97;
		}
		
		/// <summary>
		/// Same shape as BuildExpansion, with ShiftRightOperator as the outer call.
		/// </summary>
		public Flowable BuildExpansionThird(Environment env, Globals globals)
		{
			Flowable tempReturn98 = env.lookupVariable(Symbols.ShiftRightOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
			return tempReturn98;
		}
		
		/// <summary>
		/// Chain for closureid 0, using labels 2 to 0, ending in BuildExpansionFourth.
		/// </summary>
		public Flowable MatchEntryFourth(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			Flowable tempReturn99 = MatchSegmentsFourth(exp, exp, frame, env, globals);
			return tempReturn99;
		}
		
		/// <summary>
		/// Same scan as MatchSegmentsFrom; the deferred search of later positions uses label 1.
		/// </summary>
		public Flowable MatchSegmentsFourth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame frame = cframe;
			Flowable _matchTemp16207120616414 = null;
			SegmentAtom tempsegment101 = new SegmentAtom(iseg, exp);
			Frame tempAssignment105 = cframe.addBinding(new Binding(Symbols.S1, tempsegment101));
			cframe = tempAssignment105;
			
			while (exp != Compound.nil)
			{
				Flowable tempIfCond104 = _matchTemp16207120616414 = MatchFourthItems(exp, cframe, env, globals);
				if (tempIfCond104 != KStream.theEmptyStream)
				{
					Flowable tempReturn110 = _matchTemp16207120616414.interleave(new GenericPromise(this, 1, exp, iseg, frame, env, globals));
					return tempReturn110;
				}
				exp = exp.cdr;
				tempsegment101.setEnd(exp);
			}
			
			Flowable tempReturn111 = MatchFourthItems(exp, cframe, env, globals);
			return tempReturn111;
		}
		
		/// <summary>
		/// Same as MatchListItems; label 0 binds S2 after the matched element.
		/// </summary>
		public Flowable MatchFourthItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable tempGenCallParm112 = MatchFourthElement(exp.car, cframe, env, globals);
				Flowable tempReturn113 = tempGenCallParm112.flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
				return tempReturn113;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Target of label 0; forwards to BindRestFourthTwo with the tail as both segment start and
		/// position.
		/// </summary>
		public Flowable BindRestFourth(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable tempReturn114 = BindRestFourthTwo(exp, exp, cframe, env, globals);
			return tempReturn114;
		}
		
		public Flowable BindRestFourthTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempReturn116 = cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
			return tempReturn116;
		}
		
		/// <summary>
		/// Same check as MatchElement: null means no match.
		/// </summary>
		public Flowable MatchFourthElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				Flowable tempReturn117 = MatchFourthCompound((Compound) exp, cframe, env, globals);
				return tempReturn117;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same conditional-head test as MatchCompoundElement, binding Func2 and then S3.
		/// </summary>
		public Flowable MatchFourthCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				bool _tempCondition115 = false;
				if (!(_tempCondition115 = exp.car.equalp(Symbols.ConditionalOperator)))
				{
					_tempCondition115 = (exp.car.typedExpressionp() && exp.car.getExpression().equalp(Symbols.ConditionalOperator));
				}
				if (!_tempCondition115)
				{
					return KStream.theEmptyStream;
				}
				Frame tempAssignment119 = cframe = cframe.addBinding(new Binding(Symbols.Func2, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			Flowable tempReturn120 = BindRemainderFourth(exp, exp, cframe, env, globals);
			return tempReturn120;
		}
		
		public Flowable BindRemainderFourth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempReturn122 = cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp, Compound.nil)));
			return tempReturn122;
		}
		
		/// <summary>
		/// Same shape as BuildExpansion, with ShiftLeftOperator as the outer call.
		/// </summary>
		public Flowable BuildExpansionFourth(Environment env, Globals globals)
		{
			Flowable tempReturn123 = env.lookupVariable(Symbols.ShiftLeftOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))), null, globals);
			return tempReturn123;
		}
	}

}
