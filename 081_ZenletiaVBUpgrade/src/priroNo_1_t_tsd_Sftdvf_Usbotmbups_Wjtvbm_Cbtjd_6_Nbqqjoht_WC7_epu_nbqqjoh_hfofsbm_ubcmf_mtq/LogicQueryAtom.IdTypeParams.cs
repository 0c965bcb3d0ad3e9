/*
 * Matches parsed s-expressions against fixed nested patterns, one level per method: a functor
 * check through WfeHelper, then an arity check on the argument list. On success a method returns
 * the frame itself as its result, extended with bindings for SymbolW, SymbolX, SymbolY, SymbolZ or
 * IsByVal. On failure it returns KStream.theEmptyStream, which callers compare by reference.
 * Methods that match the head of a list and then continue on its tail flatmap the head's frames
 * through a GenericInternalFunction holding this atom, an integer tag, the tail, env and globals.
 * MatchByValSegment consumes a run of argument-free ByValMarker items, then hands the rest to the
 * identifier matcher.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{


	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	
	public partial class LogicQueryAtom:ClosureAtom
	{
		
		/// <summary>
		/// Fails on an empty list; otherwise matches the head as an IdType term and flatmaps the
		/// resulting frames into a call tagged 29 that carries the tail, env and globals.
		/// </summary>
		public Flowable MatchLeadingId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// evaluate the first expression
				Flowable res = this.MatchIdType(exp.car, cframe, env, globals);
				// funArgs holds no frame, so the frame each continuation works on can only come
				// from res through flatmap.
				LogicQueryAtom self = this;int line = 29; object[] funArgs = new object[]{exp.cdr, env, globals};
				return res.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, line, funArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTrailingArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one remaining element: (z) binds SymbolZ to z as it stands, with no
			// evaluation, while () or (a b) give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchIdType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not headed by IdType; otherwise
			// its result is treated as a compound whose cdr is the argument list, so (IdType w)
			// passes (w) on.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdType)) != null))
			{
				return this.BindIdArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindIdArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-argument rule as BindTrailingArgument, but it binds SymbolW: (w) succeeds,
			// while () and (w v) fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolW, (Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchByValMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// ByValMarker must appear with no arguments: (ByValMarker) matches and leaves the
			// frame unchanged, while (ByValMarker x) fails in MatchEmptyArguments.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ByValMarker)) != null))
			{
				return this.MatchEmptyArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				// the empty application
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchDotType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotType)) != null))
			{
				return this.BindDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two operands: (a b) binds SymbolX to a, then SymbolY to b, each
			// addBinding building on the frame returned by the previous one; one or three operands
			// fail.
			if (exp.Length() == 2)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car)));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallType)) != null))
			{
				return this.MatchCallTarget(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallTarget(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same head-then-tail scheme as MatchLeadingId, except the head must be a two-operand
			// DotType term and the tail continues under tag 28.
			if (exp != Compound.nil)
			{
				// evaluate the first expression
				Flowable res = this.MatchCallTargetDotType(exp.car, cframe, env, globals);
				LogicQueryAtom self = this;int line = 28; object[] funArgs = new object[]{exp.cdr, env, globals};
				return res.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, line, funArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleParamList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A one-element list passes its element on to the ParamListType check; an empty list
			// or any extra element fails here.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchParamListType(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchParamListType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParamListType)) != null))
			{
				return this.MatchSingleOptParam(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleOptParam(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The parameter list must hold exactly one term, and that term must be headed by
			// OptParamMarker.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchOptParamMarker(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptParamMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.OptParamMarker)) != null))
			{
				return this.MatchOptParamSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptParamSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Passes exp twice: once as the cursor that advances through the items, and once as
			// the fixed start of the segment.
			return this.MatchByValSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy segment match: items are consumed from the front while each one matches an
		/// argument-free ByValMarker. The first item that does not match ends the segment, and that
		/// item plus the rest go to MatchLeadingIdAfterSegment. For ((ByValMarker) (ByValMarker)
		/// (IdType w) z), two items are consumed, SymbolW binds to w, and (z) goes to the tag 26
		/// continuation. Shorter segments are never retried.
		/// </summary>
		public Flowable MatchByValSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable fun = null;
			Frame newFrame = cframe;
			// The segment is created from the start list and the current cursor; setEnd moves its
			// end forward after each consumed item.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// IsByVal is bound in cframe, the frame used once the segment ends, while item matches
			// run against newFrame.
			cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.IsByVal, (Flowable) segment)));
			while (exp != Compound.nil)
			{
				if ((fun = this.MatchSegmentItem(exp.car, newFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single resulting frame lets the loop go on in place. Otherwise the
					// remaining items become a tag 27 continuation, which resumes from the
					// advanced exp and the original iseg.
					if (fun.isSingletonStream())
						newFrame = (Frame) (object) fun.getHead();
					else
					{
						// make the rest of the sequence a function
						Flowable self = fun;
						LogicQueryAtom selfAtom = this;
						int line = 27;
						object[] funArgs = new object[]{exp, iseg, env, globals};
						return self.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) selfAtom, line, funArgs));
					}
				}
				else
				{
					// the segment ends here
					return this.MatchLeadingIdAfterSegment(exp, cframe, env, globals);
				}
				// Reached only after a singleton match, so the end follows the cursor just past
				// the consumed item.
				segment.setEnd(exp);
			}
			// Reached only when every item was a marker; exp is nil here, so the call returns the
			// empty stream.
			return this.MatchLeadingIdAfterSegment(exp, cframe, env, globals);
		}
		public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Each segment item is tested only as an argument-free ByValMarker.
			return this.MatchSegmentByValMarker(exp, cframe, env, globals);
		}
		public Flowable MatchLeadingIdAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Mirrors MatchLeadingId after a segment: the head must be (IdType w), binding
			// SymbolW, and the tail continues under tag 26.
			if (exp != Compound.nil)
			{
				// evaluate the first expression
				Flowable res = this.MatchIdTypeAfterSegment(exp.car, cframe, env, globals);
				LogicQueryAtom self = this;int line = 26; object[] funArgs = new object[]{exp.cdr, env, globals};
				return res.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, line, funArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindTrailingArgumentAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolZ, (Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchIdTypeAfterSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.IdType)) != null))
			{
				return this.BindIdArgumentAfterSegment(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindIdArgumentAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolW, (Flowable) exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentByValMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Segment-item variant of MatchByValMarker; on success it returns the frame unchanged,
			// with no new binding.
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ByValMarker)) != null))
			{
				return this.MatchSegmentEmptyArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				// the empty application
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallTargetDotType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DotType)) != null))
			{
				return this.BindCallTargetDotOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindCallTargetDotOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same two-operand rule as BindDotOperands, applied to the DotType head of a call
			// target: SymbolX gets the first operand and SymbolY the second.
			if (exp.Length() == 2)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable) exp.car)));
				exp = exp.cdr;
				cframe = ((Frame) cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable) exp.car)));
				exp = exp.cdr;
				return (cframe);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.CallType)) != null))
			{
				return this.MatchCallTargetAlt(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCallTargetAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Alternative call-target chain: the head is matched by MatchCallTargetDotTypeAlt and
			// the tail continues under tag 25.
			if (exp != Compound.nil)
			{
				// evaluate the first expression
				Flowable res = this.MatchCallTargetDotTypeAlt(exp.car, cframe, env, globals);
				LogicQueryAtom self = this;int line = 25; object[] funArgs = new object[]{exp.cdr, env, globals};
				return res.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, line, funArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchParamListAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the head through the Alt ParamListType chain and continues with the tail
			// under tag 24; an empty list fails.
			if (exp != Compound.nil)
			{
				// evaluate the first expression
				Flowable res = this.MatchParamListTypeAlt(exp.car, cframe, env, globals);
				LogicQueryAtom self = this;int line = 24; object[] funArgs = new object[]{exp.cdr, env, globals};
				return res.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) self, line, funArgs));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTrueLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only on a one-element list whose element is equalp to Globals.TRUE,
			// returning the frame unchanged; (TRUE x) or () fail.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) Globals.TRUE))
			{
				// a single expression that is true
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchParamListTypeAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.ParamListType)) != null))
			{
				return this.MatchSingleOptParamAlt(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleOptParamAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return this.MatchOptParamMarkerAlt(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptParamMarkerAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.OptParamMarker)) != null))
			{
				return this.MatchOptParamSegmentAlt(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchOptParamSegmentAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same double pass of exp as MatchOptParamSegment, so the Alt segment match starts at
			// the list's first item.
			return this.MatchByValSegmentAlt(exp, exp, cframe, env, globals);
		}
	}
}
