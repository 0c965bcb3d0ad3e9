/*
 * Runs four pattern-matching closures over s-expression argument lists, and apply uses closureid
 * to pick one: ids 3, 2, 1 and 0 start at EvaluateSinglePattern, MatchFirstSegment,
 * MatchFirstGroup and MatchFirstOption. Each chain checks functor keywords and list shapes and
 * adds bindings to a Frame, reassigning it from addBinding. A chain returns KStream.theEmptyStream
 * on failure, or a frame or stream of frames on success. apply adjoins a result frame onto the
 * closure's env and runs a body method that reads the bound symbols. Where more than one frame can
 * result, work resumes through objects that carry a label and a state array back into call, so
 * each state layout must match what call unpacks.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BttjhoOvmm_mtq
{
	/// <summary>
	/// A ClosureAtom whose behaviour is set by closureid; the env it matches and evaluates against
	/// comes from the base class.
	/// </summary>
	[System.Serializable]
	
	public class PatternClosure2:ClosureAtom
	{
		public  Flowable EvaluateSinglePattern(Compound exp, Environment env, Globals globals)
		{
			// Every match starts from the empty PairFrame, so bindings never leak in from earlier
			// applications.
			Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The argument list must hold exactly one element: an empty list or one with two or
			// more elements fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorTail(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns the checked expression on success and null
			// otherwise; the result is cast to Compound so its cdr (the operands after the
			// keyword) can be read.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IdKeywordSymbol))!= null)
			{
				return BindSingleValue(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public  Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a one-element operand list, binding IdNameSymbol to that element;
			// the frame itself is returned as the success value.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.IdNameSymbol,(Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public  Flowable LookupPatternVariable(Environment env, Globals globals)
		{
			// Body for closure 3: it resolves IdNameSymbol in an env that apply or call label 10
			// has already extended with the match frame.
			return env.lookupVariable(SymbolNames.IdNameSymbol);
		}

		public  Flowable MatchFirstSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorSegment(exp.car,cframe,env,globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public  Flowable MatchFunctorSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IfKeywordSymbol))!=null)
			{
				return MatchSegmentSequence(((Compound)exp).cdr,cframe,env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts the split search with the segment start and the cursor both at the head of the
		/// list.
		/// </summary>
		public  Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentAlternatives(exp, exp, cframe, env, globals);
		}

		public  Flowable MatchSegmentAlternatives(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// cframe_seg keeps the frame from before the ConditionSymbol binding, so a resumed
			// search adds its own fresh binding instead of stacking a second one.
			Frame cframe_seg = cframe;
			Flowable temp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// seg is the object bound under ConditionSymbol, and setEnd is called on it as exp
			// advances; it covers the elements from iseg up to the current cursor.
			cframe = cframe.addBinding(new Binding(SymbolNames.ConditionSymbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// MatchLastTerm succeeds only when exactly one element remains. For (a b c) the
				// tries at (a b c) and (b c) fail, and the try at (c) matches c with
				// ConditionSymbol covering a and b.
				if (((temp = MatchLastTerm(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// On success, the frames found are interleaved with further splits, which call
					// label 8 computes by resuming from exp.cdr with the saved start, pre-binding
					// frame, env and globals.
					return temp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, iseg, cframe_seg, env, globals }));
				}
				exp = exp.cdr; 
				seg.setEnd(exp);
			}
			// Reached with exp at nil, where MatchLastTerm's one-element test fails, so this
			// yields the empty stream.
			return MatchLastTerm(exp,cframe,env,globals);
		}
		
		public  Flowable MatchLastTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchTermFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public  Flowable MatchTermFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires the sole remaining element to be headed by SeqKeywordSymbol; its operands
			// are then walked as a sequence.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.SeqKeywordSymbol))!= null)
			{
				return MatchTermSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchTermSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTermSegments(exp, exp, cframe, env, globals);
		}
		
		public  Flowable MatchTermSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Every element of the sequence must pass the type check; StatsSymbol is bound to a
			// segment whose end follows the cursor, so it spans all checked elements.
			Flowable elt = null;
			Frame cframe_seg = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.StatsSymbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (((elt = CheckTypeMatch(exp.car,cframe_seg,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single result frame is carried forward in the loop. Any other stream is
					// flatmapped through call label 7, which restarts this method on the rest of
					// the list for each frame, with that frame as cframe.
					if(elt.isSingletonStream())
					{
						cframe_seg = (Frame)elt.getHead();
					}
					else
					{
						return elt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// A failing element leaves exp non-nil, so FinishMatch returns the empty
					// stream and the whole sequence fails.
					return FinishMatch(exp,cframe,env,globals);
				}
				seg.setEnd(exp);
			}
			return FinishMatch(exp,cframe,env,globals);
		}
		
		public  Flowable CheckTypeMatch(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			// The test is AMHelper.isType against LocalVarCleaningStatementRuleSymbol; on success
			// the incoming frame passes through unchanged.
			if(!(AMHelper.isType(SymbolNames.LocalVarCleaningStatementRuleSymbol,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The match counts only when the cursor has consumed the whole list; the returned
			// frame carries the StatsSymbol binding.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable ApplyCrossProduct(Environment env, Globals globals)
		{
			// Body for closure 2: it fetches the GetCleaningStatementSymbol function and applies
			// it to the StatsSymbol value after crossCons with nil. The null argument is the exp
			// passed to that function's apply.
			return env.lookupVariable(SymbolNames.GetCleaningStatementSymbol)
				.apply(env.lookupVariable(SymbolNames.StatsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		public  Flowable MatchFirstGroup(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Same one-argument rule as the other entry points, but here the argument must be a
			// SegmentAtom, whose segmentValue list is matched.
			if (exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentGroup(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Flowable MatchSegmentGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchGroupElements(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchGroupElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first element must match the IfKeywordSymbol form. For each frame it yields,
				// call label 5 binds RestSymbol to the elements after it, so an empty list fails.
				return MatchGroupFunctor(exp.car,cframe, env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable BindGroupSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindSegmentValue(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			// The bound segment runs from exp to nil, that is, the remaining elements. For (x y z)
			// matched at x, RestSymbol covers y and z.
			return cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol,new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public  Flowable MatchGroupFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.IfKeywordSymbol))!=null)
			{
				return MatchGroupTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchGroupTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGroupSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search as MatchSegmentAlternatives, but resumption goes through call label 4
		/// and the single-element test goes to the SeqKeywordSymbol check in MatchFirstAlternative.
		/// </summary>
		public  Flowable MatchGroupSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframe_seg = cframe;
			Flowable temp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.ConditionSymbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (((temp = MatchFirstAlternative(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					return temp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, cframe_seg, env, globals }));
				}
				exp = exp.cdr; 
				seg.setEnd(exp);
			}
			return MatchFirstAlternative(exp,cframe,env,globals);
		}
		
		public  Flowable MatchFirstAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchAlternativeFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchAlternativeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolNames.SeqKeywordSymbol))!=null)
			{
				return MatchAlternativeTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeSegments(exp, exp, cframe, env, globals);
		}

		public  Flowable MatchAlternativeSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable elt = null;
			Frame cframe_seg = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.StatsSymbol, seg));
			// Same all-elements type walk as MatchTermSegments; multi-frame results resume through
			// call label 3.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (((elt = CheckAlternativeType(exp.car,cframe_seg,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if(elt.isSingletonStream())
					{
						cframe_seg = (Frame)elt.getHead();
					}
					else
					{
						return elt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// A rejected element leaves the cursor short of nil, so FinishAlternative
					// fails the match.
					return FinishAlternative(exp,cframe,env,globals);
				}
				seg.setEnd(exp);
			}
			return FinishAlternative(exp,cframe,env,globals);
		}
		
		public  Flowable CheckAlternativeType(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			if(!(AMHelper.isType(SymbolNames.LocalVarCleaningStatementRuleSymbol,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable FinishAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable ApplyAlternativeProduct(Environment env, Globals globals)
		{
			// Body for closure 1: the same StatsSymbol application as ApplyCrossProduct, run after
			// a MatchFirstGroup match.
			return env.lookupVariable(SymbolNames.GetCleaningStatementSymbol)
				.apply(env.lookupVariable(SymbolNames.StatsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}

		public  Flowable MatchFirstOption(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp!= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchOptionSegment(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Flowable MatchOptionSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchOptionElements(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchOptionElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The first element must itself be a SegmentAtom whose contents all pass
				// CheckOptionType. Call label 1 then binds RestSymbol to the elements after it.
				return MatchOptionValue(exp.car,cframe, env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchOptionFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindOptionSegment(exp, exp, cframe, env, globals);
		}
		
		public  Flowable BindOptionSegment(Compound exp, Compound iseg,Frame cframe, Environment env, Globals globals)
		{
			// RestSymbol covers the elements from exp to the end, as in BindSegmentValue.
			return cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol,new SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public  Flowable MatchOptionValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchOptionTail(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable MatchOptionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionSegments(exp, exp, cframe, env, globals);
		}
		
		public  Flowable MatchOptionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable elt = null;
			Frame cframe_seg = cframe;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// This walk binds CommentStatementsSymbol rather than StatsSymbol and resumes
			// multi-frame results through call label 0.
			cframe = cframe.addBinding(new Binding(SymbolNames.CommentStatementsSymbol, seg));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if (((elt = CheckOptionType(exp.car,cframe_seg,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if(elt.isSingletonStream())
					{
						cframe_seg = (Frame)elt.getHead();
					}
					else
					{
						return elt.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return FinishOption(exp,cframe,env,globals);
				}
				seg.setEnd(exp);
			}
			return FinishOption(exp,cframe,env,globals);
		}
		
		public  Flowable CheckOptionType(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			// Elements are tested against CommentStatementRuleSymbol here, unlike the
			// LocalVarCleaningStatementRuleSymbol test in the other two walks.
			if(!(AMHelper.isType(SymbolNames.CommentStatementRuleSymbol,exp,env,globals)))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public  Flowable FinishOption(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		public  Flowable ApplyOptionProduct(Environment env, Globals globals)
		{
			// Body for closure 0: it applies the GetCleaningStatementNameSymbol function to the
			// RestSymbol value after crossCons with nil.
			return env.lookupVariable(SymbolNames.GetCleaningStatementNameSymbol)
				.apply(env.lookupVariable(SymbolNames.RestSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		
		//Metacall
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// Each label resumes one method with the state packed where it was created. Labels 10,
			// 9, 6 and 2 adjoin the head of arg onto the field env and run a body. Labels 8 and 4
			// resume a split search from state[0].cdr. Labels 7, 3, 0, 5 and 1 take arg itself as
			// the frame.
			Flowable result = null;
			switch (label)
			{
				case 10:
					// addjoinresult is a static member of InternalFunction, so it is written and
					// read straight away and never kept between calls.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = LookupPatternVariable(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 8:
					// arg is not read here; the cursor, start, pre-binding frame, env and globals
					// all come from the five-slot state array.
					result = MatchSegmentAlternatives(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				case 7:
					result = MatchTermSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
				case 6:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyAlternativeProduct(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 5:
					result = BindGroupSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 4:
					result = MatchGroupSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
				case 3:
					result = MatchAlternativeSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyOptionProduct(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
				case 1:
					result = MatchOptionFunctor((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
				case 0:
					result = MatchOptionSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
				break;
			}
			return result;
		}
		/// <summary>
		/// Selects the entry point in apply and is copied by getcopy; only values 0 to 3 are
		/// handled.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env goes to the base constructor.
		/// </summary>
		public PatternClosure2(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable val = null;
			// No case handles ids outside 0 to 3, so val and result stay null for them.
			switch (closureid)
			{
				case 3:
					val = EvaluateSinglePattern(args, env, globals);
					if (val != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Unless exp is CallXOperatorSymbol, only the first frame of the match is
						// used. With that operator, every frame is flatmapped through call label
						// 10.
						if (exp != SymbolNames.CallXOperatorSymbol)
						{
							result = LookupPatternVariable(env.adjoin((Frame)val.getHead()), globals);
						}
						else
						{
							result = val.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));
						}
					}
				break;
				case 2:
					val = MatchFirstSegment(args, env, globals);
					if (val != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != SymbolNames.CallXOperatorSymbol)
						{
							result = ApplyCrossProduct(env.adjoin((Frame)val.getHead()), globals);
						}
						else
						{
							result = val.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { globals }));
						}
					}
				break;
				case 1:
					val = MatchFirstGroup(args, env, globals);
					if (val != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != SymbolNames.CallXOperatorSymbol)
						{
							result = ApplyAlternativeProduct(env.adjoin((Frame)val.getHead()), globals);
						}
						else
						{
							result = val.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
						}
					}
				break;
				case 0:
					val = MatchFirstOption(args, env, globals);
					if (val != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if (exp != SymbolNames.CallXOperatorSymbol)
						{
							result = ApplyOptionProduct(env.adjoin((Frame)val.getHead()), globals);
						}
						else
						{
							result = val.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
				break;
			}
			// When no frame matched, CallXOperatorSymbol gives the empty stream and any other
			// SymbolAtom is returned as it is. Any other value throws OutOfTheLanguageException.
			if (val == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{ 
				if (exp == SymbolNames.CallXOperatorSymbol)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else { throw new OutOfTheLanguageException(exp);}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but uses the given env; null for globals is harmless
			// because the constructor ignores it.
			return new PatternClosure2(closureid, env, null);
		}
	}
}
