/*
 * Pattern-matching helpers of LogicQueryAtom that test parsed list expressions against tagged
 * forms (ByVal, Id, Dot, Call, ParamList) and return streams of binding frames. The simple
 * matchers return either a frame, which acts as a single solution, or KStream.theEmptyStream for
 * no match, so callers compare against that stream to branch. Lists are matched head first, and
 * the tail goes through flatmap to a numbered GenericInternalFunction that carries the remaining
 * list, env and globals. EvaluateRuleBody matches the Expression variable, then builds and applies
 * a call from the Funcall, Dot and Id values in the extended environment.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq{
	public partial class LogicQueryAtom : ClosureAtom
	{
		/// <summary>
		/// Greedily consumes a leading run of ByVal items and records the run as a segment under
		/// IsByVal. The list after that run must then match as an Id list. For example, with
		/// ((ByVal) (ByVal) (Id w)), two iterations succeed and leave exp at (Id w), with m
		/// spanning the two ByVal items. MatchByValItem then fails on (Id w), so MatchIdList
		/// continues from there.
		/// </summary>
		public Flowable MatchByValSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable bindings_ = null;
			Frame varFrame = cframe;
			// The segment starts at iseg and ends at exp. setEnd moves its end forward as items
			// are consumed.
			SegmentAtom m = (SegmentAtom) new SegmentAtom(iseg, exp);
			// The IsByVal binding goes only into cframe, which MatchIdList uses later. Item
			// matching runs against varFrame, which starts as the caller's original frame.
			cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.IsByVal, m));
			while(exp != Compound.nil)
			{
				if((bindings_ = MatchByValItem((Sexp) exp.car, varFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = (Compound) exp.cdr;
					// With exactly one solution, the loop keeps the frame and continues. This
					// avoids building a continuation for each item.
					if(bindings_.isSingletonStream())
					{
						varFrame = (Frame) bindings_.getHead();
						m.setEnd(exp);
						continue;
					}
					// With several solutions, the remaining list is handed to continuation 23 for
					// each frame, and the loop ends.
					return bindings_.flatmap((InternalFunction) new GenericInternalFunction(this, 23, new object[] { exp, iseg, env, globals }));
				}
				// The first item that is not a ByVal form ends the run, and matching restarts from
				// it as an Id list.
				return MatchIdList(exp, cframe, env, globals);
			}
			// Reached when the list is exhausted, including when every item was ByVal. MatchIdList
			// on nil yields the empty stream, so the whole match fails.
			return MatchIdList(exp, cframe, env, globals);
		}
		public Flowable MatchByValItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ByVal items are recognised only by the ByVal functor test.
			return MatchByValFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the head as an Id form. The tail goes to continuation 22. An empty list fails
		/// instead of succeeding.
		/// </summary>
		public Flowable MatchIdList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchIdItem((Sexp) exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 22, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only on a one-element list, binding SymbolZ to that element. For example, (a)
		/// binds Z to a, while () and (a b) both give the empty stream.
		/// </summary>
		public Flowable BindSingleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil ? exp.cdr != Compound.nil : true))
			{
				return KStream.theEmptyStream;
			}
			
			cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable) exp.car));
			return cframe;
		}
		public Flowable MatchIdItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null when the head is not the IdType functor.
			// Otherwise its result is cast to Compound, and its cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdType)) != null)
			{
				return BindIdArgument2(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument and binds it to SymbolW.
		/// </summary>
		public Flowable BindIdArgument2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil ? exp.cdr != Compound.nil : true))
			{
				return KStream.theEmptyStream;
			}
			
			cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolW, (Flowable) exp.car));
			return cframe;
		}
		public Flowable MatchByValFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A ByVal form must carry no arguments. MatchNoArguments rejects (ByVal x).
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ByValMarker)) != null)
			{
				return MatchNoArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// On success, the caller's frame is returned unchanged as the single solution.
		/// </summary>
		public Flowable MatchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		public Flowable MatchDotItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotType)) != null)
			{
				return BindDotOperands2(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two operands are required. For (a b), X is bound to a and Y to b. One or three
		/// operands give the empty stream.
		/// </summary>
		public Flowable BindDotOperands2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// A Call form whose first argument must be a Dot form.
		/// </summary>
		public Flowable MatchCallItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallType)) != null)
			{
				return MatchCallArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				// The Dot target binds X and Y, and the remaining call arguments go to
				// continuation 21 for each resulting frame.
				return MatchCallTarget((Sexp) exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 21, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires a one-element list whose element is a ParamList form.
		/// </summary>
		public Flowable MatchSingleParamList2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil ? exp.cdr != Compound.nil : true))
			{
				return KStream.theEmptyStream;
			}
			
			return MatchParamListItem((Sexp) exp.car, cframe, env, globals);
		}
		public Flowable MatchParamListItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParamListType)) != null)
			{
				return MatchParamListArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchParamListArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindParamListSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// iseg is not read here. SymbolZ is bound to a segment running from exp to the end of the
		/// list, so this never fails, even for an empty parameter list.
		/// </summary>
		public Flowable BindParamListSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (SegmentAtom) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public Flowable MatchCallTarget(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotType)) != null)
			{
				return BindCallTargetOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindCallTargetOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchCallItem, but the remaining arguments go to continuation 20 instead
		/// of 21.
		/// </summary>
		public Flowable MatchCallItemAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallType)) != null)
			{
				return MatchCallArgumentsAlternative(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchCallArgumentsAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchCallTargetAlternative((Sexp) exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The head must be a ParamList form. The tail goes to continuation 19, and an empty list
		/// fails.
		/// </summary>
		public Flowable MatchParamListRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				return MatchParamListItemAlternative((Sexp) exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only on a one-element list whose element is equalp to Globals.TRUE, returning
		/// the caller's frame unchanged.
		/// </summary>
		public Flowable MatchTrueArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp != Compound.nil ? (exp.cdr != Compound.nil || !exp.car.equalp((Sexp) Globals.TRUE)) : true))
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		public Flowable MatchParamListItemAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParamListType)) != null)
			{
				return MatchParamListArgumentsAlternative(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchParamListArgumentsAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindParamListSegmentAlternative(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the whole parameter list as an open-ended segment under SymbolZ, like
		/// BindParamListSegment. It ignores iseg and cannot fail.
		/// </summary>
		public Flowable BindParamListSegmentAlternative(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (SegmentAtom) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public Flowable MatchCallTargetAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotType)) != null)
			{
				return BindCallTargetOperandsAlternative(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindCallTargetOperandsAlternative(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = (Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts from the empty PairFrame rather than a caller's frame, so the result holds only
		/// the Expression binding. A one-element list is required.
		/// </summary>
		public Flowable BindExpressionArgument(Compound exp, Environment env, Globals globals)
		{
			Frame varFrame = PairFrame.nil as Frame;
			if(exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			
			varFrame = (Frame) varFrame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable) exp.car));
			return (Flowable)varFrame;
		}
		public Flowable EvaluateRule(Environment env, Globals globals)
		{
			return EvaluateRuleBody(env, globals);
		}
		public Flowable EvaluateRuleBody(Environment env, Globals globals)
		{
			// Only the head of the Expression variable's stream is read.
			Sexp variables_ = (Sexp)env.lookupVariable(SymbolCatalog.Expression).getHead();
			Flowable bindings_ = null;
			Frame varFrame = PairFrame.nil as Frame;
			// Only the first frame produced by the pattern match is adjoined to the environment.
			// Any further solutions are ignored.
			if((bindings_ = MatchExpressionPattern(variables_, varFrame, env, globals)) != KStream.theEmptyStream)
			{
				env = (Environment) env.adjoin((Frame) bindings_.getHead());
				Flowable funcall_ = env.lookupVariable(SymbolCatalog.FuncallMarker);
				Flowable dot_ = env.lookupVariable(SymbolCatalog.DotMarker);
				Flowable id_ = env.lookupVariable(SymbolCatalog.IdMarker);
				// The (ClipboardType) and (Clear) compounds are built on first use, cached in
				// VbRuntimeNames fields and reused on later calls. The Id value is applied to each
				// of them, ClipboardType first.
				Flowable clipboard_ = id_.apply(VbRuntimeNames.PendingCompound116 ?? (VbRuntimeNames.PendingCompound116 = new Compound((Sexp) VbRuntimeNames.ClipboardType, (Compound) Compound.nil)), null, globals);
				Flowable clear_ = env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound105 ?? (VbRuntimeNames.PendingCompound105 = new Compound((Sexp) VbRuntimeNames.Clear, (Compound) Compound.nil)), null, globals);
				// The Dot value is applied to clipboard_ and clear_, combined by crossCons onto
				// nil. Funcall is then applied to that result, wrapped the same way.
				return funcall_.apply(dot_.apply(clipboard_.crossCons(clear_.crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil), null, globals);
			}
			// When the pattern does not match, the result is nil rather than the empty stream.
			return (Flowable)Compound.nil;
		}
	}
}
