/*
 * Implements a stream-returning closure atom for the Kablok runtime whose behaviour is chosen by a
 * numeric closure id. Ids 0 to 2 match the single argument against a pattern and build a result by
 * applying functions looked up in the environment, while id 3 forwards its argument to the
 * function bound to LispSymbols.MapScale. Matching builds binding frames: Check methods test a
 * form's functor, Match and Bind methods add symbol bindings to a Frame, and Chain methods join
 * those steps with flatmap over streams. Deferred steps are packed as GenericInternalFunction
 * objects holding an integer label and a state array, and the runtime calls back into call, which
 * sends each label to its Bind method. Each body method tries a two-operand DotAmp pattern first,
 * then an AssignAmp pattern, and returns Compound.nil when neither matches; one-element argument
 * lists are built on first use and kept in static CachedLists fields.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
#pragma warning disable 109

	using System;
	/// <summary>
	/// Instances are told apart only by closureid; the environment goes to the ClosureAtom base,
	/// and apply, call and getcopy override base members. Because of the Serializable attribute,
	/// the public closureid field is part of the serialized state.
	/// </summary>
	[Serializable()]
	public class StreamClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument binder for closure id 3. It starts from the empty PairFrame.nil and, when args
		/// holds exactly one element, returns a frame binding LispSymbols.Expr to that element;
		/// otherwise it returns KStream.theEmptyStream, which apply treats as a failed match. env
		/// and globals are not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe starts as the empty frame; addBinding returns the extended frame, which is
			// kept by reassigning cframe.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The test reduces to exp != nil && exp.cdr == nil, i.e. exactly one argument, and the
			// nil check runs first so cdr is never read on the empty list. For (a) the frame binds
			// Expr to a; for () and for (a b) the empty stream is returned. Both comparisons are
			// by reference against Compound.nil.
			if ((!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || false))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closure id 3, run with Expr already bound in env. It looks up the function
		/// bound to LispSymbols.MapScale and applies it to a two-element list: the value of Expr
		/// followed by the cached Sexp in CachedLists.m233730. As in every apply call in this file,
		/// the second argument is null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWrapped(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each crossCons puts its receiver in front of the list given, so the nesting reads
			// inside out: m233730 goes in front of nil, then the Expr value in front of that,
			// giving (Expr-value m233730).
			return env.lookupVariable(LispSymbols.MapScale).apply(env.lookupVariable(LispSymbols.Expr).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m233730).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Argument binder for closure id 2. It uses the same one-element test as BindOperandOne
		/// but binds LispSymbols.Expression, which EvaluateBody reads; an empty or multi-element
		/// args list yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || false))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closure id 2 once Expression is bound; it only forwards the extended
		/// environment to EvaluateBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this).EvaluateBody(env, globals);
		}
		/// <summary>
		/// Produces a result for the head of the value bound to Expression. If it matches a DotAmp
		/// form with exactly two operands, X and Y are bound and a six-element argument list is
		/// built for the function bound to CoordConv, ending with the value of AxisX. Otherwise, if
		/// it matches an AssignAmp form whose first operand is such a DotAmp pair and which has
		/// exactly one more operand, the function from LogWasNotUpgradedFunc is called with the
		/// whole form. Anything else returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value bound to Expression is matched; any further elements of
			// that stream are not read here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			// cframe is a local that stays PairFrame.nil here, because the matchers reassign only
			// their own parameter copies; the second pattern attempt therefore also starts from
			// PairFrame.nil.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First pattern. The assignment keeps CheckHeadFunctor's result in frame so the branch
			// can adjoin it, and flag1 is true only when that result is the very theEmptyStream
			// instance, meaning no match.
			bool flag1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this).CheckHeadFunctor(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if ((!flag1 || false))
			{
				// Adjoins the matched frame, with X and Y bound, to env; every lookup below,
				// including function names such as CoordConv, goes through this extended env.
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()));

				// The lookups run in a fixed order, but the calls built from them nest. DotAmp is
				// applied to (X Y) here and again inside the GetScaleMode argument below, so it is
				// called twice per match.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param = env.lookupVariable(LispSymbols.CoordConv);
				// frameAtom is the DotAmp function applied to the bound pair: for a DotAmp form
				// with operands p and q it is DotAmp applied to (p q). It becomes the first
				// element of CoordConv's argument list.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameAtom = env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param2 = env.lookupVariable(LispSymbols.DotKeyword);
				// ResArrow is applied to the one-element list (X); its result is the first
				// argument of the outer DotKeyword call.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param3 = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param6 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param7 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_191_9;
				// Builds, on first use, the one-element list holding CachedLists.z1233643 and
				// stores it in CachedLists.m233644. The field is static and shared with
				// EvaluateAltBody and EvaluateThirdBody, so whichever body runs first creates it
				// and later calls reuse the same Compound instance.
				if (CachedLists.m233644 != null)
					if_thenParam_191_9 = CachedLists.m233644;
				else
				{
					if_thenParam_191_9 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233643, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.m233644 = if_thenParam_191_9;
				}


				// IdKeyword is applied to that cached list; the result is paired with the second
				// IdKeyword result as the arguments of the inner DotKeyword call.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param8 = param7.apply(if_thenParam_191_9, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param14 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_191_103;
				// Same lazy build for the second IdKeyword argument, this time around
				// CachedLists.z1233709 and stored in CachedLists.m233710, a field used only by
				// this method.
				if (CachedLists.m233710 != null)
					if_thenParam_191_103 = CachedLists.m233710;
				else
				{
					if_thenParam_191_103 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233709, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.m233710 = if_thenParam_191_103;
				}


				// Applies CoordConv to six elements in this order: frameAtom; DotKeyword applied
				// to (ResArrow result, DotKeyword applied to (first IdKeyword result, second
				// IdKeyword result)); the value of CoordPixel, passed without being applied;
				// GetScaleMode applied to a one-element list holding a fresh DotAmp (X Y) result;
				// Compound.nil as a plain element; and the value of AxisX. EvaluateAltBody and
				// EvaluateThirdBody build the same shape with a different second cached list and
				// AxisY in place of AxisX.
				return param.apply(frameAtom.crossCons(param2.apply(param3.crossCons(param6.apply(param8.crossCons(param14.apply(if_thenParam_191_103, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.CoordPixel).crossCons(env.lookupVariable(LispSymbols.GetScaleMode).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(LispSymbols.AxisX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Second pattern, tried only when the DotAmp pair failed. ChainThenBind returns a
				// stream of frames, and the reference comparison with theEmptyStream means only
				// that exact instance counts as no match.
				flag1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this).ChainThenBind(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if ((!flag1 || false))
				{
					// Only the first frame of the stream is used, via getHead, and any further
					// frames are ignored. That frame binds X, Y, Z and Exp.
					env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable param42 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_195_10;
					// Lazily cached one-element list around CachedLists.z1233721, held in
					// CachedLists.m233722 and used only here.
					if (CachedLists.m233722 != null)
						if_thenParam_195_10 = CachedLists.m233722;
					else
					{
						if_thenParam_195_10 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233721, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						CachedLists.m233722 = if_thenParam_195_10;
					}


					// Two applications in a row: the function from LogWasNotUpgradedFunc is
					// applied to the cached list, and whatever it returns is then applied to the
					// one-element list holding the value of Exp, which is the whole matched
					// AssignAmp form.
					return param42.apply(if_thenParam_195_10, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(LispSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				}
				else
				{
					// Neither pattern matched, so the result is Compound.nil rather than the empty
					// stream.
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
			}
		}
		/// <summary>
		/// Matches exp as an AssignAmp form holding a DotAmp pair and one more operand, then adds
		/// an Exp binding. CheckOperandFunctor yields a stream of frames with X, Y and Z bound, and
		/// flatmap feeds each frame, as arg, to call with label 5, where BindOperand adds Exp bound
		/// to the full exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainThenBind(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The frame stream from the AssignAmp match, before Exp is bound.
			result = (this).CheckOperandFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_3880 = result;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_3887 = null;
			{
				StreamClosure2 ref_ref = (this);
				int ref_label = 5;
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface ref_type = ref_ref;
				// state carries what BindOperand needs besides the frame: index 0 the whole exp, 1
				// env, 2 globals. call reads them back by these positions, so the order must match
				// the casts there.
				object[] ref_state = new object[3]; ref_state[0] = exp; ref_state[1] = env; ref_state[2] = globals;
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction delayed = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ref_type, ref_label, ref_state);
				// flatmap defers the Exp binding to the GenericInternalFunction, which reaches
				// this instance through DelayedCallInterface and its call method with label 5.
				retVal_3887 = retVal_3880.flatmap(delayed);
			}
			return retVal_3887;
		}
		/// <summary>
		/// Label 5 step: adds a binding of LispSymbols.Exp to the full matched expression onto the
		/// frame received from the earlier stage and returns it; it has no failure case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		/// <summary>
		/// Entry of the second pattern. A non-null result from wfeFunctorCheckExpression with
		/// AssignAmp counts as a match, and that result is then treated as a Compound whose cdr,
		/// the operands, goes to ChainRestOperands; a mismatch yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.AssignAmp)) != null)
			{
				return (this).ChainRestOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Handles the AssignAmp operands. The first operand must itself match a DotAmp pair
		/// through CheckRestFunctor, and its frame stream is flatmapped through label 4, which
		/// requires exactly one operand after it. With operands ((DotAmp p q) r) this yields one
		/// frame binding X to p, Y to q and Z to r.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainRestOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An AssignAmp form with no operands is rejected here, before car is read.
			if ((!((object) exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// CheckRestFunctor returns either a frame on a match or the empty stream, and
				// flatmap is applied to whichever comes back.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_2408 = this.CheckRestFunctor(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_2421 = null;
				{
					StreamClosure2 ref_ref = (this);
					int ref_label = 4;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface ref_type = ref_ref;
					// state[0] is the operand list after the first operand, not the whole form;
					// BindRestOperand checks that this remainder has exactly one element.
					object[] ref_state = new object[3]; ref_state[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr; ref_state[1] = env; ref_state[2] = globals;
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction delayed = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ref_type, ref_label, ref_state);
					retVal_2421 = retVal_2408.flatmap(delayed);
				}
				return retVal_2421;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Label 4 step: requires the remaining operands to be a one-element list and binds Z
			// to that element on the incoming frame. With no remaining operand, as in ((DotAmp p
			// q)), or with several, as in ((DotAmp p q) r s), it returns the empty stream.
			if ((!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || false))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Z, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks that the first AssignAmp operand is a DotAmp form and passes its operands to
		/// MatchTwoOperands; otherwise returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotAmp)) != null)
			{
				return (this).MatchTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X to the first and Y to the second of exactly two operands, onto the frame passed
		/// in. Any other count, one or three operands for example, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Length counts the operands after the functor; for the operand list (p q) it is 2, so
			// binding proceeds.
			if ((exp.Length() == 2))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				// Advancing exp after binding X makes the next car the second operand, which is
				// bound to Y.
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First-pattern check for EvaluateBody: a non-null wfeFunctorCheckExpression result for
		/// DotAmp counts as a match, and its operands go to MatchPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotAmp)) != null)
			{
				return (this).MatchPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-operand rule as MatchTwoOperands: for operands (p q) it returns the frame with
		/// X bound to p and Y to q, and for any other count the empty stream. EvaluateBody uses its
		/// result directly, without flatmap.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closure id 1: for exactly one argument it binds Expression to it,
		/// and EvaluateAltBody then reads that value's head; any other count returns the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || false))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closure id 1; it forwards the extended environment to EvaluateAltBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this).EvaluateAltBody(env, globals);
		}
		/// <summary>
		/// Follows the same two-pattern scheme as EvaluateBody with its own matcher chain,
		/// CheckFifthFunctor first and then ChainFifthOperands. The CoordConv call differs in its
		/// second IdKeyword argument, taken from the list cached in CachedLists.z1233689, and in
		/// ending with the value of AxisY; the fallback logs with the list in CachedLists.m233700.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First pattern: a DotAmp form with exactly two operands, bound as X and Y. flag1 is
			// true only if the matcher returned the very theEmptyStream instance.
			bool flag1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this).CheckFifthFunctor(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if ((!flag1 || false))
			{
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()));

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param50 = env.lookupVariable(LispSymbols.CoordConv);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param97 = env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param96 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param102 = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param101 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param106 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_205_67;
				// Shares the cached list in CachedLists.m233644 with the other two bodies.
				if (CachedLists.m233644 != null)
					if_thenParam_205_67 = CachedLists.m233644;
				else
				{
					if_thenParam_205_67 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233643, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.m233644 = if_thenParam_205_67;
				}


				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param107 = param106.apply(if_thenParam_205_67, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param113 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_205_171;
				// Here the list is kept in CachedLists.z1233689 and built around
				// CachedLists.m233688; only this method reads or writes these two fields.
				if (CachedLists.z1233689 != null)
					if_thenParam_205_171 = CachedLists.z1233689;
				else
				{
					if_thenParam_205_171 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m233688, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.z1233689 = if_thenParam_205_171;
				}


				// Same six-element CoordConv argument list as in EvaluateBody, except that the
				// inner DotKeyword call uses the IdKeyword result for the z1233689 list and the
				// last element is the value of AxisY.
				return param50.apply(param97.crossCons(param96.apply(param102.crossCons(param101.apply(param107.crossCons(param113.apply(if_thenParam_205_171, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.CoordPixel).crossCons(env.lookupVariable(LispSymbols.GetScaleMode).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(LispSymbols.AxisY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Second pattern through the Fifth chain: an AssignAmp form whose first operand is
				// a DotAmp pair and which has exactly one more operand, with Exp bound to the
				// whole form.
				flag1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this).ChainFifthOperands(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if ((!flag1 || false))
				{
					// Only the first frame of that stream is adjoined.
					env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable param126 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_209_104;
					// Lazy one-element list around CachedLists.z1233699, stored in
					// CachedLists.m233700 and used only here.
					if (CachedLists.m233700 != null)
						if_thenParam_209_104 = CachedLists.m233700;
					else
					{
						if_thenParam_209_104 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233699, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						CachedLists.m233700 = if_thenParam_209_104;
					}


					// Applies LogWasNotUpgradedFunc to the cached list, then applies the returned
					// value to the one-element list holding the value of Exp.
					return param126.apply(if_thenParam_209_104, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(LispSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);

				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Neither pattern matched, so the value is Compound.nil.
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
			}
		}
		/// <summary>
		/// Second-pattern matcher for EvaluateAltBody. CheckFifthOperand yields frames with X, Y
		/// and Z bound, and flatmap with label 3 sends each through BindFifthOperand to add Exp
		/// bound to the whole exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainFifthOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = (this).CheckFifthOperand(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_697 = result;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_1307 = null;
			{
				StreamClosure2 ref_ref = (this);
				int ref_label = 3;
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface ref_type = ref_ref;
				// The order of state must match the casts for label 3 in call: whole exp, env,
				// globals.
				object[] ref_state = new object[3]; ref_state[0] = exp; ref_state[1] = env; ref_state[2] = globals;
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction delayed = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ref_type, ref_label, ref_state);
				retVal_1307 = retVal_697.flatmap(delayed);
			}
			return retVal_1307;
		}
		/// <summary>
		/// Label 3 step: binds Exp to the full matched form on the incoming frame and returns it;
		/// there is no failure case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		/// <summary>
		/// Checks for the AssignAmp functor and passes the operands to ChainFifthRest; otherwise
		/// returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.AssignAmp)) != null)
			{
				return (this).ChainFifthRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least one operand. The first must pass CheckFourthRest as a DotAmp pair, and
		/// each resulting frame goes through label 2, which binds Z when exactly one operand
		/// follows.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainFifthRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((object) exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_1302 = this.CheckFourthRest(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_1315 = null;
				{
					StreamClosure2 ref_ref = (this);
					int ref_label = 2;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface ref_type = ref_ref;
					// state[0] is the operand list after the DotAmp pair, which BindFourthRest
					// checks for exactly one element.
					object[] ref_state = new object[3]; ref_state[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr; ref_state[1] = env; ref_state[2] = globals;
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction delayed = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ref_type, ref_label, ref_state);
					retVal_1315 = retVal_1302.flatmap(delayed);
				}
				return retVal_1315;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 2 step: with exactly one remaining operand it binds Z to it on the incoming frame;
		/// no remaining operand, or several, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || false))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Z, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Checks the first AssignAmp operand for the DotAmp functor and hands its operands to
		/// MatchFourthPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotAmp)) != null)
			{
				return (this).MatchFourthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y to the two operands of the DotAmp pair; any count other than two gives the
		/// empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First-pattern check for EvaluateAltBody: DotAmp functor, with the operands passed to
		/// MatchFifthPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotAmp)) != null)
			{
				return (this).MatchFifthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same two-operand rule: X gets the first operand, Y the second, and any other count gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument binder for closure id 0: exactly one argument is bound to Expression for
		/// EvaluateThirdBody, and any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || false))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry for closure id 0; it forwards to EvaluateThirdBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (this).EvaluateThirdBody(env, globals);
		}
		/// <summary>
		/// Third variant of the two-pattern scheme, with the matcher chain CheckFourthFunctor and
		/// then ChainThirdOperands. Its CoordConv call matches EvaluateAltBody's, final AxisY value
		/// included, except that the second IdKeyword argument comes from the list in
		/// CachedLists.z1233665; the fallback logs with the list in CachedLists.m233676.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(LispSymbols.Expression).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// First pattern: DotAmp with exactly two operands, bound as X and Y. flag1 marks
			// failure by reference equality with theEmptyStream.
			bool flag1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this).CheckFourthFunctor(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if ((!flag1 || false))
			{
				env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()));

				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param130 = env.lookupVariable(LispSymbols.CoordConv);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param177 = env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param176 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param182 = env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param181 = env.lookupVariable(LispSymbols.DotKeyword);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param186 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_219_72;
				if (CachedLists.m233644 != null)
					if_thenParam_219_72 = CachedLists.m233644;
				else
				{
					if_thenParam_219_72 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233643, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.m233644 = if_thenParam_219_72;
				}


				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param187 = param186.apply(if_thenParam_219_72, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable param193 = env.lookupVariable(LispSymbols.IdKeyword);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_219_174;
				// The list is kept in CachedLists.z1233665 and built around CachedLists.m233664;
				// only this method touches these two fields.
				if (CachedLists.z1233665 != null)
					if_thenParam_219_174 = CachedLists.z1233665;
				else
				{
					if_thenParam_219_174 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m233664, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					CachedLists.z1233665 = if_thenParam_219_174;
				}


				// Same CoordConv argument shape as the other bodies, ending with the value of
				// AxisY.
				return param130.apply(param177.crossCons(param176.apply(param182.crossCons(param181.apply(param187.crossCons(param193.apply(if_thenParam_219_174, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(LispSymbols.CoordPixel).crossCons(env.lookupVariable(LispSymbols.GetScaleMode).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(env.lookupVariable(LispSymbols.AxisY).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Second pattern through the Third chain: AssignAmp with a DotAmp pair and exactly
				// one further operand, with Exp bound to the whole form.
				flag1 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (frame = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (this).ChainThirdOperands(exp, cframe, env, globals))) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
				if ((!flag1 || false))
				{
					env = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead()));
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable param206 = env.lookupVariable(LispSymbols.LogWasNotUpgradedFunc);
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound if_thenParam_223_105;
					// Lazy one-element list around CachedLists.z1233675, stored in
					// CachedLists.m233676 and used only here.
					if (CachedLists.m233676 != null)
						if_thenParam_223_105 = CachedLists.m233676;
					else
					{
						if_thenParam_223_105 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1233675, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						CachedLists.m233676 = if_thenParam_223_105;
					}


					// Applies LogWasNotUpgradedFunc to the cached list, then applies its result to
					// the one-element list holding the value of Exp.
					return param206.apply(if_thenParam_223_105, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(LispSymbols.Exp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);

				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// No pattern matched, so the method returns Compound.nil.
					return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
			}
		}
		/// <summary>
		/// Second-pattern matcher for EvaluateThirdBody: frames from CheckThirdFunctor, which bind
		/// X, Y and Z, are flatmapped through label 1 so that BindThirdOperand adds Exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainThirdOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = (this).CheckThirdFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_102 = result;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_543 = null;
			{
				StreamClosure2 ref_ref = (this);
				int ref_label = 1;
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface ref_type = ref_ref;
				// The state order of whole exp, env, globals must match call's casts for label 1.
				object[] ref_state = new object[3]; ref_state[0] = exp; ref_state[1] = env; ref_state[2] = globals;
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction delayed = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ref_type, ref_label, ref_state);
				retVal_543 = retVal_102.flatmap(delayed);
			}
			return retVal_543;
		}
		/// <summary>
		/// Label 1 step: binds Exp to the full matched form and has no failure case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp)));
			return cframe;
		}
		/// <summary>
		/// AssignAmp functor check; the operands go to ChainThirdRest, and otherwise the empty
		/// stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.AssignAmp)) != null)
			{
				return (this).ChainThirdRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// At least one operand is needed. The first must be a DotAmp pair, checked through
		/// CheckThirdRest, and label 0 then requires exactly one operand after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainThirdRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((object) exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_539 = this.CheckThirdRest(exp.car, cframe, env, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal_550 = null;
				{
					StreamClosure2 ref_ref = (this);
					int ref_label = 0;
					Zenletia.Kablok.Runtime.utils.DelayedCallInterface ref_type = ref_ref;
					// state[0] is the operand list after the pair, which BindThirdRest reads.
					object[] ref_state = new object[3]; ref_state[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr; ref_state[1] = env; ref_state[2] = globals;
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction delayed = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(ref_type, ref_label, ref_state);
					retVal_550 = retVal_539.flatmap(delayed);
				}
				return retVal_550;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 0 step: binds Z to the single remaining operand; otherwise returns the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((!((object) exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || false))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Z, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).car)));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// DotAmp functor check on the first AssignAmp operand, with the operands passed to
		/// MatchThirdTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckThirdRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotAmp)) != null)
			{
				return (this).MatchThirdTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X and Y when there are exactly two operands; otherwise returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First-pattern check for EvaluateThirdBody: DotAmp functor, with the operands passed to
		/// MatchFourthTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) LispSymbols.DotAmp)) != null)
			{
				return (this).MatchFourthTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two operands bind X and Y; any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding) new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Y, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr);
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Callback for the deferred steps created by the Chain methods. label picks the Bind
		/// method, state holds the values packed when the step was created, and arg is the frame
		/// produced by the previous stage, cast to Frame. Labels 5, 3 and 1 add the Exp binding for
		/// the three bodies; labels 4, 2 and 0 add the Z binding and receive the operand list after
		/// the DotAmp pair. A label outside 0 to 5 matches no case and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 5:
				{
					// state[0] is the whole form here, so the casts must agree with what
					// ChainThenBind stored.
					result = BindOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
				case 4:
				{
					// state[0] is the operand remainder stored by ChainRestOperands.
					result = BindRestOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
				case 3:
				{
					result = BindFifthOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
				case 2:
				{
					result = BindFourthRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
				case 1:
				{
					result = BindThirdOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
				case 0:
				{
					result = BindThirdRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Selects the argument binder and body that apply runs: 3 is the MapScale forwarding, 2
		/// EvaluateBody, 1 EvaluateAltBody and 0 EvaluateThirdBody. getcopy carries the value over
		/// to the new instance.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base and is the environment that apply extends. globals is
		/// not stored, so the null that getcopy passes has no effect here.
		/// </summary>
		public StreamClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Invokes the closure. The binder for closureid checks that args holds exactly one element
		/// and binds it, and on success the body runs in the stored environment extended with that
		/// frame. When binding fails, the exp parameter decides the outcome: the CallXOperator
		/// symbol gives the empty stream, another SymbolAtom is returned as it is, and any other
		/// value raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool flag3;
			// Each case replaces frame with its binder's result, and the body runs only when that
			// result is not the theEmptyStream instance.
			switch (closureid)
			{
				case 3:
				{
					frame = BindOperandOne(args, env, globals);
					flag3 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if ((!flag3 || false))
					{
						// The binder's frame is adjoined to the env inherited from ClosureAtom,
						// not to anything from the caller, so the body sees its new binding over
						// the closure's own environment.
						result = (this).ApplyWrapped(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead())), globals);
					}
					break;
				}
				case 2:
				{
					frame = BindOperandTwo(args, env, globals);
					flag3 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if ((!flag3 || false))
					{
						result = (this).EvaluateBodyEntry(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead())), globals);
					}
					break;
				}
				case 1:
				{
					frame = BindHeadOperand(args, env, globals);
					flag3 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if ((!flag3 || false))
					{
						result = (this).EvaluateAltEntry(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead())), globals);
					}
					break;
				}
				case 0:
				{
					frame = BindAltOperand(args, env, globals);
					flag3 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
					if ((!flag3 || false))
					{
						result = (this).EvaluateThirdEntry(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) frame.getHead())), globals);
					}
					break;
				}
			}
			// Reached after every case: flag3 ends up false exactly when the binder returned the
			// empty stream, meaning the argument list did not have exactly one element.
			flag3 = !(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame) == ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
			if ((!flag3 || false))
			{

				// Reference comparison: only the LispSymbols.CallXOperator object itself turns a
				// failed match into the empty stream.
				flag3 = !((object) exp == (object) LispSymbols.CallXOperator);
				if ((!flag3 || false))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				else
				{
					// Any other symbol is returned unchanged as the result. Because is yields
					// false for null, a null exp that reaches this test goes on to the throw.
					flag3 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if ((!flag3 || false))
					{
						result = exp;
					}
					else
					{
						// Any exp that is not a symbol is reported by throwing with that exp
						// attached.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Creates a new instance with the same closureid over the given env. Because the
		/// constructor ignores globals, passing null there loses nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamClosure2(this.closureid, env, null);
		}
	}
}
